/*
 * Opens a quote editor for one opportunity. On load it clears and recreates a working folder under
 * the user's temp directory, then loads the quoting settings, or a default object when none are
 * stored. It then builds and fills the tax grid and copies the opportunity's amount, quantity,
 * dates, currency and quote number into the editors. The Settings field is shared by these steps,
 * so it must be loaded before the tax grid and currency list read it. When the opportunity has no
 * quote number, one is generated from a counter in the stored settings, and the advanced counter
 * is saved immediately.
 */
#region #using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.IO;
using System.Windows.Forms;
using Act.Framework.Opportunities;
using Act.UI;
using GarmeLio;
using App.TokenResolution;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using Col = DevExpress.XtraGrid.Columns.GridColumn;
using LayoutView = DevExpress.XtraGrid.Views.Layout.LayoutView;
using CYLERIA.Utils.Quoting;
using Quoting4ActLanguage;

#endregion

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuoting : XtraForm
    {
        #region #Private Variables

        private DataTable productTable;
        private Opportunity opportunity;
        private BindingSource bindingSource;
        /// <summary>
        /// Replaced once by LoadSettings and again each time GetQuoteNumberText has to generate a
        /// number, so later readers see the most recently loaded copy.
        /// </summary>
        private QuotingSettingsObject Settings;
        private ActApplication application;

        private string TemplatePath = "";
        #endregion

        #region #Controls

        private System.ComponentModel.IContainer Components;
        private LabelControl labelCustomer;
        private TextEdit QuoteNumberEdit;
        private ComboBoxEdit CurrencyCombo;
        private LabelControl labelQuoteNumber;
        private XtraTabControl tabControl;
        private XtraTabPage tabPageProducts;
        private XtraTabPage tabPageTax;
        private GridControl gridControlItems;
        private GridView QuoteGrid;
        private DateEdit CloseDateEdit;
        private ComboBoxEdit ContactCombo;
        private LabelControl labelAmount;
        private SpinEdit AmountSpin;
        private LabelControl labelQuantity;
        private GridControl gridControlTax;
        private GridView gridViewTax;
        private SpinEdit QuantitySpin;
        private LabelControl labelCurrency;
        private GroupBox groupBoxDates;
        private LabelControl labelValidUntil;
        private GroupBox groupBoxActions;
        private SimpleButton buttonSave;
        private SimpleButton buttonSendEmail;
        private GroupBox groupBoxOptions;
        private CheckEdit SendEmailCheck;
        private CheckEdit OpenPdfCheck;
        private SimpleButton buttonPreview;
        private CheckEdit checkEditActive;
        private DateEdit ValidUntilEdit;
        private LabelControl labelCloseDate;
        private SimpleButton buttonClose;
        private SimpleButton buttonNewNumber;
        private SimpleButton buttonOk;
        private CheckEdit checkEditApproved;
        private SimpleButton buttonSettings;

        #endregion

        #region #Constructor 

        /// <summary>
        /// The opportunity is kept only as a source of field values; nothing in this class writes
        /// back to it.
        /// </summary>
        public FormQuoting(Opportunity opportunity)
        {
            application = (ActApplication)ActApplicationBase.ContextHandler;
            this.opportunity = opportunity;
            InitializeComponent();
        }

        #endregion

        #region #Public Methods

        /// <summary>
        /// Clearing DataSource first makes the grid drop its old binding before rebinding, even if
        /// the same list instance is assigned again. A null Settings yields an empty grid.
        /// </summary>
        public void LoadTaxGridData()
        {
            gridControlTax.DataSource = null;
            gridControlTax.DataSource = Settings?.TaxSettings;
        }

        #endregion

        #region #Private Methods

        /// <summary>
        /// Any exception during loading shows the exception text, is logged, and closes the form,
        /// so the user never sees a half-filled editor.
        /// </summary>
        private void HandleFormLoad(object sender, EventArgs e)
        {
            try
            {
                TemplatePath = Path.Combine(Path.GetTempPath(), LookupByIndex(182));
                // If the leftover folder cannot be deleted, the failure is ignored and the
                // existing folder is reused by the check below.
                try
                {
                    if (Directory.Exists(TemplatePath))
                        Directory.Delete(TemplatePath, true);
                }
                catch
                {
                }

                if (!Directory.Exists(TemplatePath)) Directory.CreateDirectory(TemplatePath);
                // Settings are loaded before the tax grid and the quote controls because both read
                // them.
                CreateBindingSource();
                LoadSettings();
                InitializeTaxGrid();
                RefreshQuoteControls();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Dictionary.MessageTXT_WriteFile + ex, TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(GetLoggerInstance(), ex.ToString(), LogLevel.ERROR);
                Close();
            }
        }
        private void LoadSettings()
        {
            var manager = new QuotingConfigManager();
            // A null result means no stored configuration exists, so a default is used in memory
            // without being saved here.
            Settings = (QuotingSettingsObject)LoadConfig(manager);
            if (Settings == null)
            {
                Settings = new QuotingSettingsObject();
            }
        }
        private void InitializeTaxGrid()
        {
            BuildTaxGridColumns();
            LoadTaxGridData();
        }
        /// <summary>
        /// Adds three columns in a fixed order, because the formatting below refers to them by
        /// index 0 and 1. The third column uses the same lookup for its caption and its field name.
        /// </summary>
        private void BuildTaxGridColumns()
        {
            Col col1 = new Col();
            col1.Caption = LookupByIndex(264);
            col1.FieldName = LookupByIndex(284);
            col1.Visible = true;
            gridViewTax.Columns.Add(col1);

            Col col2 = new Col();
            col2.Caption = LookupByIndex(296);
            col2.FieldName = LookupByIndex(318);
            col2.Visible = true;
            gridViewTax.Columns.Add(col2);

            Col col3 = new Col();
            col3.Caption = LookupByIndex(332);
            col3.FieldName = LookupByIndex(332);
            col3.Visible = true;
            gridViewTax.Columns.Add(col3);

            // Only the third column stays editable, and the second is displayed with a numeric
            // format.
            gridViewTax.Columns[0].OptionsColumn.ReadOnly = true;
            gridViewTax.Columns[1].OptionsColumn.ReadOnly = true;
            gridViewTax.Columns[1].DisplayFormat.FormatType = FormatType.Numeric;
            gridViewTax.Columns[1].DisplayFormat.FormatString = LookupByIndex(350);
        }
        private void CreateBindingSource()
        {
            bindingSource = new BindingSource();
        }
        /// <summary>
        /// The product table, contacts and currency list are filled before the dates and the quote
        /// number.
        /// </summary>
        private void RefreshQuoteControls()
        {
            BuildProductTable();
            LoadContacts();
            LoadComboBoxItems();
            UpdateExpiryDate();
            LoadOpportunityValues();
        }
        private void LoadOpportunityValues()
        {
            // The "as decimal?" cast gives null when the field is empty or holds another type, and
            // in that case the spin editor keeps its current value.
            decimal? amount = FindFieldDescriptor(LookupByIndex(358)).GetValue(opportunity) as decimal?;
            if (amount.HasValue)
                AmountSpin.Value = amount.Value;

            decimal? quantity = FindFieldDescriptor(LookupByIndex(418)).GetValue(opportunity) as decimal?;
            if (quantity.HasValue)
                QuantitySpin.Value = quantity.Value;

            // DateTime.MinValue marks an unset estimated close date, which is replaced by a date
            // 30 days from now.
            if (opportunity.EstimatedCloseDate == DateTime.MinValue)
                ValidUntilEdit.DateTime = DateTime.Now.AddDays(30);
            else
                ValidUntilEdit.DateTime = opportunity.EstimatedCloseDate;

            // When this custom date field has a value, it overrides the estimated close date set
            // just above.
            DateTime? endDate = FindFieldDescriptor(LookupByIndex(466)).GetValue(opportunity) as DateTime?;
            if (endDate.HasValue)
                ValidUntilEdit.DateTime = endDate.Value;

            // Passing false reuses the number already stored on the opportunity when there is one.
            QuoteNumberEdit.Text = GetQuoteNumberText(false);
        }
        /// <summary>
        /// With createNew true, or when the stored field is null or empty, a new number is
        /// generated. The settings are reloaded, and a default is saved if none exist. The counter
        /// is advanced and saved before the number is formatted, so every call that reaches
        /// generation consumes one value. Example: a stored counter "41" becomes 42, "42" is saved,
        /// and 42 is formatted and wrapped in the prefix and suffix.
        /// </summary>
        private string GetQuoteNumberText(bool createNew)
        {
            string quoteNumber = "";
            if (!createNew)
            {
                object value = FindFieldDescriptor(LookupByIndex(502)).GetValue(opportunity);
                quoteNumber = value != null ? value.ToString() : null;
            }
            if (!string.IsNullOrEmpty(quoteNumber))
                return quoteNumber;

            var manager = new QuotingConfigManager();
            Settings = (QuotingSettingsObject)LoadConfig(manager);
            if (Settings == null)
            {
                Settings = new QuotingSettingsObject();
                SaveConfig(manager, Settings);
            }

            string prefix = (string)GetPrefix(Settings);
            string suffix = (string)GetSuffix(Settings);
            int number;
            // With no counter stored yet, the counter is seeded from a lookup and the first number
            // issued is 1.
            if (GetQuoteNumber(Settings) == null)
            {
                SetQuoteNumber(Settings, LookupByIndex(530));
                number = 1;
            }
            else
            {
                // A non-numeric stored counter makes int.Parse throw, and during form load that
                // reaches the error handler in HandleFormLoad.
                number = int.Parse((string)GetQuoteNumber(Settings));
                number++;
                SetQuoteNumber(Settings, number.ToString());
            }
            SaveConfig(manager, Settings);

            // The format string is built from two looked-up pieces around the minimum digit count,
            // then applied to the number.
            string format = LookupByIndex(536) + GetMinDigits(Settings).ToString() + LookupByIndex(548);
            return prefix + string.Format(format, number) + suffix;
        }
        private void UpdateExpiryDate()
        {
            // Only the date part is compared, and both MinValue and MaxValue count as unset, which
            // gives a default of 30 days from now.
            if (opportunity.ActualCloseDate.Date == DateTime.MinValue.Date || opportunity.ActualCloseDate.Date == DateTime.MaxValue.Date)
                CloseDateEdit.DateTime = DateTime.Now.AddDays(30);
            else
                CloseDateEdit.DateTime = opportunity.ActualCloseDate;
        }
        /// <summary>
        /// Currencies are stored as one string with one entry per line. Empty lines are dropped, so
        /// "EUR\r\n\r\nUSD" yields two items.
        /// </summary>
        private void LoadComboBoxItems()
        {
            // Without a currency list, the combo keeps its existing items and the opportunity's
            // value is not applied.
            if (GetCurrencies(Settings) == null)
                return;

            string[] items = ((string)GetCurrencies(Settings)).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            CurrencyCombo.Properties.Items.Clear();
            CurrencyCombo.Properties.Items.AddRange(items);

            // The opportunity's stored value takes priority. Otherwise the first list entry is
            // selected, and with an empty list nothing is selected.
            object value = FindFieldDescriptor(LookupByIndex(554)).GetValue(opportunity);
            string status = value != null ? value.ToString() : null;
            if (!string.IsNullOrEmpty(status))
            {
                CurrencyCombo.Text = status;
            }
            else if (items.Length != 0)
            {
                CurrencyCombo.SelectedIndex = 0;
            }
        }

        #endregion
    }
}
