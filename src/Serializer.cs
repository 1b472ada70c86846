using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace StereoBrain
{
    /// <summary>
    /// Writes the main window's scenario to a scenario file as XML, and reads one back.
    /// </summary>
    public class Serializer
    {
        private MainWindow main;

        public Serializer(MainWindow mw)
        {
            this.main = mw;
        }

        public void SerializeObject(string fileName)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Scenario));
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    xmlSerializer.Serialize(writer, main.scenario);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The scenario could not be saved.");
                main.debugLog.WriteInDebugLog("Serializer::SerializeObject. " + ex.Message);
            }
        }

        /// <returns>The scenario read from the file, or null if the file is not a readable scenario</returns>
        public Scenario DeserializeObject(string fileName)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Scenario));
                using (StreamReader reader = new StreamReader(fileName))
                {
                    return (Scenario)xmlSerializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The file is not a StereoBrain scenario.");
                main.debugLog.WriteInDebugLog("Serializer::DeserializeObject. " + ex.Message);
                return null;
            }
        }
    }
}
