/*
 * Keeps a text log per Debug instance in Calculations.PATH_DEBUG and prunes that folder to the
 * newest Calculations.DEBUG_MAX_FILES files. The constructor opens the log, then prunes even if
 * opening failed. WriteInDebugLog appends timestamped lines until CloseStream writes a last line,
 * flushes and closes. Each method catches its own exceptions.
 */
using System;
using System.IO;

namespace StereoBrain
{
    #region Debug
        public class Debug
        {
            private StreamWriter debugFile;

            public Debug()
            {
                try
                {
                    if (!Directory.Exists(Calculations.PATH_DEBUG))
                    {
                        Directory.CreateDirectory(Calculations.PATH_DEBUG);
                    }
                    // Names begin with yyMMdd_HHmm, so a second instance in the same minute gets
                    // the same path and overwrites that log.
                    debugFile = new StreamWriter(Calculations.PATH_DEBUG + DateTime.Now.ToString("yyMMdd_HHmm") + Calculations.PATH_DEBUG_FILENAME);
                    debugFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "- Debug Log Open -");
                }
                catch (Exception ex) { 
                    System.Console.WriteLine("Exception while opening debug file: "+ex.Message); 
                }
                DeleteOldLogs();
            }

            public void DeleteOldLogs()
            {
                try
                {
                    string[] files = System.IO.Directory.GetFiles(Calculations.PATH_DEBUG);
                    // Oldest first, by the date and time in the names, as Windows lists them.
                    Array.Sort(files);
                    // Deletes all but the last DEBUG_MAX_FILES sorted paths, and the new log is
                    // one of the paths kept: 12 files with a maximum of 10 lose files[0] and
                    // files[1].
                    if (files.Length > Calculations.DEBUG_MAX_FILES)
                    {
                        for (int i = 0; i < files.Length - Calculations.DEBUG_MAX_FILES; i++)
                        {
                            System.IO.File.Delete(files[i]);
                        }
                    }
                }
                catch (Exception ex)
                {                    
                    // If opening failed, debugFile is null and this message is dropped.
                    WriteInDebugLog("Debug::DeleteOldLogs. "+ex.Message);
                }
            }

            public void WriteInDebugLog(string textToLog)
            {
                try
                {
                    if (debugFile != null)
                        this.debugFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + " " + textToLog);
                }
                catch { }
            }

            public void CloseStream()
            {
                try
                {
                    debugFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "- Debug Log Closed -");
                    debugFile.Flush();
                    debugFile.Close();
                }
                catch { }
            }
        }    
    #endregion
}
