/*
 * Loads a quoting settings object through QuotingConfigManager when the form loads, using a new
 * object if the load returns null, then copies its values into the form's editors. Loading also
 * writes defaults into that object: one tax entry when the tax list is empty, a looked-up quote
 * number when that value is blank, and default font names, size 9 and header colours when any of
 * the three font names is blank. The same object then supplies the tax grid's rows and the
 * template combo's items. Any exception during loading is shown in a message box, and the form
 * closes. Static helpers turn a base64 string into a bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CYLERIA.Utils;
using DevExpress.XtraEditors.Repository;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuotingSettings : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Settings loaded in OnFormLoad and read later by PopulateTemplateCombo. It is null until
        /// OnFormLoad assigns it, so PopulateTemplateCombo must not run before then.
        /// </summary>
        private CYLERIA.Utils.Quoting.QuotingSettingsObject quotingSettings;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl headerLabel;
        private DevExpress.XtraEditors.SimpleButton logoBrowseButton;
        private DevExpress.XtraEditors.PictureEdit logoPicture;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton browseButton;
        private DevExpress.XtraEditors.LabelControl notesLabel;
        private DevExpress.XtraEditors.MemoEdit introMemo;
        private DevExpress.XtraEditors.MemoEdit footerMemo;
        private DevExpress.XtraEditors.LabelControl footerLabel;
        private DevExpress.XtraTab.XtraTabControl settingsTabs;
        private DevExpress.XtraTab.XtraTabPage generalTab;
        private DevExpress.XtraTab.XtraTabPage taxTab;
        private DevExpress.XtraGrid.GridControl taxGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView taxGridView;
        private DevExpress.XtraEditors.SimpleButton addTaxButton;
        private DevExpress.XtraEditors.SimpleButton removeTaxButton;
        private DevExpress.XtraEditors.TextEdit companyNameEdit;
        private DevExpress.XtraEditors.LabelControl companyNameLabel;
        private DevExpress.XtraEditors.MemoEdit addressMemo;
        private DevExpress.XtraEditors.LabelControl addressLabel;
        private DevExpress.XtraEditors.TextEdit phoneEdit;
        private DevExpress.XtraEditors.TextEdit emailEdit;
        private DevExpress.XtraEditors.LabelControl phoneLabel;
        private DevExpress.XtraEditors.LabelControl emailLabel;
        private DevExpress.XtraEditors.SpinEdit spacingSpin;
        private DevExpress.XtraEditors.LabelControl validDaysLabel;
        private DevExpress.XtraEditors.MemoEdit addressMemo2;
        private DevExpress.XtraEditors.LabelControl introLabel;
        private DevExpress.XtraTab.XtraTabPage optionsTab;
        private DevExpress.XtraEditors.CheckEdit isActiveCheck;
        private DevExpress.XtraEditors.CheckEdit isDefaultCheck;
        private DevExpress.XtraEditors.CheckEdit showSignatureCheck;
        private DevExpress.XtraEditors.SpinEdit discountSpin;
        /// <summary>
        /// These editors are internal rather than private, so other code in the same assembly can
        /// reach them.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit HeaderEdit;
        private DevExpress.XtraEditors.LabelControl logoLabel;
        private DevExpress.XtraEditors.LabelControl prefixLabel;
        internal DevExpress.XtraEditors.TextEdit SignatureEdit;
        private DevExpress.XtraEditors.LabelControl suffixLabel;
        internal DevExpress.XtraEditors.TextEdit GreetingEdit;
        private DevExpress.XtraEditors.LabelControl currencyLabel;
        internal DevExpress.XtraEditors.TextEdit BodyEdit;
        private DevExpress.XtraEditors.LabelControl taxRateLabel;
        internal DevExpress.XtraEditors.TextEdit ClosingEdit;
        private DevExpress.XtraEditors.LabelControl templateLabel;
        private DevExpress.XtraEditors.SimpleButton previewButton;
        private DevExpress.XtraTab.XtraTabPage fontsTab;
        private System.Windows.Forms.TextBox headerFontBox;
        private System.Windows.Forms.Button selectBodyFontButton;
        private System.Windows.Forms.TextBox bodyFontBox;
        private System.Windows.Forms.Button bodyFontButton;
        private System.Windows.Forms.Button footerFontButton;
        private System.Windows.Forms.TextBox colorBox;
        private System.Windows.Forms.Button totalFontButton;
        private System.Windows.Forms.TextBox backColorBox;
        private DevExpress.XtraEditors.SpinEdit fontSizeSpin;
        private DevExpress.XtraEditors.LabelControl fontSizeLabel;
        private System.Windows.Forms.TextBox captionFontBox;
        private System.Windows.Forms.Button captionFontButton;
        private DevExpress.XtraEditors.ComboBoxEdit templateCombo;
        private DevExpress.XtraEditors.LabelControl templateComboLabel;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;

        /// <summary>
        /// Only builds the controls; settings are read later, in OnFormLoad.
        /// </summary>
        public FormQuotingSettings()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// The order matters. LoadSettings fills the editors and binds the grid, BuildGridColumns
        /// runs once the grid has its data source, and the combo is filled from the field set here.
        /// An exception at any step skips the remaining steps and closes the form rather than
        /// leaving it half filled.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // The cast expects LoadConfig to return a QuotingSettingsObject or null. Any other
                // type throws InvalidCastException, which the catch below handles.
                quotingSettings = (CYLERIA.Utils.Quoting.QuotingSettingsObject)new CYLERIA.Utils.Quoting.QuotingConfigManager().LoadConfig();
                // A null result is replaced by a new object so that the later steps never
                // dereference null.
                if (quotingSettings == null)
                {
                    quotingSettings = new CYLERIA.Utils.Quoting.QuotingSettingsObject();
                }
                LoadSettings(quotingSettings);
                BuildGridColumns();
                PopulateTemplateCombo();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, App.TokenResolution.TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
        }
        #endregion

        #region LoadingSetting
        /// <summary>
        /// Reads the settings and also mutates them: the defaults written here stay in the object
        /// passed in, which is the shared field when this is called from OnFormLoad.
        /// </summary>
        void LoadSettings(CYLERIA.Utils.Quoting.QuotingSettingsObject settings)
        {
            // Guarantees at least one tax row before the grid is bound at the end. An empty list
            // becomes exactly one default TaxSettings, and a non-empty list is left alone.
            if (settings.TaxSettings.Count == 0)
            {
                settings.TaxSettings.Add(new CYLERIA.Utils.Quoting.TaxSettings());
            }

            //load company logo from string
            if (!IsTextEmpty(GetLogoData(settings)))
            {
                // The logo is decoded only when the stored text is non-empty, so a blank value
                // leaves the picture unchanged.
                SetPictureImage(this.logoPicture, ConvertStringToImage(GetLogoData(settings)));
            }

            // Each editor is paired with a setting by the getter it calls, not by its own name.
            // For example, introMemo shows the company address and companyNameEdit shows the sales
            // tax number.
            SetControlText(this.introMemo, GetCompanyAddress(settings));
            SetControlText(this.footerMemo, GetCurrencies(settings));
            SetControlText(this.companyNameEdit, GetSalesTaxNumber(settings));
            SetControlText(this.addressMemo, GetDisclaimer(settings));
            SetControlText(this.emailEdit, GetPrefix(settings));
            SetControlText(this.phoneEdit, GetSuffix(settings));
            // The minimum-digits value goes through ToDecimal because a spin editor takes a
            // decimal.
            SetSpinValue(this.spacingSpin, ToDecimal(GetMinDigits(settings)));
            SetControlText(this.addressMemo2, GetEmailBody(settings));

            // A blank quote number is replaced by a looked-up default and written back into the
            // settings before ParseDecimal reads it, so the parse below never gets a blank stored
            // value.
            if (IsTextEmpty(GetQuoteNumber(settings)))
            {
                SetQuoteNumber(settings, LookupByIndex(4682));
            }
            SetSpinValue(this.fontSizeSpin, ParseDecimal(GetQuoteNumber(settings)));

            // The email preferences are fetched separately for each field; each line copies a
            // single value into its editor.
            SetControlText(this.ClosingEdit, GetDisplayName(GetEmailPreferences(settings)));
            SetControlText(this.BodyEdit, GetEmailAddress(GetEmailPreferences(settings)));
            SetControlText(this.GreetingEdit, GetSmtpServer(GetEmailPreferences(settings)));
            SetControlText(this.SignatureEdit, GetSmtpUsername(GetEmailPreferences(settings)));
            SetControlText(this.HeaderEdit, GetSmtpPassword(GetEmailPreferences(settings)));
            // The SMTP port goes into discountSpin, and the SSL and TLS flags go into
            // isDefaultCheck and isActiveCheck.
            SetSpinValue(this.discountSpin, GetSmtpPort(GetEmailPreferences(settings)));
            SetCheckedState(this.isDefaultCheck, GetSmtpSsl(GetEmailPreferences(settings)));
            SetCheckedState(this.isActiveCheck, GetSmtpTls(GetEmailPreferences(settings)));

            //default fonts and colors
            if (IsTextEmpty(GetDocumentFont(settings)) || IsTextEmpty(GetHeaderFont(settings)) || IsTextEmpty(GetCompanyHeaderFont(settings)))
            {
                // If any one of the three font names is blank, all three names, all three sizes
                // and both header colours are reset together. For example, a stored document font
                // with a blank header font still has its document font replaced.
                SetDocumentFont(settings, LookupByIndex(4688));
                SetHeaderFont(settings, LookupByIndex(4688));
                SetCompanyHeaderFont(settings, LookupByIndex(4688));
                SetDocumentFontSize(settings, 9f);
                SetHeaderFontSize(settings, 9f);
                SetCompanyHeaderFontSize(settings, 9f);
                // Colours are stored as ARGB integers through ToArgb and turned back into colours
                // with ColorFromArgb below.
                System.Drawing.Color backColor = GetGreenColor();
                SetHeaderBackgroundColor(settings, backColor.ToArgb());
                System.Drawing.Color foreColor = GetWhiteColor();
                SetHeaderForegroundColor(settings, foreColor.ToArgb());
            }
            // Runs whether or not defaults were just applied. backColorBox shows the stored header
            // background and colorBox shows the header text colour.
            SetControlBackColor(this.backColorBox, ColorFromArgb(GetHeaderBackgroundColor(settings)));
            SetControlForeColor(this.colorBox, ColorFromArgb(GetHeaderForegroundColor(settings)));

            //document font
            System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
            if (IsBoldFont(GetDocumentFontProperties(settings)))
                style |= System.Drawing.FontStyle.Bold;
            if (IsItalicFont(GetDocumentFontProperties(settings)))
                style |= System.Drawing.FontStyle.Italic;
            // Each box gets a new Font built from the stored name, size and style. After the
            // default branch above, all three fonts are 9 point.
            SetControlFont(this.headerFontBox, new System.Drawing.Font((string)GetDocumentFont(settings), GetDocumentFontSize(settings), style));

            //header font
            style = System.Drawing.FontStyle.Regular;
            if (IsBoldFont(GetHeaderFontProperties(settings)))
                style |= System.Drawing.FontStyle.Bold;
            if (IsItalicFont(GetHeaderFontProperties(settings)))
                style |= System.Drawing.FontStyle.Italic;
            SetControlFont(this.bodyFontBox, new System.Drawing.Font((string)GetHeaderFont(settings), GetHeaderFontSize(settings), style));

            //company header font
            style = System.Drawing.FontStyle.Regular;
            if (IsBoldFont(GetCompanyHeaderFontProperties(settings)))
                style |= System.Drawing.FontStyle.Bold;
            if (IsItalicFont(GetCompanyHeaderFontProperties(settings)))
                style |= System.Drawing.FontStyle.Italic;
            SetControlFont(this.captionFontBox, new System.Drawing.Font((string)GetCompanyHeaderFont(settings), GetCompanyHeaderFontSize(settings), style));

            // The grid is bound last, after the tax list has its guaranteed row.
            BindTaxGrid(settings);
        }
        #endregion

        #region Helper Method
        /// <summary>
        /// Convert a base 64 string to an image
        /// </summary>
        /// <param name="ImageText">string of base64 image</param>
        /// <returns>image</returns>
        public static System.Drawing.Image GetImageFromString(string ImageText)
        {

            // Null, empty or whitespace-only input returns null without any decoding.
            System.Drawing.Image result = null;
            if (ImageText != null && ImageText.Trim().Length > 0)
            {
                // FixBase64ForImage strips the separators first, so the decoder receives the text
                // on one line.
                byte[] imageBytes = Convert.FromBase64String(FixBase64ForImage(ImageText));
                MemoryStream ms = new MemoryStream(imageBytes);
                System.Drawing.Image streamImage = System.Drawing.Image.FromStream(ms);
                // Image.FromStream needs its stream kept open for the image's lifetime. Copying
                // into a new Bitmap lets both the stream and the first image be disposed
                // immediately.
                System.Drawing.Bitmap img = new System.Drawing.Bitmap(streamImage);
                streamImage.Dispose();
                ms.Dispose();
                result = img;
            }

            // The caller owns the returned bitmap, which is null when the input was blank.
            return result;
        }
        /// <summary>
        /// Removes the separators from a base64 image string so it is on one line
        /// </summary>
        /// <param name="Image">string of base64 image</param>
        /// <returns>the cleaned string</returns>
        public static string FixBase64ForImage(string Image)
        {
            // Reads Image.Length, so a null argument throws here. Only exact Environment.NewLine
            // sequences and the looked-up text are removed.
            StringBuilder sbText = new StringBuilder(Image, Image.Length);
            sbText.Replace(Environment.NewLine, String.Empty);
            sbText.Replace(LookupByIndex(1424), String.Empty);
            string Strin = sbText.ToString();
            return Strin;
        }
        #endregion

        #region Tax Grid Events

        private void BindTaxGrid(CYLERIA.Utils.Quoting.QuotingSettingsObject settings)
        {
            // Clears any earlier binding before the list is attached. The grid then edits the
            // TaxSettings items of the settings object directly.
            this.taxGrid.DataSource = null;
            this.taxGrid.DataSource = settings.TaxSettings;
        }
        #endregion
        #region Load Data

        /// <summary>
        /// Clearing first keeps repeated calls from duplicating entries. The items come from the
        /// quotingSettings field, so this must run after OnFormLoad has assigned it.
        /// </summary>
        void PopulateTemplateCombo()
        {
            //Reset Combobox
            this.templateCombo.Properties.Items.Clear();

            //Fill Combobox
            object[] templates = quotingSettings.TemplateList == null ? null : quotingSettings.TemplateList.ToArray();
            // The combo items are the template list's own objects, in list order.
            this.templateCombo.Properties.Items.AddRange(templates);
        }

        #endregion
    }

}
