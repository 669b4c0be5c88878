/*
 * Builds an HTML mail message with one To address, an optional CC and BCC and one file attachment,
 * saves it under the temp folder with a looked-up file name, and passes that path to
 * FileOpener.Open. The constructor does all the work through the private method and rethrows
 * whatever it raises.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Net.Mail;

namespace GarmeLio
{
    public class EmailSaveAndSend
    {
        public EmailSaveAndSend(string FromMail,string email, string cc, string bcc, string subject, string body, string attachment)
        {
            try
            {
                in_Email_SaveAndSend(FromMail, email, cc, bcc, subject, body, attachment);
                return;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void in_Email_SaveAndSend(string FromMail, string email, string cc, string bcc, string subject, string body, string attachment)
        {
            MailAddress mailAddress = new MailAddress(email);
            MailMessage mail = new MailMessage();
            mail.From = new MailAddress(FromMail);
            mail.To.Add(mailAddress);

            // An empty string skips the CC, and any other value is parsed as a single address; BCC
            // below follows the same rule.
            bool hasCc = !cc.Equals("");
            if (hasCc)
            {
                mailAddress = new MailAddress(cc);
                mail.CC.Add(mailAddress);
            }

            bool hasBcc = !bcc.Equals("");
            if (hasBcc)
            {
                mailAddress = new MailAddress(bcc);
                mail.Bcc.Add(mailAddress);
            }

            mail.Subject = subject;
            mail.IsBodyHtml = true;
            // The caller's body is placed between two resource strings as given, without escaping.
            mail.Body = LookupString(11974) + body + LookupString(11992);
            mail.Attachments.Add(new Attachment(attachment));

            string foldername = Path.GetTempPath();
            string fileattachname = foldername + LookupString(12010);
            // Saving comes before the attachments are disposed, because writing the message reads
            // the attachment's file.
            MailMessageExtensions.Save(mail, fileattachname, true);
            mail.Attachments.Dispose(); // closes the attachment's file
            FileOpener.Open(fileattachname);
        }

        private static string LookupString(int id)
        {
            return (string)ResourceLookup.ResourceLookup.GetString(id);
        }
    }
}
