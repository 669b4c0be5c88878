using System.Net.Mail;
using MimeKit;

namespace GarmeLio
{
    public static class MailMessageExtensions
    {
        /// <summary>Writes the message as an .eml file; with addUnsentHeader it carries "X-Unsent: 1", so a mail program opens it as a draft ready to send.</summary>
        public static void Save(this MailMessage message, string fileName, bool addUnsentHeader)
        {
            // MimeKit converts the System.Net.Mail message, including its attachments.
            MimeMessage mime = MimeMessage.CreateFromMailMessage(message);
            if (addUnsentHeader)
                mime.Headers.Add("X-Unsent", "1");
            mime.WriteTo(fileName);
        }
    }
}
