/*
 * Wraps Chilkat SMTP, IMAP and bounce objects to send HTML mail, build and send a rebuilt copy of
 * a saved message, record it in an IMAP "Sent" folder, list folders and read bounce reports.
 * Callers set the public connection properties, then call ReloadSMTPSettings and
 * ReloadIMAPSettings to copy them onto the shared mailMan and imap objects before sending or
 * connecting. All IMAP methods share the one imap session: ConnectIMAP logs in,
 * GetUnreadBouncedMessageBundle then selects a folder and searches it, and ProcessBouncedEmail
 * fetches each message of the returned set by index. Send-preparation failures are rethrown
 * wrapped with mailMan's last error, while IMAP problems are mostly logged and reported through
 * return values.
 */
using GarmeLio;
using Chilkat;
using DevExpress.XtraRichEdit;
using ResourceRecords;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Mailmerge4Act.Merge
{
    /// <summary>
    /// Each instance keeps one MailMan, Imap and Bounce for its lifetime, so settings and open
    /// connections carry over between calls; the public properties reach those objects only through
    /// the Reload methods or the host and credential arguments passed on each call.
    /// </summary>
    public class EmailEngine
    {
        /// <summary>
        /// Shared SMTP client used by every send and SMTP test; LastError reads its error XML.
        /// </summary>
        private MailMan mailMan;
        /// <summary>
        /// Single IMAP session; a connection opened by one method stays open for the next unless
        /// DisconnectIMAP or a failure path disconnects it.
        /// </summary>
        private Imap imap;
        /// <summary>
        /// Classifies fetched messages in ProcessBouncedEmail.
        /// </summary>
        private Bounce bounce;

        /// <summary>
        /// Reflects only the SMTP client's last error, not IMAP errors.
        /// </summary>
        public string LastError { get { return mailMan.LastErrorXml; } }
        /// <summary>
        /// Display name for the sender; From is built as EmailFrom + "&lt;" + EmailAddress +
        /// "&gt;", so "Sales" gives "Sales&lt;" then the address then "&gt;", with no space before
        /// the bracket.
        /// </summary>
        public string EmailFrom { get; set; }
        public string EmailAddress { get; set; }
        public string SMTPHost { get; set; }
        public string IMAPHost { get; set; }
        /// <summary>
        /// Copied to mailMan only by ReloadSMTPSettings; a later change has no effect until the
        /// next reload.
        /// </summary>
        public int SMTPPort { get; set; }
        public int IMAPPort { get; set; }
        public string SMTPUsername { get; set; }
        public string SMTPPassword { get; set; }
        public string IMAPUsername { get; set; }
        public string IMAPPassword { get; set; }
        public bool UseSSL { get; set; }
        public bool UseTLS { get; set; }
        public bool UseSSLIMAP { get; set; }
        public bool UseTLSIMAP { get; set; }
        public byte[] LogoData { get; set; }

        /// <summary>
        /// Creates the three Chilkat objects and unlocks each with the same unlock string; any
        /// failure is rethrown with a message that asks about administrator rights and appends the
        /// unlock state.
        /// </summary>
        public EmailEngine()
        {
            try
            {
                mailMan = new MailMan();

                mailMan.UnlockComponent("30 Days Free");
                // Turning AutoFix off keeps the port and SSL/TLS flags from ReloadSMTPSettings as
                // given instead of letting the library adjust them.
                mailMan.AutoFix = false;
                imap = new Imap();
                imap.UnlockComponent("30 Days Free");
                bounce = new Bounce();
                bounce.UnlockComponent("30 Days Free");
            }
            catch (Exception ex)
            {
                // mailMan?. makes the unlock-state part empty when the MailMan constructor itself
                // threw and mailMan is still null.
                throw new Exception("Chilkat initialization failed... Chilkat is required to send emails" + Environment.NewLine + "Is this application running as an Administrator, Chilkat cannot access the registry ?" + mailMan?.IsUnlocked().ToString() + "   " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Must run after the SMTP properties are set and before SendEmail, CreateEML or the SMTP
        /// tests, because MailMan keeps its own copy of these values.
        /// </summary>
        public void ReloadSMTPSettings()
        {
            mailMan.SmtpHost = SMTPHost; 
            mailMan.StartTLS = UseTLS; 
            mailMan.SmtpSsl = UseSSL; 
            mailMan.SmtpUsername = SMTPUsername;
            mailMan.SmtpPassword = SMTPPassword; 
            mailMan.SmtpPort = SMTPPort; 
        }

        /// <summary>
        /// Copies only the IMAP SSL, STARTTLS and port settings; the host and credentials are
        /// passed on each Connect and Login call instead.
        /// </summary>
        public void ReloadIMAPSettings()
        {
            imap.Ssl = UseSSLIMAP;

            imap.StartTls = UseTLSIMAP;
            imap.Port = IMAPPort;
        }

        /// <summary>
        /// Closes any SMTP connection MailMan kept open between sends; does nothing when mailMan is
        /// null.
        /// </summary>
        public void DisconnectSMTP()
        {
            MailMan mailMan = this.mailMan;
            if (mailMan == null) { }
            else mailMan.CloseSmtpConnection();
        }

        /// <summary>
        /// Builds a Chilkat Email from the HTML body, recipients and attachments and sends it
        /// through mailMan. An SMTP refusal is logged and returns false, while a missing recipient
        /// or any exception is rethrown wrapped as "Failed to prepare email."; lstCC and lstBCC
        /// must not be null, because their foreach would throw.
        /// </summary>
        public bool SendEmail(List<string> lstRecipient, List<string> lstCC, List<string> lstBCC, string subject, string body, bool changeReplyTo, string replyToAddress, List<string> attachments)
        {
            Email email = null;
            Stopwatch stopWatch = Stopwatch.StartNew();

            try
            {
                // The throw lands in this method's own catch, so callers see it as the inner
                // exception of the wrapped one.
                if (lstRecipient == null || lstRecipient.Count == 0)
                    throw new Exception("No Recipient has been added.");

                var tmpFileLocation = Path.GetTempPath();
                using (email = new Email())
                {
                    email.SetHtmlBody(body);
                    email.Subject = subject;
                    email.From = EmailFrom + "<" + EmailAddress + ">";
                    email.Subject = subject;
                    email.From = EmailFrom + "<" + EmailAddress + ">";

                    // replyToAddress is ignored unless changeReplyTo is true.
                    if (changeReplyTo)
                    {
                        email.ReplyTo = replyToAddress;
                    }
                    foreach (string recipient in lstRecipient)
                    {
                        // Each address is used as both its display name and its address.
                        email.AddTo(recipient, recipient);
                    }

                    foreach (string cc in lstCC)
                    {
                        email.AddCC(cc, cc);
                    }

                    foreach (string bcc in lstBCC)
                    {
                        email.AddBcc(bcc, bcc);
                    }

                    if (attachments != null)
                    {
                        foreach (string fi in attachments)
                        {
                            // A failed attachment is only logged; the email is still sent without
                            // that file.
                            string success = email.AddFileAttachment(fi);
                            if (!email.LastMethodSuccess)
                                Logger.Instance.Log("SendEmail attachment error: " + fi + "  ErrorMsg: " + email.LastErrorText);
                        }
                    }

                    bool blnSuccess = mailMan.SendEmail(email);

                    if (!blnSuccess)
                    {
                        Logger.Instance.Log("Failed to send email." + mailMan.LastErrorText, LogLevel.ERROR);

                        return false;

                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to prepare email." + Environment.NewLine + LastError + Environment.NewLine + ex.ToString(), ex);
            }
            finally
            {
                // Runs on every exit, including the false return and thrown exceptions, so the
                // timing is always logged.
                stopWatch.Stop();
                long ElapsedMilliseconds = stopWatch.ElapsedMilliseconds;
                Logger.Instance.Log("Send Email Execution time : " + ElapsedMilliseconds.ToString());
                email = null;
            }
        }

        /// <summary>
        /// Loads MessageFile as a MIME message to take its plain text and inline parts, builds a
        /// new email2 with a rewritten HTML body, sends it, optionally appends it to the IMAP
        /// "Sent" folder, saves it as returnFileName.eml in the temp folder and returns that path.
        /// textBody receives the HTML body rendered to plain text; any failure, including a refused
        /// send, is rethrown wrapped.
        /// </summary>
        public string CreateEML(string returnFileName, List<string> lstRecipient, List<string> lstCC, List<string> lstBCC, string subject, string MessageFile, bool changeReplyTo, string replyToAddress, out string textBody, bool recordSent, List<string> attachments, string unsubLink, object footerSettings, bool IsHTMLTemplate)
        {
            Email email = null;
            Email email2 = null;
            Stopwatch stopWatch = Stopwatch.StartNew();
            try
            {
                if (lstRecipient == null || lstRecipient.Count == 0)
                    throw new Exception("No Recipient has been added.");

                var tmpFileLocation = Path.GetTempPath();
                using (email = new Email())
                {
                    var bytes = File.ReadAllBytes(MessageFile);
                    string htmlBodyNull = "";
                    // MessageFile is parsed as MIME here even in template mode; when
                    // IsHTMLTemplate is true it is also read below as raw UTF-8 text for the body.
                    email.LoadEml(MessageFile);

                    htmlBodyNull = email.GetHtmlBody();

                    email.Body = email.GetPlainTextBody();

                    email.Subject = subject;
                    email.From = EmailFrom + "<" + EmailAddress + ">";

                    List<ResourceRecord> relatedItems = new List<ResourceRecord>();

                    int count = 0;
                    // Copies each related part into a ResourceRecord: Payload is the data, Label
                    // the content type, Title the Content-Location after its last '/'. For
                    // "images/logo.png", slashPos is 6 and Substring(7, 15 - 6 - 1 = 8) gives
                    // "logo.png"; with no slash, LastIndexOf is -1 and the whole string is kept.
                    while (count < email.NumRelatedItems)
                    {
                        try
                        {
                            ResourceRecord newItem = new ResourceRecord();
                            var data = email.GetRelatedData(count);
                            newItem.Payload = data;
                            newItem.Label = email.GetRelatedContentType(count);
                            newItem.Title = email.GetRelatedContentLocation(count);
                            int slashPos = newItem.Title.LastIndexOf('/');
                            newItem.Title = newItem.Title.Substring(slashPos + 1, (newItem.Title.Length - slashPos - 1));
                            relatedItems.Add(newItem);
                        }
                        catch
                        {
                            // Any exception stops collection, so items already read are kept and
                            // later ones are dropped.
                            break;
                        }
                        count++;
                    }

                    // email2 is a fresh message; only what is copied explicitly below (plain text,
                    // HTML, images, headers, recipients) reaches it.
                    using (email2 = new Email())
                    {

                        string body = "";

                        // Template mode takes the file's raw text as the HTML body; otherwise the
                        // loaded message's HTML part is used.
                        if (IsHTMLTemplate)
                            body = File.ReadAllText(MessageFile, System.Text.Encoding.UTF8);
                        else
                            body = email.GetHtmlBody();

                        StringReader sr = new StringReader(body);

                        bool foundFooter = false;
                        Dictionary<string, string> dicFooter = new Dictionary<string, string>();
                        // Footer handling and the paragraph rewrite apply only to non-template
                        // bodies.
                        if (false == IsHTMLTemplate)
                        {
                            //Process Footer
                            if (body.Contains("!FOOTER!"))
                            {
                                //line by line the inbody fooer has been review and converted
                                while (true)
                                {
                                    // Lines between the first "!FOOTER!" line and the next one are
                                    // entries of the form "<key>value" plus one trailing
                                    // character; "!FOOTER!" must be a whole line once "<o:p>" is
                                    // removed. For "<ab>xyz;" (length 8, '>' at 3) the key is
                                    // Substring(1, 2) = "ab" and the value is Substring(4, 8 - 3 -
                                    // 2 = 3) = "xyz". A line with no '>' or a repeated key throws
                                    // here and is skipped, because ReadLine has already advanced;
                                    // the end of the text also ends the loop.
                                    try
                                    {
                                        var line = sr.ReadLine();
                                        if (line != null)
                                        {
                                            line = line.Replace("<o:p>", "");
                                            if (foundFooter) //get footer info
                                            {
                                                if (line == "!FOOTER!")
                                                    break;
                                                else
                                                {
                                                    string strKey = line.Substring(1, line.IndexOf(">") - 1);
                                                    string strValue = line.Substring(line.IndexOf(">") + 1, (line.Length - line.IndexOf(">") - 2));
                                                    dicFooter.Add(strKey, strValue);
                                                }
                                            }
                                            else
                                            {
                                                if (line == "!FOOTER!")
                                                {
                                                    foundFooter = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            //Http links could potentially be added in the TM namely [[HTTPLINK:<appname>;<path of image>;<URL of website when clicked>]]
                            //this code checks for these convertes them into the appropriate html.

                            //Process the custom formation from the footer
                            foreach (KeyValuePair<string, string> ft in dicFooter)
                            {
                                // Rewrites "[[HTTPLINK:key" followed by a double quote into
                                // "HTTPLINK:value" with the same quote, so key "ab" with value
                                // "xyz" turns [[HTTPLINK:ab" into HTTPLINK:xyz". Occurrences not
                                // followed by a quote are left alone.
                                body = body.Replace("[[HTTPLINK:" + ft.Key + "\"", "HTTPLINK:" + ft.Value + "\"");
                            }

                            //Remove Outlook's !FOOTER! from body
                            body = body.Replace("!FOOTER!", "");

                            //Convert new line between <p> tags into <br />
                            body = body.Replace("</p>\r\n<p", "</p>" + Environment.NewLine + "<br /><p");
                        }

                        //Add plainbody if missing due to html template being chosen.
                        email2.AddPlainTextAlternativeBody(email.GetPlainTextBody());

                        // Rebuilds the body one character at a time: a buffer equal to a newline
                        // is flushed as is, and a buffer longer than 78 characters is flushed at
                        // the next '<' or '>' with "<br>" and a newline added. A newline is
                        // flushed only when it starts the buffer; inside a longer run it stays in
                        // strTmp.
                        string strLineBreakBody = "";
                        string strTmp = "";
                        for (int i = 0; i < body.Length; i++)
                        {
                            strTmp += body[i].ToString();

                            if (strTmp == Environment.NewLine)
                            {
                                strLineBreakBody += strTmp;
                                strTmp = "";
                            }

                            if (strTmp.Length > 78 && (body[i] == '>' || body[i] == '<'))
                            {
                                strLineBreakBody += strTmp + "<br>" + Environment.NewLine;
                                strTmp = "";
                            }
                        }

                        strLineBreakBody += strTmp;
                        var strBodyTmp = System.Text.Encoding.UTF8.GetBytes(body);

                        // Together with the plain-text part added above, this gives the message
                        // both alternatives.
                        email2.AddHtmlAlternativeBody(body);

                        email2.AddHeaderField("MIME-Version", "1.0");

                        // xy counts only the image items actually added, so it stays equal to each
                        // item's related index in email2 for AddRelatedHeader; untitled or
                        // non-image items are skipped without advancing it.
                        int xy = 0;
                        foreach (ResourceRecord relatedItem in relatedItems)
                        {
                            if (!String.IsNullOrEmpty(relatedItem.Title))
                            {
                                if (relatedItem.Label.Contains("image"))
                                {
                                    email2.AddRelatedData2(relatedItem.Payload, relatedItem.Title);
                                    // A Content-Id of "<logo.png>" lets HTML that refers to
                                    // cid:logo.png resolve to this part.
                                    email2.AddRelatedHeader(xy, "Content-Id", "<" + relatedItem.Title + ">");
                                    email2.AddRelatedHeader(xy, "Content-Location", relatedItem.Title);
                                    email2.AddRelatedHeader(xy, "Content-Disposition", "inline;filename=\"" + relatedItem.Title + "\"");
                                    email2.AddRelatedHeader(xy, "Content-Transfer-Encoding", "binary");
                                    xy++;
                                }
                            }
                        }

                        email2.Subject = subject;
                        email2.From = EmailFrom + "<" + EmailAddress + ">";

                        if (changeReplyTo)
                        {
                            email2.ReplyTo = replyToAddress;
                        }
                        foreach (string recipient in lstRecipient)
                        {
                            email2.AddTo(recipient, recipient);
                        }

                        foreach (string cc in lstCC)
                        {
                            email2.AddCC(cc, cc);
                        }

                        foreach (string bcc in lstBCC)
                        {
                            email2.AddBcc(bcc, bcc);
                        }

                        if (attachments != null)
                        {

                            foreach (string fi in attachments)
                            {
                                var suc = email2.AddFileAttachment(fi);
                                if (!email2.LastMethodSuccess)
                                    Logger.Instance.Log("SendEmail attachment error: " + fi + "  ErrorMsg: " + email2.LastErrorText);
                            }
                        }

                        // On failure the exception is caught by this method's outer catch and
                        // rewrapped, so no EML is saved and nothing is recorded in Sent.
                        bool blnSuccess = mailMan.SendEmail(email2);

                        if (!blnSuccess)
                        {
                            Logger.Instance.Log("Failed to send email." + mailMan.LastErrorText, LogLevel.ERROR);
                            textBody = "";
                            throw new Exception("Failed to send email and create an eml.");
                        }
                        else
                        {
                            Logger.Instance.Log("Successfully created EML and sent email.");
                        }


                        // Connects and logs in on the shared imap session for each call; failures
                        // are only logged, so the send still counts and the EML is still saved.
                        // The folder name is literally "Sent", and a successful connection is left
                        // open.
                        if (recordSent)
                        {
                            try
                            {
                                //E-Mail was sent successfully, record it in Sent folder on IMAP server
                                blnSuccess = imap.Connect(IMAPHost);

                                if (!blnSuccess)
                                {
                                    Logger.Instance.Log("IMAP connect error" + Environment.NewLine, LogLevel.ERROR);
                                }
                                else
                                {
                                    blnSuccess = imap.Login(IMAPUsername, IMAPPassword);
                                    if (!blnSuccess)
                                    {
                                        Logger.Instance.Log("IMAP login error" + Environment.NewLine, LogLevel.ERROR);
                                    }
                                    else
                                    {
                                        blnSuccess = imap.AppendMail("Sent", email2);

                                        if (!blnSuccess)
                                        {
                                            Logger.Instance.Log("Failed to record email. IMAP collect error:" + imap.LastErrorText, LogLevel.ERROR);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Log("Failed to record email ('Sent' folder might not exit?)" + Environment.NewLine + ex.Message + Environment.NewLine + imap.LastErrorText, LogLevel.ERROR);
                                imap.Disconnect();
                            }

                        }

                        // The file goes into the user's temp folder under returnFileName plus
                        // ".eml".
                        var fileName = Path.Combine(tmpFileLocation, returnFileName + ".eml");
                        email2.SaveEml(fileName);

                        // Loads email2.Body as HTML into DevExpress RichEditDocumentServer, whose
                        // Text gives the plain text returned through textBody.
                        using (RichEditDocumentServer richEditDocumentServer = new RichEditDocumentServer())
                        {
                            richEditDocumentServer.HtmlText = email2.Body;
                            textBody = richEditDocumentServer.Text;
                        }
                        return fileName;

                    }
                }
            }
            catch (Exception ex)
            {
                // Adds mailMan's last error XML and the full inner exception text to the wrapper.
                throw new Exception("Failed to prepare email." + Environment.NewLine + LastError + Environment.NewLine + ex.ToString(), ex);
            }
            finally
            {
                stopWatch.Stop();
                long ElapsedMilliseconds = stopWatch.ElapsedMilliseconds;
                Logger.Instance.Log("Send Email Execution time : " + ElapsedMilliseconds.ToString());
                email = null;
                email2 = null;
            }
        }



        /// <summary>
        /// Inserts a newline after every run of lineLength characters; '.' does not match a line
        /// break, so counting restarts after existing ones. "abcdefg" with 3 gives "abc", "def",
        /// "g" on separate lines; a lineLength of 0 matches the empty string everywhere and puts a
        /// newline between every character.
        /// </summary>
        public static string SpliceText(string text, int lineLength)
        {
            return Regex.Replace(text, "(.{" + lineLength.ToString() + "})", "$1" + System.Environment.NewLine);
        }

        /// <summary>
        /// Checks that the host and port in mailMan's current settings are reachable, without
        /// logging in, so ReloadSMTPSettings must run first.
        /// </summary>
        public bool TestSMTPConnection()
        {
            return mailMan.VerifySmtpConnection();
        }

        /// <summary>
        /// Sends a real test message from EmailAddress to itself; true means the server accepted
        /// both the login and the message. The loop runs exactly once, for i equal to 0.
        /// </summary>
        public bool TestSMTPCredential()
        {

            Email email = new Email();
            email.FromName = EmailFrom;
            email.FromAddress = EmailAddress;
            email.AddTo(EmailAddress, EmailAddress);
            email.Subject = "QuotingAct";
            email.Body = "SMTP login credential test, it is safe to delete this email.";
            bool success = false;

            for (int i = 0; i <= 0; i++)
            {
                success = mailMan.SendEmail(email);

            }
            return success;
        }

        /// <summary>
        /// Leaves the connection open on success.
        /// </summary>
        public bool TestImapConnection()
        {
            return imap.Connect(IMAPHost);
        }

        /// <summary>
        /// The Connect result is ignored; Login decides the result.
        /// </summary>
        public bool TestImapUserCredential()
        {
            imap.Connect(IMAPHost);
            return imap.Login(IMAPUsername, IMAPPassword);
        }

        /// <summary>
        /// Connects, logs in, and lists every mailbox name. Connect or login failures are only
        /// logged and listing still runs; a null list result returns the empty list, and an
        /// exception during connect returns it at once.
        /// </summary>
        public List<string> GetIMAPFolders()
        {
            string refName = "";
            List<string> lstFolder = new List<string>();
            bool connected = false;

            try
            {
                //  Connect to an IMAP server.
                connected = imap.Connect(IMAPHost);

                if (!connected)
                {
                    Logger.Instance.Log("IMAP connect error" + Environment.NewLine, LogLevel.ERROR);
                }
                else
                {
                    //	Login to the IMAP server...
                    connected = imap.Login(IMAPUsername, IMAPPassword);

                    if (!connected)
                    {
                        Logger.Instance.Log("IMAP login error" + Environment.NewLine, LogLevel.ERROR);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Log("Failed to record email ('Sent' folder might not exit?)" + Environment.NewLine + ex.Message + Environment.NewLine + imap.LastErrorText, LogLevel.ERROR);
                return lstFolder;
            }

            string mailboxPattern = "*";

            // An empty reference with "*" lists mailboxes at every level of the hierarchy.
            Mailboxes mailBoxes = imap.ListMailboxes(refName, mailboxPattern);

            if (mailBoxes == null)
            {
                // Indicates failure.
                Logger.Instance.Log(imap.LastErrorText, LogLevel.ERROR);
                return lstFolder;
            }

            char separatorChar = imap.SeparatorChar.ToCharArray()[0];

            int i = 0;

            // GetName returns full names, including any hierarchy separators.
            for (i = 0; i <= mailBoxes.Count - 1; i++)
            {
                lstFolder.Add(mailBoxes.GetName(i));
            }
            return lstFolder;
        }

        /// <summary>
        /// Returns true when both connect and login succeed and false when either reports failure;
        /// the cause is logged.
        /// </summary>
        public bool ConnectIMAP()
        {
            bool Connected = false;

            try
            {
                Connected = imap.Connect(IMAPHost);

                if (!Connected)
                {
                    Logger.Instance.Log("IMAP connect error" + Environment.NewLine, LogLevel.ERROR);
                }
                else
                {
                    Connected = imap.Login(IMAPUsername, IMAPPassword);

                    if (!Connected)
                    {
                        Logger.Instance.Log("IMAP login error" + Environment.NewLine, LogLevel.ERROR);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Log("IMAP login error" + Environment.NewLine + ex.Message + Environment.NewLine + imap.LastErrorText, LogLevel.ERROR);
            }

            return Connected;
        }

        /// <summary>
        /// Disconnect errors are ignored, so this can be called whether or not a session is open.
        /// </summary>
        public void DisconnectIMAP()
        {
            try
            {
                imap.Disconnect();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Needs a logged-in session, for example from ConnectIMAP. Selects folderName and searches
        /// it by the To header criteria below; returns the MessageSet as an object with its size in
        /// count, or null with count 0 when selecting or searching fails.
        /// </summary>
        public object GetUnreadBouncedMessageBundle(string folderName, out int count)
        {
            count = 0;

            bool connected = imap.SelectMailbox(folderName);
            if (!connected)
            {
                Logger.Instance.Log(imap.LastErrorText, LogLevel.ERROR);
                return null;
            }

            MessageSet msgSet = null;

            string strSearchCriteria = "To \"@bounce.replicator.example\"";

            // false asks for sequence numbers rather than UIDs, which matches the false passed to
            // FetchSingle in ProcessBouncedEmail.
            msgSet = (MessageSet)imap.Search(strSearchCriteria, false);

            if (msgSet == null)
            {
                Logger.Instance.Log(imap.LastErrorText, LogLevel.ERROR);
                return null;
            }

            count = msgSet.Count;
            return msgSet;
        }

        /// <summary>
        /// oMessageSet must be the set from GetUnreadBouncedMessageBundle, with i from 0 to count -
        /// 1. Fetches that message, marks it Seen and examines it with Bounce; returns the bounce
        /// address for the BounceType values listed below, and an empty string for a non-bounce or
        /// any other type.
        /// </summary>
        public string ProcessBouncedEmail(object oMessageSet, int i)
        {
            MessageSet msgSet = (MessageSet)oMessageSet;

            int iCurrentMessageId = msgSet.GetId(i);
            Email email = (Email)imap.FetchSingle(iCurrentMessageId, false);

            int intUID = email.GetImapUid();

            // The flag is set before examination, so messages that turn out not to be bounces are
            // marked Seen as well.
            bool returnVal = imap.SetMailFlag(email, "Seen", 1);

            returnVal = bounce.ExamineEmail(email);

            if (!returnVal)
            {
                Logger.Instance.Log("This email did not bounce." + Environment.NewLine, LogLevel.ERROR);
                Logger.Instance.Log(imap.LastErrorText, LogLevel.ERROR);
                return "";
            }

            // Only the listed BounceType values return an address.
            switch (bounce.BounceType)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                case 10:
                    {
                        return bounce.BounceAddress;
                    }
                default:
                    {
                        return "";
                    }
            }
        }
    }
}
