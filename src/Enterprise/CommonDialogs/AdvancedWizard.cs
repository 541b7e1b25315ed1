using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Belnelia.Enterprise.CommonDialogs
{
    /// <summary>
    /// A wizard showing one WizardPage at a time, with Finish, Next, Back, Cancel and Help
    /// buttons along its bottom edge.
    /// </summary>
    public class AdvancedWizard : UserControl
    {
        private const int ButtonMargin = 8;
        private const int ButtonGap = 6;

        private readonly ObservableCollection<WizardPage> pages = new ObservableCollection<WizardPage>();
        private readonly Button finishButton = new Button();
        private readonly Button nextButton = new Button();
        private readonly Button backButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Button helpButton = new Button();
        private WizardPage currentPage;
        private bool finishOnEveryPage = true;
        private bool showHelp = true;
        private bool currentPageIsFinishPage;

        /// <summary>
        /// Raised by Next while CurrentPage is still the page being left.
        /// </summary>
        public event WizardEventHandler Next;

        /// <summary>
        /// Raised after every change of the current page.
        /// </summary>
        public event PageChangedEventHandler PageChanged;

        /// <summary>
        /// Raised by the Finish button.
        /// </summary>
        public event EventHandler Finish;

        /// <summary>
        /// Raised by the Cancel button.
        /// </summary>
        public event EventHandler Cancel;

        /// <summary>
        /// Creates the wizard with no pages. Back and Finish start disabled.
        /// </summary>
        public AdvancedWizard()
        {
            finishButton.Text = "&Finish";
            nextButton.Text = "&Next >";
            backButton.Text = "< &Back";
            cancelButton.Text = "&Cancel";
            helpButton.Text = "&Help";
            backButton.Enabled = false;
            finishButton.Enabled = false;

            finishButton.Click += delegate { if (Finish != null) Finish(this, EventArgs.Empty); };
            nextButton.Click += delegate { GoNext(); };
            backButton.Click += delegate { ChangePage(pages[currentPage.PreviousPage]); };
            cancelButton.Click += delegate { if (Cancel != null) Cancel(this, EventArgs.Empty); };

            // Added first, so pages added later stay behind them.
            Controls.AddRange(new Control[] { finishButton, nextButton, backButton, cancelButton, helpButton });
            pages.CollectionChanged += PagesChanged;
            UpdateButtons();
        }

        /// <summary>
        /// The pages in order. Only pages inserted here take part; adding a page to Controls
        /// does not add it here, while inserting a page here adds it to Controls.
        /// </summary>
        public IList<WizardPage> WizardPages
        {
            get { return pages; }
        }

        /// <summary>
        /// The page shown. The first page inserted into an empty WizardPages becomes current.
        /// </summary>
        public WizardPage CurrentPage
        {
            get { return currentPage; }
        }

        /// <summary>
        /// Whether Back is enabled. The wizard never changes it itself.
        /// </summary>
        public bool BackButtonEnabled
        {
            get { return backButton.Enabled; }
            set { backButton.Enabled = value; }
        }

        /// <summary>
        /// Whether Finish is enabled. The wizard never changes it itself.
        /// </summary>
        public bool FinishButtonEnabled
        {
            get { return finishButton.Enabled; }
            set { finishButton.Enabled = value; }
        }

        /// <summary>
        /// Whether Next is enabled. The wizard sets it again on every page change, to whether a
        /// following page exists.
        /// </summary>
        public bool NextButtonEnabled
        {
            get { return nextButton.Enabled; }
            set { nextButton.Enabled = value; }
        }

        /// <summary>
        /// Caption of the Back button.
        /// </summary>
        public string BackButtonText
        {
            get { return backButton.Text; }
            set { backButton.Text = value; }
        }

        /// <summary>
        /// Caption of the Next button.
        /// </summary>
        public string NextButtonText
        {
            get { return nextButton.Text; }
            set { nextButton.Text = value; }
        }

        /// <summary>
        /// Caption of the Finish button.
        /// </summary>
        public string FinishButtonText
        {
            get { return finishButton.Text; }
            set { finishButton.Text = value; }
        }

        /// <summary>
        /// Caption of the Cancel button.
        /// </summary>
        public string CancelButtonText
        {
            get { return cancelButton.Text; }
            set { cancelButton.Text = value; }
        }

        /// <summary>
        /// Caption of the Help button.
        /// </summary>
        public string HelpButtonText
        {
            get { return helpButton.Text; }
            set { helpButton.Text = value; }
        }

        /// <summary>
        /// Order of the buttons along the bottom edge.
        /// </summary>
        public ButtonLayoutKind ButtonLayout { get; set; }

        /// <summary>
        /// Flat style of every button.
        /// </summary>
        public FlatStyle FlatStyle
        {
            get { return nextButton.FlatStyle; }
            set
            {
                foreach (Button b in Buttons())
                {
                    b.FlatStyle = value;
                }
            }
        }

        /// <summary>
        /// Whether Finish is shown on every page; when false it is shown only on the last page.
        /// </summary>
        public bool FinishButton
        {
            get { return finishOnEveryPage; }
            set { finishOnEveryPage = value; UpdateButtons(); }
        }

        /// <summary>
        /// When true, Finish is shown on the current page as if it were the last page.
        /// </summary>
        public bool CurrentPageIsFinishPage
        {
            get { return currentPageIsFinishPage; }
            set { currentPageIsFinishPage = value; UpdateButtons(); }
        }

        /// <summary>
        /// Whether the Help button is shown.
        /// </summary>
        public bool HelpButton
        {
            get { return showHelp; }
            set { showHelp = value; UpdateButtons(); }
        }

        /// <summary>
        /// Set by the designer; the wizard handles no keys of its own.
        /// </summary>
        public bool ProcessKeys { get; set; }

        /// <summary>
        /// Makes the given page current and raises PageChanged.
        /// </summary>
        public void GoToPage(WizardPage page)
        {
            ChangePage(page);
        }

        /// <summary>
        /// Hides a page added to Controls unless it is the current page.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is WizardPage)
            {
                e.Control.Visible = e.Control == currentPage;
            }
        }

        /// <summary>
        /// Lays the buttons out again along the bottom edge.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateButtons();
        }

        /// <summary>
        /// Raises Next and, unless a handler refuses, moves to the following page, recording in it
        /// the index of the page left.
        /// </summary>
        private void GoNext()
        {
            int index = pages.IndexOf(currentPage);
            WizardEventArgs args = new WizardEventArgs(index);
            if (Next != null)
            {
                Next(this, args);
            }
            if (args.AllowPageChange)
            {
                pages[index + 1].PreviousPage = index;
                ChangePage(pages[index + 1]);
            }
        }

        private void ChangePage(WizardPage page)
        {
            currentPage.Visible = false;
            currentPage = page;
            page.Visible = true;
            UpdateButtons();
            if (PageChanged != null)
            {
                PageChanged(this, new PageChangedEventArgs(pages.IndexOf(page)));
            }
        }

        /// <summary>
        /// Keeps the current page in the list (the first page when the list was empty, the page
        /// now at the removed one's place when the current page was removed) and shows only it.
        /// </summary>
        private void PagesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!pages.Contains(currentPage))
            {
                currentPage = pages.Count == 0 ? null : pages[Math.Min(Math.Max(e.OldStartingIndex, 0), pages.Count - 1)];
            }
            if (e.OldItems != null)
            {
                foreach (WizardPage p in e.OldItems)
                {
                    p.Visible = false;
                }
            }
            foreach (WizardPage p in pages)
            {
                if (!Controls.Contains(p))
                {
                    Controls.Add(p);
                }
                p.Visible = p == currentPage;
            }
            UpdateButtons();
        }

        /// <summary>
        /// Enables Next while a following page exists, shows Finish and Help as their properties
        /// say, and places the shown buttons from the right along the bottom edge.
        /// </summary>
        private void UpdateButtons()
        {
            int index = pages.IndexOf(currentPage);
            bool lastPage = index >= 0 && index == pages.Count - 1;
            bool showFinish = finishOnEveryPage || currentPageIsFinishPage || lastPage;
            nextButton.Enabled = index >= 0 && index < pages.Count - 1;
            finishButton.Visible = showFinish;
            helpButton.Visible = showHelp;

            int right = ClientSize.Width - ButtonMargin;
            foreach (Button b in Buttons())
            {
                if ((b == finishButton && !showFinish) || (b == helpButton && !showHelp))
                {
                    continue;
                }
                b.Location = new Point(right - b.Width, ClientSize.Height - ButtonMargin - b.Height);
                right -= b.Width + ButtonGap;
            }
        }

        /// <summary>
        /// The buttons in ButtonLayout order, from the right.
        /// </summary>
        private Button[] Buttons()
        {
            return new Button[] { finishButton, nextButton, backButton, cancelButton, helpButton };
        }
    }
}
