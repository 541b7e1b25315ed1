/*
 * Tests the wizard and stage-panel controls on their own, outside the snap-in. Host puts a wizard
 * with numbered pages into a shown form. Each test then clicks wizard buttons found by caption,
 * records the events raised into a list and checks their order and arguments along with the
 * current page and button states. The stage panel is driven by a subclass that calls its protected
 * mouse methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Belnelia.Enterprise.CommonDialogs;
using BelneLia.Enterprise.CommonDialogs;
using Xunit;

namespace Cimio.Tests
{
    public class WizardControlsTests
    {
        /// <summary>A shown form hosting a wizard whose pages are inserted as AddConnectionWizard does.</summary>
        private static Form Host(out AdvancedWizard wizard, int pageCount)
        {
            // Captions are set here, so Button can find each button by its text.
            wizard = new AdvancedWizard
            {
                Dock = DockStyle.Fill, NextButtonText = "Next", BackButtonText = "Back", FinishButtonText = "Finish",
                CancelButtonText = "Cancel", FinishButton = false, HelpButton = false
            };
            Form form = new Form { ClientSize = new System.Drawing.Size(600, 400), ShowInTaskbar = false };
            form.Controls.Add(wizard);
            for (int i = 0; i < pageCount; i++)
            {
                WizardPage page = new WizardPage { Dock = DockStyle.Fill, Header = true, HeaderTitle = "Page " + i };
                // Each page is both a child control and an entry in WizardPages; the stray page
                // test shows that only the WizardPages entry makes it a page.
                wizard.Controls.Add(page);
                wizard.WizardPages.Insert(i, page);
            }
            // Shown so that Visible reflects each page's own state; while the form is hidden,
            // every child reports Visible as false.
            form.Show();
            return form;
        }

        private static Button Button(AdvancedWizard wizard, string text)
        {
            // Single throws unless exactly one direct child button has this caption.
            return wizard.Controls.OfType<Button>().Single(b => b.Text == text);
        }

        [Fact]
        public void NextRefusedKeepsThePageAndAllowedMovesRaisingPageChanged()
        {
            AdvancedWizard wizard;
            using (Host(out wizard, 3))
            {
                WizardPage first = wizard.WizardPages[0], second = wizard.WizardPages[1];
                var seen = new List<string>();
                bool allow = false;
                wizard.Next += (s, e) =>
                {
                    // Each entry joins "next", the tab index, whether the first page is still
                    // current and AllowPageChange as it arrives, e.g. "next 0TrueTrue". The event
                    // fires before any move, and AllowPageChange starts true.
                    seen.Add("next " + e.CurrentTabIndex + (wizard.CurrentPage == first) + e.AllowPageChange);
                    e.AllowPageChange = allow;
                };
                wizard.PageChanged += (s, e) => seen.Add("changed " + e.TabIndex);

                Button(wizard, "Next").PerformClick();
                Assert.Equal(new[] { "next 0TrueTrue" }, seen);
                Assert.Same(first, wizard.CurrentPage);
                Assert.True(first.Visible);

                allow = true;
                Button(wizard, "Next").PerformClick();
                // Only the allowed Next is followed by PageChanged, with the new page's index 1.
                Assert.Equal(new[] { "next 0TrueTrue", "next 0TrueTrue", "changed 1" }, seen);
                Assert.Same(second, wizard.CurrentPage);
                // PreviousPage records the index of the page left, which Back returns to.
                Assert.Equal(0, second.PreviousPage);
                Assert.True(second.Visible);
                Assert.False(first.Visible);
            }
        }

        [Fact]
        public void OnlyInsertedPagesCountAndNextIsOffOnTheLastPage()
        {
            AdvancedWizard wizard;
            using (Host(out wizard, 1))
            {
                WizardPage first = wizard.WizardPages[0];
                WizardPage stray = new WizardPage();
                // Added only to Controls, this page is hidden and not counted.
                wizard.Controls.Add(stray);
                Assert.Single(wizard.WizardPages);
                Assert.False(stray.Visible);
                Assert.Same(first, wizard.CurrentPage);
                // With one page, that page is also the last: Next is off and Finish shows.
                Assert.False(wizard.NextButtonEnabled);
                Assert.True(Button(wizard, "Finish").Visible);

                WizardPage last = new WizardPage();
                // Inserting after the current page changes the buttons but not the current page.
                wizard.WizardPages.Insert(1, last);
                Assert.Same(first, wizard.CurrentPage);
                Assert.False(last.Visible);
                Assert.True(wizard.NextButtonEnabled);
                Assert.False(Button(wizard, "Finish").Visible);

                int nexts = 0;
                wizard.Next += (s, e) => nexts++;
                Button(wizard, "Next").PerformClick();
                // This click lands on the now disabled Next; PerformClick ignores disabled
                // buttons, so the handler counts only the first click.
                Button(wizard, "Next").PerformClick();
                Assert.Equal(1, nexts);
                Assert.Same(last, wizard.CurrentPage);
                Assert.False(wizard.NextButtonEnabled);
                Assert.True(Button(wizard, "Finish").Visible);
            }
        }

        [Fact]
        public void BackAndFinishFollowOnlyTheirProperties()
        {
            AdvancedWizard wizard;
            using (Host(out wizard, 3))
            {
                var seen = new List<string>();
                wizard.PageChanged += (s, e) => seen.Add("changed " + e.TabIndex);
                wizard.Finish += (s, e) => seen.Add("finish");
                wizard.Cancel += (s, e) => seen.Add("cancel");
                // Finish starts disabled, so the Next handler below is the only thing that enables
                // it.
                wizard.FinishButtonEnabled = false;

                // As AddLogicalDevice does inside Next: lock Back, unlock Finish, then the page moves.
                wizard.BackButtonEnabled = true;
                wizard.Next += (s, e) => { wizard.BackButtonEnabled = false; wizard.FinishButtonEnabled = true; };
                Button(wizard, "Next").PerformClick();
                // GoToPage jumps from page 1 to page 2 and raises PageChanged, giving "changed 2".
                wizard.GoToPage(wizard.WizardPages[2]);
                Assert.False(wizard.BackButtonEnabled);
                Assert.True(wizard.FinishButtonEnabled);

                // Back was disabled by the Next handler, so this click leaves page 2 current.
                Button(wizard, "Back").PerformClick();
                Assert.Same(wizard.WizardPages[2], wizard.CurrentPage);
                // Enabled inside Next, Finish raises its event on the last page.
                Button(wizard, "Finish").PerformClick();

                // The last page was reached by GoToPage, so Back returns to its PreviousPage, 0.
                wizard.BackButtonEnabled = true;
                Button(wizard, "Back").PerformClick();
                Button(wizard, "Cancel").PerformClick();
                Assert.Same(wizard.WizardPages[0], wizard.CurrentPage);
                // Moving back and cancelling leave both enabled flags as they were set.
                Assert.True(wizard.BackButtonEnabled);
                Assert.True(wizard.FinishButtonEnabled);
                // Cancel raises only its own event, with no page change.
                Assert.Equal(new[] { "changed 1", "changed 2", "finish", "changed 0", "cancel" }, seen);
            }
        }

        private class StagePanel : WizardStagePanel
        {
            /// <summary>Presses the mouse on one row and releases it on another.</summary>
            public void Drag(int fromRow, int toRow)
            {
                // x is 20 and y lands 3 pixels into each row, so the press and the release can
                // fall in different rows.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 20, fromRow * StageHeight + 3, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 20, toRow * StageHeight + 3, 0));
            }
        }

        [Fact]
        public void StageClickRaisesWithTheStagesAndMovesCurrentUnlessRefused()
        {
            using (StagePanel panel = new StagePanel { Size = new System.Drawing.Size(170, 300) })
            {
                panel.Stages.AddRange(new[] { "Welcome", "Configure", "Summary" });
                // Called after the stages are filled, so all three rows are shown.
                panel.ResetContext();
                panel.CurrentStage = "Welcome";
                var seen = new List<string>();
                bool allow = true;
                // Records the old and new stage, then answers with allow.
                panel.StageClicked += (s, e) => { seen.Add(e.OldStage + ">" + e.NewStage); e.AllowChange = allow; };

                // Pressed on Welcome and released on Summary: the release row decides the new
                // stage.
                panel.Drag(0, 2);
                Assert.Equal("Summary", panel.CurrentStage);

                allow = false;
                // Refused, yet the event still records Summary>Configure.
                panel.Drag(2, 1);
                Assert.Equal("Summary", panel.CurrentStage);

                // Released past the shown rows: a stage added without ResetContext is not shown.
                panel.Stages.Add("Progress");
                // No event is raised for this release on row 3.
                panel.Drag(1, 3);
                // The On methods are called directly, so no Windows input blocking applies; the
                // panel itself must ignore the drag while disabled.
                panel.Enabled = false;
                panel.Drag(0, 1);
                Assert.Equal(new[] { "Welcome>Summary", "Summary>Configure" }, seen);
                Assert.Equal("Summary", panel.CurrentStage);
            }
        }
    }
}
