using DevExpress.XtraEditors;
using CYLERIA.Utils.Quoting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuotingSettings : XtraForm
    {
        private void FormQuotingSettings_Load(object sender, EventArgs e)
        {
            CreateGrid();

            CreateFonts();

            CreateColours();

            quotingConfigManager = new QuotingConfigManager();

            quotingSettings = quotingConfigManager.LoadConfig();

            if (quotingSettings == null)
            {
                MessageBox.Show("Quoting --->" + "Settings not found, default settings will be applied.", "Quoting", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                quotingSettings = new QuotingSettingsObject();

                quotingSettings.DocumentFont = "Segoe UI"; quotingSettings.DocumentFontSize = 8.25f; quotingSettings.IsDocumentFontBold = false; quotingSettings.IsDocumentFontItalic = false;

                quotingSettings.HeaderFont = "Segoe UI"; quotingSettings.HeaderFontSize = 12; quotingSettings.IsHeaderFontBold = true; quotingSettings.IsHeaderFontItalic = false;

                quotingSettings.CompanyHeaderFont = "Segoe UI"; quotingSettings.CompanyHeaderFontSize = 14.25f; quotingSettings.IsCompanyHeaderFontBold = true; quotingSettings.IsCompanyHeaderFontItalic = false;

                quotingSettings.HeaderBackgroundColor = Color.Green.ToArgb();
                quotingSettings.HeaderForegroundColor = Color.White.ToArgb();

                quotingSettings.Prefix = "";
                quotingSettings.Suffix = "";
                quotingSettings.MinDigits = 1;
            }

            txtCompanyName.Text = quotingSettings.CompanyName;
            txtCompanyAddress.Text = quotingSettings.CompanyAddress;
            txtCompanyHeader.Text = quotingSettings.CompanyHeader;
            txtCompanyPhone.Text = quotingSettings.CompanyPhone;
            txtCompanyFax.Text = quotingSettings.CompanyFax;
            txtCompanyEmail.Text = quotingSettings.CompanyEmail;
            txtAccountNumber.Text = quotingSettings.AccountNumber;
            txtCompanyWebsite.Text = quotingSettings.CompanyWebsite;

            txtCurrencies.Text = quotingSettings.Currencies;

            txtSalesTaxNoData.Text = quotingSettings.SalesTaxNumber;
            txtDisclaimer.Text = quotingSettings.Disclaimer;
            txtPrefix.Text = quotingSettings.Prefix;
            txtSuffix.Text = quotingSettings.Suffix;
            spnQuoteLength.Value = quotingSettings.MinDigits;
            txtEmailBody.Text = quotingSettings.EmailBody;
            txtQuoteNumber.Text = quotingSettings.QuoteNumber;

            spnExpiryDate.Value = Decimal.Parse(quotingSettings.QuoteNumber);

            txtEmail_DisplayName.Text = quotingSettings.EmailPreferences.DisplayName;
            txtEmail_EmailAddress.Text = quotingSettings.EmailPreferences.EmailAddress;
            txtEmail_SmtpServer.Text = quotingSettings.EmailPreferences.SMTPServer;
            txtEmail_Username.Text = quotingSettings.EmailPreferences.SMTPUsername;
            txtEmail_Password.Text = quotingSettings.EmailPreferences.SMTPPassword;
            spnEmail_Port.Value = quotingSettings.EmailPreferences.SMTPPort;
            cheSmtp_EnableTLS.Checked = quotingSettings.EmailPreferences.SMTPSSL;
            chePop3Smtp_EnableTLSSSL.Checked = quotingSettings.EmailPreferences.SMTPTLS;

            lblDocumentFont.Font = new Font(quotingSettings.DocumentFontProperties.GetFont(), quotingSettings.DocumentFontSize);
            lblDocumentFont.Text = quotingSettings.DocumentFont + " - " + quotingSettings.DocumentFontSize + "pt";

            lblDocumentHeaderFont.Font = new Font(quotingSettings.HeaderFontProperties.GetFont(), quotingSettings.HeaderFontSize);
            lblDocumentHeaderFont.Text = quotingSettings.HeaderFont + " - " + quotingSettings.HeaderFontSize + "pt";

            lblCompanyHeaderFont.Font = new Font(quotingSettings.CompanyHeaderFontProperties.GetFont(), quotingSettings.CompanyHeaderFontSize);
            lblCompanyHeaderFont.Text = quotingSettings.CompanyHeaderFont + " - " + quotingSettings.CompanyHeaderFontSize + "pt";

            lblDocumentHeaderFontBackgroundColor.BackColor = Color.FromArgb(quotingSettings.HeaderBackgroundColor);
            lblDocumentHeaderFontBackgroundColor.ForeColor = Color.FromArgb(quotingSettings.HeaderForegroundColor);

            if (String.IsNullOrEmpty(quotingSettings.LogoData.Trim()) == false)
            {
                pbCompanyLogo.Image = GetImageFromString(quotingSettings.LogoData.Trim());
            }
        }

        private void CreateGrid()
        {
            DataSet _DataSet = new DataSet();

            DataTable dtTaxes = new DataTable();

            #region Columns

            dtTaxes.Columns.Add(new DataColumn(TaxSettings.GridColumn_TaxName, typeof(string)));
            dtTaxes.Columns.Add(new DataColumn(TaxSettings.GridColumn_TaxPercent, typeof(decimal)));
            dtTaxes.Columns.Add(new DataColumn(TaxSettings.GridColumn_TaxDescription, typeof(string)));
            dtTaxes.Columns.Add(new DataColumn(TaxSettings.GridColumn_TaxAccount, typeof(string)));
            dtTaxes.Columns.Add(new DataColumn(TaxSettings.GridColumn_TaxEnabled, typeof(bool)));
            dtTaxes.Columns.Add(new DataColumn(TaxSettings.GridColumn_TaxPriority, typeof(decimal)));

            #endregion

            List<TaxSettings> lstTaxes = TaxSetting.GetSettings();

            foreach (TaxSettings ts in lstTaxes)
            {
                DataRow drTax = dtTaxes.NewRow();

                drTax[TaxSettings.GridColumn_TaxName] = ts.GetTaxName();
                drTax[TaxSettings.GridColumn_TaxDescription] = ts.GetTaxDescription();
                drTax[TaxSettings.GridColumn_TaxAccount] = ts.GetTaxAccountNumber();
                drTax[TaxSettings.GridColumn_TaxEnabled] = ts.GetTaxEnabled();
                drTax[TaxSettings.GridColumn_TaxPriority] = ts.GetPriority();

                dtTaxes.Rows.Add(drTax);
            }

            _DataSet.Tables.Add(dtTaxes);

            gridTaxes.DataSource = _DataSet.Tables[0];


            if (gridViewTaxes.Columns.Count < 1)
            {
                #region Columns

                var gridColTaxName = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColTaxName.Caption = "Name";
                gridColTaxName.FieldName = "TaxName";
                gridColTaxName.Visible = true;

                var gridColTaxPercent = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColTaxPercent.Caption = "Percent";
                gridColTaxPercent.FieldName = "TaxPercent";
                gridColTaxPercent.Visible = true;

                var gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn1.Caption = "Description";
                gridColumn1.FieldName = "TaxDescription";
                gridColumn1.Visible = true;

                var gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn2.Caption = "Account Number";
                gridColumn2.FieldName = "TaxAccount";
                gridColumn2.Visible = true;

                var gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn3.Caption = "Enabled";
                gridColumn3.FieldName = "TaxEnabled";
                gridColumn3.Visible = true;

                var gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn4.Caption = "Priority";
                gridColumn4.FieldName = "TaxPriority";
                gridColumn4.Visible = true;

                gridViewTaxes.Columns.Add(gridColTaxName);
                gridViewTaxes.Columns.Add(gridColTaxPercent);
                gridViewTaxes.Columns.Add(gridColumn1);
                gridViewTaxes.Columns.Add(gridColumn2);
                gridViewTaxes.Columns.Add(gridColumn3);
                gridViewTaxes.Columns.Add(gridColumn4);

                #endregion

                #region Tax Percent Column Formatting

                gridViewTaxes.Columns[TaxSettings.GridColumn_TaxPercent].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridViewTaxes.Columns[TaxSettings.GridColumn_TaxPercent].DisplayFormat.FormatString = "{0:f2}%";
                gridViewTaxes.Columns[TaxSettings.GridColumn_TaxPercent].DisplayFormat.FormatString = "{0:####0.00\\%}";
                gridViewTaxes.Columns[TaxSettings.GridColumn_TaxPercent].DisplayFormat.FormatString = "{0:n2} %";

                repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                repositoryItemTextEdit1.Mask.EditMask = "n2";
                repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = false;

                gridViewTaxes.Columns[TaxSettings.GridColumn_TaxPercent].ColumnEdit = repositoryItemTextEdit1;

                #endregion
            }
        }

        private void CreateFonts()
        {
            cboFontSizes.Properties.Items.Clear();
            cboHeaderFontSizes.Properties.Items.Clear();

            cboFontSizes.Properties.Items.AddRange(new object[] {
            ".5",
            ".75",
            "1",
            "1.25",
            "1.5",
            "1.75",
            "2",
            "2.25",
            "2.5",
            "2.75",
            "3",
            "3.25",
            "3.5",
            "3.75",
            "4",
            "4.25",
            "4.5",
            "4.75",
            "5",
            "5.25",
            "5.5",
            "5.75",
            "6",
            "6.25",
            "6.5",
            "6.75",
            "7",
            "7.25",
            "7.5",
            "7.75",
            "8",
            "8.25",
            "8.5",
            "8.75",
            "9",
            "9.25",
            "9.5",
            "9.75",
            "10",
            "10.5",
            "11",
            "11.5",
            "12",
            "12.5",
            "13",
            "13.5",
            "14",
            "14.5",
            "15",
            "15.5",
            "16",
            "16.5",
            "17",
            "17.5",
            "18",
            "18.5",
            "19",
            "19.5",
            "20",
            "20.5",
            "21",
            "21.5",
            "22",
            "22.5",
            "23",
            "23.5",
            "24",
            "24.5",
            "25",
            "25.5",
            "26",
            "26.5",
            "27",
            "27.5",
            "28",
            "28.5",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36"});


            cboHeaderFontSizes.Properties.Items.AddRange(new object[] {
            ".5",
            ".75",
            "1",
            "1.25",
            "1.5",
            "1.75",
            "2",
            "2.25",
            "2.5",
            "2.75",
            "3",
            "3.25",
            "3.5",
            "3.75",
            "4",
            "4.25",
            "4.5",
            "4.75",
            "5",
            "5.25",
            "5.5",
            "5.75",
            "6",
            "6.25",
            "6.5",
            "6.75",
            "7",
            "7.25",
            "7.5",
            "7.75",
            "8",
            "8.25",
            "8.5",
            "8.75",
            "9",
            "9.25",
            "9.5",
            "9.75",
            "10",
            "10.5",
            "11",
            "11.5",
            "12",
            "12.5",
            "13",
            "13.5",
            "14",
            "14.5",
            "15",
            "15.5",
            "16",
            "16.5",
            "17",
            "17.5",
            "18",
            "18.5",
            "19",
            "19.5",
            "20",
            "20.5",
            "21",
            "21.5",
            "22",
            "22.5",
            "23",
            "23.5",
            "24",
            "24.5",
            "25",
            "25.5",
            "26",
            "26.5",
            "27",
            "27.5",
            "28",
            "28.5",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36"});
        }

        private void CreateColours()
        {
            var colProperties1 = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)this.cboForeColor.Properties;

            var colProperties2 = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)this.cboBackColor.Properties;

            var typeValue = typeof(Color);

            // Get the static properties.

            foreach (var prop in typeValue.GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public))
            {
                colProperties1.Items.Add(prop.Name);

                colProperties2.Items.Add(prop.Name);
            }
        }
    }
}
