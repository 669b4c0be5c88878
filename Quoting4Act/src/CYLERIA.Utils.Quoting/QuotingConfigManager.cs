using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace CYLERIA.Utils.Quoting
{
    public class QuotingConfigManager
    {
        public static object FileName;

        private static object FolderPath;

        public object FilePath = "";

        public QuotingConfigManager()
        {
            if (!Directory.Exists((string)QuotingConfigManager.FolderPath))
            {
                Directory.CreateDirectory((string)QuotingConfigManager.FolderPath);
            }
            this.FilePath = Path.Combine((string)QuotingConfigManager.FolderPath, (string)QuotingConfigManager.FileName);
        }

        public object LoadConfig()
        {
            string text = "";
            QuotingSettingsObject result;
            try
            {
                if (!File.Exists((string)this.FilePath))
                {
                    result = null;
                }
                else
                {
                    text = File.ReadAllText((string)this.FilePath, Encoding.UTF8);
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
                throw new Exception((string)ResourceLookup.ResourceLookup.GetString(88) + ex.Message, ex);
            }
            return result;
        }

        static QuotingConfigManager()
        {
            QuotingConfigManager.FileName = "QuotingSettings.json";
            QuotingConfigManager.FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + (string)ResourceLookup.ResourceLookup.GetString(10268);
        }
    }
}
