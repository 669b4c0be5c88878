using System.Drawing;
using System.Windows.Forms;

namespace GarmeLio
{
    partial class DocumentSettingsForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetTypeFromHandle(typeof(DocumentSettingsForm).TypeHandle));
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.FooterTextBox = new System.Windows.Forms.TextBox();
            this.imagePathLabel = new System.Windows.Forms.Label();
            this.imageOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.browseButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.clearImageButton = new System.Windows.Forms.Button();
            this.ImagePathTextBox = new System.Windows.Forms.TextBox();
            this.PrefixTextBox = new System.Windows.Forms.TextBox();
            this.captionLabel = new System.Windows.Forms.Label();
            this.fontLabel = new System.Windows.Forms.Label();
            this.SalesTaxNumberTextBox = new System.Windows.Forms.TextBox();
            this.DisclaimerTextBox = new System.Windows.Forms.TextBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.ColorPicker = new System.Windows.Forms.ColorDialog();
            this.BackColorBox = new System.Windows.Forms.TextBox();
            this.colorButton = new System.Windows.Forms.Button();
            this.fontButton = new System.Windows.Forms.Button();
            this.ForeColorBox = new System.Windows.Forms.TextBox();
            this.FontPicker = new System.Windows.Forms.FontDialog();
            this.secondFontButton = new System.Windows.Forms.Button();
            this.chooseBackColorButton = new System.Windows.Forms.Button();
            this.PrimaryFontBox = new System.Windows.Forms.TextBox();
            this.SecondaryFontBox = new System.Windows.Forms.TextBox();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.settingsTabs = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.taxTab = new System.Windows.Forms.TabPage();
            this.TaxGrid = new System.Windows.Forms.DataGridView();
            this.taxNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currencyTab = new System.Windows.Forms.TabPage();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.setDefaultButton = new System.Windows.Forms.Button();
            this.currencyLabel = new System.Windows.Forms.Label();
            this.CurrencyGrid = new System.Windows.Forms.DataGridView();
            this.SuffixTextBox = new System.Windows.Forms.TextBox();
            this.salesTaxNumberLabel = new System.Windows.Forms.Label();
            this.footerLabel = new System.Windows.Forms.Label();
            this.TemplateComboBox = new System.Windows.Forms.ComboBox();
            this.suffixLabel = new System.Windows.Forms.Label();
            this.loadTemplateButton = new System.Windows.Forms.Button();
            this.saveTemplateButton = new System.Windows.Forms.Button();
            this.disclaimerLabel = new System.Windows.Forms.Label();
            this.tableFontLabel = new System.Windows.Forms.Label();
            this.templateLabel = new System.Windows.Forms.Label();
            this.deleteTemplateButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            BeginInit(this.previewPictureBox);
            SuspendControlLayout(this.settingsTabs);
            SuspendControlLayout(this.generalTab);
            SuspendControlLayout(this.taxTab);
            BeginInit(this.TaxGrid);
            SuspendControlLayout(this.currencyTab);
            BeginInit(this.CurrencyGrid);
            SuspendContainerLayout(this);
            // 
            // imagePathLabel
            // 
            SetControlLocation(this.imagePathLabel, new Point(10, 15));
            SetControlName(this.imagePathLabel, "imagePathLabel");
            SetControlSize(this.imagePathLabel, new Size(115, 20));
            SetControlTabIndex(this.imagePathLabel, 0);
            SetLabelTextAlign(this.imagePathLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.imagePathLabel, "Image path");
            // 
            // ImagePathTextBox
            // 
            SetControlLocation(this.ImagePathTextBox, new Point(130, 15));
            SetControlName(this.ImagePathTextBox, "ImagePathTextBox");
            SetControlSize(this.ImagePathTextBox, new Size(270, 20));
            SetControlTabIndex(this.ImagePathTextBox, 1);
            // 
            // browseButton
            // 
            SetControlLocation(this.browseButton, new Point(405, 13));
            SetControlName(this.browseButton, "browseButton");
            SetControlSize(this.browseButton, new Size(80, 24));
            SetControlTabIndex(this.browseButton, 2);
            SetControlText(this.browseButton, "Browse...");
            SetButtonUseVisualStyleBackColor(this.browseButton, true);
            AddControlClickHandler(this.browseButton, new System.EventHandler(this.OnChooseImageClick));
            // 
            // clearImageButton
            // 
            SetControlLocation(this.clearImageButton, new Point(405, 40));
            SetControlName(this.clearImageButton, "clearImageButton");
            SetControlSize(this.clearImageButton, new Size(80, 24));
            SetControlTabIndex(this.clearImageButton, 3);
            SetButtonUseVisualStyleBackColor(this.clearImageButton, true);
            this.clearImageButton.Visible = false;
            AddControlClickHandler(this.clearImageButton, new System.EventHandler(this.HandlePlaceholderClick));
            // 
            // previewPictureBox
            // 
            SetPictureBorderStyle(this.previewPictureBox, BorderStyle.FixedSingle);
            SetControlLocation(this.previewPictureBox, new Point(495, 13));
            SetControlName(this.previewPictureBox, "previewPictureBox");
            SetControlSize(this.previewPictureBox, new Size(120, 90));
            SetPictureTabIndex(this.previewPictureBox, 4);
            SetPictureTabStop(this.previewPictureBox, false);
            // 
            // captionLabel
            // 
            SetControlLocation(this.captionLabel, new Point(10, 45));
            SetControlName(this.captionLabel, "captionLabel");
            SetControlSize(this.captionLabel, new Size(115, 20));
            SetControlTabIndex(this.captionLabel, 5);
            SetLabelTextAlign(this.captionLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.captionLabel, "Caption");
            // 
            // PrefixTextBox
            // 
            SetControlLocation(this.PrefixTextBox, new Point(130, 45));
            SetControlName(this.PrefixTextBox, "PrefixTextBox");
            SetControlSize(this.PrefixTextBox, new Size(100, 20));
            SetControlTabIndex(this.PrefixTextBox, 6);
            // 
            // suffixLabel
            // 
            SetControlLocation(this.suffixLabel, new Point(240, 45));
            SetControlName(this.suffixLabel, "suffixLabel");
            SetControlSize(this.suffixLabel, new Size(55, 20));
            SetControlTabIndex(this.suffixLabel, 7);
            SetLabelTextAlign(this.suffixLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.suffixLabel, "Suffix");
            // 
            // SuffixTextBox
            // 
            SetControlLocation(this.SuffixTextBox, new Point(300, 45));
            SetControlName(this.SuffixTextBox, "SuffixTextBox");
            SetControlSize(this.SuffixTextBox, new Size(100, 20));
            SetControlTabIndex(this.SuffixTextBox, 8);
            // 
            // salesTaxNumberLabel
            // 
            SetControlLocation(this.salesTaxNumberLabel, new Point(10, 75));
            SetControlName(this.salesTaxNumberLabel, "salesTaxNumberLabel");
            SetControlSize(this.salesTaxNumberLabel, new Size(115, 20));
            SetControlTabIndex(this.salesTaxNumberLabel, 9);
            SetLabelTextAlign(this.salesTaxNumberLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.salesTaxNumberLabel, "Sales tax number");
            // 
            // SalesTaxNumberTextBox
            // 
            SetControlLocation(this.SalesTaxNumberTextBox, new Point(130, 75));
            SetControlName(this.SalesTaxNumberTextBox, "SalesTaxNumberTextBox");
            SetControlSize(this.SalesTaxNumberTextBox, new Size(270, 20));
            SetControlTabIndex(this.SalesTaxNumberTextBox, 10);
            // 
            // footerLabel
            // 
            SetControlLocation(this.footerLabel, new Point(10, 105));
            SetControlName(this.footerLabel, "footerLabel");
            SetControlSize(this.footerLabel, new Size(115, 20));
            SetControlTabIndex(this.footerLabel, 11);
            SetLabelTextAlign(this.footerLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.footerLabel, "Footer");
            // 
            // FooterTextBox
            // 
            SetControlLocation(this.FooterTextBox, new Point(130, 105));
            SetControlName(this.FooterTextBox, "FooterTextBox");
            SetControlSize(this.FooterTextBox, new Size(485, 20));
            SetControlTabIndex(this.FooterTextBox, 12);
            // 
            // disclaimerLabel
            // 
            SetControlLocation(this.disclaimerLabel, new Point(10, 135));
            SetControlName(this.disclaimerLabel, "disclaimerLabel");
            SetControlSize(this.disclaimerLabel, new Size(115, 20));
            SetControlTabIndex(this.disclaimerLabel, 13);
            SetLabelTextAlign(this.disclaimerLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.disclaimerLabel, "Disclaimer");
            // 
            // DisclaimerTextBox
            // 
            SetTextBoxBaseMultiline(this.DisclaimerTextBox, true);
            SetControlLocation(this.DisclaimerTextBox, new Point(130, 135));
            SetControlName(this.DisclaimerTextBox, "DisclaimerTextBox");
            SetControlSize(this.DisclaimerTextBox, new Size(485, 50));
            SetControlTabIndex(this.DisclaimerTextBox, 14);
            // 
            // infoLabel
            // 
            SetControlLocation(this.infoLabel, new Point(10, 195));
            SetControlName(this.infoLabel, "infoLabel");
            SetControlSize(this.infoLabel, new Size(115, 20));
            SetControlTabIndex(this.infoLabel, 15);
            SetLabelTextAlign(this.infoLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.infoLabel, "Information:");
            // 
            // EmailTextBox
            // 
            SetTextBoxBaseMultiline(this.EmailTextBox, true);
            SetControlLocation(this.EmailTextBox, new Point(130, 195));
            SetControlName(this.EmailTextBox, "EmailTextBox");
            SetControlSize(this.EmailTextBox, new Size(485, 50));
            SetControlTabIndex(this.EmailTextBox, 16);
            // 
            // chooseBackColorButton
            // 
            SetControlLocation(this.chooseBackColorButton, new Point(10, 255));
            SetControlName(this.chooseBackColorButton, "chooseBackColorButton");
            SetControlSize(this.chooseBackColorButton, new Size(115, 24));
            SetControlTabIndex(this.chooseBackColorButton, 17);
            SetControlText(this.chooseBackColorButton, "Back colour...");
            SetButtonUseVisualStyleBackColor(this.chooseBackColorButton, true);
            AddControlClickHandler(this.chooseBackColorButton, new System.EventHandler(this.HandleBackColorPick));
            // 
            // BackColorBox
            // 
            SetControlLocation(this.BackColorBox, new Point(130, 257));
            SetControlName(this.BackColorBox, "BackColorBox");
            SetTextBoxBaseReadOnly(this.BackColorBox, true);
            SetControlSize(this.BackColorBox, new Size(100, 20));
            SetControlTabIndex(this.BackColorBox, 18);
            SetBackColor(this.BackColorBox, GetWhiteColor());
            // 
            // colorButton
            // 
            SetControlLocation(this.colorButton, new Point(255, 255));
            SetControlName(this.colorButton, "colorButton");
            SetControlSize(this.colorButton, new Size(115, 24));
            SetControlTabIndex(this.colorButton, 19);
            SetControlText(this.colorButton, "Colour...");
            SetButtonUseVisualStyleBackColor(this.colorButton, true);
            AddControlClickHandler(this.colorButton, new System.EventHandler(this.HandleForeColorPick));
            // 
            // ForeColorBox
            // 
            SetControlLocation(this.ForeColorBox, new Point(375, 257));
            SetControlName(this.ForeColorBox, "ForeColorBox");
            SetTextBoxBaseReadOnly(this.ForeColorBox, true);
            SetControlSize(this.ForeColorBox, new Size(100, 20));
            SetControlTabIndex(this.ForeColorBox, 20);
            SetTextBoxTextAlign(this.ForeColorBox, HorizontalAlignment.Center);
            SetBackColor(this.ForeColorBox, GetWhiteColor());
            SetForeColor(this.ForeColorBox, GetBlackColor());
            SetControlText(this.ForeColorBox, "Font colour");
            // 
            // titleLabel
            // 
            SetControlLocation(this.titleLabel, new Point(60, 290));
            SetControlName(this.titleLabel, "titleLabel");
            SetControlSize(this.titleLabel, new Size(65, 20));
            SetControlTabIndex(this.titleLabel, 21);
            SetLabelTextAlign(this.titleLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.titleLabel, "Title");
            // 
            // PrimaryFontBox
            // 
            SetControlLocation(this.PrimaryFontBox, new Point(130, 290));
            SetControlName(this.PrimaryFontBox, "PrimaryFontBox");
            SetTextBoxBaseReadOnly(this.PrimaryFontBox, true);
            SetControlSize(this.PrimaryFontBox, new Size(270, 20));
            SetControlTabIndex(this.PrimaryFontBox, 22);
            SetControlText(this.PrimaryFontBox, "AaBbYyZz 123");
            // 
            // fontButton
            // 
            SetControlLocation(this.fontButton, new Point(405, 288));
            SetControlName(this.fontButton, "fontButton");
            SetControlSize(this.fontButton, new Size(80, 24));
            SetControlTabIndex(this.fontButton, 23);
            SetControlText(this.fontButton, "Font...");
            SetButtonUseVisualStyleBackColor(this.fontButton, true);
            AddControlClickHandler(this.fontButton, new System.EventHandler(this.HandleFontPick));
            // 
            // fontLabel
            // 
            SetControlLocation(this.fontLabel, new Point(10, 290));
            SetControlName(this.fontLabel, "fontLabel");
            SetControlSize(this.fontLabel, new Size(50, 20));
            SetControlTabIndex(this.fontLabel, 24);
            SetLabelTextAlign(this.fontLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.fontLabel, "Font");
            // 
            // tableFontLabel
            // 
            SetControlLocation(this.tableFontLabel, new Point(60, 325));
            SetControlName(this.tableFontLabel, "tableFontLabel");
            SetControlSize(this.tableFontLabel, new Size(65, 20));
            SetControlTabIndex(this.tableFontLabel, 24);
            SetLabelTextAlign(this.tableFontLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.tableFontLabel, "Table");
            // 
            // SecondaryFontBox
            // 
            SetControlLocation(this.SecondaryFontBox, new Point(130, 325));
            SetControlName(this.SecondaryFontBox, "SecondaryFontBox");
            SetTextBoxBaseReadOnly(this.SecondaryFontBox, true);
            SetControlSize(this.SecondaryFontBox, new Size(270, 20));
            SetControlTabIndex(this.SecondaryFontBox, 25);
            SetControlText(this.SecondaryFontBox, "AaBbYyZz 123");
            // 
            // secondFontButton
            // 
            SetControlLocation(this.secondFontButton, new Point(405, 323));
            SetControlName(this.secondFontButton, "secondFontButton");
            SetControlSize(this.secondFontButton, new Size(80, 24));
            SetControlTabIndex(this.secondFontButton, 26);
            SetControlText(this.secondFontButton, "Font...");
            SetButtonUseVisualStyleBackColor(this.secondFontButton, true);
            AddControlClickHandler(this.secondFontButton, new System.EventHandler(this.HandleSecondaryFontPick));
            // 
            // generalTab
            // 
            AddControlToCollection(GetControls(this.generalTab), this.imagePathLabel);
            AddControlToCollection(GetControls(this.generalTab), this.ImagePathTextBox);
            AddControlToCollection(GetControls(this.generalTab), this.browseButton);
            AddControlToCollection(GetControls(this.generalTab), this.clearImageButton);
            AddControlToCollection(GetControls(this.generalTab), this.previewPictureBox);
            AddControlToCollection(GetControls(this.generalTab), this.captionLabel);
            AddControlToCollection(GetControls(this.generalTab), this.PrefixTextBox);
            AddControlToCollection(GetControls(this.generalTab), this.suffixLabel);
            AddControlToCollection(GetControls(this.generalTab), this.SuffixTextBox);
            AddControlToCollection(GetControls(this.generalTab), this.salesTaxNumberLabel);
            AddControlToCollection(GetControls(this.generalTab), this.SalesTaxNumberTextBox);
            AddControlToCollection(GetControls(this.generalTab), this.footerLabel);
            AddControlToCollection(GetControls(this.generalTab), this.FooterTextBox);
            AddControlToCollection(GetControls(this.generalTab), this.disclaimerLabel);
            AddControlToCollection(GetControls(this.generalTab), this.DisclaimerTextBox);
            AddControlToCollection(GetControls(this.generalTab), this.infoLabel);
            AddControlToCollection(GetControls(this.generalTab), this.EmailTextBox);
            AddControlToCollection(GetControls(this.generalTab), this.chooseBackColorButton);
            AddControlToCollection(GetControls(this.generalTab), this.BackColorBox);
            AddControlToCollection(GetControls(this.generalTab), this.colorButton);
            AddControlToCollection(GetControls(this.generalTab), this.ForeColorBox);
            AddControlToCollection(GetControls(this.generalTab), this.titleLabel);
            AddControlToCollection(GetControls(this.generalTab), this.PrimaryFontBox);
            AddControlToCollection(GetControls(this.generalTab), this.fontButton);
            AddControlToCollection(GetControls(this.generalTab), this.fontLabel);
            AddControlToCollection(GetControls(this.generalTab), this.tableFontLabel);
            AddControlToCollection(GetControls(this.generalTab), this.SecondaryFontBox);
            AddControlToCollection(GetControls(this.generalTab), this.secondFontButton);
            SetTabPageLocation(this.generalTab, new Point(4, 22));
            SetControlName(this.generalTab, "generalTab");
            SetControlPadding(this.generalTab, new Padding(3));
            SetControlSize(this.generalTab, new Size(628, 360));
            SetTabPageTabIndex(this.generalTab, 0);
            SetControlText(this.generalTab, "General");
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // taxNameColumn
            // 
            SetDataGridViewColumnAutoSizeMode(this.taxNameColumn, DataGridViewAutoSizeColumnMode.Fill);
            SetDataGridViewColumnHeaderText(this.taxNameColumn, GetResourceText(264));
            SetDataGridViewColumnName(this.taxNameColumn, "taxNameColumn");
            // 
            // taxRateColumn
            // 
            SetDataGridViewColumnAutoSizeMode(this.taxRateColumn, DataGridViewAutoSizeColumnMode.Fill);
            SetDataGridViewColumnHeaderText(this.taxRateColumn, GetResourceText(296));
            SetDataGridViewColumnName(this.taxRateColumn, "taxRateColumn");
            // 
            // TaxGrid
            // 
            SetDataGridViewBackgroundColor(this.TaxGrid, GetControlBackColor());
            SetDataGridViewColumnHeadersHeightSizeMode(this.TaxGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            AddDataGridViewColumns(this.TaxGrid.Columns, new DataGridViewColumn[] { this.taxNameColumn, this.taxRateColumn });
            SetControlDock(this.TaxGrid, DockStyle.Fill);
            SetControlLocation(this.TaxGrid, new Point(3, 3));
            SetControlName(this.TaxGrid, "TaxGrid");
            SetControlSize(this.TaxGrid, new Size(622, 354));
            SetControlTabIndex(this.TaxGrid, 0);
            // 
            // taxTab
            // 
            AddControlToCollection(GetControls(this.taxTab), this.TaxGrid);
            SetTabPageLocation(this.taxTab, new Point(4, 22));
            SetControlName(this.taxTab, "taxTab");
            SetControlPadding(this.taxTab, new Padding(3));
            SetControlSize(this.taxTab, new Size(628, 360));
            SetTabPageTabIndex(this.taxTab, 1);
            SetControlText(this.taxTab, "Tax types");
            this.taxTab.UseVisualStyleBackColor = true;
            // 
            // currencyLabel
            // 
            SetControlLocation(this.currencyLabel, new Point(10, 12));
            SetControlName(this.currencyLabel, "currencyLabel");
            SetControlSize(this.currencyLabel, new Size(400, 20));
            SetControlTabIndex(this.currencyLabel, 0);
            SetLabelTextAlign(this.currencyLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.currencyLabel, "Currencies");
            // 
            // CurrencyGrid
            // 
            SetDataGridViewAllowUserToAddRows(this.CurrencyGrid, false);
            SetDataGridViewAllowUserToDeleteRows(this.CurrencyGrid, false);
            SetDataGridViewBackgroundColor(this.CurrencyGrid, GetControlBackColor());
            SetDataGridViewColumnHeadersHeightSizeMode(this.CurrencyGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            SetControlLocation(this.CurrencyGrid, new Point(10, 38));
            this.CurrencyGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.CurrencyGrid.MultiSelect = false;
            SetControlName(this.CurrencyGrid, "CurrencyGrid");
            SetDataGridViewReadOnly(this.CurrencyGrid, true);
            SetDataGridViewRowHeadersVisible(this.CurrencyGrid, false);
            SetDataGridViewSelectionMode(this.CurrencyGrid, DataGridViewSelectionMode.FullRowSelect);
            SetControlSize(this.CurrencyGrid, new Size(480, 310));
            SetControlTabIndex(this.CurrencyGrid, 1);
            // 
            // addButton
            // 
            SetControlLocation(this.addButton, new Point(505, 38));
            SetControlName(this.addButton, "addButton");
            SetControlSize(this.addButton, new Size(110, 24));
            SetControlTabIndex(this.addButton, 2);
            SetControlText(this.addButton, "Add...");
            SetButtonUseVisualStyleBackColor(this.addButton, true);
            AddControlClickHandler(this.addButton, new System.EventHandler(this.HandleAddCurrency));
            // 
            // removeButton
            // 
            SetControlLocation(this.removeButton, new Point(505, 68));
            SetControlName(this.removeButton, "removeButton");
            SetControlSize(this.removeButton, new Size(110, 24));
            SetControlTabIndex(this.removeButton, 3);
            SetControlText(this.removeButton, "Remove");
            SetButtonUseVisualStyleBackColor(this.removeButton, true);
            AddControlClickHandler(this.removeButton, new System.EventHandler(this.HandleRemoveCurrency));
            // 
            // setDefaultButton
            // 
            SetControlLocation(this.setDefaultButton, new Point(505, 98));
            SetControlName(this.setDefaultButton, "setDefaultButton");
            SetControlSize(this.setDefaultButton, new Size(110, 24));
            SetControlTabIndex(this.setDefaultButton, 4);
            SetControlText(this.setDefaultButton, "Set as default");
            SetButtonUseVisualStyleBackColor(this.setDefaultButton, true);
            AddControlClickHandler(this.setDefaultButton, new System.EventHandler(this.HandleSetDefaultCurrency));
            // 
            // currencyTab
            // 
            AddControlToCollection(GetControls(this.currencyTab), this.currencyLabel);
            AddControlToCollection(GetControls(this.currencyTab), this.CurrencyGrid);
            AddControlToCollection(GetControls(this.currencyTab), this.addButton);
            AddControlToCollection(GetControls(this.currencyTab), this.removeButton);
            AddControlToCollection(GetControls(this.currencyTab), this.setDefaultButton);
            SetTabPageLocation(this.currencyTab, new Point(4, 22));
            SetControlName(this.currencyTab, "currencyTab");
            SetControlPadding(this.currencyTab, new Padding(3));
            SetControlSize(this.currencyTab, new Size(628, 360));
            SetTabPageTabIndex(this.currencyTab, 2);
            SetControlText(this.currencyTab, "Currencies");
            this.currencyTab.UseVisualStyleBackColor = true;
            // 
            // settingsTabs
            // 
            AddControlToCollection(GetControls(this.settingsTabs), this.generalTab);
            AddControlToCollection(GetControls(this.settingsTabs), this.taxTab);
            AddControlToCollection(GetControls(this.settingsTabs), this.currencyTab);
            SetControlLocation(this.settingsTabs, new Point(8, 8));
            SetControlName(this.settingsTabs, "settingsTabs");
            SetTabControlSelectedIndex(this.settingsTabs, 0);
            SetControlSize(this.settingsTabs, new Size(636, 386));
            SetControlTabIndex(this.settingsTabs, 0);
            // 
            // imageOpenDialog
            // 
            SetFileDialogFileName(this.imageOpenDialog, "");
            this.imageOpenDialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
            // 
            // templateLabel
            // 
            SetControlLocation(this.templateLabel, new Point(10, 405));
            SetControlName(this.templateLabel, "templateLabel");
            SetControlSize(this.templateLabel, new Size(60, 20));
            SetControlTabIndex(this.templateLabel, 1);
            SetLabelTextAlign(this.templateLabel, ContentAlignment.MiddleLeft);
            SetControlText(this.templateLabel, "Template");
            // 
            // TemplateComboBox
            // 
            SetComboBoxDropDownStyle(this.TemplateComboBox, ComboBoxStyle.DropDown);
            SetListControlFormattingEnabled(this.TemplateComboBox, true);
            SetControlLocation(this.TemplateComboBox, new Point(75, 405));
            SetControlName(this.TemplateComboBox, "TemplateComboBox");
            SetControlSize(this.TemplateComboBox, new Size(150, 21));
            SetControlTabIndex(this.TemplateComboBox, 2);
            AddComboBoxSelectedIndexChangedHandler(this.TemplateComboBox, new System.EventHandler(this.HandleLoadTemplate));
            // 
            // loadTemplateButton
            // 
            SetControlLocation(this.loadTemplateButton, new Point(230, 403));
            SetControlName(this.loadTemplateButton, "loadTemplateButton");
            SetControlSize(this.loadTemplateButton, new Size(60, 24));
            SetControlTabIndex(this.loadTemplateButton, 3);
            SetControlText(this.loadTemplateButton, "Load");
            SetButtonUseVisualStyleBackColor(this.loadTemplateButton, true);
            AddControlClickHandler(this.loadTemplateButton, new System.EventHandler(this.HandleLoadTemplate));
            // 
            // saveTemplateButton
            // 
            SetControlLocation(this.saveTemplateButton, new Point(295, 403));
            SetControlName(this.saveTemplateButton, "saveTemplateButton");
            SetControlSize(this.saveTemplateButton, new Size(70, 24));
            SetControlTabIndex(this.saveTemplateButton, 4);
            SetControlText(this.saveTemplateButton, "Save as...");
            SetButtonUseVisualStyleBackColor(this.saveTemplateButton, true);
            AddControlClickHandler(this.saveTemplateButton, new System.EventHandler(this.HandleSaveTemplate));
            // 
            // deleteTemplateButton
            // 
            SetControlLocation(this.deleteTemplateButton, new Point(370, 403));
            SetControlName(this.deleteTemplateButton, "deleteTemplateButton");
            SetControlSize(this.deleteTemplateButton, new Size(60, 24));
            SetControlTabIndex(this.deleteTemplateButton, 5);
            SetControlText(this.deleteTemplateButton, "Delete");
            SetButtonUseVisualStyleBackColor(this.deleteTemplateButton, true);
            AddControlClickHandler(this.deleteTemplateButton, new System.EventHandler(this.HandleDeleteTemplate));
            // 
            // applyButton
            // 
            SetControlLocation(this.applyButton, new Point(484, 403));
            SetControlName(this.applyButton, "applyButton");
            SetControlSize(this.applyButton, new Size(75, 24));
            SetControlTabIndex(this.applyButton, 6);
            SetControlText(this.applyButton, "Apply");
            SetButtonUseVisualStyleBackColor(this.applyButton, true);
            AddControlClickHandler(this.applyButton, new System.EventHandler(this.OnSaveClick));
            // 
            // cancelButton
            // 
            SetControlLocation(this.cancelButton, new Point(565, 403));
            SetControlName(this.cancelButton, "cancelButton");
            SetControlSize(this.cancelButton, new Size(75, 24));
            SetControlTabIndex(this.cancelButton, 7);
            SetControlText(this.cancelButton, "Cancel");
            SetButtonUseVisualStyleBackColor(this.cancelButton, true);
            AddControlClickHandler(this.cancelButton, new System.EventHandler(this.OnCancelClick));
            // 
            // DocumentSettingsForm
            // 
            SetContainerAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetContainerAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(652, 437));
            AddControlToCollection(GetChildControls(this), this.settingsTabs);
            AddControlToCollection(GetChildControls(this), this.templateLabel);
            AddControlToCollection(GetChildControls(this), this.TemplateComboBox);
            AddControlToCollection(GetChildControls(this), this.loadTemplateButton);
            AddControlToCollection(GetChildControls(this), this.saveTemplateButton);
            AddControlToCollection(GetChildControls(this), this.deleteTemplateButton);
            AddControlToCollection(GetChildControls(this), this.applyButton);
            AddControlToCollection(GetChildControls(this), this.cancelButton);
            SetFormBorderStyle(this, FormBorderStyle.FixedDialog);
            SetFormIcon(this, GetResourceObject(resources, "$this.Icon"));
            SetFormMaximizeBox(this, false);
            SetFormMinimizeBox(this, false);
            SetControlMinimumSize(this, new Size(668, 476));
            SetControlDisplayName(this, "DocumentSettingsForm");
            SetFormStartPosition(this, FormStartPosition.CenterParent);
            SetControlText(this, "Document Settings");
            AddFormLoadHandler(this, new System.EventHandler(this.LoadSettingsIntoControls));
            EndInit(this.previewPictureBox);
            ResumeControlLayout(this.settingsTabs, false);
            ResumeControlLayout(this.generalTab, false);
            PerformControlLayout(this.generalTab);
            ResumeControlLayout(this.taxTab, false);
            EndInit(this.TaxGrid);
            ResumeControlLayout(this.currencyTab, false);
            EndInit(this.CurrencyGrid);
            ResumeContainerLayout(this, false);
            PerformControlLayout(this);
        }

        #endregion

        private System.Windows.Forms.Label disclaimerLabel;
        private System.Windows.Forms.Label tableFontLabel;
        private System.Windows.Forms.Label templateLabel;
        private System.Windows.Forms.Button deleteTemplateButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
