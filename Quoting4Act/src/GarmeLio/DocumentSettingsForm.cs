/*
 * Shows a dialog for editing quote-document settings: an image, footer, prefix, suffix, tax
 * number, disclaimer, contact email, colours, two fonts, tax rates and currencies. On load,
 * LoadSettingsIntoControls reads a ConfigurationItem from the file store into the controls, using
 * an empty item if the store has nothing. OnSaveClick copies the controls back into that same item
 * and writes it to the store. The configuration field carries the item between these two handlers,
 * and SetupCurrencyGrid reads it, so it must be set before the grid is built.
 */
using ConfigurationStorage;
using Act.Framework;
using Act.UI;
using Act.Shared.Collections;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GarmeLio
{
    public partial class DocumentSettingsForm : Form
    {
        private ConfigurationFileStore configStore = new ConfigurationFileStore();
        /// <summary>
        /// Holds the item read at load and written at save. It stays null until
        /// LoadSettingsIntoControls runs, which is why OnSaveClick and the load error path both
        /// create one when it is missing.
        /// </summary>
        private ConfigurationItem configuration;
        private Quoting4ActLanguage.LanguageSelector languageSelector = Quoting4ActLanguage.LanguageSelector.GetInstance();
        private IContainer components;
        private PictureBox previewPictureBox;
        private Label titleLabel;
        private TextBox FooterTextBox;
        private Label imagePathLabel;
        private OpenFileDialog imageOpenDialog;
        private Button browseButton;
        private Button applyButton;
        private Button clearImageButton;
        private TextBox ImagePathTextBox;
        private TextBox PrefixTextBox;
        private Label captionLabel;
        private Label fontLabel;
        private TextBox SalesTaxNumberTextBox;
        private TextBox DisclaimerTextBox;
        private Label infoLabel;
        private ColorDialog ColorPicker;
        private TextBox BackColorBox;
        private Button colorButton;
        private Button fontButton;
        private TextBox ForeColorBox;
        private FontDialog FontPicker;
        private Button secondFontButton;
        private Button chooseBackColorButton;
        private TextBox PrimaryFontBox;
        private TextBox SecondaryFontBox;
        private TextBox EmailTextBox;
        private TabControl settingsTabs;
        private TabPage generalTab;
        private TabPage taxTab;
        private DataGridView TaxGrid;
        private DataGridViewTextBoxColumn taxNameColumn;
        private DataGridViewTextBoxColumn taxRateColumn;
        private TabPage currencyTab;
        private Button addButton;
        private Button removeButton;
        private Button setDefaultButton;
        private Label currencyLabel;
        private DataGridView CurrencyGrid;
        private TextBox SuffixTextBox;
        private Label salesTaxNumberLabel;
        private Label footerLabel;
        private ComboBox TemplateComboBox;
        private Label suffixLabel;
        private Button loadTemplateButton;
        private Button saveTemplateButton;

        public DocumentSettingsForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Leaves the path and preview as they are when the dialog is cancelled; otherwise it
        /// stores the chosen file and previews it.
        /// </summary>
        private void OnChooseImageClick(object sender, EventArgs e)
        {
            if (imageOpenDialog.ShowDialog() != DialogResult.OK)
                return;

            ImagePathTextBox.Text = imageOpenDialog.FileName;
            ShowPreviewImage(ImagePathTextBox.Text);
        }

        /// <summary>
        /// Reading the file's bytes into a MemoryStream, instead of opening the file directly,
        /// keeps the image file from staying open while the preview uses it. The previous image is
        /// disposed before the new one replaces it, so repeated browsing does not build up
        /// undisposed images. A missing or unreadable file throws to the caller.
        /// </summary>
        private void ShowPreviewImage(string fileName)
        {
            Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName)));
            ImagePathTextBox.Text = fileName;
            previewPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            previewPictureBox.Image?.Dispose();
            previewPictureBox.Image = image;
        }

        /// <summary>
        /// Fills every control from the stored configuration. The captions come from
        /// GetLanguageString for the resource ids shown, and colorButton and fontButton use the
        /// same id.
        /// </summary>
        private void LoadSettingsIntoControls(object sender, EventArgs e)
        {
            titleLabel.Text = (string)GetLanguageString(languageSelector, GetResourceText(10314));
            colorButton.Text = (string)GetLanguageString(languageSelector, GetResourceText(10326));
            fontButton.Text = (string)GetLanguageString(languageSelector, GetResourceText(10326));
            captionLabel.Text = (string)GetLanguageString(languageSelector, GetResourceText(10338));
            fontLabel.Text = (string)GetLanguageString(languageSelector, GetResourceText(10366));
            imagePathLabel.Text = (string)GetLanguageString(languageSelector, GetResourceText(10406));
            Text = (string)GetLanguageString(languageSelector, GetResourceText(10430));
            browseButton.Text = (string)GetLanguageString(languageSelector, GetResourceText(5708));
            applyButton.Text = (string)GetLanguageString(languageSelector, GetResourceText(10468));
            infoLabel.Text = string.Concat(GetLanguageString(languageSelector, GetResourceText(6270)), GetResourceText(10490));

            string imagePath = "";
            string footerText = "";
            string quotePrefix = "";
            string saleTaxNumber = "";
            string disclaimerText = "";
            string emailContact = "";
            // Each value starts as an empty string, so if a getter throws partway through, the
            // values read before it are kept and the rest stay empty.
            try
            {
                configuration = (ConfigurationItem)LoadConfiguration(configStore);
                if (configuration == null)
                    configuration = new ConfigurationItem();
                imagePath = (string)GetImagePath(configuration);
                footerText = (string)GetFooterText(configuration);
                quotePrefix = (string)GetQuotePrefix(configuration);
                saleTaxNumber = (string)GetSaleTaxNumber(configuration);
                disclaimerText = (string)GetDisclaimerText(configuration);
                emailContact = (string)GetEmailContact(configuration);
                SuffixTextBox.Text = (string)GetSuffix(configuration);
            } catch (Exception)
            {
                // On any read failure, the current item, or a new one, is written back so the
                // store holds a saveable configuration. If that write also fails, its exception
                // text is shown instead.
                try
                {
                    configuration = configuration ?? new ConfigurationItem();
                    SaveConfiguration(configStore, configuration);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            // An empty path only clears the text box. Any other path is loaded as a preview image.
            var hasImage = imagePath != "";

            if(!hasImage)
            {
                ImagePathTextBox.Text = imagePath;
            }
            else
            {
                ShowPreviewImage(imagePath);
            }

            FooterTextBox.Text = footerText;
            PrefixTextBox.Text = quotePrefix;
            SalesTaxNumberTextBox.Text = saleTaxNumber;
            DisclaimerTextBox.Text = disclaimerText;
            EmailTextBox.Text = emailContact;

            // Colours are stored as ARGB integers. ForeColorBox takes the background colour so the
            // stored font colour is shown against it.
            BackColorBox.BackColor = Color.FromArgb(GetColorName(configuration));
            ForeColorBox.BackColor = BackColorBox.BackColor;
            ForeColorBox.ForeColor = Color.FromArgb(GetFontColor(configuration));
                        
            // Fonts are rebuilt from a stored name and size, for example a name and 12 giving a
            // 12-point font of that family.
            PrimaryFontBox.Font = new Font((string)GetTitleFont(configuration), GetTitleFontSize(configuration));
            SecondaryFontBox.Font = new Font((string)GetTableFont(configuration), GetTableFontSize(configuration));

            SetupCurrencyGrid();
            PopulateTemplateCombo();

            // Each tax type becomes a row holding its name and its rate as text. OnSaveClick
            // parses that text back into a float.
            foreach (var taxType in configuration.TaxTypes.Keys)
            {
                TaxGrid.Rows.Add(taxType, configuration.TaxTypes[taxType].ToString());
            }
        }

        /// <summary>
        /// Rows and columns are cleared first so a repeated call does not add duplicate columns.
        /// Each column's name and header are the same resource text.
        /// </summary>
        private void SetupCurrencyGrid()
        {
            CurrencyGrid.Rows.Clear();
            CurrencyGrid.Columns.Clear();
            CurrencyGrid.Columns.Add((string)GetResourceText(284), (string)GetResourceText(284));
            CurrencyGrid.Columns.Add((string)GetResourceText(10496), (string)GetResourceText(10496));
            CurrencyGrid.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            // Sorts the configuration's own list in place, so the new order is also what
            // OnSaveClick later saves. Each currency gets a row with its name and default flag,
            // and rows for defaults are selected.
            configuration.CurrencyList.Sort(CurrencyComparer.Instance.CompareByDefault);
            foreach (var curr in configuration.CurrencyList)
            {
                var rowNo = CurrencyGrid.Rows.Add(GetCurrencyName(curr), IsCurrencyDefault(curr));
                if (IsCurrencyDefault(curr))
                    CurrencyGrid.Rows[rowNo].Selected = true;
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                // Guards against saving before a configuration was ever loaded.
                if (this.configuration == null)
                {
                    this.configuration = new ConfigurationItem();
                }

                SetImagePath(this.configuration, this.ImagePathTextBox.Text);
                SetFooterText(this.configuration, this.FooterTextBox.Text);
                SetQuotePrefix(this.configuration, this.PrefixTextBox.Text);
                SetSaleTaxNumber(this.configuration, this.SalesTaxNumberTextBox.Text);
                SetDisclaimerText(this.configuration, this.DisclaimerTextBox.Text);
                SetEmailContact(this.configuration, this.EmailTextBox.Text);
                SetSuffix(this.configuration, this.SuffixTextBox.Text);
                
                // Colours are stored back as ARGB integers, which matches how
                // LoadSettingsIntoControls reads them with Color.FromArgb.
                SetColorName(this.configuration, this.BackColorBox.BackColor.ToArgb());
                SetFontColor(this.configuration, this.ForeColorBox.ForeColor.ToArgb());

                //fonts
                SetTitleFont(this.configuration, this.PrimaryFontBox.Font.Name);
                SetTitleFontSize(this.configuration, this.PrimaryFontBox.Font.Size);
                SetTableFont(this.configuration, this.SecondaryFontBox.Font.Name);
                SetTableFontSize(this.configuration, this.SecondaryFontBox.Font.Size);

                // A new dictionary replaces the old tax types, so rows deleted in the grid
                // disappear from the saved configuration.
                this.configuration.TaxTypes = new Dictionary<string, float>();
                foreach (DataGridViewRow row in TaxGrid.Rows)
                {
                    // Rows with no name, such as a blank row, are skipped.
                    if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == string.Empty)
                        continue;
                    // A missing or empty rate falls back to the text of resource 4682. float.Parse
                    // uses the current culture, so a row "VAT" / "20" stores VAT as 20f. Text that
                    // cannot be parsed, or a repeated name (which makes Dictionary.Add throw),
                    // jumps to the catch block. Nothing is written in that case, and the form
                    // stays open.
                    string value = row.Cells[1].Value == null ? (string)GetResourceText(4682) : row.Cells[1].Value.ToString();
                    if (value == string.Empty)
                        value = (string)GetResourceText(4682);
                    this.configuration.TaxTypes.Add(row.Cells[0].Value.ToString(), float.Parse(value));
                }
                
                // The form closes only after a successful write, so it stays open whenever the
                // save fails.
                SaveConfiguration(this.configStore, this.configuration);
                this.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// Closes without writing. Edits live only in the controls, so the stored configuration is
        /// left unchanged.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
