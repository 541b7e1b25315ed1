/*
 * Hosts the right-hand form of the client connection manager in an MMC snap-in. The upper pane
 * lists logical devices with their server states, and four tabs read and write client environment
 * values, the CIMIO_DIAG.CFG diagnostic file, checksum settings and manager service parameters.
 * IFormViewControl.Initialize must run before anything else touches parentView; it loads every
 * tab, fills the device list and starts a watcher on the diagnostic file. The Variables,
 * Diagnostics and Manager tabs share one cycle: a Load method copies stored values into controls,
 * change handlers compare controls with those values to enable that tab's Save button, and a Save
 * method converts the controls back. Checksum and excluded-node edits skip that cycle and go to
 * CIMIOEnvironment at once, while the manager values are cached in static fields shared by every
 * instance in the process.
 */
using BelneLia.CIMIO.API;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Actions for the right side form view of the Client Connection Manager to perform. 
/// These are organized into multiple tabs:
/// 1. Settings - to get and set variables that correspond to changeover attributes
/// 2. Diagnostic logging - to get and set CIMIO_DIAG.CFG and update server logging
/// </summary>
namespace BelneLia.CIMIO.Management.Client
{
  public class ClientConfigurationFormControl : UserControl, IFormViewControl
  {
    /// <summary>
    /// Set in Initialize; the scope node, the console dialogs and UpdateData all read it, so
    /// nothing that uses it may run earlier.
    /// </summary>
    private FormView parentView;
    /// <summary>
    /// Log-entry lines taken from diagnosticConfig on load and sorted into logEntryTreeView; saving
    /// rebuilds the list from the tree, not from this field.
    /// </summary>
    private List<string> logEntrys;

    /// <summary>
    /// Stored at ten times the number shown in the text box, e.g. 300 shows as 30. It is static, so
    /// every instance in the process shares it, and -1 means it has not yet been read from
    /// CIMIOEnvironment.
    /// </summary>
    private static int m_managertimeout = -1;
    /// <summary>
    /// Health-check period on the same times-ten scale, with the same -1 start value as
    /// m_managertimeout.
    /// </summary>
    private static int m_healthcheckperiod = -1;

