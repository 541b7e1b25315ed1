/*
 * Hosts the form control for the root node's configuration view. On initialize it registers with
 * its ClientRootScopeNode and keeps the control, so the root's Refresh can call UpdateView, and it
 * unregisters on shutdown.
 */
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace BelneLia.CIMIO.Management.Client
{
    class ClientConfigurationFormView : FormView
    {
        private ClientConfigurationFormControl formControl;

        public ClientConfigurationFormView()
        {
        }

        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);

            ((ClientRootScopeNode)this.ScopeNode).RegistView(this);
            formControl = (ClientConfigurationFormControl)base.Control;
        }

        protected override void OnShutdown(SyncStatus status)
        {
            ((ClientRootScopeNode)this.ScopeNode).UnregistView(this);

            base.OnShutdown(status);
        }

        public void UpdateView()
        {
            formControl.UpdateData(); 
        }
    }
}
