/*
 * Writes timestamped, level-filtered lines to one log file per day under the user's
 * application-data folder, through a single shared instance. Creating that instance runs
 * RegenLogFile, which picks today's file name, writes a header if the file is new, removes expired
 * logs, and appends a separator. Every write goes through WriteToLog, which drops messages below
 * the current threshold and swallows any I/O failure. The threshold and target path are static, so
 * SetLogLevel and RegenLogFile affect all later writes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GarmeLio
{
    /// <summary> <para>Provides functionality to log messages to a log file.</para>
    /// <para>You can change the logging level by calling the SetLogLevel() method</para> </summary>
    public sealed class Logger
    {
        private static string programName = "Quoting4Act";
        /// <summary>
        /// Retention in days; DeleteOldLogs removes matching files created before now minus this
        /// value.
        /// </summary>
        private static int daysUntilLogRegeneration = 14;
        private static LogLevel currentListenerLevel = LogLevel.INFO;
        private static string logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + programName;
        private static string outputFile;
        /// <summary>
        /// Static initializers run in textual order, so this must stay below the other fields;
        /// otherwise the constructor would see a null programName and logFilePath.
        /// </summary>
        public static Logger Instance { get; } = new Logger();

        private Logger()
        {
            RegenLogFile();
        }

        public void SetLogLevel(LogLevel level)
        {
            currentListenerLevel = level;
        }

        public string GetLogFilePath()
        {
            return outputFile;
        }

        /// <summary>Makes sure today's log file exists and deletes old logs when a new file is started.</summary>
        public void RegenLogFile()
        {
            try
            {
                if (!Directory.Exists(logFilePath))
                {
                    Directory.CreateDirectory(logFilePath);
                }

                // Calling RegenLogFile again after midnight switches later writes to the new day's
                // file.
                outputFile = logFilePath + @"\" + GetDailyFileName();

                bool isNewFile = !File.Exists(outputFile);

                //Setup Log File
                if (isNewFile)
                {
                    File.Create(outputFile).Close();
                    string line = "Log file of " + programName + "\n";
                    File.WriteAllText(outputFile, line);

                    //If there are logs from previous sessions, delete them (if the file is old)
                    DeleteOldLogs();
                }

                File.AppendAllText(outputFile, "\n----------------------------------------------\n\n");
                // This banner is itself filtered, so it is dropped when the threshold is above
                // INFO.
                Log("Starting logging", LogLevel.INFO);

            }
            catch
            {
                // ignored
            }

        }

        // Deletes log files older than the retention period
        private void DeleteOldLogs()
        {
            var files = Directory.GetFiles(logFilePath);

            foreach (string stringFile in files)
            {
                DateTime timeCreated = File.GetCreationTime(stringFile);
                string fileName = Path.GetFileName(stringFile);

                try
                {
                    // With 14 days, any file created more than 14 days before now qualifies;
                    // today's new file never does.
                    if (timeCreated < DateTime.Now.AddDays(-1.0 * daysUntilLogRegeneration))
                    {
                        // The case-insensitive prefix check limits deletion to this program's
                        // logs, leaving other files in the folder untouched.
                        bool hasProgramName = fileName.StartsWith(programName + "_", true,
                            new System.Globalization.CultureInfo("en-US"));

                        if (hasProgramName)
                        {
                            File.Delete(stringFile);
                        }
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }

        // Returns the file name of today's log file
        private string GetDailyFileName()
        {
            string filepath = "";
            try
            {
                DateTime date = DateTime.Now;
                // Month and day are not zero padded, so month 3 day 7 gives "_3_7_".
                filepath = programName + "_" + date.Date.Month + "_" + date.Date.Day + "_" + date.Date.Year + ".log";

            }
            catch
            {
                // ignored
            }

            return filepath;
        }

        private void WriteToLog(string text, LogLevel level)
        {
            try
            {
                // A message is kept only when its level is at or above the threshold set by
                // SetLogLevel.
                if (level >= currentListenerLevel)
                {
                    text = text.Replace("\\", "/");

                    DateTime time = DateTime.Now;
                    string levelHeading = "[" + level + "] ";
                    string timeHeading = "Date: " + time.ToShortDateString() + " at " + time.ToLongTimeString() + ": ";
                    // The writer is opened in append mode and closed on every call, so no handle
                    // stays open between messages; a failure here silently loses the message.
                    using (StreamWriter writer = new StreamWriter(outputFile, true))
                    {
                        writer.WriteLine(timeHeading + levelHeading + text);
                    }
                }

            }
            catch
            {
                // ignored
            }
        }

        public void Debug(string text)
        {
            WriteToLog(text, LogLevel.DEBUG);
        }

        public void Log(string text)
        {
            WriteToLog(text, LogLevel.INFO);
        }

        public void Log(string text, LogLevel level)
        {
            WriteToLog(text, level);
        }

        public void LogAndPromptError(string text)
        {
            WriteToLog(text, LogLevel.ERROR);
            // Shows a modal box after logging, blocking the calling thread until the user closes
            // it.
            MessageBox.Show(text, programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }
}
