/*
 * Checks the program's files through the shared run on its UI thread: pruning leaves two debug
 * logs, closing a run writes the log's closing line, and parsing presets without the presets file
 * returns only the "[User]" entries the lists started with.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace StereoBrain.Tests
{
    [Collection("Program")]
    public class FilesTests
    {
        private Ui ui;

        public FilesTests(Ui ui)
        {
            this.ui = ui;
        }

        [Fact]
        public void OnlyTheNewestTwoDebugLogsAreKeptAndTheLogIsClosedOnExit()
        {
            foreach (string old in new string[] { "000101_0000debug.log", "000102_0000debug.log", "000103_0000debug.log" })
            {
                // Three empty logs with made-up names are added to the debug folder beside the
                // shared run's own log.
                File.WriteAllText(Calculations.PATH_DEBUG + old, "");
            }
            ui.Run(main => main.debugLog.DeleteOldLogs());
            string[] logs = Directory.GetFiles(Calculations.PATH_DEBUG).Select(Path.GetFileName).OrderBy(name => name).ToArray();
            // After pruning, the folder holds exactly two files and the middle made-up log is
            // gone.
            Assert.Equal(2, logs.Length);
            Assert.DoesNotContain("000102_0000debug.log", logs);

            // Logs are named by the minute: the shared run's log is closed so that a run started in
            // the same minute can open its own.
            ui.Run(main => main.debugLog.CloseStream());
            // A second MainWindow, started past the welcome window's Continue, writes its own log
            // while the first run's log is closed.
            MainWindow again = ui.Program.StartAgain(welcome => Ui.Click(welcome, "Continue"));
            ui.Run(main => again.Close());
            string newest = Directory.GetFiles(Calculations.PATH_DEBUG).OrderBy(name => name).Last();
            // FileShare.ReadWrite lets the log be read even while a writer still holds it open.
            using (StreamReader log = new StreamReader(new FileStream(newest, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.EndsWith("- Debug Log Closed -", log.ReadToEnd().Trim());
            }
        }

        [Fact]
        public void AMissingPresetsFileLeavesOnlyTheUsersOwnEntries()
        {
            string presets = Calculations.PATH_CONFIG + Calculations.PATH_CONFIG_FILENAME;
            List<string> types = new List<string> { "[User]" }, screens = new List<string> { "[User]" }, rigs = new List<string> { "[User]" };
            List<double> widths = new List<double>(), heights = new List<double>(), screenWidths = new List<double>(), minimums = new List<double>();
            try
            {
                // The presets file is moved aside and, in finally, moved back whatever the parser
                // does, so later tests find it.
                File.Move(presets, presets + ".away");
                ui.Run(main => new PresetsParser().ParsePresets(main, types, widths, heights, screens, screenWidths, rigs, minimums));
            }
            finally
            {
                File.Move(presets + ".away", presets);
            }
            // Screens and sensor types both stay at just "[User]", and no width, height or minimum
            // was added.
            Assert.Equal(new string[] { "[User]" }, types.Concat(screens).Distinct());
            Assert.Equal(new string[] { "[User]" }, rigs);
            Assert.Empty(widths.Concat(heights).Concat(screenWidths).Concat(minimums));
        }
    }
}
