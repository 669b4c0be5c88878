// Stand-in for Chilkat (commercial, not served), built on MailKit/MimeKit: Chilkat.Imap, Mailboxes and MessageSet through MailKit's ImapClient.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;

namespace Chilkat
{
    public class Imap : Component
    {
        ImapClient client;
        IMailFolder selected;

        public int Port { get; set; } = 143;
        public bool Ssl { get; set; }
        public bool StartTls { get; set; }
        public string SeparatorChar { get; private set; } = "/";

        public bool Connect(string domainName) => Run(() =>
        {
            Disconnect();
            client = new ImapClient();
            client.Connect(domainName, Port, Ssl ? SecureSocketOptions.SslOnConnect : StartTls ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
            return true;
        });

        /// <summary>Logs in with the IMAP LOGIN command (Chilkat's default AuthMethod).</summary>
        public bool Login(string login, string password) => Run(() =>
        {
            client.AuthenticationMechanisms.Clear();
            client.Authenticate(login, password);
            SeparatorChar = client.PersonalNamespaces[0].DirectorySeparator.ToString();
            return true;
        });

        /// <summary>The mailboxes whose full name matches reference + pattern (IMAP LIST wildcards * and %).</summary>
        public Mailboxes ListMailboxes(string reference, string wildcardedMailbox) => Run(() =>
        {
            // This stub matches reference and pattern itself, against the folder names of the
            // first personal namespace only, whereas Chilkat sends them to the server in an IMAP
            // LIST command.
            var ns = client.PersonalNamespaces[0];
            var match = new Regex("^" + Regex.Escape(reference + wildcardedMailbox).Replace(@"\*", ".*").Replace("%", "[^" + Regex.Escape(SeparatorChar) + "]*") + "$");
            return new Mailboxes(client.GetFolders(ns).Select(f => f.FullName).Where(n => match.IsMatch(n)).ToList());
        });

        public bool SelectMailbox(string mailbox) => Run(() =>
        {
            selected = client.GetFolder(mailbox);
            selected.Open(FolderAccess.ReadWrite);
            return true;
        });

        /// <summary>Searches the selected mailbox; criteria are IMAP search keys: ALL, SEEN, UNSEEN, or TO/FROM/CC/SUBJECT/BODY/TEXT "text", all of which must hold.</summary>
        public MessageSet Search(string criteria, bool bUid) => Run(() =>
        {
            SearchQuery query = SearchQuery.All;
            foreach (Match m in Regex.Matches(criteria, "(\\w+)(?:\\s+\"([^\"]*)\")?"))
            {
                string text = m.Groups[2].Value;
                switch (m.Groups[1].Value.ToUpperInvariant())
                {
                    case "ALL": break;
                    case "SEEN": query = query.And(SearchQuery.Seen); break;
                    case "UNSEEN": query = query.And(SearchQuery.NotSeen); break;
                    case "TO": query = query.And(SearchQuery.ToContains(text)); break;
                    case "FROM": query = query.And(SearchQuery.FromContains(text)); break;
                    case "CC": query = query.And(SearchQuery.CcContains(text)); break;
                    case "SUBJECT": query = query.And(SearchQuery.SubjectContains(text)); break;
                    case "BODY": query = query.And(SearchQuery.BodyContains(text)); break;
                    case "TEXT": query = query.And(SearchQuery.MessageContains(text)); break;
                    // Any other key throws here, and Run turns that into a null result with the
                    // message in LastErrorText; Chilkat passes the criteria to the server, which
                    // accepts the full IMAP search syntax.
                    default: throw new System.ArgumentException("Unsupported search key: " + m.Value);
                }
            }
            var uids = selected.Search(query);
            if (bUid)
                return new MessageSet(uids.Select(u => (int)u.Id).ToList());
            var all = selected.Fetch(0, -1, MessageSummaryItems.UniqueId);
            return new MessageSet(all.Where(s => uids.Contains(s.UniqueId)).Select(s => s.Index + 1).ToList());
        });

        /// <summary>Fetches one message of the selected mailbox by UID or by sequence number.</summary>
        public Email FetchSingle(int msgId, bool bUid) => Run(() =>
        {
            var uid = bUid ? new UniqueId((uint)msgId) : selected.Fetch(msgId - 1, msgId - 1, MessageSummaryItems.UniqueId)[0].UniqueId;
            return new Email(selected.GetMessage(uid), (int)uid.Id);
        });

        /// <summary>Sets (value 1) or clears (0) a flag (Seen, Answered, Flagged, Deleted, Draft, or a keyword) of a fetched e-mail.</summary>
        public bool SetMailFlag(Email email, string flagName, int value) => Run(() =>
        {
            var uid = new UniqueId((uint)email.Uid);
            MessageFlags flag;
            bool system = System.Enum.TryParse(flagName.TrimStart('\\'), true, out flag);
            var request = system ? new StoreFlagsRequest(value == 1 ? StoreAction.Add : StoreAction.Remove, flag)
                : new StoreFlagsRequest(value == 1 ? StoreAction.Add : StoreAction.Remove, new HashSet<string> { flagName });
            selected.Store(uid, request);
            return true;
        });

        public bool AppendMail(string mailbox, Email email) => Run(() =>
        {
            client.GetFolder(mailbox).Append(email.ToMime(), MessageFlags.Seen);
            return true;
        });

        public bool Disconnect()
        {
            if (client != null && client.IsConnected)
                client.Disconnect(true);
            client?.Dispose();
            client = null;
            selected = null;
            return true;
        }
    }

    public class Mailboxes
    {
        readonly List<string> names;
        internal Mailboxes(List<string> names) { this.names = names; }
        public int Count => names.Count;
        public string GetName(int index) => names[index];
    }

    public class MessageSet
    {
        readonly List<int> ids;
        internal MessageSet(List<int> ids) { this.ids = ids; }
        public int Count => ids.Count;
        public int GetId(int index) => ids[index];
    }
}
