/*
 * Static helpers for FormQuotingSettings, each wrapping one step. A helper either casts its
 * untyped object arguments to a control, QuotingSettingsObject or EmailPreferences and reads or
 * writes one member, or it calls one framework routine such as a message box, a parse or a color
 * lookup. Every helper is marked NoInlining, so each stays a separate call. The casts are direct:
 * an argument of the wrong type throws InvalidCastException, and a null settings or preferences
 * argument throws NullReferenceException. OnCancelClick is the only instance method here.
 */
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
        /// <summary>
        /// DialogResult is set first so that ShowDialog returns Cancel; Close also ends the form
        /// when it is shown modelessly.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The id is passed to ResourceLookup.GetString and the result is cast to string, so a
        /// non-string result throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LookupByIndex(int id) => (string)global::ResourceLookup.ResourceLookup.GetString(id);
        /// <summary>
        /// Text and caption are cast to string, and the button the user pressed is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show((string)text, (string)caption, buttons, icon);
        /// <summary>
        /// True for null or "", but false for whitespace such as "  ".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTextEmpty(object text) => string.IsNullOrEmpty((string)text);
        /// <summary>
        /// Passes the string to GetImageFromString and returns the result untyped, which suits
        /// SetPictureImage because it casts its argument back to Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertStringToImage(object text) => GetImageFromString((string)text);
        /// <summary>
        /// Convert.ToDecimal turns null into 0 and parses strings with the current culture. A value
        /// that cannot be converted throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object value) => Convert.ToDecimal(value);
        /// <summary>
        /// Unlike ToDecimal, a null argument throws ArgumentNullException and "" throws
        /// FormatException. The decimal separator follows the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ParseDecimal(object text) => decimal.Parse((string)text);
        /// <summary>
        /// Takes a packed ARGB int, such as the stored header colors; -1 gives opaque white, which
        /// equals Color.White.ToArgb().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int argb) => Color.FromArgb(argb);
        /// <summary>
        /// Returns the named color. Color.Equals does not treat it as equal to Color.FromArgb of
        /// the same value, so compare colors by ToArgb.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGreenColor() => Color.Green;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor() => Color.White;

        /// <summary>
        /// Passing a null image clears the picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object control, object image) => ((PictureEdit)control).Image = (Image)image;
        /// <summary>
        /// The text is cast to string, so passing any other object type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;
        /// <summary>
        /// The control is cast to SpinEdit, so passing a plain Control throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSpinValue(object control, decimal value) => ((SpinEdit)control).Value = value;
        /// <summary>
        /// The control must be a CheckEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckedState(object control, bool value) => ((CheckEdit)control).Checked = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color) => ((Control)control).BackColor = color;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color) => ((Control)control).ForeColor = color;
        /// <summary>
        /// Setting a control's Font to null makes it fall back to its parent's font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font) => ((Control)control).Font = (Font)font;

        /// <summary>
        /// The settings getters return each property boxed as object, with no conversion or null
        /// check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLogoData(object settings) => ((QuotingSettingsObject)settings).LogoData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyAddress(object settings) => ((QuotingSettingsObject)settings).CompanyAddress;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrencies(object settings) => ((QuotingSettingsObject)settings).Currencies;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSalesTaxNumber(object settings) => ((QuotingSettingsObject)settings).SalesTaxNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisclaimer(object settings) => ((QuotingSettingsObject)settings).Disclaimer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrefix(object settings) => ((QuotingSettingsObject)settings).Prefix;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuffix(object settings) => ((QuotingSettingsObject)settings).Suffix;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMinDigits(object settings) => ((QuotingSettingsObject)settings).MinDigits;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmailBody(object settings) => ((QuotingSettingsObject)settings).EmailBody;
        /// <summary>
        /// QuoteNumber has a getter and a setter, so a caller can read the number, change it and
        /// store it back. The setter casts its value to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuoteNumber(object settings) => ((QuotingSettingsObject)settings).QuoteNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQuoteNumber(object settings, object value) => ((QuotingSettingsObject)settings).QuoteNumber = (string)value;
        /// <summary>
        /// The returned object is what the preference getters below expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmailPreferences(object settings) => ((QuotingSettingsObject)settings).EmailPreferences;

        /// <summary>
        /// Each preference getter casts to EmailPreferences, so a null from GetEmailPreferences
        /// fails here with NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayName(object preferences) => ((EmailPreferences)preferences).DisplayName;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmailAddress(object preferences) => ((EmailPreferences)preferences).EmailAddress;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmtpServer(object preferences) => ((EmailPreferences)preferences).SMTPServer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmtpUsername(object preferences) => ((EmailPreferences)preferences).SMTPUsername;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmtpPassword(object preferences) => ((EmailPreferences)preferences).SMTPPassword;
        /// <summary>
        /// The port is returned as decimal, the type SetSpinValue accepts; FormQuotingEmail later
        /// converts it to int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetSmtpPort(object preferences) => ((EmailPreferences)preferences).SMTPPort;
        /// <summary>
        /// SSL and TLS are separate flags and are read independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSmtpSsl(object preferences) => ((EmailPreferences)preferences).SMTPSSL;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSmtpTls(object preferences) => ((EmailPreferences)preferences).SMTPTLS;

        /// <summary>
        /// Font names are strings; the matching setters cast their value to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentFont(object settings) => ((QuotingSettingsObject)settings).DocumentFont;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderFont(object settings) => ((QuotingSettingsObject)settings).HeaderFont;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyHeaderFont(object settings) => ((QuotingSettingsObject)settings).CompanyHeaderFont;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDocumentFont(object settings, object value) => ((QuotingSettingsObject)settings).DocumentFont = (string)value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderFont(object settings, object value) => ((QuotingSettingsObject)settings).HeaderFont = (string)value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompanyHeaderFont(object settings, object value) => ((QuotingSettingsObject)settings).CompanyHeaderFont = (string)value;
        /// <summary>
        /// Font sizes are floats, read and written without range checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetDocumentFontSize(object settings) => ((QuotingSettingsObject)settings).DocumentFontSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetHeaderFontSize(object settings) => ((QuotingSettingsObject)settings).HeaderFontSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetCompanyHeaderFontSize(object settings) => ((QuotingSettingsObject)settings).CompanyHeaderFontSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDocumentFontSize(object settings, float value) => ((QuotingSettingsObject)settings).DocumentFontSize = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderFontSize(object settings, float value) => ((QuotingSettingsObject)settings).HeaderFontSize = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompanyHeaderFontSize(object settings, float value) => ((QuotingSettingsObject)settings).CompanyHeaderFontSize = value;
        /// <summary>
        /// Returns an object meant for IsBoldFont and IsItalicFont.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentFontProperties(object settings) => ((QuotingSettingsObject)settings).DocumentFontProperties;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderFontProperties(object settings) => ((QuotingSettingsObject)settings).HeaderFontProperties;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyHeaderFontProperties(object settings) => ((QuotingSettingsObject)settings).CompanyHeaderFontProperties;
        /// <summary>
        /// The argument is cast to FontProperties, so a null from the getters above throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBoldFont(object fontProperties) => ((FontProperties)fontProperties).IsBold;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsItalicFont(object fontProperties) => ((FontProperties)fontProperties).IsItalic;
        /// <summary>
        /// Colors are stored as ARGB ints. ColorFromArgb turns them into Color values, and
        /// Color.ToArgb gives the int form back; Color.White becomes -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeaderBackgroundColor(object settings) => ((QuotingSettingsObject)settings).HeaderBackgroundColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeaderForegroundColor(object settings) => ((QuotingSettingsObject)settings).HeaderForegroundColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderBackgroundColor(object settings, int value) => ((QuotingSettingsObject)settings).HeaderBackgroundColor = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderForegroundColor(object settings, int value) => ((QuotingSettingsObject)settings).HeaderForegroundColor = value;
    }
}
