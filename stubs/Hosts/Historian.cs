// Stand-in for the historian database, an outside host program that cannot run here. It answers
// what the connection manager asks the historian: whether it runs, its collaborative status, and
// its records; and it adds and deletes device records.
//
// State: the file historian.txt in the site folder (CIMIO_SITE), for example
//
//   # whether the historian database is running: yes or no
//   running yes
//   # collaborative status: -1 when the historian is in no collaborative group, 1 when primary
//   collaborative -1
//   # record ID DEFINITION-ID NAME: the record's id, the id of the definition record that
//   # defines it, and its name (the rest of the line; names match in any case)
//   record 1 1 DefinitionDef
//   record 2 1 IoDeviceRecDef
//   record 100 2 IOTEST
//
// Adding a record adds a record line of its own with the next free id; deleting one removes its
// line.
using System;
using System.Collections.Generic;
using System.IO;

namespace SiteHosts
{
    /// <summary>
    /// One record of the historian: its name, id and the id of its definition record.
    /// </summary>
    public class HistorianRecord
    {
        public string Name;
        public int Id;
        public int DefinitionId;
    }

    /// <summary>
    /// The historian database, read from and written to historian.txt.
    /// </summary>
    public static class Historian
    {
        private static string FilePath
        {
            get { return Site.PathOf("historian.txt"); }
        }

        /// <summary>
        /// Whether the historian database is running.
        /// </summary>
        public static bool IsRunning()
        {
            return Site.IsYes(FilePath, "running");
        }

        /// <summary>
        /// The collaborative status; -1 when the file gives none.
        /// </summary>
        public static long CollaborativeStatus()
        {
            string value = Site.Value(FilePath, "collaborative");
            return value.Length == 0 ? -1 : long.Parse(value);
        }

        /// <summary>
        /// The record of that name, or null when there is none.
        /// </summary>
        public static HistorianRecord FindRecord(string name)
        {
            foreach (HistorianRecord record in Records())
            {
                if (string.Compare(record.Name, name, true) == 0)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a record defined by the named definition record, with the next free id. Throws
        /// when a record of that name exists.
        /// </summary>
        public static void AddRecord(string name, string definitionName)
        {
            if (FindRecord(name) != null)
            {
                throw new InvalidOperationException("Record " + name + " already exists");
            }
            HistorianRecord definition = FindRecord(definitionName);
            int id = 1;
            foreach (HistorianRecord record in Records())
            {
                id = Math.Max(id, record.Id + 1);
            }
            List<string> lines = new List<string>(File.ReadAllLines(FilePath));
            lines.Add("record " + id + " " + definition.Id + " " + name);
            File.WriteAllLines(FilePath, lines);
        }

        /// <summary>
        /// Deletes the record of that name; nothing happens when there is none.
        /// </summary>
        public static void DeleteRecord(string name)
        {
            List<string> kept = new List<string>();
            foreach (string line in File.ReadAllLines(FilePath))
            {
                if (!(string.Equals(Site.KeywordOf(line), "record", StringComparison.OrdinalIgnoreCase)
                    && string.Compare(Parse(Site.RestOf(line)).Name, name, true) == 0))
                {
                    kept.Add(line);
                }
            }
            File.WriteAllLines(FilePath, kept);
        }

        private static List<HistorianRecord> Records()
        {
            List<HistorianRecord> records = new List<HistorianRecord>();
            foreach (string value in Site.Values(FilePath, "record"))
            {
                records.Add(Parse(value));
            }
            return records;
        }

        /// <summary>
        /// Reads "ID DEFINITION-ID NAME".
        /// </summary>
        private static HistorianRecord Parse(string value)
        {
            string[] parts = value.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
            HistorianRecord record = new HistorianRecord();
            record.Id = int.Parse(parts[0]);
            record.DefinitionId = int.Parse(parts[1]);
            record.Name = parts[2].Trim();
            return record;
        }
    }
}
