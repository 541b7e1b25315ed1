using System;

namespace Belnelia.Enterprise.CommonDialogs
{
    /// <summary>
    /// Passed to AdvancedWizard.Next while the current page is still the one being left.
    /// </summary>
    public class WizardEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for the page at the given index, with the page change allowed.
        /// </summary>
        public WizardEventArgs(int currentTabIndex)
        {
            CurrentTabIndex = currentTabIndex;
            AllowPageChange = true;
        }

        /// <summary>
        /// Index in WizardPages of the page Next was pressed on.
        /// </summary>
        public int CurrentTabIndex { get; private set; }

        /// <summary>
        /// Starts true; a handler sets it to false to keep the wizard on the current page.
        /// </summary>
        public bool AllowPageChange { get; set; }
    }

    /// <summary>
    /// Handles AdvancedWizard.Next.
    /// </summary>
    public delegate void WizardEventHandler(object sender, WizardEventArgs e);

    /// <summary>
    /// Passed to AdvancedWizard.PageChanged after the current page has changed.
    /// </summary>
    public class PageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for the page now current.
        /// </summary>
        public PageChangedEventArgs(int tabIndex)
        {
            TabIndex = tabIndex;
        }

        /// <summary>
        /// Index in WizardPages of the new current page.
        /// </summary>
        public int TabIndex { get; private set; }
    }

    /// <summary>
    /// Handles AdvancedWizard.PageChanged.
    /// </summary>
    public delegate void PageChangedEventHandler(object sender, PageChangedEventArgs e);

    /// <summary>
    /// Order of the wizard's buttons along its bottom edge.
    /// </summary>
    public enum ButtonLayoutKind
    {
        /// <summary>
        /// Finish at the right edge, then Next, Back, Cancel and Help towards the left.
        /// </summary>
        FinishNextBackCancelHelp
    }
}

namespace BelneLia.Enterprise.CommonDialogs
{
    /// <summary>
    /// Handles WizardStagePanel.StageClicked.
    /// </summary>
    public delegate void StageClickedEventHandler(object sender, StageClickedEventArgs e);
}
