/*
 * Drives the shared program's calculation controls on its UI thread and checks the texts and
 * values that follow: fields of view from the sensor and lens, the viewer's field of view and eye
 * angle from the screen, the interaxial and parallax results on the two calculate tabs, and the 2D
 * and screen diagrams rendered to bitmaps. Each test calls Reset at its start and end, because
 * every test in the "Program" collection works on the one MainWindow the fixture starts. Trackbars
 * are moved through Ui.Scroll, which raises OnScroll so the form's handlers run as they do for a
 * user's drag.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace StereoBrain.Tests
{
    /// <summary>
    /// The collection shares one Ui fixture, so these tests run one after another against the same
    /// program and never in parallel.
    /// </summary>
    [Collection("Program")]
    public class CalculationTests
    {
        private Ui ui;

        public CalculationTests(Ui ui)
        {
            this.ui = ui;
        }

        /// <summary>
        /// Find throws unless exactly one control in the whole tree has that name, so a renamed or
        /// duplicated control fails the test here.
        /// </summary>
        private static string Text(MainWindow main, string textBox)
        {
            return Ui.Find<Control>(main, textBox).Text;
        }

        [Fact]
        public void SensorAndFocalLengthGiveTheFieldsOfView()
        {
            ui.Run(main =>
            {
                ui.Reset(main);
                ComboBox sensors = Ui.Find<ComboBox>(main, "comboBoxCameraSensorType");
                // Choosing a preset fills the width box, and the fields of view are checked as the
                // rounded texts the boxes show, to one decimal place.
                sensors.SelectedItem = "APS-C";
                Assert.Equal(23.6m, Ui.Find<NumericUpDown>(main, "numSensorWidth").Value);
                Assert.Equal("37.3", Text(main, "textBoxHorizFOV"));
                Assert.Equal("25.1", Text(main, "textBoxVertFOV"));

                // A typed size is the user's own sensor.
                Ui.Find<NumericUpDown>(main, "numSensorWidth").Value = 30;
                Ui.Find<NumericUpDown>(main, "numSensorHeight").Value = 24;
                // Index 0 is asserted rather than a name: typing a size puts the list back to its
                // first entry.
                Assert.Equal(0, sensors.SelectedIndex);
                Assert.Equal("46.4", Text(main, "textBoxHorizFOV"));

                // Scrolling to 50 moves the focal length box too, and with the 30 mm wide sensor
                // the horizontal field narrows from 46.4 to 33.4 degrees.
                Ui.Scroll(Ui.Find<TrackBar>(main, "trackBarFocalLength"), 50);
                Assert.Equal(50m, Ui.Find<NumericUpDown>(main, "numFocalLength").Value);
                Assert.Equal("33.4", Text(main, "textBoxHorizFOV"));
                Assert.Equal("60.0", Text(main, "textBoxEquivFLStill"));
                Assert.Equal("36.6", Text(main, "textBoxEquivFLMotion"));

                // The minimum focal length bounds the box and the trackbar.
                Ui.Find<NumericUpDown>(main, "numMinFL").Value = 60;
                Assert.Equal(60m, Ui.Find<NumericUpDown>(main, "numFocalLength").Value);
                // Raising the minimum above the current 50 pulls the focal length up to 60 and
                // moves the trackbar's lower end with it.
                Assert.Equal(60, Ui.Find<TrackBar>(main, "trackBarFocalLength").Minimum);
                ui.Reset(main);
            });
        }

        [Fact]
        public void ScreenAndViewerGiveTheViewerFieldOfViewAndEyeAngle()
        {
            ui.Run(main =>
            {
                ui.Reset(main);
                Ui.Find<ComboBox>(main, "comboBoxScreens").SelectedItem = "TV 50 inch";
                // The 50 inch preset sets a 1.11 m width, and the 1.665 m viewer distance is 1.5
                // widths.
                Assert.Equal(1.11m, Ui.Find<NumericUpDown>(main, "numScreenWidth").Value);
                Assert.Equal(1.665m, Ui.Find<NumericUpDown>(main, "numViewerDistanceMetrs").Value);
                Assert.Equal("(Convergent)", Text(main, "labelDivergent"));

                // Metres and multiples of the width are kept in step.
                Ui.Find<NumericUpDown>(main, "numViewerDistanceMetrs").Value = 3.33m;
                // 3.33 m over the 1.11 m width gives exactly 3 widths.
                Assert.Equal(3m, Ui.Find<NumericUpDown>(main, "numViewerDistanceMult").Value);
                Assert.Equal("18.9", Text(main, "textBoxViewerFOV"));

                Ui.Find<ComboBox>(main, "comboBoxScreens").SelectedItem = "Cinema 20m";
                Ui.Find<NumericUpDown>(main, "numViewerDistanceMult").Value = 1.5m;
                Ui.Find<NumericUpDown>(main, "numDesiredPositiveParallax").Value = 20;
                // Here the multiple drives the metres: 1.5 times the 20 m cinema width gives 30 m.
                Assert.Equal(30m, Ui.Find<NumericUpDown>(main, "numViewerDistanceMetrs").Value);
                Assert.Equal("3.8", Text(main, "textBoxViewerEyeAngle"));
                // With 20 of positive parallax at that distance, the label flips from the
                // convergent case checked above.
                Assert.Equal("(Divergent)", Text(main, "labelDivergent"));
                ui.Reset(main);
            });
        }

        [Fact]
        public void TheInteraxialTabGivesTheInteraxialForTheDistances()
        {
            ui.Run(main =>
            {
                ui.Reset(main);
                // The default scenario gives these results in mm, and the two millimetre boxes
                // show the parallax figures alongside them.
                Assert.Equal("69", Text(main, "textBoxCalcInteraxial"));
                Assert.Equal("3.43", Text(main, "HeightOfFrameAtConvLabel"));
                Assert.Equal("2.0", Text(main, "textBoxNegativeParallax"));
                Assert.Equal("100", Text(main, "textBoxPosParallaxInMilim"));
                Assert.Equal("200", Text(main, "textBoxNegParallaxInMilim"));
                ComboBox units = Ui.Find<ComboBox>(main, "comboBoxUnits_calcIA");
                units.SelectedItem = "m";
                // The same 69 mm, shown in metres, rounds to 0.07, and in inches to 2.70.
                Assert.Equal("0.07", Text(main, "textBoxCalcInteraxial"));
                units.SelectedItem = "inches";
                Assert.Equal("2.70", Text(main, "textBoxCalcInteraxial"));
                units.SelectedItem = "mm";

                // Trackbars and boxes follow each other on both tabs.
                Ui.Scroll(Ui.Find<TrackBar>(main, "trackBarZeroParallax_IA"), 10);
                Assert.Equal(10m, Ui.Find<NumericUpDown>(main, "numZeroParallax_IA").Value);
                // Moving the interaxial tab's trackbar also sets the parallax tab's box and
                // trackbar to the same 10.
                Assert.Equal(10m, Ui.Find<NumericUpDown>(main, "numZeroParallax_P").Value);
                Assert.Equal(10, Ui.Find<TrackBar>(main, "trackBarZeroParallax_P").Value);
                Assert.Equal("206", Text(main, "textBoxCalcInteraxial"));
                // A scroll below the zero parallax snaps the furthest object back to it.
                Ui.Scroll(Ui.Find<TrackBar>(main, "trackBarFurthestObj_IA"), 3);
                Assert.Equal(10m, Ui.Find<NumericUpDown>(main, "numFurthestObj_IA").Value);
                Assert.Equal(10, Ui.Find<TrackBar>(main, "trackBarFurthestObj_IA").Value);
                // With the furthest object at the zero parallax distance there is no interaxial to
                // give, and " - " is shown instead.
                Assert.Equal(" - ", Text(main, "textBoxCalcInteraxial"));
                Ui.Scroll(Ui.Find<TrackBar>(main, "trackBarFurthestObj_IA"), 20);
                // A scroll on the interaxial tab carries the 20 over to the parallax tab's box.
                Assert.Equal(20m, Ui.Find<NumericUpDown>(main, "numFurthestObj_P").Value);

                Ui.Find<CheckBox>(main, "checkBoxInf_IA").Checked = true;
                Assert.True(Ui.Find<CheckBox>(main, "checkBoxInf_P").Checked);
                Assert.False(Ui.Find<NumericUpDown>(main, "numFurthestObj_IA").Enabled);
                // Infinity on one tab ticks the other tab's box and disables the distance box, and
                // the interaxial becomes 103.
                Assert.Equal("103", Text(main, "textBoxCalcInteraxial"));

                // A larger maximum distance scales the trackbars down.
                Ui.Find<NumericUpDown>(main, "numMaxDistance_IA").Value = 1000;
                Assert.Equal(100, Ui.Find<TrackBar>(main, "trackBarNearestObj_P").Maximum);
                // The asserted values fit ten metres a tick: a 1000 m maximum gives a trackbar
                // maximum of 100, and the 10 m zero parallax sits at 1.
                Assert.Equal(1, Ui.Find<TrackBar>(main, "trackBarZeroParallax_IA").Value);
                Assert.Equal(1000m, Ui.Find<NumericUpDown>(main, "numMaxDistance_P").Value);

                // The rig's minimum interaxial warns when the result is below it.
                Ui.Find<CheckBox>(main, "checkBoxMinInteraxial").Checked = true;
                Ui.Find<ComboBox>(main, "comboBoxIAPresets").SelectedItem = "Side by side rig";
                // With the same distances, the warning follows the preset: shown for the side by
                // side rig, hidden for the twin lens camera.
                Assert.True(Ui.Find<Label>(main, "labelWarning_IA").Visible);
                Ui.Find<ComboBox>(main, "comboBoxIAPresets").SelectedItem = "Twin lens camera";
                Assert.False(Ui.Find<Label>(main, "labelWarning_IA").Visible);
                // Set back by hand before Reset, to the scale at the start where 10 m sat at tick
                // 10.
                Ui.Find<NumericUpDown>(main, "numMaxDistance_IA").Value = 100;
                ui.Reset(main);
            });
        }

        [Fact]
        public void TheParallaxTabGivesTheParallaxesOfTheRig()
        {
            ui.Run(main =>
            {
                ui.Reset(main);
                // Index 1 is the parallax tab, where the interaxial is an input and the parallaxes
                // are the results.
                Ui.Find<TabControl>(main, "tabControlCalculate").SelectedIndex = 1;
                Assert.Equal("0.9", Text(main, "textBoxCalcMaxPosParallax"));
                Assert.Equal("1.9", Text(main, "textBoxCalcMaxNegParallax"));
                Assert.Equal("95", Text(main, "textBoxPosParallaxInMilim"));
                Assert.Equal("190", Text(main, "textBoxNegParallaxInMilim"));
                Assert.Equal("11170", Text(main, "textBoxPopOut"));

                Ui.Find<ComboBox>(main, "comboBoxUnits_desIA").SelectedItem = "m";
                NumericUpDown interaxial = Ui.Find<NumericUpDown>(main, "numDesiredInteraxial");
                Assert.Equal(0.065m, interaxial.Value);
                interaxial.Value = 0.1m;
                // The box shows metres, but the scenario keeps millimetres: 0.1 m is stored as
                // 100.
                Assert.Equal(100, main.scenario.parallax.desiredInteraxialDist, 6);
                // The larger interaxial raises the positive parallax from 0.9 to 1.5.
                Assert.Equal("1.5", Text(main, "textBoxCalcMaxPosParallax"));

                Ui.Find<CheckBox>(main, "checkBoxWarnMaxPosParallax").Checked = true;
                Ui.Find<NumericUpDown>(main, "numMaxPosParallax_Warning").Value = 1;
                // A limit of 1 is below the 1.5 just computed, so both the picture and the label
                // show, and a limit of 2 hides the label again.
                Assert.True(Ui.Find<PictureBox>(main, "pictureBoxWarning_PPos").Visible);
                Assert.True(Ui.Find<Label>(main, "labelMaxExceeded").Visible);
                Ui.Find<NumericUpDown>(main, "numMaxPosParallax_Warning").Value = 2;
                Assert.False(Ui.Find<Label>(main, "labelMaxExceeded").Visible);
                Ui.Find<CheckBox>(main, "checkBoxWarnMaxNegParallax").Checked = true;
                Assert.True(Ui.Find<PictureBox>(main, "pictureBoxWarning_PNeg").Visible);
                // Only the negative warning picture shows now, since 1.5 is under the positive
                // limit of 2.
                Assert.False(Ui.Find<PictureBox>(main, "pictureBoxWarning_PPos").Visible);

                // Zero parallax at infinity: the chosen object's parallax, no positive parallax.
                Ui.Find<CheckBox>(main, "checkBoxZeroToInf").Checked = true;
                Assert.True(Ui.Find<Panel>(main, "panelChosenDistance").Visible);
                Ui.Find<NumericUpDown>(main, "numChosenDistance").Value = 4;
                Assert.Equal("2.4", Text(main, "textBoxCalcMaxNegParallax"));
                Assert.Equal(" - ", Text(main, "textBoxCalcMaxPosParallax"));
                Ui.Find<CheckBox>(main, "checkBoxZeroToInf").Checked = false;
                ui.Reset(main);
            });
        }

        [Fact]
        public void TheDiagramsRedrawWithEveryChangeOnBothTabs()
        {
            ui.Run(main =>
            {
                ui.Reset(main);
                foreach (int tab in new int[] { 0, 1 })
                {
                    Ui.Find<TabControl>(main, "tabControlCalculate").SelectedIndex = tab;
                    foreach (string diagram in new string[] { "pictureBoxScreenDiagram", "pictureBox2DDiagram" })
                    {
                        // Each diagram is drawn on both tabs, before and after the nearest object
                        // moves from 2 to 4 m.
                        Bitmap before = Draw(main, diagram);
                        Ui.Find<NumericUpDown>(main, "numNearestObj_IA").Value = 4;
                        Bitmap after = Draw(main, diagram);
                        // Put back to 2 before the asserts, so the next pass starts from the same
                        // scene as this one.
                        Ui.Find<NumericUpDown>(main, "numNearestObj_IA").Value = 2;
                        // A diagram that differs from a bitmap filled with its own paper colour
                        // has something drawn on it.
                        Assert.True(Differ(after, Blank(after)), diagram + " is blank");
                        Assert.True(Differ(before, after), diagram + " stays as it was on tab " + tab);
                    }
                }
                ui.Reset(main);
            });
        }

        [Fact]
        public void TheInteraxialValueUnderTheCamerasShowsWhole()
        {
            ui.Run(main =>
            {
                ui.Reset(main);
                foreach (int tab in new int[] { 0, 1 })
                {
                    Ui.Find<TabControl>(main, "tabControlCalculate").SelectedIndex = tab;
                    Bitmap diagram = Draw(main, "pictureBox2DDiagram");
                    // The paper colour is read from the middle of the third row from the bottom,
                    // just inside the margin.
                    Color paper = diagram.GetPixel(diagram.Width / 2, diagram.Height - 3);
                    int lowestInk = 0;
                    for (int y = 2; y < diagram.Height - 2; y++)
                    {
                        for (int x = 2; x < diagram.Width - 2; x++)
                        {
                            // lowestInk ends as the last scanned row holding any pixel not of the
                            // paper colour, with a two-pixel margin left out on every side.
                            if (diagram.GetPixel(x, y) != paper) lowestInk = y;
                        }
                    }
                    // The two rows above the bottom margin must be paper: for a 300 pixel high
                    // box, rows up to 297 are scanned and ink may end no lower than row 295.
                    Assert.True(lowestInk < diagram.Height - 4, "the value ends at row " + lowestInk + " of " + diagram.Height + " on tab " + tab);
                }
                ui.Reset(main);
            });
        }

        private static Bitmap Draw(MainWindow main, string pictureBox)
        {
            PictureBox box = Ui.Find<PictureBox>(main, pictureBox);
            // DrawToBitmap renders the box, as it paints on screen, into a bitmap of its own size.
            Bitmap bitmap = new Bitmap(box.Width, box.Height);
            box.DrawToBitmap(bitmap, new Rectangle(0, 0, box.Width, box.Height));
            return bitmap;
        }

        private static Bitmap Blank(Bitmap like)
        {
            Bitmap blank = new Bitmap(like.Width, like.Height);
            // Filled with the colour of Draw's paper pixel, the middle of the third row from the
            // bottom.
            using (Graphics g = Graphics.FromImage(blank)) g.Clear(like.GetPixel(like.Width / 2, like.Height - 3));
            return blank;
        }

        private static bool Differ(Bitmap a, Bitmap b)
        {
            // The loops skip two pixels at each edge, the same margin the ink search uses, and
            // stop at the first pixel that differs.
            for (int x = 2; x < a.Width - 2; x++)
            {
                for (int y = 2; y < a.Height - 2; y++)
                {
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return true;
                }
            }
            return false;
        }
    }
}
