/*
 * Fills parallel lists, supplied by the caller, with the sensor, screen and interaxial presets
 * read line by line from the config file. Each recognised line adds a name to one list and its
 * numbers to the matching lists, all at the same index. Any failure ends the whole read and is
 * written to the main window's debug log, and the lines read before it stay in the lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace StereoBrain
{
    /// <summary>
    /// Reads the presets file: one preset a line, "Sensor,name,width mm,height mm",
    /// "Screen,name,width m" or "Interaxial,name,minimum interaxial mm". Other lines are skipped.
    /// </summary>
    public class PresetsParser
    {
        public void ParsePresets(MainWindow main, List<string> lTypes, List<double> lWidths, List<double> lHeights, List<string> lScreens, List<double> lScreenWidths, List<string> lIAName, List<double> lMinInteraxial)
        {
            try
            {
                foreach (string line in File.ReadAllLines(Calculations.PATH_CONFIG + Calculations.PATH_CONFIG_FILENAME))
                {
                    // A line with fewer fields than its kind needs throws here or in the case
                    // below, which stops the read in the catch.
                    string[] fields = line.Split(',');
                    switch (fields[0].Trim())
                    {
                        case "Sensor":
                            // Both numbers are parsed before anything is added, so a bad number
                            // throws while the name, width and height lists are still the same
                            // length.
                            double width = ToDouble(fields[2]), height = ToDouble(fields[3]);
                            lTypes.Add(fields[1].Trim());
                            lWidths.Add(width);
                            lHeights.Add(height);
                            break;
                        case "Screen":
                            double screenWidth = ToDouble(fields[2]);
                            lScreens.Add(fields[1].Trim());
                            lScreenWidths.Add(screenWidth);
                            break;
                        case "Interaxial":
                            double minInteraxial = ToDouble(fields[2]);
                            lIAName.Add(fields[1].Trim());
                            lMinInteraxial.Add(minInteraxial);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                main.debugLog.WriteInDebugLog("PresetsParser::ParsePresets. " + ex.Message);
            }
        }

        private static double ToDouble(string field)
        {
            // The invariant culture makes a dot the decimal sign on any locale, so " 23.76 " trims
            // and parses to 23.76.
            return double.Parse(field.Trim(), CultureInfo.InvariantCulture);
        }
    }
}
