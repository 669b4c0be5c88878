using System;
using System.IO;
using System.Windows.Forms;
using GarmeLio;
using Xunit;

namespace Quoting4Act.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void WritesTodaysFileAtTheLevelsAsked()
        {
            DateTime d = DateTime.Now;
            string path = Logger.Instance.GetLogFilePath(), id = Guid.NewGuid().ToString("N");
            // the original code joins with "\\": on Linux that is part of the file name, next to the application-data folder;
            // the program's own folder and name keep it from the application-data root and other programs' "_" files
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Quoting4Act\\Quoting4Act_" + d.Month + "_" + d.Day + "_" + d.Year + ".log", path);
            Logger.Instance.Log("warn " + id, LogLevel.WARNING);
            Logger.Instance.Log("error C:\\" + id, LogLevel.ERROR);
            Logger.Instance.Debug("debug " + id);
            // This level is shared through Logger.Instance, so it is put back to INFO in the
            // finally.
            Logger.Instance.SetLogLevel(LogLevel.ERROR);
            try
            {
                Logger.Instance.Log("fatal " + id, LogLevel.FATAL);
                // The prompt is a message box. Ui.Press answers it with OK, and the texts of the
                // boxes seen must be exactly the message.
                Assert.Equal(new[] { "message " + id }, Ui.Run(() => Logger.Instance.LogAndPromptError("message " + id), Ui.Press(DialogResult.OK)));
            }
            finally { Logger.Instance.SetLogLevel(LogLevel.INFO); }
            string text = File.ReadAllText(path);
            Assert.Contains("[WARNING] warn " + id, text);
            // The backslash in a logged message comes out as a forward slash.
            Assert.Contains("[ERROR] error C:/" + id, text);
            Assert.Contains("[FATAL] fatal " + id, text);
            // The debug line falls below the level in force, so it never reaches the file.
            Assert.DoesNotContain("debug " + id, text);
            Assert.Contains("[ERROR] message " + id, text); // an error prompted is logged as one, above the INFO level
        }
    }
}
