// Stand-in for Chilkat (commercial, not served), built on MailKit/MimeKit: Chilkat.MailMan, SMTP sending through MailKit.
using System.Security;
using MailKit.Net.Smtp;
using MailKit.Security;

namespace Chilkat
{
    public class MailMan : Component
    {
        SmtpClient smtp;

        public string SmtpHost { get; set; }
        public int SmtpPort { get; set; } = 25;
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public bool SmtpSsl { get; set; }
        public bool StartTLS { get; set; }
        /// <summary>When true, port 465 always means SSL on connect (Chilkat's automatic settings fix).</summary>
        public bool AutoFix { get; set; } = true;

        public string LastErrorXml => "<ChilkatLog><error>" + SecurityElement.Escape(LastErrorText) + "</error></ChilkatLog>";

        SmtpClient Open(bool login)
        {
            CloseSmtpConnection();
            smtp = new SmtpClient();
            var options = SmtpSsl || (AutoFix && SmtpPort == 465) ? SecureSocketOptions.SslOnConnect
                : StartTLS ? SecureSocketOptions.StartTls : SecureSocketOptions.None;
            smtp.Connect(SmtpHost, SmtpPort, options);
            if (login && !string.IsNullOrEmpty(SmtpUsername))
                smtp.Authenticate(SmtpUsername, SmtpPassword ?? "");
            return smtp;
        }

        /// <summary>Connects (and logs in when a user name is set) and sends the e-mail to its To, CC and BCC recipients.</summary>
        public bool SendEmail(Email email) => Run(() =>
        {
            Open(true).Send(email.ToMime());
            CloseSmtpConnection();
            return true;
        });

        /// <summary>True when a connection to the SMTP server can be made (no login).</summary>
        public bool VerifySmtpConnection() => Run(() =>
        {
            Open(false);
            CloseSmtpConnection();
            return true;
        });

        public bool CloseSmtpConnection()
        {
            if (smtp != null && smtp.IsConnected)
                smtp.Disconnect(true);
            smtp?.Dispose();
            smtp = null;
            return true;
        }
    }
}
