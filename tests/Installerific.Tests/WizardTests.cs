/*
 * Tests a themed wizard control by hosting it in a real, shown form and clicking its buttons. The
 * constructor builds a fresh three-page wizard for each test, and the handlers write each raised
 * event, tagged with the page index current at that moment, into a shared log. Tests press buttons
 * through FormDriver helpers that take a button's caption, then compare the log or the wizard's
 * state with the expected navigation. Dispose closes the form afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TortaliaSoftware.ThemedWizard;
using Xunit;
using static Installerific.Tests.FormDriver;

namespace Installerific.Tests
{
    public class WizardTests : IDisposable
    {
        private readonly Form _form = new Form { Width = 600, Height = 400 };
        private readonly Wizard _wizard = new Wizard { Dock = DockStyle.Fill };
        /// <summary>
        /// Entries such as "next 0" read CurrentPageIndex when the handler runs, so the log records
        /// both the order of events and the page each one fired on.
        /// </summary>
        private readonly List<string> _events = new List<string>();

        public WizardTests()
        {
            _wizard.WizardPages.Add(new WelcomePage { Title = "Welcome", Subtitle = "Start here" });
            _wizard.WizardPages.Add(new InteriorPage { Title = "Middle" });
            _wizard.WizardPages.Add(new CompletionPage());
            _wizard.PageLoaded += (s, e) => _events.Add("loaded " + _wizard.CurrentPageIndex);
            _wizard.NextButtonClick += (s, e) => _events.Add("next " + _wizard.CurrentPageIndex);
            _wizard.FinishButtonClick += (s, e) => _events.Add("finish");
            _wizard.CancelButtonClick += (s, e) => _events.Add("cancel");
            _wizard.HelpButtonClick += (s, e) => _events.Add("help");
            _form.Controls.Add(_wizard);
            _form.Show();
            // Processes queued window messages so the newly shown form has handled them before a
            // test body runs.
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Close();
        }

        [Fact]
        public void ClickedThroughFromTheFirstPageToFinish()
        {
            Assert.Equal(0, _wizard.CurrentPageIndex);
            Assert.True(_wizard.WizardPages[0].Visible);
            Assert.False(IsEnabled(_wizard, "< &Back"));

            Click(_wizard, "&Next >");
            Click(_wizard, "&Next >");
            Assert.True(_wizard.WizardPages[2].Visible);
            Assert.False(_wizard.WizardPages[1].Visible);
            Click(_wizard, "&Finish");

            Assert.Equal(new[] { "loaded 0", "next 0", "loaded 1", "next 1", "loaded 2", "finish" }, _events);
        }

        [Fact]
        public void ACancelledNextKeepsThePageTheHandlerLeft()
        {
            // This handler is added after the constructor's, so "next 0" is logged before it
            // cancels. The expected log has no "loaded 1", so the cancelled Next never loads page
            // 1, and the index the handler set stays current.
            _wizard.NextButtonClick += (s, e) =>
            {
                e.Cancel = true;
                _wizard.CurrentPageIndex = 2;
            };

            Click(_wizard, "&Next >");

            Assert.Equal(2, _wizard.CurrentPageIndex);
            Assert.Equal(new[] { "loaded 0", "next 0", "loaded 2" }, _events);
        }

        [Fact]
        public void BackCancelAndHelpDoTheirOwnWork()
        {
            Click(_wizard, "&Next >");
            Click(_wizard, "< &Back");
            Click(_wizard, "Cancel");
            Click(_wizard, "&Help");

            Assert.Equal(0, _wizard.CurrentPageIndex);
            // Back from page 1 reloads page 0, while Cancel and Help only raise their events and
            // leave the index at 0.
            Assert.Equal(new[] { "loaded 0", "next 0", "loaded 1", "loaded 0", "cancel", "help" }, _events);
        }

        [Fact]
        public void ButtonsFollowTheirEnabledProperties()
        {
            _wizard.NextButtonEnabled = false;
            _wizard.CancelButtonEnabled = false;
            Assert.False(IsEnabled(_wizard, "&Next >"));
            Assert.False(IsEnabled(_wizard, "Cancel"));

            _wizard.NextButtonEnabled = true;
            _wizard.CurrentPageIndex = 1;
            // This is set after moving to page 1, where Back was clickable in the previous test,
            // so the assertion checks the property itself.
            _wizard.BackButtonEnabled = false;
            Assert.True(IsEnabled(_wizard, "&Next >"));
            Assert.False(IsEnabled(_wizard, "< &Back"));
        }

        [Fact]
        public void ASeparateFinishButtonTakesOverFromNextOnTheLastPage()
        {
            _wizard.SeparateFinishButton = true;
            _wizard.CurrentPageIndex = 2;

            // On the last page with SeparateFinishButton set, Next is expected to be disabled, and
            // the Finish button raises FinishButtonClick instead.
            Assert.False(IsEnabled(_wizard, "&Next >"));
            Click(_wizard, "&Finish");

            Assert.Contains("finish", _events);
        }
    }
}
