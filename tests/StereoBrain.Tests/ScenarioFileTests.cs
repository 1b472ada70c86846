/*
 * Round-trips a scenario through the main window's Save and Open menu items, and checks that a
 * file that is not a scenario is refused without changes. The first test sets inputs, records
 * every listed control's Text, saves, changes many inputs, then opens the file and compares each
 * recorded text. ui.Reset at the start and end of each Run leaves the shared window in a known
 * state for the other tests. Temporary files get unique names and are deleted in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace StereoBrain.Tests
{
    [Collection("Program")]
    public class ScenarioFileTests
    {
        private Ui ui;

        public ScenarioFileTests(Ui ui)
        {
            this.ui = ui;
        }

        private static void Set(MainWindow main, string numericUpDown, decimal value)
        {
            Ui.Find<NumericUpDown>(main, numericUpDown).Value = value;
        }

        [Fact]
        public void ASavedScenarioOpensWithEveryInputAndResult()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sbf");
            // The list includes result boxes such as textBoxHorizFOV, textBoxCalcInteraxial and
            // textBoxPopOut, so opening must also bring back the computed results, not only the
            // inputs.
            string[] inputs = { "numSensorWidth", "numSensorHeight", "comboBoxCameraSensorType", "comboBoxScreens", "numScreenWidth", "numFocalLength",
                "numZeroParallax_IA", "numFurthestObj_IA", "numNearestObj_IA", "comboBoxUnits_desIA", "numDesiredInteraxial", "checkBoxInf_IA",
                "checkBoxWarnMaxPosParallax", "checkBoxWarnMaxNegParallax", "textBoxHorizFOV", "textBoxCalcInteraxial", "textBoxPopOut" };
            Dictionary<string, string> saved = new Dictionary<string, string>();
            try
            {
                ui.Run(main =>
                {
                    ui.Reset(main);
                    // A 30 × 20 sensor matches no preset, which is why the sensor type reads
                    // "[User]", as checked after the Run.
                    Set(main, "numSensorWidth", 30);
                    Set(main, "numSensorHeight", 20);
                    Ui.Find<ComboBox>(main, "comboBoxScreens").SelectedItem = "Cinema 20m";
                    Set(main, "numFocalLength", 50);
                    Set(main, "numZeroParallax_IA", 8);
                    Set(main, "numFurthestObj_IA", 30);
                    Set(main, "numNearestObj_IA", 3);
                    Ui.Find<ComboBox>(main, "comboBoxUnits_desIA").SelectedItem = "m";
                    Set(main, "numDesiredInteraxial", 0.1m);
                    Ui.Find<CheckBox>(main, "checkBoxWarnMaxPosParallax").Checked = true;
                    Ui.Find<CheckBox>(main, "checkBoxWarnMaxNegParallax").Checked = true;
                    Ui.Find<CheckBox>(main, "checkBoxInf_IA").Checked = true;
                    // Texts are taken after every value is set, so the results already reflect all
                    // the inputs.
                    foreach (string input in inputs) saved[input] = Ui.Find<Control>(main, input).Text;

                    // Registered before the menu click, so the dialog is answered with this file
                    // name.
                    Ui.AnswerFileDialog(fileName, "Save");
                    Ui.ClickMenu(main, "saveCurrentScenarioToolStripMenuItem");
                    // Changed again, so that opening the file must change every input back.
                    Set(main, "numSensorWidth", 25);
                    Set(main, "numSensorHeight", 15);
                    Ui.Find<ComboBox>(main, "comboBoxScreens").SelectedItem = "Cinema 10m";
                    Set(main, "numFocalLength", 35);
                    Set(main, "numZeroParallax_IA", 12);
                    // numFurthestObj_IA, numDesiredInteraxial and checkBoxWarnMaxNegParallax keep
                    // their saved values, yet the loop below still checks them after opening.
                    Set(main, "numNearestObj_IA", 10);
                    Ui.Find<ComboBox>(main, "comboBoxUnits_desIA").SelectedItem = "inches";
                    Ui.Find<CheckBox>(main, "checkBoxWarnMaxPosParallax").Checked = false;
                    Ui.Find<CheckBox>(main, "checkBoxInf_IA").Checked = false;
                    Ui.AnswerFileDialog(fileName, "Open");
                    Ui.ClickMenu(main, "openScenarioToolStripMenuItem");
                    // The control name is prefixed on both sides, so a failure names the control
                    // that differs.
                    foreach (string input in inputs) Assert.Equal(input + ": " + saved[input], input + ": " + Ui.Find<Control>(main, input).Text);
                    // Opening a scenario must leave the sensor list at the six entries listed at
                    // start, neither adding nor repeating any.
                    Assert.Equal(6, Ui.Find<ComboBox>(main, "comboBoxCameraSensorType").Items.Count);
                    ui.Reset(main);
                });
                Assert.Equal("[User]", saved["comboBoxCameraSensorType"]);
                Assert.Equal("m", saved["comboBoxUnits_desIA"]);
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void AFileThatIsNoScenarioIsRefusedAndChangesNothing()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sbf");
            // A single presets-style CSV line, which the open must reject as not a scenario.
            File.WriteAllText(fileName, "Sensor,Full frame 35mm,36,24");
            List<string> messages = new List<string>();
            try
            {
                ui.Run(main =>
                {
                    ui.Reset(main);
                    Set(main, "numFocalLength", 50);
                    Scenario before = main.scenario;
                    Ui.AnswerFileDialog(fileName, "Open");
                    Ui.AnswerMessage(messages);
                    Ui.ClickMenu(main, "openScenarioToolStripMenuItem");
                    // Same reference: a refused file leaves the scenario object in place, and the
                    // focal length keeps the 50 set before.
                    Assert.Same(before, main.scenario);
                    Assert.Equal(50m, Ui.Find<NumericUpDown>(main, "numFocalLength").Value);
                    ui.Reset(main);
                });
                Assert.Equal(new string[] { "The file is not a StereoBrain scenario." }, messages);
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
