/*
 * Tests the trial and licensing flow: expiry after fifteen days on the welcome window, refusal of
 * a wrong or empty license, the welcome's license button and the About window. TrialKey reads and
 * writes the stored values keyed by Calculations constants. The expiry test snapshots those values
 * and restores them in finally, so the install date written at first start survives for other
 * tests. Windows the program shows are handled by Ui.Answer callbacks registered before the action
 * that opens them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace StereoBrain.Tests
{
    [Collection("Program")]
    public class LicenseTests
    {
        private Ui ui;

        public LicenseTests(Ui ui)
        {
            this.ui = ui;
        }

        [Fact]
        public void PastFifteenDaysTheTrialIsExpiredAndContinueIsDisabled()
        {
            Dictionary<string, object> saved = TrialKey.Read();
            try
            {
                // An install date 20 days back is past the 15-day trial; it is stored as a
                // DateTime.ToBinary long, the form StartTests reads back with FromBinary.
                TrialKey.Write(new Dictionary<string, object> { { Calculations.REG_INIT_DATE, DateTime.Now.Date.AddDays(-20).ToBinary() } });
                ui.Run(main =>
                {
                    // The window is built but never shown, so its text and button state can be
                    // read without a modal loop; using disposes it.
                    using (WelcomeWindow welcome = new WelcomeWindow(main))
                    {
                        Assert.Contains("Your trial version has expired.", Ui.Text(welcome));
                        Assert.False(Ui.Find<Button>(welcome, "buttonContinue").Enabled);
                    }
                });
            }
            finally
            {
                // Deleting before writing back leaves the key with just the saved entries.
                TrialKey.Delete();
                TrialKey.Write(saved);
            }
        }

        [Fact]
        public void AnEmptyOrWrongLicenseIsRefusedAndClosingTheWindowKeepsTheTrial()
        {
            List<string> messages = new List<string>();
            bool openAfterRefusal = false;
            ui.Run(main =>
            {
                Ui.Answer<LicenseWindow>(license =>
                {
                    Ui.AnswerMessage(messages);
                    // The first OK is pressed with both boxes empty, the second with a name and a
                    // wrong license, and a message answer precedes each one, so two refusals are
                    // collected.
                    Ui.Click(license, "OK");
                    Ui.Find<TextBox>(license, "textBoxUsername").Text = "Trial User";
                    Ui.Find<TextBox>(license, "textBoxLicense").Text = "0123456789";
                    Ui.AnswerMessage(messages);
                    Ui.Click(license, "OK");
                    // Read after the second refusal, so it shows that a wrong license leaves the
                    // license window open.
                    openAfterRefusal = license.Visible;
                    license.Close();
                });
                Ui.ClickMenu(main, "buyLicenseToolStripMenuItem");
                // The title still matches the one captured at start, so the trial state is
                // unchanged after closing the window.
                Assert.Equal(ui.StartTitle, main.Text);
                Assert.True(main.Visible);
                Assert.False(main.registered);
            });
            Assert.Equal(new string[] { "The user name and license do not match.", "The user name and license do not match." }, messages);
            Assert.True(openAfterRefusal);
            // A refused license must store neither the user name nor the license.
            Assert.False(TrialKey.Read().ContainsKey(Calculations.REG_USERNAME));
            Assert.False(TrialKey.Read().ContainsKey(Calculations.REG_LICENSE));
        }

        [Fact]
        public void TheWelcomesLicenseButtonOpensTheLicenseWindowAndCancelGoesBackToIt()
        {
            bool licenseShown = false, welcomeOpenAfterCancel = false;
            DialogResult result = DialogResult.None;
            ui.Run(main =>
            {
                using (WelcomeWindow welcome = new WelcomeWindow(main))
                {
                    // Answers the welcome once ShowDialog below opens it; inside, the license
                    // handler is registered before the button that shows that window, and Cancel
                    // must return to the still-visible welcome before Continue closes it.
                    Ui.Answer<WelcomeWindow>(shown =>
                    {
                        Ui.Answer<LicenseWindow>(license =>
                        {
                            licenseShown = true;
                            Ui.Click(license, "Cancel");
                        });
                        Ui.Click(shown, "Buy Or Enter License");
                        welcomeOpenAfterCancel = shown.Visible;
                        Ui.Click(shown, "Continue");
                    });
                    result = welcome.ShowDialog();
                }
            });
            Assert.True(licenseShown);
            Assert.True(welcomeOpenAfterCancel);
            // Continuing with the trial ends the welcome dialog with DialogResult.No.
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void AboutShowsTheVersionAndTheDaysLeft()
        {
            string text = null;
            ui.Run(main =>
            {
                Ui.Answer<AboutWindow>(about =>
                {
                    text = Ui.Text(about);
                    about.Close();
                });
                Ui.ClickMenu(main, "aboutToolStripMenuItem");
            });
            // First start wrote today's date as the install date, so all 15 days remain.
            Assert.Contains("v1.3", text);
            Assert.Contains("15 days left", text);
        }
    }
}
