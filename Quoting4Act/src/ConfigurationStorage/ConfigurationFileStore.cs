/*
 * Stores one ConfigurationItem as JSON in a file under the user's application-data folder. The
 * static constructor sets the folder and file name from resource lookups. Each instance creates
 * the folder if needed and fixes FilePath. Load reads and deserializes the file, and Save
 * serializes and overwrites it. Both wrap failures in a new exception.
 */
using GarmeLio;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace ConfigurationStorage
{
    internal class ConfigurationFileStore
    {
        public static object FileName;

        private static object FolderPath;

        public object FilePath = "";

        /// <summary>
        /// The folder is created on every construction, so Load and Save can assume it exists.
        /// FilePath is computed once here from the static values.
        /// </summary>
        public ConfigurationFileStore()
        {
            if (!Directory.Exists((string)ConfigurationFileStore.FolderPath))
            {
                Directory.CreateDirectory((string)ConfigurationFileStore.FolderPath);
            }
            this.FilePath = Path.Combine((string)ConfigurationFileStore.FolderPath, (string)ConfigurationFileStore.FileName);
        }

        public ConfigurationItem Load()
        {
            string text = "";
            ConfigurationItem result;
            try
            {
                // A missing file is not an error: Load returns null, so callers must handle the
                // case where no configuration has been saved yet.
                if (!File.Exists((string)this.FilePath))
                {
                    result = null;
                }
                else
                {
                    text = "";
                    using (StreamReader streamReader = new StreamReader((string)this.FilePath, Encoding.UTF8))
                    {
                        string text2;
                        // ReadLine strips line breaks, so the lines are joined with no separators.
                        // This still parses because JSON string values cannot contain raw
                        // newlines.
                        while ((text2 = streamReader.ReadLine()) != null)
                        {
                            text = text + text2;
                        }
                    }
                    result = JsonConvert.DeserializeObject<ConfigurationItem>(text);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a JSON parse error, is rethrown as a plain Exception. Its
                // message is a looked-up prefix plus the original message, and the original is
                // kept as the inner exception.
                throw new Exception((string)ResourceLookup.ResourceLookup.GetString(10152) + ex.Message, ex);
            }
            return result;
        }

        public bool Save(ConfigurationItem configuration)
        {
            bool result;
            try
            {
                string value = JsonConvert.SerializeObject(configuration);
                if (File.Exists((string)this.FilePath))
                {
                    File.Delete((string)this.FilePath);
                }
                using (TextWriter textWriter = File.CreateText((string)this.FilePath))
                {
                    textWriter.Write(value);
                }
                result = true;
            }
            catch (Exception ex)
            {
                // Save either returns true or throws; it never returns false.
                throw new Exception((string)ResourceLookup.ResourceLookup.GetString(88) + ex.Message, ex);
            }
            return result;
        }

        static ConfigurationFileStore()
        {
            ConfigurationFileStore.FileName = ResourceLookup.ResourceLookup.GetString(10232);
            // The parts are joined by plain concatenation, not Path.Combine, so the looked-up
            // suffix must supply its own leading separator.
            ConfigurationFileStore.FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + (string)ResourceLookup.ResourceLookup.GetString(10268);
        }
    }
}
