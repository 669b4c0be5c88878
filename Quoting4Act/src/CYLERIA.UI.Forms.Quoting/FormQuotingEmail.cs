/*
 * Shows a prefilled quote email for the user to edit: recipient, subject, body and the
 * attachment's file name. The caller sets Email, Subject, Body and QuoteFile before showing the
 * form, and OnFormLoad copies them into the controls. On send, the edited text is copied back into
 * the properties. SMTP preferences are then loaded from the saved quoting configuration and used
 * to set up an EmailEngine, which sends the message with QuoteFile attached. Success sets
 * DialogResult to OK; a failed send or an exception shows a message box and leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Act.Framework.Opportunities;
using App.TokenResolution;
using CYLERIA.Utils.Quoting;
using DevExpress.XtraEditors;
using GarmeLio;
using Mailmerge4Act.Merge;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuotingEmail : XtraForm
    {
        public Opportunity Opp { get; set; }
        public string Email { get; set; }
        public string QuoteFile { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        public FormQuotingEmail()
        {
            InitializeComponent();
        }

        internal static object GetControlText(object control) => ((Control)control).Text;

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        /// <summary>
        /// LoadConfig returns null when no settings file exists, so a missing file yields a default
        /// settings object. Read or parse errors still propagate as the exception LoadConfig
        /// throws.
        /// </summary>
        internal static object LoadSavedSettings(object manager) => ((QuotingConfigManager)manager).LoadConfig() ?? new QuotingSettingsObject();

        internal static object GetEmailPreferences(object settings) => ((QuotingSettingsObject)settings).EmailPreferences;

        private void OnFormLoad(object sender, EventArgs e)
        {
            SetControlText(EmailEdit, Email);
            SetControlText(SubjectEdit, Subject);
            SetControlText(BodyMemo, Body);
            // Only the file name is shown; the full path stays in QuoteFile for the attachment.
            SetControlText(AttachmentLabel, Path.GetFileName(QuoteFile));
        }

        private void OnSendClick(object sender, EventArgs e)
        {
            // The properties are updated before the try, so the caller sees the user's edits even
            // when sending fails.
            Email = (string)GetControlText(EmailEdit);
            Subject = (string)GetControlText(SubjectEdit);
            Body = (string)GetControlText(BodyMemo);
            try
            {
                EmailPreferences preferences = (EmailPreferences)GetEmailPreferences(LoadSavedSettings(new QuotingConfigManager()));
                EmailEngine emailEngine = new EmailEngine();
                emailEngine.SMTPHost = preferences.SMTPServer;
                // SMTPPort is read as a decimal; Convert.ToInt32 rounds it, so 587m becomes 587.
                emailEngine.SMTPPort = Convert.ToInt32(preferences.SMTPPort);
                emailEngine.SMTPUsername = preferences.SMTPUsername;
                emailEngine.SMTPPassword = preferences.SMTPPassword;
                emailEngine.UseSSL = preferences.SMTPSSL;
                emailEngine.UseTLS = preferences.SMTPTLS;
                emailEngine.EmailFrom = preferences.DisplayName;
                emailEngine.EmailAddress = preferences.EmailAddress;
                // Runs only after every connection field above is assigned, so any new setting
                // must be assigned above this call.
                emailEngine.ReloadSMTPSettings();

                // "\r\n" is collapsed to "\n" before each "\n" becomes "<br>", so "a\r\nb\nc"
                // gives "a<br>b<br>c". Reversing the two replacements would leave a stray "\r"
                // before each break. CC and BCC are passed as empty lists.
                if (emailEngine.SendEmail(new List<string> { Email }, new List<string>(), new List<string>(), Subject, Body.Replace("\r\n", "\n").Replace("\n", "<br>"), false, "", new List<string> { QuoteFile }))
                {
                    // Setting DialogResult on a modally shown form closes it, and the return skips
                    // the error message.
                    DialogResult = DialogResult.OK;
                    return;
                }
                // A false result shows the engine's LastError and keeps the form open so the user
                // can retry.
                MessageBox.Show("The quote could not be sent." + Environment.NewLine + emailEngine.LastError, TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                // The full exception, including the stack trace, goes to the log; the user sees
                // only ex.Message.
                Logger.Instance.Log(ex.ToString(), LogLevel.ERROR);
                MessageBox.Show("The quote could not be sent." + Environment.NewLine + ex.Message, TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
