/*
 * Checks what the Ui fixture captured when the program first started, including the welcome text,
 * trial install date, title and first computed results, and that Close on the welcome ends a
 * restarted program. The start values are read from fixture properties rather than live controls,
 * so other tests that change controls do not affect them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StereoBrain.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private Ui ui;

        public StartTests(Ui ui)
        {
            this.ui = ui;
        }

        [Fact]
        public void FirstRunStartsTheTrialAndContinueOpensTheMainWindowWithEveryResult()
        {
            Assert.False(ui.SplashShownAtWelcome);
            Assert.Contains("Your trial version expires in 15 days.", ui.WelcomeText);
            // The stored object is turned into text and parsed, which gives back the ToBinary long
            // written at install.
            long installDate = long.Parse(TrialKey.Read()[Calculations.REG_INIT_DATE].ToString());
            Assert.Equal(DateTime.Now.Date, DateTime.FromBinary(installDate));
            Assert.Equal("Selvirix StereoBrain Calculator v1.3 - Unregistered Version (15 days left)", ui.StartTitle);

            // 54.4 and 37.8 match 2·atan(36/70) and 2·atan(24/70) in degrees, the angles of a 36 ×
            // 24 frame at 35 mm.
            Assert.Equal("54.4", ui.StartTexts["textBoxHorizFOV"]);
            Assert.Equal("37.8", ui.StartTexts["textBoxVertFOV"]);
            Assert.Equal("69", ui.StartTexts["textBoxCalcInteraxial"]);
            Assert.Equal("3.43", ui.StartTexts["HeightOfFrameAtConvLabel"]);
            Assert.Equal("11321", ui.StartTexts["textBoxPopOut"]);
            Assert.Equal("(Slightly Divergent)", ui.StartTexts["labelDivergent"]);
            ui.Run(main =>
            {
                // "[User]" comes first in each preset list, ahead of the named presets.
                Assert.Equal(new object[] { "[User]", "Full frame 35mm", "Super 35mm", "APS-C", "Micro Four Thirds", "2/3 inch" },
                    Ui.Find<ComboBox>(main, "comboBoxCameraSensorType").Items.Cast<object>());
                Assert.Equal(new object[] { "[User]", "Cinema 10m", "Cinema 20m", "TV 50 inch", "Monitor 24 inch" },
                    Ui.Find<ComboBox>(main, "comboBoxScreens").Items.Cast<object>());
                Assert.Equal(new object[] { "[User]", "Side by side rig", "Twin lens camera", "Beam splitter rig" },
                    Ui.Find<ComboBox>(main, "comboBoxIAPresets").Items.Cast<object>());
            });
        }

        [Fact]
        public void CloseOnTheWelcomeEndsTheProgram()
        {
            // StartAgain starts a second main window and clicks Close on its welcome; disposal may
            // come later, so the test polls IsDisposed.
            MainWindow again = ui.Program.StartAgain(welcome => Ui.Click(welcome, "Close"));
            Ui.WaitFor(() => again.IsDisposed);
            Assert.True(again.IsDisposed);
        }
    }
}
