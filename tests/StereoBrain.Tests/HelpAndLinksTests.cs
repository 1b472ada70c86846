/*
 * Tests that the help links, the help and presets menu items and the web and mail links each open
 * the right thing, and that a failure is reported with a message. Every test drives the shared
 * running program through the Ui fixture's Run and registers answers for windows and message boxes
 * before the click that shows them. Opened puts a folder holding an xdg-open shell script at the
 * front of PATH, so each target the program hands to the opener is appended to a record file that
 * the test reads back. PATH and moved files are put back in finally blocks, so later tests in the
 * collection see them unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StereoBrain.Tests
{
    /// <summary>
    /// xUnit does not run tests of one named collection in parallel with each other, so these tests
    /// take turns on the single program that the injected Ui fixture drives.
    /// </summary>
    [Collection("Program")]
    public class HelpAndLinksTests
    {
        private Ui ui;

        public HelpAndLinksTests(Ui ui)
        {
            this.ui = ui;
        }

        [Fact]
        public void EachHelpLinkShowsItsOwnHelpNextToIt()
        {
            // Filled inside the Run callback and checked only after Run returns, so the text
            // assertions run outside the UI work.
            Dictionary<string, string> texts = new Dictionary<string, string>();
            ui.Run(main =>
            {
                foreach (string link in new string[] { "linkLabelHelpCamera", "linkLabelHelpFocalLength", "linkLabelHelpScreening", "linkLabelHelpIA", "linkLabelHelpParallax" })
                {
                    LinkLabel linkLabel = Ui.Find<LinkLabel>(main, link);
                    Point place = Point.Empty;
                    // Registered before ClickLink, so it is in place when the help window appears;
                    // it records text and location and then closes the window so the next link can
                    // open its own.
                    Ui.Answer<HelpWindow>(help =>
                    {
                        texts[link] = Ui.Text(help);
                        place = help.Location;
                        help.Close();
                    });
                    Ui.ClickLink(linkLabel);
                    // Only these three links are checked for position; the IA and Parallax help
                    // windows are checked for their text alone.
                    if (link == "linkLabelHelpCamera" || link == "linkLabelHelpFocalLength" || link == "linkLabelHelpScreening")
                    {
                        // The expected corner is the link's offset inside its parent plus the
                        // parent's offset, converted from client to screen coordinates; a link at
                        // (10, 5) in a parent at (200, 40) gives client point (210, 45).
                        Assert.Equal(main.PointToScreen(new Point(linkLabel.Left + linkLabel.Parent.Left, linkLabel.Top + linkLabel.Parent.Top)), place);
                    }
                }
            });
            // StartsWith on each entry shows that every link opened its own text rather than one
            // shared text.
            Assert.StartsWith("Camera sensor", texts["linkLabelHelpCamera"]);
            Assert.StartsWith("Focal length", texts["linkLabelHelpFocalLength"]);
            Assert.StartsWith("Screening", texts["linkLabelHelpScreening"]);
            Assert.StartsWith("Interaxial", texts["linkLabelHelpIA"]);
            Assert.StartsWith("Parallax", texts["linkLabelHelpParallax"]);
        }

        /// <summary>A stand-in xdg-open, first on PATH, that writes down what it is asked to open.</summary>
        private static string[] Opened(Action<string> steps, int count)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string record = Path.Combine(folder, "opened.txt");
            // The script appends its first argument as one line to the record, which has an
            // absolute path, so the line count equals the number of opens.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + record + "\n");
            // Mono takes a Unix mode in the high bits: rwxr-xr-x.
            File.SetAttributes(Path.Combine(folder, "xdg-open"), (FileAttributes)(unchecked((int)0x80000000) | (0x1ED << 16)));
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // The folder comes first, so this xdg-open is found before any other; the colon is
                // the Unix PATH separator.
                Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
                steps(folder);
                // Opening can finish after the click returns, so the test polls until at least
                // count lines exist; the second File.Exists check returns an empty array instead
                // of throwing when no record was written.
                Ui.WaitFor(() => File.Exists(record) && File.ReadAllLines(record).Length >= count);
                return File.Exists(record) ? File.ReadAllLines(record) : new string[0];
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                // The recursive delete removes both the script and the record.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void HtmlHelpAndEditPresetsOpenTheShippedFiles()
        {
            string[] opened = Opened(folder => ui.Run(main =>
            {
                Ui.ClickMenu(main, "openHTMLHelpToolStripMenuItem");
                Ui.ClickMenu(main, "editPresetsToolStripMenuItem");
            }), 2);
            // Sorting lets the two opens be recorded in either order; the paths are relative,
            // exactly as the program passes them.
            Assert.Equal(new string[] { "StereoBrainFiles/configFiles/SensorTypesAndPresets.csv", "StereoBrainFiles/help/StereoBrainMain.html" }, opened.OrderBy(file => file));
        }

        [Fact]
        public void MissingHelpOrPresetsFilesAreReported()
        {
            List<string> messages = new List<string>();
            string[] files = { "StereoBrainFiles/help/StereoBrainMain.html", "StereoBrainFiles/configFiles/SensorTypesAndPresets.csv" };
            try
            {
                // The ".away" suffix hides both files from the program, and the finally block
                // moves them back even if Run throws.
                foreach (string file in files) File.Move(file, file + ".away");
                ui.Run(main =>
                {
                    // One message answer is registered before each click, so each message box is
                    // answered and its text collected in click order.
                    Ui.AnswerMessage(messages);
                    Ui.ClickMenu(main, "openHTMLHelpToolStripMenuItem");
                    Ui.AnswerMessage(messages);
                    Ui.ClickMenu(main, "editPresetsToolStripMenuItem");
                });
            }
            finally
            {
                foreach (string file in files) File.Move(file + ".away", file);
            }
            Assert.Equal(new string[] { "The html help cannot be found", "The presets file could not be opened" }, messages);
        }

        [Fact]
        public void TheLinksOpenTheirAddresses()
        {
            string[] opened = Opened(folder => ui.Run(main =>
            {
                foreach (string link in new string[] { "linkLabel3DRigs", "linkLabelDisplays", "linkLabelSupport" }) Ui.ClickLink(Ui.Find<LinkLabel>(main, link));
            }), 3);
            Assert.Equal(new string[] { "http://www.selvirix.example/selvirix/products.php?CatID_=5", "http://www.selvirix.example/selvirix/products.php?CatID_=9", "mailto:support@selvirix.example" }, opened.OrderBy(address => address));
        }

        [Fact]
        public void ALinkThatCannotBeOpenedSaysSo()
        {
            List<string> messages = new List<string>();
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // PATH is narrowed to the temp folder alone, where the test expects no opener, so
                // both links fail to open.
                Environment.SetEnvironmentVariable("PATH", Path.GetTempPath());
                ui.Run(main =>
                {
                    Ui.AnswerMessage(messages);
                    Ui.ClickLink(Ui.Find<LinkLabel>(main, "linkLabelDisplays"));
                    Ui.AnswerMessage(messages);
                    Ui.ClickLink(Ui.Find<LinkLabel>(main, "linkLabelSupport"));
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The displays link gives the general failure text, while the support link falls back
            // to a message naming its mail address.
            Assert.Equal(new string[] { "Unable to open link that was clicked.", "Support at: support@selvirix.example" }, messages);
        }
    }
}
