// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: a view that shows a Windows Forms control.
using System;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    /// <summary>A view showing a control of its description's ControlType.</summary>
    public class FormView : View
    {
        /// <summary>The control; it exists once base.OnInitialize has run.</summary>
        public Control Control { get; private set; }

        /// <summary>Set by the console from the view's FormViewDescription.</summary>
        internal Type ControlType { get; set; }

        /// <summary>
        /// Creates the ControlType control and, when it is an IFormViewControl, calls its
        /// Initialize with this view.
        /// </summary>
        protected virtual void OnInitialize(AsyncStatus status)
        {
            if (ControlType == null)
            {
                return;
            }
            Control = (Control)Activator.CreateInstance(ControlType);
            IFormViewControl formViewControl = Control as IFormViewControl;
            if (formViewControl != null)
            {
                formViewControl.Initialize(this);
            }
        }

        /// <summary>Called when the console stops showing the view; the console removes the control.</summary>
        protected virtual void OnShutdown(SyncStatus status)
        {
        }

        internal void InvokeInitialize(AsyncStatus status)
        {
            OnInitialize(status);
        }

        internal void InvokeShutdown(SyncStatus status)
        {
            OnShutdown(status);
        }
    }
}
