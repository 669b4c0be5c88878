// Stand-in for Chilkat (commercial, not served), built on MailKit/MimeKit: Chilkat.Email, a MIME message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace Chilkat
{
    public class Email : IDisposable
    {
        internal MimeMessage Message = new MimeMessage();
        internal int Uid = -1;
        string plain, html, fromName = "", fromAddress = "";
        readonly List<MimePart> attachments = new List<MimePart>();
        readonly List<MimePart> related = new List<MimePart>();

        public Email() { }

        internal Email(MimeMessage message, int uid)
        {
            Read(message);
            Uid = uid;
        }

        public bool LastMethodSuccess { get; private set; } = true;
        public string LastErrorText { get; private set; } = "";

        public string Subject { get => Message.Subject; set => Message.Subject = value; }

        public string From
        {
            get => Message.From.ToString();
            set => Try(() => { Message.From.Clear(); Message.From.Add(MailboxAddress.Parse(value)); });
        }

        public string FromName { get => fromName; set { fromName = value ?? ""; SetFrom(); } }
        public string FromAddress { get => fromAddress; set { fromAddress = value ?? ""; SetFrom(); } }

        public string ReplyTo
        {
            get => Message.ReplyTo.ToString();
            set => Try(() => { Message.ReplyTo.Clear(); Message.ReplyTo.Add(MailboxAddress.Parse(value)); });
        }

        /// <summary>The HTML body when there is one, else the plain-text body; setting it sets the plain-text body.</summary>
        public string Body { get => html ?? plain ?? ""; set => plain = value; }

        public int NumRelatedItems => related.Count;

        void SetFrom() => Try(() => { Message.From.Clear(); Message.From.Add(new MailboxAddress(fromName, fromAddress)); });

        bool Try(Action action)
        {
            try
            {
                action();
                LastErrorText = "";
                return LastMethodSuccess = true;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return LastMethodSuccess = false;
            }
        }

        public bool AddTo(string friendlyName, string emailAddress) => Try(() => Message.To.Add(new MailboxAddress(friendlyName, emailAddress)));
        public bool AddCC(string friendlyName, string emailAddress) => Try(() => Message.Cc.Add(new MailboxAddress(friendlyName, emailAddress)));
        public bool AddBcc(string friendlyName, string emailAddress) => Try(() => Message.Bcc.Add(new MailboxAddress(friendlyName, emailAddress)));

        public void SetHtmlBody(string htmlBody) => html = htmlBody;
        public bool AddHtmlAlternativeBody(string body) { html = body; return true; }
        public bool AddPlainTextAlternativeBody(string body) { plain = body; return true; }
        public string GetHtmlBody() => html;
        public string GetPlainTextBody() => plain;

        public bool AddHeaderField(string fieldName, string fieldValue) => Try(() => Message.Headers[fieldName] = fieldValue);

        /// <summary>Attaches a file; returns its content type (null on failure).</summary>
        public string AddFileAttachment(string path)
        {
            MimePart part = null;
            Try(() => attachments.Add(part = new MimePart(MimeTypes.GetMimeType(path))
            {
                Content = new MimeContent(new MemoryStream(File.ReadAllBytes(path))),
                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                ContentTransferEncoding = ContentEncoding.Base64,
                FileName = Path.GetFileName(path)
            }));
            return part?.ContentType.MimeType;
        }

        public bool AddRelatedData2(byte[] data, string fileNameInHtml) => Try(() => related.Add(new MimePart(MimeTypes.GetMimeType(fileNameInHtml))
        {
            Content = new MimeContent(new MemoryStream(data)),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = fileNameInHtml
        }));

        public void AddRelatedHeader(int index, string fieldName, string fieldValue) => Try(() => related[index].Headers[fieldName] = fieldValue);

        /// <summary>
        /// An index outside 0 to NumRelatedItems - 1 throws here, as it does in the two getters
        /// below; Chilkat methods do not throw for this but return null and leave the reason in
        /// LastErrorText.
        /// </summary>
        public byte[] GetRelatedData(int index)
        {
            var stream = new MemoryStream();
            related[index].Content.DecodeTo(stream);
            return stream.ToArray();
        }

        public string GetRelatedContentType(int index) => related[index].ContentType.MimeType;

        public string GetRelatedContentLocation(int index) => related[index].ContentLocation?.ToString() ?? related[index].FileName ?? "";

        public int GetImapUid() => Uid;

        public bool LoadEml(string path) => Try(() => Read(MimeMessage.Load(path)));

        public bool SaveEml(string path) => Try(() => ToMime().WriteTo(path));

        void Read(MimeMessage message)
        {
            Message = message;
            plain = message.TextBody;
            html = message.HtmlBody;
            attachments.Clear();
            attachments.AddRange(message.Attachments.OfType<MimePart>());
            related.Clear();
            related.AddRange(message.BodyParts.OfType<MimePart>().Where(p => !(p is TextPart) && !p.IsAttachment));
            var from = message.From.Mailboxes.FirstOrDefault();
            fromName = from?.Name ?? "";
            fromAddress = from?.Address ?? "";
        }

        /// <summary>The message with its bodies, related items and attachments put together.</summary>
        internal MimeMessage ToMime()
        {
            var builder = new BodyBuilder { TextBody = plain, HtmlBody = html };
            if (plain == null && html == null)
                builder.TextBody = "";
            foreach (var part in related)
                builder.LinkedResources.Add(part);
            foreach (var part in attachments)
                builder.Attachments.Add(part);
            Message.Body = builder.ToMessageBody();
            return Message;
        }

        public void Dispose() { }
    }
}