    /// <summary>
    /// Constructor for the ClientConfigurationFormControl. Constructs all the particular tabs,
    /// initialized all images
    /// </summary>
    public ClientConfigurationFormControl()      // Constructor for class 
      {
        // Must come first, because it creates every control the rest of the constructor wires up.
        InitializeComponent();

        // One list serves as both the state and the small image list. The order of adding is the
        // index contract UpdateData relies on: 0 Stopped, 1 PartiallyRunning, 2 Running, 3
        // unknown.
        ImageList stateImages = new ImageList();
        // If one resource fails to load, the error is shown and only the images added before it
        // remain, so higher indexes then show no image.
        try
        {
          stateImages.Images.Add(
              new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream(
              "BelneLia.CIMIO.Management.Client.images.Stopped.bmp")));
          stateImages.Images.Add(
              new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream(
              "BelneLia.CIMIO.Management.Client.images.PartiallyRunning.bmp")));
          stateImages.Images.Add(
              new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream(
              "BelneLia.CIMIO.Management.Client.images.Running.bmp")));
          stateImages.Images.Add(
              new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream(
              "BelneLia.CIMIO.Management.Client.images.unknown.bmp")));
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Error");
        }

        logicalDeviceListView.StateImageList = stateImages;
        logicalDeviceListView.SmallImageList = stateImages;

        // Standard activation raises ItemActivate on a double-click, which jumps to the matching
        // scope node.
        logicalDeviceListView.Activation = ItemActivation.Standard;
        logicalDeviceListView.ItemActivate += new EventHandler(this.logicalDeviceListView_ItemActivate);

        // All nine numeric boxes share one KeyPress filter that drops typed letters and signs; an
        // emptied box still fails Convert.ToInt32 when saved.
        foreach ( TextBox numberBox in new TextBox[] { CIMIOMaxLogSizeMB, CIMIOPingFrequency, CIMIOMaxPingFailures, diagLogSize,
          diagReloadInterval, diagThreadLock, diagLockLogfile, CimioMgrTimeout, CimioMgrHealthCheckPeriod } )
        {
          numberBox.KeyPress += new KeyPressEventHandler(this.NumberOnlyTextbox_KeyPress);
        }

      } // constructor

    /// <summary>
    /// Runs on the UI thread because the watcher's SynchronizingObject is this control. Answering
    /// No keeps the form's current values, unsaved edits included. The new file time is already
    /// recorded, so the same change is not offered again.
    /// </summary>
    private void OnDiagnosticConfigurationChanged()
    {
      DialogResult result;

      result = MessageBox.Show("Diagnostic logging configurations have been changed outside, would you like to reload it ?",
        "Configuration changed", MessageBoxButtons.YesNo);
      if ( result == DialogResult.Yes )
      {
        // Invoke called from the UI thread runs the delegate at once. The reload re-reads the
        // file, refills every diagnostic control and records the file time again.
        this.Invoke(new MethodInvoker(()=>
        {
          this.LoadDiagnosticSettings();
        } ));
      }

    }

    /// <summary>
    /// Depth-first search below parent for a node whose DisplayName equals name exactly; returns
    /// the first match in pre-order, or null. E.g. with children A (holding B) and C, a search for
    /// C checks A, then B, then C.
    /// </summary>
    private ScopeNode GetScopeNode(ScopeNode parent, string name)
    {
      ScopeNode child = null;
      foreach ( ScopeNode node in parent.Children )
      {
        if ( node.DisplayName == name )
        {
          child = node;
        }
        else if ( node.Children.Count > 0 )
        {
          // A miss inside the subtree returns null, so the loop moves on to the next sibling.
          child = GetScopeNode(node, name);
        }

        if ( child != null )
        {
          break;
        }
      }

      return child;
    }

    /// <summary>
    /// Each row's Text is the device name, so activation selects the scope node with the same
    /// display name; nothing happens when none matches.
    /// </summary>
    private void logicalDeviceListView_ItemActivate(object sender, EventArgs e)
    {
      if ( logicalDeviceListView.SelectedItems.Count > 0 )
      {
        ScopeNode parentNode = parentView.ScopeNode;

        string name = logicalDeviceListView.SelectedItems[0].Text;
        ScopeNode childNode = GetScopeNode(parentNode, name);
        if ( childNode != null )
        {
          parentView.SelectScopeNode(childNode);
        }
      }
    }

    /// <summary>
    /// The FormView calls this once the control is hosted. parentView is set first because every
    /// load step and UpdateData reads it.
    /// </summary>
    void IFormViewControl.Initialize(FormView view)
    {
      parentView = view;
      // Requires the view's scope node to be a ClientRootScopeNode, since the as cast yields null
      // otherwise and this line throws. The empty-state message's add event is routed to the
      // root's AddConnection.
      messageControl.OnAddNewClick += ((parentView.ScopeNode as ClientRootScopeNode).AddConnection);
      this.Dock = DockStyle.Fill; 
      // Load order is variables, diagnostic file, checksum, then manager parameters. UpdateData
      // ends by calling LoadVariableSettings again, so the Variables tab is read twice here.
      LoadVariableSettings();
      LoadDiagnosticSettings();
      LoadChecksumSettings();
      LoadCimioMgrParameters();
      UpdateData();

      // A change of CIMIO_DIAG.CFG offers a reload, unless it is the form's own save or load,
      // whose file time is recorded. An unset CIMIOETC is the current folder.
      diagWatcher = new System.IO.FileSystemWatcher(CIMIOEnvironment.CIMIOETC.Length > 0 ? CIMIOEnvironment.CIMIOETC : ".", "CIMIO_DIAG.CFG");
      // Events are marshalled to this control's thread, so the handler can touch controls
      // directly.
      diagWatcher.SynchronizingObject = this;
      // Changed and Created share one handler, and both prompt only when the write time differs
      // from diagFileTime.
      diagWatcher.Changed += new System.IO.FileSystemEventHandler(this.diagWatcher_Changed);
      diagWatcher.Created += new System.IO.FileSystemEventHandler(this.diagWatcher_Changed);
      diagWatcher.EnableRaisingEvents = true;
      // The watcher is not added to components, so it is released through the Disposed event
      // instead.
      this.Disposed += (sender, e) => diagWatcher.Dispose();
    } // IFormViewControl.Initialize

    private void diagWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
    {
      // One write can raise several events with the same write time. Storing fileTime before
      // prompting makes the later events match and pass silently.
      DateTime fileTime = System.IO.File.GetLastWriteTime(e.FullPath);
      // A change the watcher reported just before this form closed may arrive after it.
      if ( fileTime != diagFileTime && !IsDisposed )
      {
        diagFileTime = fileTime;
        OnDiagnosticConfigurationChanged();
      }
    }

    /// <summary>
    /// The environment is read only while both statics are still -1, which is the first load in the
    /// process; later instances show the cached values, including ones saved earlier. Integer
    /// division shows whole units, so a stored 305 shows as 30.
    /// </summary>
    private void LoadCimioMgrParameters()
    {
      if (m_managertimeout < 0 && m_healthcheckperiod < 0)
      {
        m_managertimeout = BelneLia.CIMIO.API.CIMIOEnvironment.CIMIOMgrTimeout;
        m_healthcheckperiod = BelneLia.CIMIO.API.CIMIOEnvironment.CIMIOMgrHealthCheckPeriod;
      }
      CimioMgrTimeout.Text = Convert.ToString(m_managertimeout / 10);
      CimioMgrHealthCheckPeriod.Text = Convert.ToString(m_healthcheckperiod / 10);
    }

    /// <summary>
    /// Each value is converted from text, multiplied by 10 and written only when it differs from
    /// the cached static; e.g. text 45 becomes 450. If the health-check text fails to convert, the
    /// timeout may already be written. The exception reaches saveMgrParameters_Click_1.
    /// </summary>
    private void SaveCimioMgrParameters()
    {
      if (m_managertimeout != Convert.ToInt32(CimioMgrTimeout.Text) * 10)
      {
        m_managertimeout = Convert.ToInt32(CimioMgrTimeout.Text) * 10;
        BelneLia.CIMIO.API.CIMIOEnvironment.CIMIOMgrTimeout = m_managertimeout;
      }

      if (m_healthcheckperiod != Convert.ToInt32(CimioMgrHealthCheckPeriod.Text) * 10)
      {
        m_healthcheckperiod = Convert.ToInt32(CimioMgrHealthCheckPeriod.Text) * 10;
        BelneLia.CIMIO.API.CIMIOEnvironment.CIMIOMgrHealthCheckPeriod = m_healthcheckperiod;
      }
    }

    /// <summary>
    /// Loads the environment variables into the settings tab
    /// </summary>
    private void LoadVariableSettings()
    {
      // Setting Checked fires a CheckedChanged handler only when the state changes, and that
      // handler compares with this same environment value, so loading leaves Save disabled.
      CIMIOChangeoverStandbyCleanup.Checked = ( CIMIOEnvironment.CIMIOChangeoverStandbyCleanup == 1 );
      CIMIOClientBoxcarDeadbanding.Checked = ( CIMIOEnvironment.CIMIOClientBoxcarDeadbanding == 1 );
      CIMIOClientDisablePutOnProcessingOn.Checked = ( CIMIOEnvironment.CIMIOClientDisablePutOnProcessingOn == 1 );
      // The mapping is inverted: the box is checked when the value is 0, and SaveVariableSettings
      // writes 0 for checked. DisableCIMIODeviceScan below uses the same inversion.
      CIMIODeadBandCheckType.Checked = ( CIMIOEnvironment.CIMIODeadBandCheckType == 0 );
      CIMIOSFRejectOldData.Checked = ( CIMIOEnvironment.CIMIOSFRejectOldData == 1 );
      DisableCIMIODeviceScan.Checked = ( CIMIOEnvironment.DisableCIMIODeviceScan == 0 );
      // A stored 0 is rewritten to 1 in the environment before mapping, so it shows as the first
      // entry.
      if ( CIMIOEnvironment.CIMIOChangeoverTimeout == 0 )
      {
        CIMIOEnvironment.CIMIOChangeoverTimeout = 1;
      }
      // Maps stored values to combo indexes 0 to 9. The item labels added in InitializeComponent
      // pair each index with a duration, e.g. index 3 is "10 seconds" for value 100. This table
      // must match the ones in SaveVariableSettings and
      // CIMIOChangeoverTimeout_SelectedIndexChanged.
      switch ( CIMIOEnvironment.CIMIOChangeoverTimeout )
      {
        case 1:
          CIMIOChangeoverTimeout.SelectedIndex = 0;
          break;
        case 5:
          CIMIOChangeoverTimeout.SelectedIndex = 1;
          break;
        case 10:
          CIMIOChangeoverTimeout.SelectedIndex = 2;
          break;
        case 100:
          CIMIOChangeoverTimeout.SelectedIndex = 3;
          break;
        case 300:
          CIMIOChangeoverTimeout.SelectedIndex = 4;
          break;
        case 600:
          CIMIOChangeoverTimeout.SelectedIndex = 5;
          break;
        case 3000:
          CIMIOChangeoverTimeout.SelectedIndex = 6;
          break;
        case 6000:
          CIMIOChangeoverTimeout.SelectedIndex = 7;
          break;
        case 18000:
          CIMIOChangeoverTimeout.SelectedIndex = 8;
          break;
        case 36000:
          CIMIOChangeoverTimeout.SelectedIndex = 9;
          break;
        // A value missing from the table shows as index 0. If that changes the selection, the
        // handler computes 1, which differs from the stored value, so Save is enabled; e.g. a
        // stored 7 selects index 0 and enables Save.
        default:
          CIMIOChangeoverTimeout.SelectedIndex = 0;
          break;

      }

      // Same table as the changeover timeout, but without the rewrite of 0. A stored 0 selects
      // index 0, the handler computes 1, and Save becomes enabled.
      switch ( CIMIOEnvironment.CIMIODualFailureDelay )
      {
        case 1:
          CIMIODualFailureDelay.SelectedIndex = 0;
          break;
        case 5:
          CIMIODualFailureDelay.SelectedIndex = 1;
          break;
        case 10:
          CIMIODualFailureDelay.SelectedIndex = 2;
          break;
        case 100:
          CIMIODualFailureDelay.SelectedIndex = 3;
          break;
        case 300:
          CIMIODualFailureDelay.SelectedIndex = 4;
          break;
        case 600:
          CIMIODualFailureDelay.SelectedIndex = 5;
          break;
        case 3000:
          CIMIODualFailureDelay.SelectedIndex = 6;
          break;
        case 6000:
          CIMIODualFailureDelay.SelectedIndex = 7;
          break;
        case 18000:
          CIMIODualFailureDelay.SelectedIndex = 8;
          break;
        case 36000:
          CIMIODualFailureDelay.SelectedIndex = 9;
          break;
        default:
          CIMIODualFailureDelay.SelectedIndex = 0;
          break;

      }


      // On null the box keeps whatever text it already had.
      if ( CIMIOEnvironment.CIMIODeviceScanOff != null )
        CIMIODeviceScanOff.Text = CIMIOEnvironment.CIMIODeviceScanOff;

      CIMIOPingFrequency.Text = Convert.ToString(CIMIOEnvironment.CIMIOPingFrequency);
      CIMIOMaxPingFailures.Text = Convert.ToString(CIMIOEnvironment.CIMIOMaxPingFailures);
      // Each radio pair is set from one value. A value other than 0 or 1 leaves both buttons
      // unchecked.
      timestamptocurrent.Checked = ( CIMIOEnvironment.CIMIOOnUnavailFlag == 0 );
      timestamptorecent.Checked = ( CIMIOEnvironment.CIMIOOnUnavailFlag == 1 );
      disableredundancy.Checked = ( CIMIOEnvironment.CIMIORescanLogicalDevices == 0 );
      enableredundancy.Checked = ( CIMIOEnvironment.CIMIORescanLogicalDevices == 1 );
      sendcancels.Checked = ( CIMIOEnvironment.CIMIOSendCleanupCancels == 1 );
      donotsendcancels.Checked = ( CIMIOEnvironment.CIMIOSendCleanupCancels == 0 );

      CIMIOMaxLogSizeMB.Text = Convert.ToString(CIMIOEnvironment.CIMIOMaxLogSizeMB);
    }

    /// <summary>
    /// Saves the environment variables at the process level
    /// </summary>

    private void SaveVariableSettings()
    {

      // Writes go straight to CIMIOEnvironment in this order. If a text conversion below throws,
      // every write above it has already happened and the rest are skipped; e.g. an empty ping
      // frequency box leaves the flags saved but max ping failures, scan-off code, log size and
      // both delays unchanged.
      CIMIOEnvironment.CIMIOChangeoverStandbyCleanup = CIMIOChangeoverStandbyCleanup.Checked ? 1 : 0;
      CIMIOEnvironment.CIMIOClientBoxcarDeadbanding = CIMIOClientBoxcarDeadbanding.Checked ? 1 : 0;
      CIMIOEnvironment.CIMIOClientDisablePutOnProcessingOn = CIMIOClientDisablePutOnProcessingOn.Checked ? 1 : 0;
      CIMIOEnvironment.CIMIODeadBandCheckType = CIMIODeadBandCheckType.Checked ? 0 : 1;
      CIMIOEnvironment.CIMIOSFRejectOldData = CIMIOSFRejectOldData.Checked ? 1 : 0;
      CIMIOEnvironment.DisableCIMIODeviceScan = DisableCIMIODeviceScan.Checked ? 0 : 1;
      // Each radio pair is read through one button only. With neither button checked, this writes
      // 0 for cancels, 1 for rescan and 0 for the unavailable flag.
      CIMIOEnvironment.CIMIOSendCleanupCancels = sendcancels.Checked ? 1 : 0;
      CIMIOEnvironment.CIMIORescanLogicalDevices = disableredundancy.Checked ? 0 : 1;
      CIMIOEnvironment.CIMIOOnUnavailFlag = timestamptorecent.Checked ? 1 : 0;
      CIMIOEnvironment.CIMIOPingFrequency = Convert.ToInt32(CIMIOPingFrequency.Text);
      CIMIOEnvironment.CIMIOMaxPingFailures = Convert.ToInt32(CIMIOMaxPingFailures.Text);
      CIMIOEnvironment.CIMIODeviceScanOff = CIMIODeviceScanOff.Text;

      CIMIOEnvironment.CIMIOMaxLogSizeMB = Convert.ToInt32(CIMIOMaxLogSizeMB.Text);

      // Inverse of the table in LoadVariableSettings. Index -1, meaning nothing is selected, falls
      // to the default and writes 1.
      switch ( CIMIOChangeoverTimeout.SelectedIndex )
      {
        case 0:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 1;
          break;
        case 1:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 5;
          break;
        case 2:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 10;
          break;
        case 3:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 100;
          break;
        case 4:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 300;
          break;
        case 5:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 600;
          break;
        case 6:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 3000;
          break;
        case 7:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 6000;
          break;
        case 8:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 18000;
          break;
        case 9:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 36000;
          break;

        default:
          CIMIOEnvironment.CIMIOChangeoverTimeout = 1;
          break;

      }


      // Same inverse table, used for the dual failure delay.
      switch ( CIMIODualFailureDelay.SelectedIndex )
      {
        case 0:
          CIMIOEnvironment.CIMIODualFailureDelay = 1;
          break;
        case 1:
          CIMIOEnvironment.CIMIODualFailureDelay = 5;
          break;
        case 2:
          CIMIOEnvironment.CIMIODualFailureDelay = 10;
          break;
        case 3:
          CIMIOEnvironment.CIMIODualFailureDelay = 100;
          break;
        case 4:
          CIMIOEnvironment.CIMIODualFailureDelay = 300;
          break;
        case 5:
          CIMIOEnvironment.CIMIODualFailureDelay = 600;
          break;
        case 6:
          CIMIOEnvironment.CIMIODualFailureDelay = 3000;
          break;
        case 7:
          CIMIOEnvironment.CIMIODualFailureDelay = 6000;
          break;
        case 8:
          CIMIOEnvironment.CIMIODualFailureDelay = 18000;
          break;
        case 9:
          CIMIOEnvironment.CIMIODualFailureDelay = 36000;
          break;
        default:
          CIMIOEnvironment.CIMIODualFailureDelay = 1;
          break;

      }

    }

    // Load the checksum settings + Exclude Node lists
    private void LoadChecksumSettings()
    {
      // The designer starts this box checked, so CheckedChanged fires only when the stored value
      // is 0. It then greys out the excluded-nodes group and writes 0 back.
      enableChecksum.Checked = (CIMIOEnvironment.CIMIOChecksum != 0);
      // AddRange appends to the existing items, and Initialize calls this method once.
      excludeNodeList.Items.AddRange(CIMIOEnvironment.CIMIOExcludedNodes);
    }

    /// <summary>
    /// The button is disabled only on success and stays disabled until a change handler enables it
    /// again. On failure it stays enabled and the conversion error is shown.
    /// </summary>
    private void savevariablesettings_Click(object sender, EventArgs e)
    {
      try
      {
        SaveVariableSettings();
        savevariablesettings.Enabled = false;
      }
      catch ( Exception ex )
      {
        MessageBox.Show(ex.Message, "Error");
      }
    }

    /// <summary>
    /// Reachable only with a top-level group node selected, because logEntryTreeView_AfterSelect
    /// enables this button only then. The group's current child texts seed the dialog. On OK the
    /// children are replaced by the dialog's list and diagnostic Save is enabled; any other result
    /// changes nothing.
    /// </summary>
    private void addLogEntry_Click(object sender, EventArgs e)
    {
      TreeNode treeNode = logEntryTreeView.SelectedNode;

      if ( treeNode != null )
      {
        string nodeText = treeNode.Text;
        if ( nodeText == "Category" )
        {
          CategoryFilter dlg = new CategoryFilter();
          List<string> filterEntrys = new List<string>();
          foreach ( TreeNode node in treeNode.Nodes )
          {
            filterEntrys.Add(node.Text);
          }

          dlg.filterEntrys = filterEntrys;

          parentView.SnapIn.Console.ShowDialog(dlg);

          if ( dlg.DialogResult == DialogResult.OK )
          {
            treeNode.Nodes.Clear();
            foreach ( string s in dlg.filterEntrys )
            {
              treeNode.Nodes.Add(s);
            }
            diagSaveSettings.Enabled = true;
          }
        }
        else
        {
          ApplicationFilter dlg = new ApplicationFilter();
          List<string> filterEntrys = new List<string>();
          foreach ( TreeNode node in treeNode.Nodes )
          {
            filterEntrys.Add(node.Text);
          }

          dlg.filterEntrys = filterEntrys;
          if ( nodeText == "Application" )
          {
            dlg.Type = ApplicationFilter.FilterType.Application;
          }
          else if ( nodeText == "Device" )
          {
            dlg.Type = ApplicationFilter.FilterType.Device;
          }
          else if ( nodeText == "ID" )
          {
            dlg.Type = ApplicationFilter.FilterType.ID;
          }
          else
          {
            dlg.Type = ApplicationFilter.FilterType.Task;
          }

          parentView.SnapIn.Console.ShowDialog(dlg);
          if ( dlg.DialogResult == DialogResult.OK )
          {
            treeNode.Nodes.Clear();
            foreach ( string s in dlg.filterEntrys )
            {
              treeNode.Nodes.Add(s);
            }

            diagSaveSettings.Enabled = true;
          }
        }
      }
    }

    private void removeLogEntry_Click(object sender, EventArgs e)
    {
      // Enabled only for child nodes, so Parent is not null here. The removed entry is left out by
      // GetLogEntrys on the next save.
      TreeNode treeNode = logEntryTreeView.SelectedNode;

      if ( treeNode != null )
      {
        treeNode.Parent.Nodes.Remove(treeNode);
        diagSaveSettings.Enabled = true;
      }
    }

    /// <summary>
    /// Saves a new set of diagnostic settings to file. CIMIO_DIAG.CFG
    /// </summary>
    private void diagSaveSettings_Click(object sender, EventArgs e)
    {
      // Copies every control into diagnosticConfig before saving. If a conversion throws, fields
      // set before it keep their new values in diagnosticConfig, though nothing reaches the file.
      try
      {
        // No checked radio counts as Disabled, as in DiagnosticLoggingStateChanged.
        if ( diagnosticOn.Checked )
          diagnosticConfig.LogStatus = DiagnosticLogStatus.On;
        else if ( diagnosticOff.Checked )
          diagnosticConfig.LogStatus = DiagnosticLogStatus.Off;
        else
          diagnosticConfig.LogStatus = DiagnosticLogStatus.Disabled;

        diagnosticConfig.MaxLogSize = Convert.ToInt32(diagLogSize.Text);
        diagnosticConfig.ReloadInterval = Convert.ToInt32(diagReloadInterval.Text);
        diagnosticConfig.ThreadLockTimeout = Convert.ToInt32(diagThreadLock.Text);
        diagnosticConfig.LogFileLockTimeout = Convert.ToInt32(diagLockLogfile.Text);
        diagnosticConfig.DefaultLog = diagDefaultLog.Text;
        diagnosticConfig.LogEntrys = GetLogEntrys();

        // The file name is appended to CIMIOETC without adding a separator.
        diagnosticConfig.SaveConfiguration(CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG");
        // Recording this write time lets the watcher event caused by this save match diagFileTime,
        // so no reload prompt appears.
        diagFileTime = System.IO.File.GetLastWriteTime(CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG");
        diagSaveSettings.Enabled = false;
      }
      catch ( Exception ex )
      {
        // Errors on this tab go through the MMC console dialog, while the other tabs use
        // MessageBox.
        MessageBoxParameters parameters = new MessageBoxParameters();
        parameters.Buttons = MessageBoxButtons.OK;
        parameters.Text = ex.Message;
        parameters.Caption = "Error";

        parentView.ScopeNode.SnapIn.Console.ShowDialog(parameters);
      }
    }

    /// <summary>
    /// Flattens the tree in group order Application, Category, Device, ID, Task, so the saved list
    /// is grouped by type instead of kept in file order. The group nodes themselves are never
    /// included.
    /// </summary>
    private List<string> GetLogEntrys()
    {
      List<string> logEntrys = new List<string>();
      foreach ( TreeNode parentNode in logEntryTreeView.Nodes )
      {
        foreach ( TreeNode node in parentNode.Nodes )
        {
          logEntrys.Add(node.Text);
        }
      }

      return logEntrys;
    }

    private void NumberOnlyTextbox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Marking the key handled drops it, so only digits and Backspace reach the box from typing.
      if ( !( ( e.KeyChar == (char)Keys.Back ) || Char.IsDigit(e.KeyChar) ) )
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// The file is loaded before the controls are set, so each change handler fired below compares
    /// against matching values and leaves Save disabled.
    /// </summary>
    private void LoadDiagnosticSettings()
    {
      diagnosticConfig.LoadConfiguration(CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG");
      diagFileTime = System.IO.File.GetLastWriteTime(CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG");
      // Any status other than On or Off checks the Disable button.
      switch ( diagnosticConfig.LogStatus )
      {
        case DiagnosticLogStatus.On:
          diagnosticOn.Checked = true;
          break;
        case DiagnosticLogStatus.Off:
          diagnosticOff.Checked = true;
          break;
        default:
          diagnosticDisable.Checked = true;
          break;
      }
      diagLogSize.Text = Convert.ToString(diagnosticConfig.MaxLogSize);
      diagReloadInterval.Text = Convert.ToString(diagnosticConfig.ReloadInterval);
      diagThreadLock.Text = Convert.ToString(diagnosticConfig.ThreadLockTimeout);
      diagLockLogfile.Text = Convert.ToString(diagnosticConfig.LogFileLockTimeout);
      diagDefaultLog.Text = diagnosticConfig.DefaultLog;

      logEntrys = diagnosticConfig.LogEntrys;
      UpdateLogEntryTreeView();
    }

    /// <summary>
    /// Diagnostic settings are set to its own tree view to show the list of logs
    /// progammed to be turned on.
    /// </summary>
    private void UpdateLogEntryTreeView()
    {
      // Rebuilds from scratch. The five group nodes are recreated, and each entry goes under the
      // group named by its first comma-separated token, compared without regard to case and with
      // or without a _log suffix; e.g. "DEVICE_LOG,x" goes under Device.
      logEntryTreeView.Nodes.Clear();

      TreeNode applicationNode = logEntryTreeView.Nodes.Add("Application");
      TreeNode categoryNode = logEntryTreeView.Nodes.Add("Category");
      TreeNode deviceNode = logEntryTreeView.Nodes.Add("Device");
      TreeNode iDNode = logEntryTreeView.Nodes.Add("ID");
      TreeNode taskNode = logEntryTreeView.Nodes.Add("Task");

      // An entry whose first token matches no group is not shown. Saving reads the tree, so that
      // entry is not written back either. Tokens are not trimmed, so a leading space prevents a
      // match.
      foreach ( string logEntry in logEntrys )
      {
        string[] tokens = logEntry.Split(',');
        if ( string.Compare(tokens[0], "application", true) == 0
          || string.Compare(tokens[0], "application_log", true) == 0 )
        {
          applicationNode.Nodes.Add(logEntry);
        }
        else if ( string.Compare(tokens[0], "category", true) == 0
          || string.Compare(tokens[0], "category_log", true) == 0 )
        {
          categoryNode.Nodes.Add(logEntry);
        }
        else if ( string.Compare(tokens[0], "device", true) == 0
          || string.Compare(tokens[0], "device_log", true) == 0 )
        {
          deviceNode.Nodes.Add(logEntry);
        }
        else if ( string.Compare(tokens[0], "id", true) == 0
          || string.Compare(tokens[0], "id_log", true) == 0 )
        {
          iDNode.Nodes.Add(logEntry);
        }
        else if ( string.Compare(tokens[0], "task", true) == 0
          || string.Compare(tokens[0], "task_log", true) == 0 )
        {
          taskNode.Nodes.Add(logEntry);
        }
      }
      logEntryTreeView.ExpandAll();
    }

    /// <summary>
    /// Make sure a user cannot add to the main category itself in the logEntryTreeView.
    /// </summary>
    private void logEntryTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Nodes.Contains checks only the root collection, so this is true just for the five group
      // nodes. Groups can be added to but not removed; entries can be removed but not added to.
      addLogEntry.Enabled = logEntryTreeView.Nodes.Contains(e.Node);

      removeLogEntry.Enabled = !addLogEntry.Enabled;
    }

    #region Checksum tab event handler
    // Enable/Disable the checksum check when recieving data.
    private void enableChecksum_CheckedChanged(object sender, EventArgs e)
    {
      // Takes effect at once, with no Save step: the value goes to CIMIOEnvironment, and the
      // exclusion list is greyed out while checksum is off.
      excludedNodesGroup.Enabled = enableChecksum.Checked;
      CIMIOEnvironment.CIMIOChecksum = (enableChecksum.Checked)?1:0;
    }

    // Only enable the remove button when a node is selected from the list.
    private void excludeNodeList_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Remove is usable only while an item is selected, so removeExcludedNode_Click always has a
      // selection to remove.
      removeExcludedNode.Enabled = (excludeNodeList.SelectedItem != null);
    }

    // Add the new node to the exclude list
    private void addExcludeNode_Click(object sender, EventArgs e)
    {
      // Trimming rejects names made only of spaces, which the TextChanged check lets through.
      // Items.Contains uses string equality, so names that differ only in case are both added.
      string newExcludeNodeName = excludedNodeName.Text.Trim();
      if ((newExcludeNodeName.Length > 0) && (!excludeNodeList.Items.Contains(newExcludeNodeName)))
      {
        excludeNodeList.Items.Add(newExcludeNodeName);
        UpdateExcludedNode();
      }
    }

    // Update the excluded nodes in the ListBox excludedNodeList
    private void UpdateExcludedNode()
    {
      // Copies every string item into a new array and assigns the whole list to CIMIOEnvironment,
      // so each add or remove is stored immediately.
      List<string> excludedNodes = new List<string>();
      excludedNodes.AddRange(excludeNodeList.Items.OfType<string>());
      CIMIOEnvironment.CIMIOExcludedNodes = excludedNodes.ToArray();
    }

    // Delete the excluded node from the ListBox excludedNodeList
    private void removeExcludedNode_Click(object sender, EventArgs e)
    {
      excludeNodeList.Items.Remove(excludeNodeList.SelectedItem);
      UpdateExcludedNode();
    }

    #endregion

    #region Client Configuration Tab event handler

    // Fix a bug where the tab doesn't update. Refresh the tab control when splitter is moved.
    private void clientConfigContainer_SplitterMoved( object sender, SplitterEventArgs e )
    {
      // Update repaints invalidated areas of the tab control and its current page right away.
      clientConfigurationTab.Update();
      clientConfigurationTab.SelectedTab.Update();
    }
    #endregion

    #region Update Date
    /// <summary>
    /// Shows one of three views stacked with Dock Fill in the top panel: an error pane, an
    /// empty-state message or the device list. It reads the root scope node's state and ends by
    /// reloading the Variables tab from the environment, which overwrites unsaved edits there.
    /// </summary>
    public void UpdateData()
    {
      ClientRootScopeNode treeRoot = (parentView.ScopeNode as ClientRootScopeNode);

      if ( treeRoot.ErrorOccur )
      {
        // ERROR STATE
        // If we get here and fail, -- MESSAGE ABOUT NOT BEING ABLE TO CONNECT 
        // TO THE SYSTEM
        messageControl.Visible = false;
        logicalDeviceListView.Visible = false;
        errorMessageControl.Visible = true;

        errorMessageControl.Title = "Cim-IO IP.21 Connection Manager error";
        errorMessageControl.Body = treeRoot.LastError;
      }
      else if ( treeRoot.LogicalDeviceList.Count == 0 )
      {
        messageControl.Visible = true;
        logicalDeviceListView.Visible = false;
        errorMessageControl.Visible = false;
        // The empty-state link is enabled according to CimioApi.IsIP21Running().
        messageControl.EnableLinkButton = CimioApi.IsIP21Running();
      }
      else
      {
        messageControl.Visible = false;
        errorMessageControl.Visible = false;
        logicalDeviceListView.Visible = true;
        // Rows are rebuilt on each call, so the previous selection is lost.
        logicalDeviceListView.Items.Clear();

        foreach ( LogicalDevice device in treeRoot.LogicalDeviceList )
        {
          // The image index follows the constructor's order: 0 Stopped, 2 Running, 3 for
          // NotInstalled, and 1 for mixed or other states.
          int imageIndex = 0;
          string priDeviceStatus = "None";
          string secDeviceStatus = "None";

          if ( device.BeRedundant )
          {
            CimioServer priDevice = device.GetPrimaryServer();
            CimioServer secDevice = device.GetSecondaryServer();
            priDeviceStatus = priDevice.ServerStatus.ToString();
            secDeviceStatus = secDevice.ServerStatus.ToString();

            // A redundant pair gets a plain icon only when both servers share a state; e.g.
            // primary Running with secondary Stopped falls through to 1.
            if ( priDevice.ServerStatus == CimioServerStatus.Running
              && secDevice.ServerStatus == CimioServerStatus.Running )
            {
              imageIndex = 2;
            }
            else if ( priDevice.ServerStatus == CimioServerStatus.Stopped
              && secDevice.ServerStatus == CimioServerStatus.Stopped )
            {
              imageIndex = 0;
            }
            else if (priDevice.ServerStatus == CimioServerStatus.NotInstalled
              && secDevice.ServerStatus == CimioServerStatus.NotInstalled)
            {
              imageIndex = 3;
            }
            else
            {
              imageIndex = 1;
            }
          }
          else
          {
            // Without redundancy the secondary column stays "None", and any status other than
            // Running, Stopped or NotInstalled also gets index 1.
            CimioServer priDevice = device.GetPrimaryServer();
            priDeviceStatus = priDevice.ServerStatus.ToString();
            if ( priDevice.ServerStatus == CimioServerStatus.Running )
            {
              imageIndex = 2;
            }
            else if ( priDevice.ServerStatus == CimioServerStatus.Stopped )
            {
              imageIndex = 0;
            }
            else if (priDevice.ServerStatus == CimioServerStatus.NotInstalled)
            {
              imageIndex = 3;
            }
            else
            {
              imageIndex = 1;
            }
          }

          ListViewItem deviceItem = new ListViewItem(device.Name, imageIndex);
          deviceItem.SubItems.Add(priDeviceStatus);
          deviceItem.SubItems.Add(secDeviceStatus);

          logicalDeviceListView.Items.Add(deviceItem);
        }
      }
      LoadVariableSettings();
    }
    #endregion

    #region Event Handlers


    private void excludedNodeName_TextChanged(object sender, EventArgs e)
    {
      // Spaces count as text here; addExcludeNode_Click trims and rejects them.
      addExcludeNode.Enabled = ( excludedNodeName.Text.Length > 0 );
    }
    private void CIMIOChangeoverStandbyCleanup_CheckedChanged(object sender, EventArgs e)
    {
      // Each change handler only ever enables Save. Reverting a control to its stored value leaves
      // Save enabled until the save click disables it.
      if ( CIMIOChangeoverStandbyCleanup.Checked != ( CIMIOEnvironment.CIMIOChangeoverStandbyCleanup == 1 ) )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void CIMIOClientBoxcarDeadbanding_CheckedChanged(object sender, EventArgs e)
    {
      if ( CIMIOClientBoxcarDeadbanding.Checked != ( CIMIOEnvironment.CIMIOClientBoxcarDeadbanding == 1 ) )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void CIMIOClientDisablePutOnProcessingOn_CheckedChanged(object sender, EventArgs e)
    {
      if ( CIMIOClientDisablePutOnProcessingOn.Checked != ( CIMIOEnvironment.CIMIOClientDisablePutOnProcessingOn == 1 ) )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void CIMIODeadBandCheckType_CheckedChanged(object sender, EventArgs e)
    {
      // Compares with the inverted mapping used on load, where 0 means checked.
      if ( CIMIODeadBandCheckType.Checked != ( CIMIOEnvironment.CIMIODeadBandCheckType == 0 ) )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void CIMIOSFRejectOldData_CheckedChanged(object sender, EventArgs e)
    {
      if ( CIMIOSFRejectOldData.Checked != ( CIMIOEnvironment.CIMIOSFRejectOldData == 1 ) )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void DisableCIMIODeviceScan_CheckedChanged(object sender, EventArgs e)
    {
      if ( DisableCIMIODeviceScan.Checked != ( CIMIOEnvironment.DisableCIMIODeviceScan == 0 ) )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void CIMIOChangeoverTimeout_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Repeats the index-to-value table from SaveVariableSettings. The two must stay identical,
      // or Save enables for unchanged selections.
      int selectedValue = 0;

      switch ( CIMIOChangeoverTimeout.SelectedIndex )
      {
        case 0:
          selectedValue = 1;
          break;
        case 1:
          selectedValue = 5;
          break;
        case 2:
          selectedValue = 10;
          break;
        case 3:
          selectedValue = 100;
          break;
        case 4:
          selectedValue = 300;
          break;
        case 5:
          selectedValue = 600;
          break;
        case 6:
          selectedValue = 3000;
          break;
        case 7:
          selectedValue = 6000;
          break;
        case 8:
          selectedValue = 18000;
          break;
        case 9:
          selectedValue = 36000;
          break;

        default:
          selectedValue = 1;
          break;

      }


      if ( selectedValue != CIMIOEnvironment.CIMIOChangeoverTimeout )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void CIMIODualFailureDelay_SelectedIndexChanged(object sender, EventArgs e)
    {
      int selectedValue = 0;

      switch ( CIMIODualFailureDelay.SelectedIndex )
      {
        case 0:
          selectedValue = 1;
          break;
        case 1:
          selectedValue = 5;
          break;
        case 2:
          selectedValue = 10;
          break;
        case 3:
          selectedValue = 100;
          break;
        case 4:
          selectedValue = 300;
          break;
        case 5:
          selectedValue = 600;
          break;
        case 6:
          selectedValue = 3000;
          break;
        case 7:
          selectedValue = 6000;
          break;
        case 8:
          selectedValue = 18000;
          break;
        case 9:
          selectedValue = 36000;
          break;
        default:
          selectedValue = 1;
          break;

      }

      if ( selectedValue != CIMIOEnvironment.CIMIODualFailureDelay )
      {
        savevariablesettings.Enabled = true;

      }
    }

    private void CIMIODeviceScanOff_TextChanged(object sender, EventArgs e)
    {
      // string.CompareTo returns nonzero against a null stored value, so any text then enables
      // Save.
      if ( CIMIODeviceScanOff.Text.CompareTo(CIMIOEnvironment.CIMIODeviceScanOff) != 0 )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void CIMIOMaxLogSizeMB_TextChanged(object sender, EventArgs e)
    {
      // Text that cannot be parsed, such as an empty box, throws and is ignored, so Save keeps its
      // current state.
      try
      {
        if ( Convert.ToInt32(CIMIOMaxLogSizeMB.Text) != CIMIOEnvironment.CIMIOMaxLogSizeMB )
        {
          savevariablesettings.Enabled = true;
        }
      }
      catch ( Exception )
      {
      }
    }

    private void CIMIOPingFrequency_TextChanged(object sender, EventArgs e)
    {

      try
      {
        if ( Convert.ToInt32(CIMIOPingFrequency.Text) != CIMIOEnvironment.CIMIOPingFrequency )
        {
          savevariablesettings.Enabled = true;
        }
      }
      catch ( Exception )
      {
      }
    }

    private void CIMIOMaxPingFailures_TextChanged(object sender, EventArgs e)
    {
      try
      {
        if ( Convert.ToInt32(CIMIOMaxPingFailures.Text) != CIMIOEnvironment.CIMIOMaxPingFailures )
        {
          savevariablesettings.Enabled = true;
        }
      }
      catch ( Exception )
      {
      }

    }

    private void OnUnavailableFlagCheckStateChanged(object sender, EventArgs e)
    {
      // Only timestamptocurrent has this handler wired. Its CheckedChanged fires on both check and
      // uncheck, so a click on either button of the pair reaches it.
      if ( ( CIMIOEnvironment.CIMIOOnUnavailFlag == 0 ) != timestamptocurrent.Checked )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void RescanLogicalDevicesStateChanged(object sender, EventArgs e)
    {
      if ( ( CIMIOEnvironment.CIMIORescanLogicalDevices == 0 ) != disableredundancy.Checked )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void SendCleanupCancelsCheckStateChanged(object sender, EventArgs e)
    {
      if ( sendcancels.Checked != ( CIMIOEnvironment.CIMIOSendCleanupCancels == 1 ) )
      {
        savevariablesettings.Enabled = true;
      }
    }

    private void DiagnosticLoggingStateChanged(object sender, EventArgs e)
    {
      // No checked button counts as Disabled, as in diagSaveSettings_Click.
      DiagnosticLogStatus curStatus = DiagnosticLogStatus.Disabled;

      if ( diagnosticOn.Checked )
        curStatus = DiagnosticLogStatus.On;
      else if ( diagnosticOff.Checked )
        curStatus = DiagnosticLogStatus.Off;

      if ( curStatus != diagnosticConfig.LogStatus )
      {
        diagSaveSettings.Enabled = true;
      }
    }
    #endregion
    #region Event Handlers

    private void diagLogSize_TextChanged(object sender, EventArgs e)
    {
      try
      {
        // Compares with diagnosticConfig as last loaded or saved, not with the file on disk.
        if ( Convert.ToInt32(diagLogSize.Text) != diagnosticConfig.MaxLogSize )
        {
          diagSaveSettings.Enabled = true;
        }
      }
      catch ( Exception )
      {
      }
    }

    private void diagReloadInterval_TextChanged(object sender, EventArgs e)
    {
      try
      {
        if ( Convert.ToInt32(diagReloadInterval.Text) != diagnosticConfig.ReloadInterval )
        {
          diagSaveSettings.Enabled = true;
        }
      }
      catch ( Exception )
      {
      }
    }

    private void diagThreadLock_TextChanged(object sender, EventArgs e)
    {
      try
      {
        if ( Convert.ToInt32(diagThreadLock.Text) != diagnosticConfig.ThreadLockTimeout )
        {
          diagSaveSettings.Enabled = true;
        }
      }
      catch ( Exception )
      {
      }
    }

    private void diagLockLogfile_TextChanged(object sender, EventArgs e)
    {
      try
      {
        if ( Convert.ToInt32(diagLockLogfile.Text) != diagnosticConfig.LogFileLockTimeout )
        {
          diagSaveSettings.Enabled = true;
        }
      }
      catch ( Exception )
      {
      }
    }

    private void diagDefaultLog_TextChanged(object sender, EventArgs e)
    {
      if ( diagDefaultLog.Text.CompareTo(diagnosticConfig.DefaultLog) != 0 )
      {
        diagSaveSettings.Enabled = true;
      }
    }

    private void CimioMgrTimeout_TextChanged( object sender, EventArgs e )
    {
      try
      {
        // The text is multiplied by 10 as in SaveCimioMgrParameters. Save is enabled only for 51
        // to 1199 after scaling, which is text 6 to 119, and only while the cached value is
        // positive. E.g. 5 becomes 50 and is refused; 12 becomes 120 and enables Save if it
        // differs from the cache.
        int tempTime = Convert.ToInt32(CimioMgrTimeout.Text) * 10;
        if (( m_managertimeout > 0 ) && ( tempTime > 0 ) && (tempTime != m_managertimeout) 
            && ( tempTime > 50 ) && ( tempTime < 1200 ))
        {
          saveMgrParameters.Enabled = true;
        }
      }
      catch ( Exception ex )
      {
        // A parse failure here shows a message, unlike the other text handlers, so emptying the
        // box pops an error.
        MessageBox.Show(ex.Message, "CimioMgrTimeout_TextChanged Error");
      }

    }

    private void CimioMgrHealthCheckPeriod_TextChanged( object sender, EventArgs e )
    {
      try
      {
        // The accepted range after scaling is 600 to 5999, which is text 60 to 599; e.g. 59
        // becomes 590 and is refused.
        int tempTime = Convert.ToInt32(CimioMgrHealthCheckPeriod.Text) * 10;
        if ( ( m_healthcheckperiod > 0 ) && ( tempTime > 0 ) && ( tempTime != m_healthcheckperiod )
            && ( tempTime >= 600 ) && ( tempTime < 6000 ) )
        {
          saveMgrParameters.Enabled = true;
        }
      }
      catch ( Exception ex )
      {
        MessageBox.Show(ex.Message, "CimioMgrHealthCheckPeriod_TextChanged Error");
      }
    }

    /// <summary>
    /// Save disables itself only on success. A conversion error keeps it enabled and shows the
    /// message.
    /// </summary>
    private void saveMgrParameters_Click_1( object sender, EventArgs e )
    {
      try
      {
        SaveCimioMgrParameters();
        saveMgrParameters.Enabled = false;
      }
      catch ( Exception ex )
      {
        MessageBox.Show(ex.Message, "Error");
      }

    } // saveMgrParameters_Click_1

    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private TabControl clientConfigurationTab;
    private TabPage redundantPage;
    private Button savevariablesettings;
    private TextBox CIMIOMaxLogSizeMB;
    private Label label5;
    private GroupBox groupBox3;
    private RadioButton donotsendcancels;
    private RadioButton sendcancels;
    private TextBox CIMIOPingFrequency;
    private Label label7;
    private TextBox CIMIODeviceScanOff;
    private GroupBox groupBox2;
    private RadioButton enableredundancy;
    private RadioButton disableredundancy;
    private GroupBox groupBox1;
    private RadioButton timestamptorecent;
    private RadioButton timestamptocurrent;
    private TextBox CIMIOMaxPingFailures;
    private CheckBox DisableCIMIODeviceScan;
    private CheckBox CIMIOSFRejectOldData;
    private CheckBox CIMIODeadBandCheckType;
    private CheckBox CIMIOClientDisablePutOnProcessingOn;
    private CheckBox CIMIOClientBoxcarDeadbanding;
    private CheckBox CIMIOChangeoverStandbyCleanup;
    private ComboBox CIMIODualFailureDelay;
    /// <summary>
    /// The order of the items added to both combos in InitializeComponent is tied to the
    /// index-to-value tables in the code above.
    /// </summary>
    private ComboBox CIMIOChangeoverTimeout;
    private Label label3;
    private Label label1;
    private Label label2;
    private Label label6;
    private TabPage diagnosticPage;
    private Button diagSaveSettings;
    private Button removeLogEntry;
    private Button addLogEntry;
    private TreeView logEntryTreeView;
    private TextBox diagDefaultLog;
    private TextBox diagLockLogfile;
    private Label label12;
    private TextBox diagThreadLock;
    private Label label11;
    private TextBox diagReloadInterval;
    private Label label10;
    private TextBox diagLogSize;
    private Label label9;
    private Label label8;
    private GroupBox groupBox6;
    private RadioButton diagnosticDisable;
    private RadioButton diagnosticOff;
    private RadioButton diagnosticOn;
    private TabPage checksumPage;
    private GroupBox excludedNodesGroup;
    private Button removeExcludedNode;
    private Button addExcludeNode;
    private TextBox excludedNodeName;
    private ListBox excludeNodeList;
    private CheckBox enableChecksum;
    private SplitContainer clientConfigContainer;
    private MesssageViewControl messageControl;
    private ErrorMessageView errorMessageControl;
    private ListView logicalDeviceListView;
    private ColumnHeader devieName;
    private ColumnHeader priDeviceStatus;
    private ColumnHeader secDeviceStatus;
    private TabPage managerParametersPage;
    private Button saveMgrParameters;
    private GroupBox groupBox4;
    private TextBox CimioMgrHealthCheckPeriod;
    private TextBox CimioMgrTimeout;
    private Label label4;
    private Label label13;
    /// <summary>
    /// Holds the diagnostic file as last loaded or saved. Change handlers compare controls against
    /// it, and diagSaveSettings_Click writes the controls into it before saving.
    /// </summary>
    private DiagnosticConfiguration diagnosticConfig = new DiagnosticConfiguration();
    /// <summary>
    /// Created in Initialize rather than in InitializeComponent, and disposed through the Disposed
    /// event.
    /// </summary>
    private System.IO.FileSystemWatcher diagWatcher;
    /// <summary>
    /// Write time of CIMIO_DIAG.CFG as this form last saw it. Load, save and the watcher handler
    /// set it, so repeated or self-caused events do not prompt.
    /// </summary>
    private DateTime diagFileTime;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is released here; diagWatcher is not part of it.
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      // The base call raises Disposed, which runs the handler from Initialize that disposes
      // diagWatcher.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientConfigurationFormControl));
      this.clientConfigurationTab = new System.Windows.Forms.TabControl();
      this.redundantPage = new System.Windows.Forms.TabPage();
      this.savevariablesettings = new System.Windows.Forms.Button();
      this.CIMIOMaxLogSizeMB = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.donotsendcancels = new System.Windows.Forms.RadioButton();
      this.sendcancels = new System.Windows.Forms.RadioButton();
      this.CIMIOPingFrequency = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.CIMIODeviceScanOff = new System.Windows.Forms.TextBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.enableredundancy = new System.Windows.Forms.RadioButton();
      this.disableredundancy = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.timestamptorecent = new System.Windows.Forms.RadioButton();
      this.timestamptocurrent = new System.Windows.Forms.RadioButton();
      this.CIMIOMaxPingFailures = new System.Windows.Forms.TextBox();
      this.DisableCIMIODeviceScan = new System.Windows.Forms.CheckBox();
      this.CIMIOSFRejectOldData = new System.Windows.Forms.CheckBox();
      this.CIMIODeadBandCheckType = new System.Windows.Forms.CheckBox();
      this.CIMIOClientDisablePutOnProcessingOn = new System.Windows.Forms.CheckBox();
      this.CIMIOClientBoxcarDeadbanding = new System.Windows.Forms.CheckBox();
      this.CIMIOChangeoverStandbyCleanup = new System.Windows.Forms.CheckBox();
      this.CIMIODualFailureDelay = new System.Windows.Forms.ComboBox();
      this.CIMIOChangeoverTimeout = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.diagnosticPage = new System.Windows.Forms.TabPage();
      this.diagSaveSettings = new System.Windows.Forms.Button();
      this.removeLogEntry = new System.Windows.Forms.Button();
      this.addLogEntry = new System.Windows.Forms.Button();
      this.logEntryTreeView = new System.Windows.Forms.TreeView();
      this.diagDefaultLog = new System.Windows.Forms.TextBox();
      this.diagLockLogfile = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.diagThreadLock = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.diagReloadInterval = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.diagLogSize = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.diagnosticDisable = new System.Windows.Forms.RadioButton();
      this.diagnosticOff = new System.Windows.Forms.RadioButton();
      this.diagnosticOn = new System.Windows.Forms.RadioButton();
      this.checksumPage = new System.Windows.Forms.TabPage();
      this.excludedNodesGroup = new System.Windows.Forms.GroupBox();
      this.removeExcludedNode = new System.Windows.Forms.Button();
      this.addExcludeNode = new System.Windows.Forms.Button();
      this.excludedNodeName = new System.Windows.Forms.TextBox();
      this.excludeNodeList = new System.Windows.Forms.ListBox();
      this.enableChecksum = new System.Windows.Forms.CheckBox();
      this.managerParametersPage = new System.Windows.Forms.TabPage();
      this.saveMgrParameters = new System.Windows.Forms.Button();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.CimioMgrHealthCheckPeriod = new System.Windows.Forms.TextBox();
      this.CimioMgrTimeout = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.clientConfigContainer = new System.Windows.Forms.SplitContainer();
      this.errorMessageControl = new ErrorMessageView();
      this.messageControl = new MesssageViewControl();
      this.logicalDeviceListView = new System.Windows.Forms.ListView();
      this.devieName = new System.Windows.Forms.ColumnHeader();
      this.priDeviceStatus = new System.Windows.Forms.ColumnHeader();
      this.secDeviceStatus = new System.Windows.Forms.ColumnHeader();
      this.clientConfigurationTab.SuspendLayout();
      this.redundantPage.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.diagnosticPage.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.checksumPage.SuspendLayout();
      this.excludedNodesGroup.SuspendLayout();
      this.managerParametersPage.SuspendLayout();
      this.groupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.clientConfigContainer)).BeginInit();
      this.clientConfigContainer.Panel1.SuspendLayout();
      this.clientConfigContainer.Panel2.SuspendLayout();
      this.clientConfigContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // clientConfigurationTab
      // 
      this.clientConfigurationTab.Controls.Add(this.redundantPage);
      this.clientConfigurationTab.Controls.Add(this.diagnosticPage);
      this.clientConfigurationTab.Controls.Add(this.checksumPage);
      this.clientConfigurationTab.Controls.Add(this.managerParametersPage);
      this.clientConfigurationTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.clientConfigurationTab.Location = new System.Drawing.Point(0, 0);
      this.clientConfigurationTab.Name = "clientConfigurationTab";
      this.clientConfigurationTab.SelectedIndex = 0;
      this.clientConfigurationTab.Size = new System.Drawing.Size(756, 377);
      this.clientConfigurationTab.TabIndex = 0;
      // 
      // redundantPage
      // 
      this.redundantPage.AutoScroll = true;
      this.redundantPage.Controls.Add(this.savevariablesettings);
      this.redundantPage.Controls.Add(this.CIMIOMaxLogSizeMB);
      this.redundantPage.Controls.Add(this.label5);
      this.redundantPage.Controls.Add(this.groupBox3);
      this.redundantPage.Controls.Add(this.CIMIOPingFrequency);
      this.redundantPage.Controls.Add(this.label7);
      this.redundantPage.Controls.Add(this.CIMIODeviceScanOff);
      this.redundantPage.Controls.Add(this.groupBox2);
      this.redundantPage.Controls.Add(this.groupBox1);
      this.redundantPage.Controls.Add(this.CIMIOMaxPingFailures);
      this.redundantPage.Controls.Add(this.DisableCIMIODeviceScan);
      this.redundantPage.Controls.Add(this.CIMIOSFRejectOldData);
      this.redundantPage.Controls.Add(this.CIMIODeadBandCheckType);
      this.redundantPage.Controls.Add(this.CIMIOClientDisablePutOnProcessingOn);
      this.redundantPage.Controls.Add(this.CIMIOClientBoxcarDeadbanding);
      this.redundantPage.Controls.Add(this.CIMIOChangeoverStandbyCleanup);
      this.redundantPage.Controls.Add(this.CIMIODualFailureDelay);
      this.redundantPage.Controls.Add(this.CIMIOChangeoverTimeout);
      this.redundantPage.Controls.Add(this.label3);
      this.redundantPage.Controls.Add(this.label1);
      this.redundantPage.Controls.Add(this.label2);
      this.redundantPage.Controls.Add(this.label6);
      this.redundantPage.Location = new System.Drawing.Point(4, 22);
      this.redundantPage.Name = "redundantPage";
      this.redundantPage.Padding = new System.Windows.Forms.Padding(3);
      this.redundantPage.Size = new System.Drawing.Size(748, 351);
      this.redundantPage.TabIndex = 0;
      this.redundantPage.Text = "Variables";
      this.redundantPage.UseVisualStyleBackColor = true;
      // 
      // savevariablesettings
      // 
      this.savevariablesettings.Enabled = false;
      this.savevariablesettings.Location = new System.Drawing.Point(536, 309);
      this.savevariablesettings.Name = "savevariablesettings";
      this.savevariablesettings.Size = new System.Drawing.Size(116, 25);
      this.savevariablesettings.TabIndex = 39;
      this.savevariablesettings.Text = "Save Configuration";
      this.savevariablesettings.UseVisualStyleBackColor = true;
      this.savevariablesettings.Click += new System.EventHandler(this.savevariablesettings_Click);
      // 
      // CIMIOMaxLogSizeMB
      // 
      this.CIMIOMaxLogSizeMB.Location = new System.Drawing.Point(140, 262);
      this.CIMIOMaxLogSizeMB.Name = "CIMIOMaxLogSizeMB";
      this.CIMIOMaxLogSizeMB.Size = new System.Drawing.Size(187, 20);
      this.CIMIOMaxLogSizeMB.TabIndex = 38;
      this.CIMIOMaxLogSizeMB.TextChanged += new System.EventHandler(this.CIMIOMaxLogSizeMB_TextChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(6, 265);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(89, 13);
      this.label5.TabIndex = 37;
      this.label5.Text = "Max log size(Mb):";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.donotsendcancels);
      this.groupBox3.Controls.Add(this.sendcancels);
      this.groupBox3.Location = new System.Drawing.Point(343, 208);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(366, 64);
      this.groupBox3.TabIndex = 36;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Cim-IO send cleanup cancels";
      // 
      // donotsendcancels
      // 
      this.donotsendcancels.AutoSize = true;
      this.donotsendcancels.Location = new System.Drawing.Point(5, 41);
      this.donotsendcancels.Name = "donotsendcancels";
      this.donotsendcancels.Size = new System.Drawing.Size(241, 17);
      this.donotsendcancels.TabIndex = 18;
      this.donotsendcancels.TabStop = true;
      this.donotsendcancels.Text = "Send only a DISCONNECT when cleaning up";
      this.donotsendcancels.UseVisualStyleBackColor = true;
      // 
      // sendcancels
      // 
      this.sendcancels.AutoSize = true;
      this.sendcancels.Location = new System.Drawing.Point(5, 19);
      this.sendcancels.Name = "sendcancels";
      this.sendcancels.Size = new System.Drawing.Size(187, 17);
      this.sendcancels.TabIndex = 17;
      this.sendcancels.TabStop = true;
      this.sendcancels.Text = "Send CANCELs when cleaning up";
      this.sendcancels.UseVisualStyleBackColor = true;
      this.sendcancels.CheckedChanged += new System.EventHandler(this.SendCleanupCancelsCheckStateChanged);
      // 
      // CIMIOPingFrequency
      // 
      this.CIMIOPingFrequency.Location = new System.Drawing.Point(140, 288);
      this.CIMIOPingFrequency.Name = "CIMIOPingFrequency";
      this.CIMIOPingFrequency.Size = new System.Drawing.Size(187, 20);
      this.CIMIOPingFrequency.TabIndex = 32;
      this.CIMIOPingFrequency.TextChanged += new System.EventHandler(this.CIMIOPingFrequency_TextChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(6, 317);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(84, 13);
      this.label7.TabIndex = 20;
      this.label7.Text = "Max ping failure:";
      // 
      // CIMIODeviceScanOff
      // 
      this.CIMIODeviceScanOff.Location = new System.Drawing.Point(140, 235);
      this.CIMIODeviceScanOff.Name = "CIMIODeviceScanOff";
      this.CIMIODeviceScanOff.Size = new System.Drawing.Size(187, 20);
      this.CIMIODeviceScanOff.TabIndex = 31;
      this.CIMIODeviceScanOff.TextChanged += new System.EventHandler(this.CIMIODeviceScanOff_TextChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.enableredundancy);
      this.groupBox2.Controls.Add(this.disableredundancy);
      this.groupBox2.Location = new System.Drawing.Point(343, 120);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(366, 64);
      this.groupBox2.TabIndex = 35;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Cim-IO rescan logical devices";
      // 
      // enableredundancy
      // 
      this.enableredundancy.AutoSize = true;
      this.enableredundancy.Location = new System.Drawing.Point(6, 41);
      this.enableredundancy.Name = "enableredundancy";
      this.enableredundancy.Size = new System.Drawing.Size(308, 17);
      this.enableredundancy.TabIndex = 16;
      this.enableredundancy.TabStop = true;
      this.enableredundancy.Text = "Redundant: Cim-IO changeover used for a redundant setup ";
      this.enableredundancy.UseVisualStyleBackColor = true;
      // 
      // disableredundancy
      // 
      this.disableredundancy.AutoSize = true;
      this.disableredundancy.Location = new System.Drawing.Point(6, 19);
      this.disableredundancy.Name = "disableredundancy";
      this.disableredundancy.Size = new System.Drawing.Size(255, 17);
      this.disableredundancy.TabIndex = 15;
      this.disableredundancy.TabStop = true;
      this.disableredundancy.Text = "Classic: Cim-IO runs with no redundancy enabled";
      this.disableredundancy.UseVisualStyleBackColor = true;
      this.disableredundancy.CheckedChanged += new System.EventHandler(this.RescanLogicalDevicesStateChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.timestamptorecent);
      this.groupBox1.Controls.Add(this.timestamptocurrent);
      this.groupBox1.Location = new System.Drawing.Point(343, 28);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(366, 64);
      this.groupBox1.TabIndex = 34;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Cim-IO on unavailable flag";
      // 
      // timestamptorecent
      // 
      this.timestamptorecent.AutoSize = true;
      this.timestamptorecent.Location = new System.Drawing.Point(5, 41);
      this.timestamptorecent.Name = "timestamptorecent";
      this.timestamptorecent.Size = new System.Drawing.Size(272, 17);
      this.timestamptorecent.TabIndex = 14;
      this.timestamptorecent.TabStop = true;
      this.timestamptorecent.Text = "Update timestamp to most recent time + 0.1 seconds";
      this.timestamptorecent.UseVisualStyleBackColor = true;
      // 
      // timestamptocurrent
      // 
      this.timestamptocurrent.AutoSize = true;
      this.timestamptocurrent.Location = new System.Drawing.Point(5, 19);
      this.timestamptocurrent.Name = "timestamptocurrent";
      this.timestamptocurrent.Size = new System.Drawing.Size(180, 17);
      this.timestamptocurrent.TabIndex = 13;
      this.timestamptocurrent.TabStop = true;
      this.timestamptocurrent.Text = "Update timestamp to current time";
      this.timestamptocurrent.UseVisualStyleBackColor = true;
      this.timestamptocurrent.CheckedChanged += new System.EventHandler(this.OnUnavailableFlagCheckStateChanged);
      // 
      // CIMIOMaxPingFailures
      // 
      this.CIMIOMaxPingFailures.Location = new System.Drawing.Point(140, 314);
      this.CIMIOMaxPingFailures.Name = "CIMIOMaxPingFailures";
      this.CIMIOMaxPingFailures.Size = new System.Drawing.Size(187, 20);
      this.CIMIOMaxPingFailures.TabIndex = 33;
      this.CIMIOMaxPingFailures.TextChanged += new System.EventHandler(this.CIMIOMaxPingFailures_TextChanged);
      // 
      // DisableCIMIODeviceScan
      // 
      this.DisableCIMIODeviceScan.AutoSize = true;
      this.DisableCIMIODeviceScan.Location = new System.Drawing.Point(6, 140);
      this.DisableCIMIODeviceScan.Name = "DisableCIMIODeviceScan";
      this.DisableCIMIODeviceScan.Size = new System.Drawing.Size(86, 17);
      this.DisableCIMIODeviceScan.TabIndex = 28;
      this.DisableCIMIODeviceScan.Text = "Use scan off";
      this.DisableCIMIODeviceScan.UseVisualStyleBackColor = true;
      this.DisableCIMIODeviceScan.CheckedChanged += new System.EventHandler(this.DisableCIMIODeviceScan_CheckedChanged);
      // 
      // CIMIOSFRejectOldData
      // 
      this.CIMIOSFRejectOldData.AutoSize = true;
      this.CIMIOSFRejectOldData.Location = new System.Drawing.Point(6, 120);
      this.CIMIOSFRejectOldData.Name = "CIMIOSFRejectOldData";
      this.CIMIOSFRejectOldData.Size = new System.Drawing.Size(211, 17);
      this.CIMIOSFRejectOldData.TabIndex = 27;
      this.CIMIOSFRejectOldData.Text = "Reject old data from Store and Forward";
      this.CIMIOSFRejectOldData.UseVisualStyleBackColor = true;
      this.CIMIOSFRejectOldData.CheckedChanged += new System.EventHandler(this.CIMIOSFRejectOldData_CheckedChanged);
      // 
      // CIMIODeadBandCheckType
      // 
      this.CIMIODeadBandCheckType.AutoSize = true;
      this.CIMIODeadBandCheckType.Location = new System.Drawing.Point(6, 97);
      this.CIMIODeadBandCheckType.Name = "CIMIODeadBandCheckType";
      this.CIMIODeadBandCheckType.Size = new System.Drawing.Size(316, 17);
      this.CIMIODeadBandCheckType.TabIndex = 26;
      this.CIMIODeadBandCheckType.Text = "Update points if status changes or the deadband is exceeded";
      this.CIMIODeadBandCheckType.UseVisualStyleBackColor = true;
      this.CIMIODeadBandCheckType.CheckedChanged += new System.EventHandler(this.CIMIODeadBandCheckType_CheckedChanged);
      // 
      // CIMIOClientDisablePutOnProcessingOn
      // 
      this.CIMIOClientDisablePutOnProcessingOn.AutoSize = true;
      this.CIMIOClientDisablePutOnProcessingOn.Location = new System.Drawing.Point(6, 74);
      this.CIMIOClientDisablePutOnProcessingOn.Name = "CIMIOClientDisablePutOnProcessingOn";
      this.CIMIOClientDisablePutOnProcessingOn.Size = new System.Drawing.Size(315, 17);
      this.CIMIOClientDisablePutOnProcessingOn.TabIndex = 25;
      this.CIMIOClientDisablePutOnProcessingOn.Text = "Inactive PUT when IO_DEVICE_PROCESSING is set to \'ON\'";
      this.CIMIOClientDisablePutOnProcessingOn.UseVisualStyleBackColor = true;
      this.CIMIOClientDisablePutOnProcessingOn.CheckedChanged += new System.EventHandler(this.CIMIOClientDisablePutOnProcessingOn_CheckedChanged);
      // 
      // CIMIOClientBoxcarDeadbanding
      // 
      this.CIMIOClientBoxcarDeadbanding.AutoSize = true;
      this.CIMIOClientBoxcarDeadbanding.Location = new System.Drawing.Point(6, 51);
      this.CIMIOClientBoxcarDeadbanding.Name = "CIMIOClientBoxcarDeadbanding";
      this.CIMIOClientBoxcarDeadbanding.Size = new System.Drawing.Size(187, 17);
      this.CIMIOClientBoxcarDeadbanding.TabIndex = 24;
      this.CIMIOClientBoxcarDeadbanding.Text = "Enable client boxcar deadbanding";
      this.CIMIOClientBoxcarDeadbanding.UseVisualStyleBackColor = true;
      this.CIMIOClientBoxcarDeadbanding.CheckedChanged += new System.EventHandler(this.CIMIOClientBoxcarDeadbanding_CheckedChanged);
      // 
      // CIMIOChangeoverStandbyCleanup
      // 
      this.CIMIOChangeoverStandbyCleanup.AutoSize = true;
      this.CIMIOChangeoverStandbyCleanup.Location = new System.Drawing.Point(6, 28);
      this.CIMIOChangeoverStandbyCleanup.Name = "CIMIOChangeoverStandbyCleanup";
      this.CIMIOChangeoverStandbyCleanup.Size = new System.Drawing.Size(201, 17);
      this.CIMIOChangeoverStandbyCleanup.TabIndex = 23;
      this.CIMIOChangeoverStandbyCleanup.Text = "Enable changeover standby Cleanup";
      this.CIMIOChangeoverStandbyCleanup.UseVisualStyleBackColor = true;
      this.CIMIOChangeoverStandbyCleanup.CheckedChanged += new System.EventHandler(this.CIMIOChangeoverStandbyCleanup_CheckedChanged);
      // 
      // CIMIODualFailureDelay
      // 
      this.CIMIODualFailureDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CIMIODualFailureDelay.FormattingEnabled = true;
      this.CIMIODualFailureDelay.Items.AddRange(new object[] {
            "1 tenth of a second",
            "1/2 second",
            "1 second",
            "10 seconds",
            "30 seconds",
            "1 minute",
            "5 minutes",
            "10 minutes",
            "30 minutes",
            "1 hour"});
      this.CIMIODualFailureDelay.Location = new System.Drawing.Point(140, 208);
      this.CIMIODualFailureDelay.Name = "CIMIODualFailureDelay";
      this.CIMIODualFailureDelay.Size = new System.Drawing.Size(187, 21);
      this.CIMIODualFailureDelay.TabIndex = 30;
      this.CIMIODualFailureDelay.SelectedIndexChanged += new System.EventHandler(this.CIMIODualFailureDelay_SelectedIndexChanged);
      // 
      // CIMIOChangeoverTimeout
      // 
      this.CIMIOChangeoverTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CIMIOChangeoverTimeout.FormattingEnabled = true;
      this.CIMIOChangeoverTimeout.Items.AddRange(new object[] {
            "1 tenth of a second",
            "1/2 second",
            "1 second",
            "10 seconds",
            "30 seconds",
            "1 minute",
            "5 minutes",
            "10 minutes",
            "30 minutes",
            "1 hour"});
      this.CIMIOChangeoverTimeout.Location = new System.Drawing.Point(140, 181);
      this.CIMIOChangeoverTimeout.Name = "CIMIOChangeoverTimeout";
      this.CIMIOChangeoverTimeout.Size = new System.Drawing.Size(187, 21);
      this.CIMIOChangeoverTimeout.TabIndex = 29;
      this.CIMIOChangeoverTimeout.SelectedIndexChanged += new System.EventHandler(this.CIMIOChangeoverTimeout_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(6, 211);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(91, 13);
      this.label3.TabIndex = 21;
      this.label3.Text = "Dual failure delay:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 238);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(107, 13);
      this.label1.TabIndex = 19;
      this.label1.Text = "Scan off return code:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 184);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(105, 13);
      this.label2.TabIndex = 22;
      this.label2.Text = "Changeover timeout:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(6, 291);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(104, 13);
      this.label6.TabIndex = 18;
      this.label6.Text = "Ping frequency(sec):";
      // 
      // diagnosticPage
      // 
      this.diagnosticPage.AutoScroll = true;
      this.diagnosticPage.Controls.Add(this.diagSaveSettings);
      this.diagnosticPage.Controls.Add(this.removeLogEntry);
      this.diagnosticPage.Controls.Add(this.addLogEntry);
      this.diagnosticPage.Controls.Add(this.logEntryTreeView);
      this.diagnosticPage.Controls.Add(this.diagDefaultLog);
      this.diagnosticPage.Controls.Add(this.diagLockLogfile);
      this.diagnosticPage.Controls.Add(this.label12);
      this.diagnosticPage.Controls.Add(this.diagThreadLock);
      this.diagnosticPage.Controls.Add(this.label11);
      this.diagnosticPage.Controls.Add(this.diagReloadInterval);
      this.diagnosticPage.Controls.Add(this.label10);
      this.diagnosticPage.Controls.Add(this.diagLogSize);
      this.diagnosticPage.Controls.Add(this.label9);
      this.diagnosticPage.Controls.Add(this.label8);
      this.diagnosticPage.Controls.Add(this.groupBox6);
      this.diagnosticPage.Location = new System.Drawing.Point(4, 22);
      this.diagnosticPage.Name = "diagnosticPage";
      this.diagnosticPage.Padding = new System.Windows.Forms.Padding(3);
      this.diagnosticPage.Size = new System.Drawing.Size(748, 351);
      this.diagnosticPage.TabIndex = 3;
      this.diagnosticPage.Text = "Diagnostics Logging";
      this.diagnosticPage.UseVisualStyleBackColor = true;
      // 
      // diagSaveSettings
      // 
      this.diagSaveSettings.Enabled = false;
      this.diagSaveSettings.Location = new System.Drawing.Point(536, 309);
      this.diagSaveSettings.Name = "diagSaveSettings";
      this.diagSaveSettings.Size = new System.Drawing.Size(116, 25);
      this.diagSaveSettings.TabIndex = 20;
      this.diagSaveSettings.Text = "Save Configuration";
      this.diagSaveSettings.UseVisualStyleBackColor = true;
      this.diagSaveSettings.Click += new System.EventHandler(this.diagSaveSettings_Click);
      // 
      // removeLogEntry
      // 
      this.removeLogEntry.Enabled = false;
      this.removeLogEntry.Location = new System.Drawing.Point(567, 33);
      this.removeLogEntry.Name = "removeLogEntry";
      this.removeLogEntry.Size = new System.Drawing.Size(81, 24);
      this.removeLogEntry.TabIndex = 10;
      this.removeLogEntry.Text = "Remove";
      this.removeLogEntry.UseVisualStyleBackColor = true;
      this.removeLogEntry.Click += new System.EventHandler(this.removeLogEntry_Click);
      // 
      // addLogEntry
      // 
      this.addLogEntry.Enabled = false;
      this.addLogEntry.Location = new System.Drawing.Point(459, 33);
      this.addLogEntry.Name = "addLogEntry";
      this.addLogEntry.Size = new System.Drawing.Size(81, 24);
      this.addLogEntry.TabIndex = 9;
      this.addLogEntry.Text = "Add/Update";
      this.addLogEntry.UseVisualStyleBackColor = true;
      this.addLogEntry.Click += new System.EventHandler(this.addLogEntry_Click);
      // 
      // logEntryTreeView
      // 
      this.logEntryTreeView.HideSelection = false;
      this.logEntryTreeView.Location = new System.Drawing.Point(314, 63);
      this.logEntryTreeView.Name = "logEntryTreeView";
      this.logEntryTreeView.Size = new System.Drawing.Size(334, 214);
      this.logEntryTreeView.TabIndex = 8;
      this.logEntryTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.logEntryTreeView_AfterSelect);
      // 
      // diagDefaultLog
      // 
      this.diagDefaultLog.Location = new System.Drawing.Point(159, 261);
      this.diagDefaultLog.Name = "diagDefaultLog";
      this.diagDefaultLog.Size = new System.Drawing.Size(131, 20);
      this.diagDefaultLog.TabIndex = 7;
      this.diagDefaultLog.TextChanged += new System.EventHandler(this.diagDefaultLog_TextChanged);
      // 
      // diagLockLogfile
      // 
      this.diagLockLogfile.Location = new System.Drawing.Point(159, 226);
      this.diagLockLogfile.Name = "diagLockLogfile";
      this.diagLockLogfile.Size = new System.Drawing.Size(131, 20);
      this.diagLockLogfile.TabIndex = 6;
      this.diagLockLogfile.TextChanged += new System.EventHandler(this.diagLockLogfile_TextChanged);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(24, 264);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(61, 13);
      this.label12.TabIndex = 2;
      this.label12.Text = "Default log:";
      // 
      // diagThreadLock
      // 
      this.diagThreadLock.Location = new System.Drawing.Point(159, 191);
      this.diagThreadLock.Name = "diagThreadLock";
      this.diagThreadLock.Size = new System.Drawing.Size(131, 20);
      this.diagThreadLock.TabIndex = 5;
      this.diagThreadLock.TextChanged += new System.EventHandler(this.diagThreadLock_TextChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(24, 229);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(126, 13);
      this.label11.TabIndex = 2;
      this.label11.Text = "Logfile lock timeout(Sec):";
      // 
      // diagReloadInterval
      // 
      this.diagReloadInterval.Location = new System.Drawing.Point(159, 156);
      this.diagReloadInterval.Name = "diagReloadInterval";
      this.diagReloadInterval.Size = new System.Drawing.Size(131, 20);
      this.diagReloadInterval.TabIndex = 4;
      this.diagReloadInterval.TextChanged += new System.EventHandler(this.diagReloadInterval_TextChanged);
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(24, 194);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(129, 13);
      this.label10.TabIndex = 2;
      this.label10.Text = "Thread lock timeout(Sec):";
      // 
      // diagLogSize
      // 
      this.diagLogSize.Location = new System.Drawing.Point(159, 121);
      this.diagLogSize.Name = "diagLogSize";
      this.diagLogSize.Size = new System.Drawing.Size(131, 20);
      this.diagLogSize.TabIndex = 3;
      this.diagLogSize.TextChanged += new System.EventHandler(this.diagLogSize_TextChanged);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(24, 159);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(106, 13);
      this.label9.TabIndex = 2;
      this.label9.Text = "Reload interval(Sec):";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(24, 124);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(113, 13);
      this.label8.TabIndex = 2;
      this.label8.Text = "Maximum log size(Mb):";
      // 
      // groupBox6
      // 
      this.groupBox6.Controls.Add(this.diagnosticDisable);
      this.groupBox6.Controls.Add(this.diagnosticOff);
      this.groupBox6.Controls.Add(this.diagnosticOn);
      this.groupBox6.Location = new System.Drawing.Point(20, 43);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(270, 50);
      this.groupBox6.TabIndex = 1;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "Diagnostic Logging";
      // 
      // diagnosticDisable
      // 
      this.diagnosticDisable.AutoSize = true;
      this.diagnosticDisable.Location = new System.Drawing.Point(184, 23);
      this.diagnosticDisable.Name = "diagnosticDisable";
      this.diagnosticDisable.Size = new System.Drawing.Size(60, 17);
      this.diagnosticDisable.TabIndex = 0;
      this.diagnosticDisable.TabStop = true;
      this.diagnosticDisable.Text = "Disable";
      this.diagnosticDisable.UseVisualStyleBackColor = true;
      this.diagnosticDisable.CheckedChanged += new System.EventHandler(this.DiagnosticLoggingStateChanged);
      // 
      // diagnosticOff
      // 
      this.diagnosticOff.AutoSize = true;
      this.diagnosticOff.Location = new System.Drawing.Point(100, 23);
      this.diagnosticOff.Name = "diagnosticOff";
      this.diagnosticOff.Size = new System.Drawing.Size(39, 17);
      this.diagnosticOff.TabIndex = 0;
      this.diagnosticOff.TabStop = true;
      this.diagnosticOff.Text = "Off";
      this.diagnosticOff.UseVisualStyleBackColor = true;
      this.diagnosticOff.CheckedChanged += new System.EventHandler(this.DiagnosticLoggingStateChanged);
      // 
      // diagnosticOn
      // 
      this.diagnosticOn.AutoSize = true;
      this.diagnosticOn.Location = new System.Drawing.Point(18, 23);
      this.diagnosticOn.Name = "diagnosticOn";
      this.diagnosticOn.Size = new System.Drawing.Size(39, 17);
      this.diagnosticOn.TabIndex = 2;
      this.diagnosticOn.TabStop = true;
      this.diagnosticOn.Text = "On";
      this.diagnosticOn.UseVisualStyleBackColor = true;
      this.diagnosticOn.CheckedChanged += new System.EventHandler(this.DiagnosticLoggingStateChanged);
      // 
      // checksumPage
      // 
      this.checksumPage.AutoScroll = true;
      this.checksumPage.Controls.Add(this.excludedNodesGroup);
      this.checksumPage.Controls.Add(this.enableChecksum);
      this.checksumPage.Location = new System.Drawing.Point(4, 22);
      this.checksumPage.Name = "checksumPage";
      this.checksumPage.Padding = new System.Windows.Forms.Padding(3);
      this.checksumPage.Size = new System.Drawing.Size(748, 351);
      this.checksumPage.TabIndex = 4;
      this.checksumPage.Text = "Checksum";
      this.checksumPage.UseVisualStyleBackColor = true;
      // 
      // excludedNodesGroup
      // 
      this.excludedNodesGroup.Controls.Add(this.removeExcludedNode);
      this.excludedNodesGroup.Controls.Add(this.addExcludeNode);
      this.excludedNodesGroup.Controls.Add(this.excludedNodeName);
      this.excludedNodesGroup.Controls.Add(this.excludeNodeList);
      this.excludedNodesGroup.Location = new System.Drawing.Point(26, 66);
      this.excludedNodesGroup.Name = "excludedNodesGroup";
      this.excludedNodesGroup.Size = new System.Drawing.Size(582, 221);
      this.excludedNodesGroup.TabIndex = 3;
      this.excludedNodesGroup.TabStop = false;
      this.excludedNodesGroup.Text = "Excluded Nodes";
      // 
      // removeExcludedNode
      // 
      this.removeExcludedNode.Enabled = false;
      this.removeExcludedNode.Location = new System.Drawing.Point(149, 89);
      this.removeExcludedNode.Name = "removeExcludedNode";
      this.removeExcludedNode.Size = new System.Drawing.Size(75, 23);
      this.removeExcludedNode.TabIndex = 5;
      this.removeExcludedNode.Text = "Remove";
      this.removeExcludedNode.UseVisualStyleBackColor = true;
      this.removeExcludedNode.Click += new System.EventHandler(this.removeExcludedNode_Click);
      // 
      // addExcludeNode
      // 
      this.addExcludeNode.Enabled = false;
      this.addExcludeNode.Location = new System.Drawing.Point(41, 89);
      this.addExcludeNode.Name = "addExcludeNode";
      this.addExcludeNode.Size = new System.Drawing.Size(75, 23);
      this.addExcludeNode.TabIndex = 4;
      this.addExcludeNode.Text = "Add";
      this.addExcludeNode.UseVisualStyleBackColor = true;
      this.addExcludeNode.Click += new System.EventHandler(this.addExcludeNode_Click);
      // 
      // excludedNodeName
      // 
      this.excludedNodeName.Location = new System.Drawing.Point(40, 48);
      this.excludedNodeName.Name = "excludedNodeName";
      this.excludedNodeName.Size = new System.Drawing.Size(184, 20);
      this.excludedNodeName.TabIndex = 3;
      this.excludedNodeName.TextChanged += new System.EventHandler(this.excludedNodeName_TextChanged);
      // 
      // excludeNodeList
      // 
      this.excludeNodeList.FormattingEnabled = true;
      this.excludeNodeList.Location = new System.Drawing.Point(339, 15);
      this.excludeNodeList.Name = "excludeNodeList";
      this.excludeNodeList.Size = new System.Drawing.Size(210, 199);
      this.excludeNodeList.TabIndex = 6;
      this.excludeNodeList.SelectedIndexChanged += new System.EventHandler(this.excludeNodeList_SelectedIndexChanged);
      // 
      // enableChecksum
      // 
      this.enableChecksum.AutoSize = true;
      this.enableChecksum.Checked = true;
      this.enableChecksum.CheckState = System.Windows.Forms.CheckState.Checked;
      this.enableChecksum.Location = new System.Drawing.Point(26, 31);
      this.enableChecksum.Name = "enableChecksum";
      this.enableChecksum.Size = new System.Drawing.Size(111, 17);
      this.enableChecksum.TabIndex = 2;
      this.enableChecksum.Text = "Enable checksum";
      this.enableChecksum.UseVisualStyleBackColor = true;
      this.enableChecksum.CheckedChanged += new System.EventHandler(this.enableChecksum_CheckedChanged);
      // 
      // managerParametersPage
      // 
      this.managerParametersPage.Controls.Add(this.saveMgrParameters);
      this.managerParametersPage.Controls.Add(this.groupBox4);
      this.managerParametersPage.Location = new System.Drawing.Point(4, 22);
      this.managerParametersPage.Name = "managerParametersPage";
      this.managerParametersPage.Padding = new System.Windows.Forms.Padding(3);
      this.managerParametersPage.Size = new System.Drawing.Size(748, 351);
      this.managerParametersPage.TabIndex = 5;
      this.managerParametersPage.Text = "Manager Parameters";
      this.managerParametersPage.UseVisualStyleBackColor = true;
      // 
      // saveMgrParameters
      // 
      this.saveMgrParameters.Enabled = false;
      this.saveMgrParameters.Location = new System.Drawing.Point(433, 253);
      this.saveMgrParameters.Name = "saveMgrParameters";
      this.saveMgrParameters.Size = new System.Drawing.Size(116, 25);
      this.saveMgrParameters.TabIndex = 22;
      this.saveMgrParameters.Text = "Save Configuration";
      this.saveMgrParameters.UseVisualStyleBackColor = true;
      this.saveMgrParameters.Click += new System.EventHandler(this.saveMgrParameters_Click_1);
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.CimioMgrHealthCheckPeriod);
      this.groupBox4.Controls.Add(this.CimioMgrTimeout);
      this.groupBox4.Controls.Add(this.label4);
      this.groupBox4.Controls.Add(this.label13);
      this.groupBox4.Location = new System.Drawing.Point(84, 37);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(465, 180);
      this.groupBox4.TabIndex = 21;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "CimioManager service parameters";
      // 
      // CimioMgrHealthCheckPeriod
      // 
      this.CimioMgrHealthCheckPeriod.Location = new System.Drawing.Point(192, 84);
      this.CimioMgrHealthCheckPeriod.Name = "CimioMgrHealthCheckPeriod";
      this.CimioMgrHealthCheckPeriod.Size = new System.Drawing.Size(187, 20);
      this.CimioMgrHealthCheckPeriod.TabIndex = 15;
      this.CimioMgrHealthCheckPeriod.TextChanged += new System.EventHandler(this.CimioMgrHealthCheckPeriod_TextChanged);
      // 
      // CimioMgrTimeout
      // 
      this.CimioMgrTimeout.Location = new System.Drawing.Point(192, 58);
      this.CimioMgrTimeout.Name = "CimioMgrTimeout";
      this.CimioMgrTimeout.Size = new System.Drawing.Size(187, 20);
      this.CimioMgrTimeout.TabIndex = 14;
      this.CimioMgrTimeout.TextChanged += new System.EventHandler(this.CimioMgrTimeout_TextChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(40, 87);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(152, 13);
      this.label4.TabIndex = 12;
      this.label4.Text = "Health check frequency (Sec):";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(40, 61);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(115, 13);
      this.label13.TabIndex = 13;
      this.label13.Text = "Connect timeout (Sec):";
      // 
      // clientConfigContainer
      // 
      this.clientConfigContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.clientConfigContainer.Location = new System.Drawing.Point(0, 0);
      this.clientConfigContainer.Name = "clientConfigContainer";
      this.clientConfigContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // clientConfigContainer.Panel1
      // 
      this.clientConfigContainer.Panel1.BackColor = System.Drawing.Color.White;
      this.clientConfigContainer.Panel1.Controls.Add(this.errorMessageControl);
      this.clientConfigContainer.Panel1.Controls.Add(this.messageControl);
      this.clientConfigContainer.Panel1.Controls.Add(this.logicalDeviceListView);
      this.clientConfigContainer.Panel1.ForeColor = System.Drawing.Color.Black;
      // 
      // clientConfigContainer.Panel2
      // 
      this.clientConfigContainer.Panel2.BackColor = System.Drawing.Color.White;
      this.clientConfigContainer.Panel2.Controls.Add(this.clientConfigurationTab);
      this.clientConfigContainer.Size = new System.Drawing.Size(756, 609);
      this.clientConfigContainer.SplitterDistance = 224;
      this.clientConfigContainer.SplitterWidth = 8;
      this.clientConfigContainer.TabIndex = 1;
      this.clientConfigContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.clientConfigContainer_SplitterMoved);
      // 
      // errorMessageControl
      // 
      this.errorMessageControl.BackColor = System.Drawing.Color.White;
      this.errorMessageControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorMessageControl.BackgroundImage")));
      this.errorMessageControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.errorMessageControl.Body = "";
      this.errorMessageControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.errorMessageControl.Location = new System.Drawing.Point(0, 0);
      this.errorMessageControl.Name = "errorMessageControl";
      this.errorMessageControl.Size = new System.Drawing.Size(756, 224);
      this.errorMessageControl.TabIndex = 3;
      this.errorMessageControl.Title = "";
      // 
      // messageControl
      // 
      this.messageControl.BackColor = System.Drawing.Color.White;
      this.messageControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("messageControl.BackgroundImage")));
      this.messageControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.messageControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.messageControl.EnableLinkButton = true;
      this.messageControl.Location = new System.Drawing.Point(0, 0);
      this.messageControl.Name = "messageControl";
      this.messageControl.Size = new System.Drawing.Size(756, 224);
      this.messageControl.TabIndex = 1;
      // 
      // logicalDeviceListView
      // 
      this.logicalDeviceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.devieName,
            this.priDeviceStatus,
            this.secDeviceStatus});
      this.logicalDeviceListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.logicalDeviceListView.FullRowSelect = true;
      this.logicalDeviceListView.Location = new System.Drawing.Point(0, 0);
      this.logicalDeviceListView.MultiSelect = false;
      this.logicalDeviceListView.Name = "logicalDeviceListView";
      this.logicalDeviceListView.Size = new System.Drawing.Size(756, 224);
      this.logicalDeviceListView.TabIndex = 2;
      this.logicalDeviceListView.UseCompatibleStateImageBehavior = false;
      this.logicalDeviceListView.View = System.Windows.Forms.View.Details;
      // 
      // devieName
      // 
      this.devieName.Text = "Connection name";
      this.devieName.Width = 186;
      // 
      // priDeviceStatus
      // 
      this.priDeviceStatus.Text = "Primary device status";
      this.priDeviceStatus.Width = 143;
      // 
      // secDeviceStatus
      // 
      this.secDeviceStatus.Text = "Secondary device status";
      this.secDeviceStatus.Width = 146;
      // 
      // ClientConfigurationFormControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.clientConfigContainer);
      this.Name = "ClientConfigurationFormControl";
      this.Size = new System.Drawing.Size(756, 609);
      this.clientConfigurationTab.ResumeLayout(false);
      this.redundantPage.ResumeLayout(false);
      this.redundantPage.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.diagnosticPage.ResumeLayout(false);
      this.diagnosticPage.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.checksumPage.ResumeLayout(false);
      this.checksumPage.PerformLayout();
      this.excludedNodesGroup.ResumeLayout(false);
      this.excludedNodesGroup.PerformLayout();
      this.managerParametersPage.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.clientConfigContainer.Panel1.ResumeLayout(false);
      this.clientConfigContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.clientConfigContainer)).EndInit();
      this.clientConfigContainer.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
