/*
 * Lets a user edit a list of filter entries for one filter kind and write them back as text. The
 * caller sets Type and fills filterEntrys before the form loads. On load, LoadFilters parses the
 * entries into FilterItem objects held by the list box. The list box is the working copy that
 * select, add/update and remove act on. OK rebuilds filterEntrys from the list box in the same
 * text format, while Cancel leaves filterEntrys as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Client
{
    public partial class ApplicationFilter : Form
    {
        /// <summary>
        /// The chosen value sets the window and group titles, the name suggestions and the entry
        /// headers written on OK.
        /// </summary>
        public enum FilterType
        {
            Application = 0,
            Device = 1,
            ID = 2,
            Task = 3,
            Category = 4
        };

        /// <summary>
        /// Gets or sets the type of the filter.
        /// </summary>
        /// <value>The type of the filter.</value>
        public FilterType Type { get; set; }
        /// <summary>
        /// Filter settings, these entry are in the form of:
        /// Assume type is Application, Entry list
        /// Applications, IP21CLIENT = OFF
        /// Application_log, IP21CLIENT = log1.log
        /// Application, IP21SF = ON
        /// </summary>
        public List<string> filterEntrys = new List<string>();
        /// <summary>
        /// Only fills the list box during load; later edits change filterList.Items, not this list.
        /// </summary>
        List<FilterItem> filteritems = new List<FilterItem>();

        public ApplicationFilter()
        {
            InitializeComponent();
            Type = FilterType.Application;
        }

        /// <summary>
        /// Load reads Type, so Type must be set before the form is shown; only Application and
        /// Device put suggestions in the name box.
        /// </summary>
        private void ApplicationFilter_Load(object sender, EventArgs e)
        {
            switch (Type)
            {
                case FilterType.Application:
                    this.Text = "Application Filter";
                    this.filterSettingGroup.Text = "Application";
                    this.targetName.Items.Add("IP21CLIENT");
                    this.targetName.Items.Add("IP21SF");
                    break;
                case FilterType.Device:
                    this.Text = "Device Filter";
                    this.filterSettingGroup.Text = "Device";
                    foreach (var device in API.CimioApi.ListLogicalDevice())
                    {
                        this.targetName.Items.Add(device.Name);
                    }
                    break;
                case FilterType.ID:
                    this.Text = "ID Filter";
                    this.filterSettingGroup.Text = "ID";
                    break;
                case FilterType.Task:
                    this.Text = "Task Filter";
                    this.filterSettingGroup.Text = "Task";
                    break;
                case FilterType.Category:
                    this.Text = "Category Filter";
                    this.filterSettingGroup.Text = "Category";
                    break;
            }
            LoadFilters();

        }

        /// <summary>
        /// Loads the filters from the entry lists
        /// </summary>
        private void LoadFilters()
        {
            //First, filter out enable entry
            List<string> standard = new List<string>();
            List<string> log = new List<string>();
            foreach(var entry in this.filterEntrys)
            {
                // The header is lowercased before the check, so "Application_Log" and "Device_log"
                // both count as log entries.
                if (entry.Split(',')[0].ToLower().Contains("_log"))
                {
                    log.Add(entry);
                }
                else
                {
                    standard.Add(entry);
                }
            }
            foreach (var enableEntry in standard)
            {
                FilterItem item = new FilterItem();
                // Splitting on both separators gives header, name and value: "Application,
                // IP21CLIENT = OFF" becomes "Application", " IP21CLIENT ", " OFF", so Name is
                // "IP21CLIENT" and Enabled is false; the value matches "on" in any case.
                string[] items = enableEntry.Split(',', '=');
                item.Name = items[1].Trim();
                item.Enabled = (string.Compare(items[2].Trim(), "on", true) == 0);
                foreach (var logEntry in log)
                {
                    string[] logitems = logEntry.Split(',', '=');
                    if (string.Compare(logitems[1].Trim(), item.Name, true) == 0)
                    {
                        item.LogFile = logitems[2].Trim();
                        // Removing while looping over log is allowed only because the break
                        // follows at once; it also stops a log entry from being matched twice.
                        log.Remove(logEntry);
                        break;
                    }

                }
                filteritems.Add(item);
            }
            this.filterList.Items.AddRange(filteritems.ToArray());

        }

        private void filterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterItem current = (FilterItem)filterList.SelectedItem;
            if (current != null)
            {
                // Setting the radio buttons can fire logoff_CheckedChanged, which unchecks and
                // disables the separate-log box when the filter is off.
                this.logon.Checked = current.Enabled;
                this.logoff.Checked = !current.Enabled;
                this.targetName.Text = current.Name;
                // Checking this box fires useSeparateLog_CheckedChanged, which may fill in a
                // default "<name>.log". The stored log file is set on the next line, after the
                // name, so it replaces that default.
                this.useSeparateLog.Checked = current.SeparateLogFile;
                this.separateLogFile.Text = current.LogFile;
                removeSelectedFilter.Enabled = true;
            }
            else
            {
                removeSelectedFilter.Enabled = false;
            }
        }

        private void useSeparateLog_CheckedChanged(object sender, EventArgs e)
        {
            if (this.useSeparateLog.Checked)
            {
                this.logFileLabel.Enabled = true;
                this.separateLogFile.Enabled = true;

                if (this.targetName.Text.Trim().Length > 0)
                {
                    // Suggests a file named after the target, e.g. "IP21SF" gives "IP21SF.log";
                    // the user may still edit it.
                    this.separateLogFile.Text = targetName.Text.Trim() + ".log";
                }
            }
            else
            {
                this.logFileLabel.Enabled = false;
                this.separateLogFile.Enabled = false;
                // Clearing the text means a later Add/Update stores an empty LogFile for this
                // filter.
                this.separateLogFile.Text = "";
            }
        }

        private void logoff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.logoff.Checked)
            {
                // A filter that is off cannot keep a separate log; unchecking here also clears the
                // log file text through useSeparateLog_CheckedChanged.
                this.useSeparateLog.Checked = false;
                this.useSeparateLog.Enabled = false;
            }
            else
            {
                this.useSeparateLog.Enabled = true;
            }
        }

        private void removeSelectedFilter_Click(object sender, EventArgs e)
        {
            if (this.filterList.SelectedItem != null)
            {
                // Removes only from the list box, which is what OK reads, so the entry is gone
                // from the output.
                this.filterList.Items.Remove(this.filterList.SelectedItem);
            }
        }

        private void addupdateFilter_Click(object sender, EventArgs e)
        {
            string targetname = this.targetName.Text.Trim();
            if (targetname.Length > 0)
            {
                FilterItem item = new FilterItem();
                item.Name = targetname;
                item.Enabled = this.logon.Checked;
                item.LogFile = this.separateLogFile.Text.Trim();
                bool added = false;
                // Names match without regard to case, so "ip21sf" replaces an existing "IP21SF" in
                // place and keeps its list position; otherwise the item is appended. A blank name
                // does nothing.
                for (int i = 0; i < filterList.Items.Count; i++)
                {
                    if (string.Compare(item.Name, ((FilterItem)filterList.Items[i]).Name, true) == 0)
                    {
                        added = true;
                        filterList.Items[i] = item;
                        break;
                    }
                }
                if (!added)
                {
                    this.filterList.Items.Add(item);
                }

            }

        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            // Output is rebuilt from the list box alone, so removed items disappear and the order
            // follows the list.
            filterEntrys.Clear();
            string enableheader, logheader;
            switch (this.Type)
            {
                case FilterType.Application:
                    enableheader = "Application";
                    logheader = "Application_Log";
                    break;
                case FilterType.Device:
                    enableheader = "Device";
                    logheader = "Device_log";
                    break;
                case FilterType.ID:
                    enableheader = "ID";
                    logheader = "ID_Log";
                    break;
                case FilterType.Category:
                    enableheader = "Category";
                    logheader = "Category_Log";
                    break;
                // Task is the only value that reaches the default branch.
                default:
                    enableheader = "Task";
                    logheader = "Task_Log";
                    break;
            }
            foreach (FilterItem item in this.filterList.Items)
            {
                string enableentry = enableheader;
                // Writes the same "Header, Name = ON/OFF" form that LoadFilters parses, so the
                // entries survive a reopen of the dialog.
                enableentry += ", " + item.Name + " = " + (item.Enabled ? "ON" : "OFF");
                filterEntrys.Add(enableentry);
                if (item.SeparateLogFile)
                {
                    // The log entry follows its enable entry, and its header holds "_log" in some
                    // case, so LoadFilters pairs it by name when the dialog is opened again.
                    string logentry = logheader;
                    logentry += ", " + item.Name + " = " + item.LogFile;
                    filterEntrys.Add(logentry);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelbutton_Click(object sender, EventArgs e)
        {
            // filterEntrys is not touched, so the caller keeps the entries it passed in.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
