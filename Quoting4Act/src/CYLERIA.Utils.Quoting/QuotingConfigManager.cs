/*
 * Reads and writes the quoting settings as a JSON file under the user's application data folder.
 * The static constructor fixes FileName and FolderPath before any instance exists, and each new
 * instance creates the folder if needed and builds FilePath. LoadConfig returns null when the file
 * is absent. Both LoadConfig and SaveConfig rethrow failures with a looked-up message prefix,
 * keeping the original exception as the inner one.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace CYLERIA.Utils.Quoting
{
    public class QuotingConfigManager
    {
        public static string FileName;

        private static string FolderPath;

        public string FilePath = "";

        public QuotingConfigManager()
        {
            // CreateDirectory also creates missing parent folders; any failure here is thrown from
            // the constructor unwrapped.
            if (!Directory.Exists(QuotingConfigManager.FolderPath))
            {
                Directory.CreateDirectory(QuotingConfigManager.FolderPath);
            }
            this.FilePath = Path.Combine(QuotingConfigManager.FolderPath, QuotingConfigManager.FileName);
        }

        public object LoadConfig()
        {
            QuotingSettingsObject result;
            try
            {
                if (!File.Exists(this.FilePath))
                {
                    result = null;
                }
                else
                {
                    string text = File.ReadAllText(this.FilePath, Encoding.UTF8);
                    // A file containing only "null" also yields null, the same as a missing file.
                    result = JsonConvert.DeserializeObject<QuotingSettingsObject>(text);
                }
            }
            catch (Exception ex)
            {
                throw new Exception((string)ResourceLookup.ResourceLookup.GetString(10152) + ex.Message, ex);
            }
            return result;
        }

        public bool SaveConfig(QuotingSettingsObject settings)
        {
            bool result;
            try
            {
                string value = JsonConvert.SerializeObject(settings);
                if (File.Exists(this.FilePath))
                {
                    File.Delete(this.FilePath);
                }
                // File.CreateText writes UTF-8 text, which LoadConfig reads back with
                // Encoding.UTF8.
                using (TextWriter textWriter = File.CreateText(this.FilePath))
                {
                    textWriter.Write(value);
                }
                // The method never returns false, because every failure is thrown instead.
                result = true;
            }
            catch (Exception ex)
            {
                throw new Exception((string)ResourceLookup.ResourceLookup.GetString(88) + ex.Message, ex);
            }
            return result;
        }

        static QuotingConfigManager()
        {
            QuotingConfigManager.FileName = "QuotingSettings.json";
            // The looked-up string is appended directly to the application data path, so any path
            // separator must come from that string.
            QuotingConfigManager.FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + (string)ResourceLookup.ResourceLookup.GetString(10268);
        }
    }
}
