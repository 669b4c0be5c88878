/*
 * Drives EmailEngine and EmailSaveAndSend against the local SMTP and IMAP servers and checks what
 * arrives. Delivered messages are read raw from the SMTP server's folder, and folder contents are
 * read back over IMAP. One MailFixture starts both servers for the whole class and stops them
 * after. Each test builds a fresh engine with Engine, and messages are told apart by subject, so
 * each test uses a subject of its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GarmeLio;
using Mailmerge4Act.Merge;
using MimeKit;
using Xunit;

namespace Quoting4Act.Tests
{
    public sealed class MailFixture : IDisposable
    {
        /// <summary>
        /// The field initialisers start both servers when xUnit builds the fixture, once for all
        /// tests of MailTests.
        /// </summary>
        public SmtpTestServer Smtp = SmtpTestServer.Start();
        public ImapTestServer Imap = ImapTestServer.Start();
        public void Dispose() { Smtp.Dispose(); Imap.Dispose(); }
    }

    public class MailTests : IClassFixture<MailFixture>
    {
        readonly SmtpTestServer smtp;
        readonly ImapTestServer imap;
        static List<string> L(params string[] s) => s.ToList();

        public MailTests(MailFixture f) { smtp = f.Smtp; imap = f.Imap; }

        /// <summary>
        /// A null password means the server's right one; a port above 0 replaces the SMTP port,
        /// which the tests use to aim at a closed port. Both Reload calls run after every property
        /// is set.
        /// </summary>
        EmailEngine Engine(string password = null, int port = 0)
        {
            password = password ?? smtp.Password;
            var e = new EmailEngine { EmailFrom = "Alex Admin", EmailAddress = "alex@q4a.example", SMTPHost = smtp.Host, SMTPPort = port > 0 ? port : smtp.Port,
                SMTPUsername = smtp.User, SMTPPassword = password, IMAPHost = imap.Host, IMAPPort = imap.Port, IMAPUsername = imap.User, IMAPPassword = password };
            e.ReloadSMTPSettings();
            e.ReloadIMAPSettings();
            return e;
        }

        /// <summary>
        /// Single fails the test when no message, or more than one, carries the subject, so
        /// subjects must not be reused.
        /// </summary>
        string Received(string subject) => smtp.ReceivedMessages().Single(m => m.Contains("Subject: " + subject));

        static string Attachment()
        {
            // Each call writes the file in a new temp folder, so the name stays the same while
            // files never collide.
            string file = Path.Combine(MailServer.TempDir(), "q4a-quote.pdf");
            File.WriteAllText(file, "%PDF quote");
            return file;
        }

        [Fact]
        public void SendEmailDeliversToCcAndBccWithAttachment()
        {
            Assert.True(Engine().SendEmail(L("jane@acme.example"), L("cc@acme.example"), L("bcc@acme.example"), "Quote send", "<p>Hello Jane</p>", true, "sales@q4a.example", L(Attachment())));
            string raw = Received("Quote send");
            // The server's envelope header lists to, cc and bcc in order, so the bcc address was
            // in the envelope even though the message's Bcc header is empty below.
            Assert.StartsWith("X-Envelope-To: jane@acme.example, cc@acme.example, bcc@acme.example", raw);
            var m = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(raw)));
            Assert.Equal("cc@acme.example", m.Cc.Mailboxes.Single().Address);
            Assert.Empty(m.Bcc);
            Assert.Equal("sales@q4a.example", m.ReplyTo.Mailboxes.Single().Address);
            Assert.Contains("Hello Jane", m.HtmlBody);
            Assert.Equal("q4a-quote.pdf", ((MimePart)m.Attachments.Single()).FileName);
            Assert.Contains("JVBERiBxdW90ZQ==", raw); // "%PDF quote" in base64
        }

        [Fact]
        public void SmtpTestsPassAgainstTheServerAndFailOnWrongPasswordOrClosedPort()
        {
            Assert.True(Engine().TestSMTPConnection());
            Assert.True(Engine().TestSMTPCredential());
            // The credential test sends a real message, found here by the subject QuotingAct.
            Assert.Contains("SMTP login credential test", Received("QuotingAct"));
            Assert.False(Engine("wrong").TestSMTPCredential());
            // A port just freed has no listener, so both the connection and the credential test
            // must fail there.
            var off = Engine(port: MailServer.FreePort());
            Assert.False(off.TestSMTPConnection());
            Assert.False(off.TestSMTPCredential());
        }

        [Fact]
        public void ImapConnectsListsFoldersAndDisconnects()
        {
            var e = Engine();
            Assert.True(e.TestImapUserCredential());
            Assert.True(e.ConnectIMAP());
            Assert.Subset(new HashSet<string>(e.GetIMAPFolders()), new HashSet<string> { "INBOX", "Sent" });
            e.DisconnectIMAP();
            Assert.False(Engine("wrong").ConnectIMAP());
        }

        [Fact]
        public void CreateEmlSendsRecordsInSentSavesAndReturnsTheText()
        {
            string template = Path.Combine(Path.GetTempPath(), "q4a-template.eml");
            // The template is multipart/related: a text and HTML alternative, an unnamed
            // octet-stream part, and a PNG located as logo.png, which the HTML's img refers to.
            File.WriteAllText(template, "Subject: t\r\nContent-Type: multipart/related; boundary=r\r\n\r\n--r\r\nContent-Type: multipart/alternative; boundary=b\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\nDear Jane\r\n--b\r\nContent-Type: text/html\r\n\r\n<html><body><p>Dear <b>Jane</b></p><img src=\"logo.png\"></body></html>\r\n--b--\r\n"
                + "--r\r\nContent-Type: application/octet-stream\r\n\r\nunnamed\r\n--r\r\nContent-Type: image/png\r\nContent-Location: logo.png\r\nContent-Transfer-Encoding: base64\r\n\r\niVBORw0K\r\n--r--\r\n");
            // Returns the saved file's path and gives the message text through the out parameter.
            string file = Engine().CreateEML("q4a-created", L("jane@acme.example"), L(), L(), "Quote eml", template, false, null, out string text, true, L(Attachment()), null, null, false);
            Assert.Equal(Path.Combine(Path.GetTempPath(), "q4a-created.eml"), file);
            Assert.Contains("Dear Jane", text);
            Assert.Contains("<b>Jane</b>", Received("Quote eml"));
            var saved = MimeMessage.Load(file);
            Assert.Equal("Dear Jane", saved.TextBody.Trim());
            Assert.Single(saved.Attachments);
            var logo = saved.BodyParts.OfType<MimePart>().Single(p => p.ContentType.MimeType == "image/png");
            Assert.Equal(("logo.png", "logo.png"), (logo.ContentId, logo.FileName)); // the inline image goes along, named as the HTML names it
            // The sent copy must also be in the IMAP Sent folder, read through the test server.
            Assert.Contains(imap.Messages("Sent"), m => m.Contains("Subject: Quote eml"));
        }

        [Fact]
        public void BounceReportInAFolderGivesItsAddress()
        {
            // The first message is a delivery-status report with a failed Final-Recipient; the
            // second goes to the same bounce address but is no report; the third goes to the
            // sender's ordinary address.
            imap.Append("Bounces", "From: MAILER-DAEMON@mx.example\r\nTo: alex@bounce.replicator.example\r\nSubject: Undelivered Mail\r\nContent-Type: multipart/report; report-type=delivery-status; boundary=r\r\n\r\n--r\r\nContent-Type: message/delivery-status\r\n\r\nReporting-MTA: dns; mx.example\r\n\r\nFinal-Recipient: rfc822; gone@acme.example\r\nAction: failed\r\nStatus: 5.1.1\r\n\r\n--r--\r\n");
            imap.Append("Bounces", "From: jane@acme.example\r\nTo: alex@bounce.replicator.example\r\nSubject: Thanks\r\n\r\nThanks.\r\n");
            imap.Append("Bounces", "From: jane@acme.example\r\nTo: alex@q4a.example\r\nSubject: Other\r\n\r\nNo.\r\n");
            var e = Engine();
            Assert.True(e.ConnectIMAP());
            object set = e.GetUnreadBouncedMessageBundle("Bounces", out int count);
            // Two of the three messages are counted: the report gives its failed recipient, the
            // plain reply an empty string.
            Assert.Equal(2, count);
            Assert.Equal("gone@acme.example", e.ProcessBouncedEmail(set, 0));
            Assert.Equal("", e.ProcessBouncedEmail(set, 1));
            // A folder that does not exist gives null rather than an exception.
            Assert.Null(e.GetUnreadBouncedMessageBundle("Missing", out count));
            e.DisconnectIMAP();
        }

        [Fact]
        public void SpliceTextBreaksLines()
        {
            // Eight characters at width 3 give lines of 3, 3 and 2, joined by the platform
            // newline.
            Assert.Equal(string.Join(Environment.NewLine, "abc", "def", "gh"), EmailEngine.SpliceText("abcdefgh", 3));
        }

        [Fact]
        public void EmailSaveAndSendSavesQuoteEmlWithBodyAndAttachmentAndOpensIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "Quote.eml"), opened = file + ".opened", pdf = Attachment();
            File.Delete(file);
            File.Delete(opened);
            // With %s replaced by the file, opening the .eml copies it to the .opened file the
            // test waits for.
            Environment.SetEnvironmentVariable("BROWSER", "cp %s " + opened); // xdg-open's last resort, where no desktop program is set
            try { new EmailSaveAndSend("alex@q4a.example", "jane@acme.example", "cc@acme.example", "", "Quote 7", "<b>Total</b>", pdf); }
            finally { Environment.SetEnvironmentVariable("BROWSER", null); }
            var m = MimeMessage.Load(file);
            Assert.Equal("1", m.Headers["X-Unsent"]);
            Assert.Matches("^<html>.*<b>Total</b>.*</html>$", m.HtmlBody);
            Assert.Equal("q4a-quote.pdf", ((MimePart)m.Attachments.Single()).FileName);
            // Opening with FileShare.None throws if any handle to the PDF is still open.
            using (File.Open(pdf, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { } // the quote file is not left open
            // Opening happens apart from the test, so it polls up to 100 times, 100 ms apart, for
            // the copy.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(opened));
        }
    }
}
