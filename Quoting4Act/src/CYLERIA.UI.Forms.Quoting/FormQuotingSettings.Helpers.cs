using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYLERIA.Utils.Quoting;
using DevExpress.XtraEditors;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuotingSettings : XtraForm
    {
        private void OnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LookupByIndex(int id) => (string)global::ResourceLookup.ResourceLookup.GetString(id);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object a, object b, MessageBoxButtons c, MessageBoxIcon d) => MessageBox.Show((string)a, (string)b, c, d);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTextEmpty(object a) => string.IsNullOrEmpty((string)a);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertStringToImage(object a) => GetImageFromString((string)a);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object a) => Convert.ToDecimal(a);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ParseDecimal(object a) => decimal.Parse((string)a);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int a) => Color.FromArgb(a);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGreenColor() => Color.Green;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor() => Color.White;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object a, object b) => ((PictureEdit)a).Image = (Image)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b) => ((Control)a).Text = (string)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSpinValue(object a, decimal b) => ((SpinEdit)a).Value = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckedState(object a, bool b) => ((CheckEdit)a).Checked = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object a, Color b) => ((Control)a).BackColor = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object a, Color b) => ((Control)a).ForeColor = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object a, object b) => ((Control)a).Font = (Font)b;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLogoData(object a) => ((QuotingSettingsObject)a).LogoData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyAddress(object a) => ((QuotingSettingsObject)a).CompanyAddress;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrencies(object a) => ((QuotingSettingsObject)a).Currencies;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSalesTaxNumber(object a) => ((QuotingSettingsObject)a).SalesTaxNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisclaimer(object a) => ((QuotingSettingsObject)a).Disclaimer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrefix(object a) => ((QuotingSettingsObject)a).Prefix;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuffix(object a) => ((QuotingSettingsObject)a).Suffix;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMinDigits(object a) => ((QuotingSettingsObject)a).MinDigits;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmailBody(object a) => ((QuotingSettingsObject)a).EmailBody;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuoteNumber(object a) => ((QuotingSettingsObject)a).QuoteNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQuoteNumber(object a, object b) => ((QuotingSettingsObject)a).QuoteNumber = (string)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmailPreferences(object a) => ((QuotingSettingsObject)a).EmailPreferences;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayName(object a) => ((EmailPreferences)a).DisplayName;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmailAddress(object a) => ((EmailPreferences)a).EmailAddress;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmtpServer(object a) => ((EmailPreferences)a).SMTPServer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmtpUsername(object a) => ((EmailPreferences)a).SMTPUsername;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmtpPassword(object a) => ((EmailPreferences)a).SMTPPassword;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetSmtpPort(object a) => ((EmailPreferences)a).SMTPPort;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSmtpSsl(object a) => ((EmailPreferences)a).SMTPSSL;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSmtpTls(object a) => ((EmailPreferences)a).SMTPTLS;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentFont(object a) => ((QuotingSettingsObject)a).DocumentFont;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderFont(object a) => ((QuotingSettingsObject)a).HeaderFont;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyHeaderFont(object a) => ((QuotingSettingsObject)a).CompanyHeaderFont;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDocumentFont(object a, object b) => ((QuotingSettingsObject)a).DocumentFont = (string)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderFont(object a, object b) => ((QuotingSettingsObject)a).HeaderFont = (string)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompanyHeaderFont(object a, object b) => ((QuotingSettingsObject)a).CompanyHeaderFont = (string)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetDocumentFontSize(object a) => ((QuotingSettingsObject)a).DocumentFontSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetHeaderFontSize(object a) => ((QuotingSettingsObject)a).HeaderFontSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetCompanyHeaderFontSize(object a) => ((QuotingSettingsObject)a).CompanyHeaderFontSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDocumentFontSize(object a, float b) => ((QuotingSettingsObject)a).DocumentFontSize = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderFontSize(object a, float b) => ((QuotingSettingsObject)a).HeaderFontSize = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompanyHeaderFontSize(object a, float b) => ((QuotingSettingsObject)a).CompanyHeaderFontSize = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentFontProperties(object a) => ((QuotingSettingsObject)a).DocumentFontProperties;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderFontProperties(object a) => ((QuotingSettingsObject)a).HeaderFontProperties;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyHeaderFontProperties(object a) => ((QuotingSettingsObject)a).CompanyHeaderFontProperties;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBoldFont(object a) => ((FontProperties)a).IsBold;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsItalicFont(object a) => ((FontProperties)a).IsItalic;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeaderBackgroundColor(object a) => ((QuotingSettingsObject)a).HeaderBackgroundColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeaderForegroundColor(object a) => ((QuotingSettingsObject)a).HeaderForegroundColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderBackgroundColor(object a, int b) => ((QuotingSettingsObject)a).HeaderBackgroundColor = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderForegroundColor(object a, int b) => ((QuotingSettingsObject)a).HeaderForegroundColor = b;
    }
}
