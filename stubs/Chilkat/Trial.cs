// Stand-in for Chilkat (commercial, not served), built on MailKit/MimeKit: the trial that UnlockComponent starts.
using System;
using System.Globalization;
using System.IO;

namespace Chilkat
{
    /// <summary>A 30-day trial counted from the first unlock on this machine (date kept machine-wide in CommonApplicationData/Chilkat/trial.txt,
    /// so no user setting starts it anew; like the real component, writing it first needs an administrator).</summary>
    internal static class Trial
    {
        internal const string Expired = "The 30-day Chilkat trial has expired; the component is locked.";

        internal static bool Unlock()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Chilkat", "trial.txt");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            DateTime first = DateTime.ParseExact(File.ReadAllText(file).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            return DateTime.Today < first.AddDays(30);
        }
    }

    /// <summary>What MailMan, Imap and Bounce share: the unlock state and the last error.</summary>
    public abstract class Component
    {
        bool unlocked;
        string lockedText = "UnlockComponent must be called first.";

        public string LastErrorText { get; protected set; } = "";

        public bool UnlockComponent(string unlockCode)
        {
            unlocked = Trial.Unlock();
            LastErrorText = unlocked ? "" : lockedText = Trial.Expired;
            return unlocked;
        }

        public bool IsUnlocked() => unlocked;

        /// <summary>Runs a call when unlocked; a failure (or the lock) leaves its message in LastErrorText and returns the default.</summary>
        protected T Run<T>(Func<T> call)
        {
            if (!unlocked)
            {
                LastErrorText = lockedText;
                return default(T);
            }
            try
            {
                LastErrorText = "";
                return call();
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return default(T);
            }
        }
    }
}
