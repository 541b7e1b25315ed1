// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: how a node describes the views it offers.
using System;
using System.Collections.Generic;

namespace Microsoft.ManagementConsole
{
    /// <summary>A form view: a FormView type and the control type it shows.</summary>
    public class FormViewDescription
    {
        public string DisplayName { get; set; }

        /// <summary>A FormView subclass; the console creates one when the node is selected.</summary>
        public Type ViewType { get; set; }

        /// <summary>A Control type; FormView.OnInitialize creates one.</summary>
        public Type ControlType { get; set; }
    }

    /// <summary>The views of a scope node; DefaultIndex names the one the console shows.</summary>
    public class ViewDescriptionCollection
    {
        private readonly List<FormViewDescription> items = new List<FormViewDescription>();

        internal ViewDescriptionCollection()
        {
        }

        public int DefaultIndex { get; set; }

        public int Count
        {
            get { return items.Count; }
        }

        public FormViewDescription this[int index]
        {
            get { return items[index]; }
        }

        public void Add(FormViewDescription description)
        {
            items.Add(description);
        }
    }
}
