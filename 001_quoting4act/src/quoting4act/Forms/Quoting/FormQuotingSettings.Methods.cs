using System;
using System.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CYLERIA.Utils.Quoting;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;


namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuotingSettings : DevExpress.XtraEditors.XtraForm
    {
        private void SaveConfig()
        {
            QuotingConfigManager quotingConfigManager = new QuotingConfigManager();

            QuotingSettingsObject myQuotingSettings = new QuotingSettingsObject();

            myQuotingSettings.QuotingSettingsObjectId = quotingSettings.QuotingSettingsObjectId;

            myQuotingSettings.CompanyName = txtCompanyName.Text;
            myQuotingSettings.CompanyAddress = txtCompanyAddress.Text;
            myQuotingSettings.CompanyHeader = txtCompanyHeader.Text;
            myQuotingSettings.CompanyPhone = txtCompanyPhone.Text;
            myQuotingSettings.CompanyFax = txtCompanyFax.Text;
            myQuotingSettings.CompanyEmail = txtCompanyEmail.Text;
            myQuotingSettings.AccountNumber = txtAccountNumber.Text;
            myQuotingSettings.CompanyWebsite = txtCompanyWebsite.Text;
            myQuotingSettings.Currencies = txtCurrencies.Text;
            myQuotingSettings.SalesTaxNumber = txtSalesTaxNoData.Text;
            myQuotingSettings.Disclaimer = txtDisclaimer.Text;
            myQuotingSettings.Prefix = txtPrefix.Text;
            myQuotingSettings.Suffix = txtSuffix.Text;

            myQuotingSettings.MinDigits = Convert.ToInt32(spnQuoteLength.Value);

            myQuotingSettings.QuoteNumber = Convert.ToInt32(spnExpiryDate.Value).ToString();

            myQuotingSettings.LogoData = ImageToBase64(pbCompanyLogo.Image);

            myQuotingSettings.EmailBody = txtEmailBody.Text;
            myQuotingSettings.QuoteNumber = txtQuoteNumber.Text;

            myQuotingSettings.EmailPreferences.DisplayName = txtEmail_DisplayName.Text;
            myQuotingSettings.EmailPreferences.EmailAddress = txtEmail_EmailAddress.Text;
            myQuotingSettings.EmailPreferences.SMTPServer = txtEmail_SmtpServer.Text;
            myQuotingSettings.EmailPreferences.SMTPUsername = txtEmail_Username.Text;
            myQuotingSettings.EmailPreferences.SMTPPassword = txtEmail_Password.Text;
            myQuotingSettings.EmailPreferences.SMTPPort = spnEmail_Port.Value;
            myQuotingSettings.EmailPreferences.SMTPSSL = cheSmtp_EnableTLS.Checked;
            myQuotingSettings.EmailPreferences.SMTPTLS = chePop3Smtp_EnableTLSSSL.Checked;

            myQuotingSettings.DocumentFont = lblDocumentFont.Text.Split('-')[0].Trim();
            myQuotingSettings.DocumentFontSize = (float)Convert.ToDouble(lblDocumentFont.Text.Split('-')[1].Replace("pt", "").Trim());

            myQuotingSettings.HeaderFont = lblDocumentHeaderFont.Text.Split('-')[0].Trim();
            myQuotingSettings.HeaderFontSize = (float)Convert.ToDouble(lblDocumentHeaderFont.Text.Split('-')[1].Replace("pt", "").Trim());

            myQuotingSettings.CompanyHeaderFont = lblCompanyHeaderFont.Text.Split('-')[0].Trim();
            myQuotingSettings.CompanyHeaderFontSize = (float)Convert.ToDouble(lblCompanyHeaderFont.Text.Split('-')[1].Replace("pt", "").Trim());

            myQuotingSettings.HeaderBackgroundColor = Color.FromName(cboBackColor.Text.Trim()).ToArgb();
            myQuotingSettings.HeaderForegroundColor = Color.FromName(cboForeColor.Text.Trim()).ToArgb();

            quotingConfigManager.SaveConfig(myQuotingSettings);

            DialogResult = DialogResult.OK;

            Close();
        }

        private string ImageToBase64(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);

                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private Image GetImageFromString(string base64Image)
        {
            if (String.IsNullOrEmpty(base64Image))
                return null;

            Image returnValue;

            using (MemoryStream stream = GetStreamFromString(base64Image))
            {
                returnValue = Image.FromStream(stream);

                stream.Close();
            }

            return returnValue;
        }

        private static MemoryStream GetStreamFromString(string base64Image)
        {
            // convert base64 string to bytes
            var bytes = Convert.FromBase64String(FixBase64ForImage(base64Image));

            var stream = new MemoryStream(bytes);
            return stream;
        }

        public static string FixBase64ForImage(string Image)
        {
            StringBuilder sbText = new StringBuilder(Image, Image.Length);
            sbText.Replace("\r\n", String.Empty); sbText.Replace(" ", String.Empty);
            return sbText.ToString();
        }
    }
}
