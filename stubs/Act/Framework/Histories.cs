// Stands in for the Act! SDK (Act.Framework.Histories, Act.Framework.SupplementalFiles), part of the Act! CRM host
// program, which is not rebuilt here. A history is stored in the framework's history list when it is updated;
// an attachment's file is copied into the database's supplemental-files folder.
using System;
using System.Collections.Generic;
using System.IO;
using Act.Framework.Entities;
using Act.Framework.Opportunities;
using Act.Framework.SupplementalFiles;

namespace Act.Framework.SupplementalFiles
{
    public enum AttachmentMate
    {
        Contact,
        Group,
        Company,
        Opportunity,
        History
    }

    public class Attachment
    {
        internal Attachment(AttachmentMate mate, string fileName, string displayName, string sourceFile)
        {
            Mate = mate;
            FileName = fileName;
            DisplayName = displayName;
            SourceFile = sourceFile;
        }

        public AttachmentMate Mate { get; }
        /// <summary>The stored file (a copy in the supplemental-files folder, or the source itself for a link).</summary>
        public string FileName { get; }
        public string DisplayName { get; }
        /// <summary>The file the attachment was made from.</summary>
        public string SourceFile { get; }

        public override string ToString() => DisplayName;
    }

    public class SupplementalFileManager
    {
        /// <summary>The folder that holds the database's attached files.</summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "ActSupplementalFiles", Guid.NewGuid().ToString("N"));

        /// <summary>Attaches <paramref name="fileName"/> under <paramref name="displayName"/>: the file is copied into
        /// <see cref="Folder"/> unless <paramref name="linkOnly"/> keeps a link to it.</summary>
        public Attachment CreateAttachment(AttachmentMate mate, string fileName, string displayName, bool linkOnly)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The file to attach does not exist.", fileName);
            string stored = fileName;
            if (!linkOnly)
            {
                Directory.CreateDirectory(Folder);
                stored = Path.Combine(Folder, Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(fileName));
                File.Copy(fileName, stored);
            }
            return new Attachment(mate, stored, displayName, fileName);
        }
    }
}

namespace Act.Framework.Histories
{
    public enum SystemHistoryType
    {
        Attachment,
        Note,
        Call,
        Meeting,
        Email
    }

    public class HistoryType
    {
        public HistoryType(SystemHistoryType systemType)
        {
            SystemType = systemType;
        }

        public SystemHistoryType SystemType { get; }

        public override string ToString() => SystemType.ToString();
    }

    public class History : Entity
    {
        private readonly HistoryManager manager;

        internal History(HistoryManager manager)
        {
            this.manager = manager;
        }

        public OpportunityList OpportunityList { get; set; }
        public HistoryType HistoryType { get; set; }
        public Attachment Attachment { get; set; }
        public Guid ManageUserID { get; set; }
        public Guid CreateUserID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Regarding { get; set; }

        /// <summary>Saves the history into the database's history list.</summary>
        public void Update() => manager.Store(this);
    }

    public class HistoryManager
    {
        private readonly ActFramework framework;
        private readonly List<History> histories = new List<History>();

        public HistoryManager(ActFramework framework)
        {
            this.framework = framework;
        }

        /// <summary>A new history, not stored until its Update().</summary>
        public History CreateHistory() => new History(this);

        /// <summary>The stored histories, oldest first.</summary>
        public History[] GetHistories() => histories.ToArray();

        internal void Store(History history)
        {
            if (!histories.Contains(history))
                histories.Add(history);
        }
    }
}
