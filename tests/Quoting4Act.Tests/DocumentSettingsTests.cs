/*
 * Drives the document settings dialog as a user would and checks both what it shows and what it
 * writes to the JSON settings file. The helpers read the form's private controls by reflection on
 * DocumentSettingsForm fields and raise a button's protected OnClick, so every control name string
 * must match a field on the form. Each test first deletes the file at ConfigurationFileStore's
 * FilePath so that it starts from defaults. It then opens the form with Show and DoEvents before
 * any check, and some tests open a second form afterwards to confirm that values come back from
 * the file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfigurationStorage;
using GarmeLio;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Quoting4Act.Tests
{
    // The document settings dialog over ConfigurationItem, stored by ConfigurationFileStore.
    public class DocumentSettingsTests
    {
        /// <summary>
        /// Reads a private instance field of DocumentSettingsForm by name. A wrong name makes
        /// GetField return null, and GetValue then throws; a wrong T fails the cast. Every control
        /// name used below must therefore match a field declared on the form.
        /// </summary>
        static T Get<T>(Form form, string name) => (T)typeof(DocumentSettingsForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Calls the protected Control.OnClick through reflection, which dispatches to Button's
        /// override. PerformClick does nothing when the button cannot be selected (hidden or
        /// disabled), but this call raises Click in either state.
        /// </summary>
        static void Click(Form form, string button) => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Button>(form, button), new object[] { EventArgs.Empty });

        static string Text(Form form, string box) => Get<TextBox>(form, box).Text;

        /// <summary>
        /// Deletes the settings file so each test starts as on a first run. File.Delete does not
        /// throw when the file is already absent. The path is returned for tests that later read or
        /// overwrite the file directly.
        /// </summary>
        static string FreshStore()
        {
            string path = (string)new ConfigurationFileStore().FilePath;
            File.Delete(path);
            return path;
        }

        /// <summary>
        /// Show raises Load, and DoEvents lets queued window messages run, so the controls hold
        /// their loaded values before any check. Callers dispose the form through using.
        /// </summary>
        static DocumentSettingsForm Open()
        {
            var form = new DocumentSettingsForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Turns each currency row into name=flag text in grid order; for example, a row holding
        /// EUR and true gives EUR=True. One array comparison then checks names, the default flag
        /// and the order together. An empty cell adds nothing after the equals sign.
        /// </summary>
        static string[] Currencies(Form form) => Get<DataGridView>(form, "CurrencyGrid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();

        /// <summary>
        /// ClearSelection leaves exactly one row selected for the button that follows. Single
        /// throws when no row, or more than one row, carries the name, so a missing or duplicated
        /// currency fails the test here.
        /// </summary>
        static void SelectCurrency(Form form, string name)
        {
            var grid = Get<DataGridView>(form, "CurrencyGrid");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name).Selected = true;
        }

        // the picked value is set on the dialog object while its window is open, then OK is pressed
        static Action<Form> PickColor(Form owner, Color color) => d => { Get<ColorDialog>(owner, "ColorPicker").Color = color; d.DialogResult = DialogResult.OK; };

        /// <summary>
        /// The font is set on the owner's FontPicker field, not on the window passed in; that
        /// window is only closed with OK.
        /// </summary>
        static Action<Form> PickFont(Form owner, Font font) => d => { Get<FontDialog>(owner, "FontPicker").Font = font; d.DialogResult = DialogResult.OK; };

        [Fact]
        public void WithoutReadableFileShowsDefaultsAndLanguageLabels()
        {
            string path = FreshStore();
            using (var form = Open())
            {
                var language = Quoting4ActLanguage.LanguageSelector.GetInstance();
                // Comparing with both the LanguageSelector string and the literal checks two
                // things: the label text comes from the language table, and the selected language
                // gives the English wording.
                Assert.Equal(language.GetString("Ttl"), Get<Label>(form, "titleLabel").Text);
                Assert.Equal("Title", Get<Label>(form, "titleLabel").Text);
                Assert.Equal("Image path", Get<Label>(form, "imagePathLabel").Text);
                Assert.Equal("Browse...", Get<Button>(form, "browseButton").Text);
                Assert.Equal("Information:", Get<Label>(form, "infoLabel").Text);
                Assert.Equal("Document Settings", form.Text);
                // The icon is read straight from the form's resource entry $this.Icon. IsType
                // fails on null or on any type other than Icon.
                Assert.IsType<Icon>(new System.ComponentModel.ComponentResourceManager(typeof(DocumentSettingsForm)).GetObject("$this.Icon"));
                Assert.Equal("", Text(form, "ImagePathTextBox"));
                Assert.Equal("", Text(form, "PrefixTextBox"));
                // Colours are compared through ToArgb because Color equality also compares the
                // name. A colour built from an ARGB value does not equal the named Color.White,
                // even when the channels are the same.
                Assert.Equal(Color.White.ToArgb(), Get<TextBox>(form, "BackColorBox").BackColor.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Get<TextBox>(form, "ForeColorBox").ForeColor.ToArgb());
                Assert.Equal("DejaVu Sans", Get<TextBox>(form, "PrimaryFontBox").Font.Name);
                Assert.True(Get<TextBox>(form, "SecondaryFontBox").Font.Size > 0);
                // A fresh store has no currencies and no templates.
                Assert.Empty(Currencies(form));
                Assert.Empty(Get<ComboBox>(form, "TemplateComboBox").Items);
            }
            File.WriteAllText(path, "{ not json"); // an unreadable file: the defaults are shown and stored over it
            using (var form = Open())
                Assert.Equal("DejaVu Sans", Get<TextBox>(form, "PrimaryFontBox").Font.Name);
            Assert.NotNull(new ConfigurationFileStore().Load());
        }

        [Fact]
        public void SaveWritesTheJsonFileAndReopeningShowsIt()
        {
            string path = FreshStore();
            // A real 8 by 8 PNG is written to the temp folder so the preview box has an image it
            // can load from that path.
            string image = Path.Combine(Path.GetTempPath(), "dsf-logo.png");
            using (var bitmap = new Bitmap(8, 8))
                bitmap.Save(image, ImageFormat.Png);
            using (var form = Open())
            {
                // The Browse click opens a file dialog. The action types the image path into that
                // dialog's first drop-down combo box and presses its Open button. Afterwards the
                // path box and the preview must both be filled.
                Assert.Empty(Ui.Run(() => Click(form, "browseButton"), Ui.Do(d => { Ui.Find<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = image; Ui.Find<Button>(d).Single(b => b.Text == "Open").PerformClick(); })));
                Assert.Equal(image, Text(form, "ImagePathTextBox"));
                Assert.NotNull(Get<PictureBox>(form, "previewPictureBox").Image);
                Get<TextBox>(form, "FooterTextBox").Text = "Thank you";
                Get<TextBox>(form, "PrefixTextBox").Text = "Q-";
                Get<TextBox>(form, "SuffixTextBox").Text = "-X";
                Get<TextBox>(form, "SalesTaxNumberTextBox").Text = "TAX-42";
                Get<TextBox>(form, "DisclaimerTextBox").Text = "No warranty";
                Get<TextBox>(form, "EmailTextBox").Text = "sales@example.com";
                Ui.Run(() => Click(form, "chooseBackColorButton"), PickColor(form, Color.Red));
                Ui.Run(() => Click(form, "colorButton"), PickColor(form, Color.Blue));
                Ui.Run(() => Click(form, "fontButton"), PickFont(form, new Font("DejaVu Serif", 14f)));
                Ui.Run(() => Click(form, "secondFontButton"), PickFont(form, new Font("DejaVu Sans Mono", 8f)));
                // The tax row is added straight to the grid, with the rate as the text 20. The
                // saved file holds it as the number 20 under TaxTypes.VAT, and reopening shows the
                // text again.
                Get<DataGridView>(form, "TaxGrid").Rows.Add("VAT", "20");
                // Each Add click asks for a currency name; USD and then EUR are given, and EUR is
                // then made the default.
                Ui.Run(() => Click(form, "addButton"), Ui.Type("USD"));
                Ui.Run(() => Click(form, "addButton"), Ui.Type("EUR"));
                SelectCurrency(form, "EUR");
                Click(form, "setDefaultButton");
                // Apply saves the settings and hides the form, which the Visible check confirms.
                Assert.Empty(Ui.Run(() => Click(form, "applyButton")));
                Assert.False(form.Visible);
            }

            // The keys are matched exactly as the store writes them, case and spelling included,
            // so renaming a property of the stored object breaks these checks. Colours are stored
            // as ARGB integers, for example Color.Red as its ToArgb value, and font sizes as
            // numbers.
            var json = JObject.Parse(File.ReadAllText(path));
            Assert.Equal(image, (string)json["imagePath"]);
            Assert.Equal("Thank you", (string)json["footerText"]);
            Assert.Equal("Q-", (string)json["quoteProffix"]);
            Assert.Equal("-X", (string)json["Suffix"]);
            Assert.Equal("TAX-42", (string)json["saleTaxNumber"]);
            Assert.Equal("No warranty", (string)json["disclaimerText"]);
            Assert.Equal("sales@example.com", (string)json["emailcontant"]);
            Assert.Equal(Color.Red.ToArgb(), (int)json["colorName"]);
            Assert.Equal(Color.Blue.ToArgb(), (int)json["FontColor"]);
            Assert.Equal("DejaVu Serif", (string)json["titleFont"]);
            Assert.Equal(14f, (float)json["titlefontSize"]);
            Assert.Equal("DejaVu Sans Mono", (string)json["tableFont"]);
            Assert.Equal(8f, (float)json["tablefontSize"]);
            Assert.Equal(20f, (float)json["TaxTypes"]["VAT"]);
            // Exactly one entry has IsDefault set to true, and it is EUR, chosen through
            // setDefaultButton; both added currencies are kept.
            Assert.Equal(new[] { "EUR" }, json["CurrencyList"].Where(c => (bool)c["IsDefault"]).Select(c => (string)c["Name"]));
            Assert.Equal(2, json["CurrencyList"].Count());

            // A new form reads the file back, so every value set above must come back unchanged.
            using (var form = Open())
            {
                Assert.Equal(image, Text(form, "ImagePathTextBox"));
                Assert.NotNull(Get<PictureBox>(form, "previewPictureBox").Image);
                Assert.Equal("Thank you", Text(form, "FooterTextBox"));
                Assert.Equal("Q-", Text(form, "PrefixTextBox"));
                Assert.Equal("-X", Text(form, "SuffixTextBox"));
                Assert.Equal("TAX-42", Text(form, "SalesTaxNumberTextBox"));
                Assert.Equal("No warranty", Text(form, "DisclaimerTextBox"));
                Assert.Equal("sales@example.com", Text(form, "EmailTextBox"));
                Assert.Equal(Color.Red.ToArgb(), Get<TextBox>(form, "BackColorBox").BackColor.ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), Get<TextBox>(form, "ForeColorBox").ForeColor.ToArgb());
                Assert.Equal("DejaVu Serif", Get<TextBox>(form, "PrimaryFontBox").Font.Name);
                Assert.Equal(8f, Get<TextBox>(form, "SecondaryFontBox").Font.Size);
                // After reloading, the default currency EUR is listed first, ahead of USD, even
                // though USD was added first.
                Assert.Equal(new[] { "EUR=True", "USD=False" }, Currencies(form));
                var tax = Get<DataGridView>(form, "TaxGrid").Rows[0];
                // The rate comes back as the text 20 in the grid cell; a number would fail this
                // object comparison.
                Assert.Equal(new object[] { "VAT", "20" }, new[] { tax.Cells[0].Value, tax.Cells[1].Value });
            }
        }

        [Fact]
        public void CurrenciesAddRemoveAndSetTheDefault()
        {
            FreshStore();
            using (var form = Open())
            {
                // The names are added out of alphabetical order to show that the grid sorts them:
                // USD, EUR and GBP become EUR, GBP and USD.
                foreach (var name in new[] { "USD", "EUR", "GBP" })
                    Ui.Run(() => Click(form, "addButton"), Ui.Type(name));
                // Cancelling the name prompt adds no row, so the list stays at three.
                Ui.Run(() => Click(form, "addButton"), Ui.Press(DialogResult.Cancel));
                Assert.Equal(new[] { "EUR=False", "GBP=False", "USD=False" }, Currencies(form));

                SelectCurrency(form, "GBP");
                Click(form, "setDefaultButton");
                // Setting GBP as the default moves it to the top with True, and the rest stay
                // alphabetical. The next change, to USD, clears GBP's flag and leaves a single
                // default.
                Assert.Equal(new[] { "GBP=True", "EUR=False", "USD=False" }, Currencies(form));
                SelectCurrency(form, "USD");
                Click(form, "setDefaultButton");
                Assert.Equal(new[] { "USD=True", "EUR=False", "GBP=False" }, Currencies(form));

                SelectCurrency(form, "EUR");
                // Removing the non-default EUR keeps the default USD at the top.
                Click(form, "removeButton");
                Assert.Equal(new[] { "USD=True", "GBP=False" }, Currencies(form));
                // With no row selected, Remove leaves both currencies in place.
                Get<DataGridView>(form, "CurrencyGrid").ClearSelection();
                Click(form, "removeButton");
                Assert.Equal(2, Currencies(form).Length);
            }
        }

        [Fact]
        public void TemplatesSaveLoadAndDelete()
        {
            string path = FreshStore();
            using (var form = Open())
            {
                var combo = Get<ComboBox>(form, "TemplateComboBox");
                Get<TextBox>(form, "PrefixTextBox").Text = "A-";
                // Saving a template asks for its name, and the first save stores the prefix A-.
                // The second save, named with surrounding spaces, replaces that template under the
                // trimmed name Export instead of adding a second entry.
                Ui.Run(() => Click(form, "saveTemplateButton"), Ui.Type("Export"));
                Get<TextBox>(form, "PrefixTextBox").Text = "B-";
                Get<TextBox>(form, "EmailTextBox").Text = "b@example.com";
                Ui.Run(() => Click(form, "saveTemplateButton"), Ui.Type(" Export "));
                Assert.Equal(new[] { "Export" }, combo.Items.Cast<object>().Select(i => i.ToString()));

                Get<TextBox>(form, "PrefixTextBox").Text = "C-";
                Get<TextBox>(form, "EmailTextBox").Text = "";
                combo.Text = "Export";
                Click(form, "loadTemplateButton");
                Assert.Equal("B-", Text(form, "PrefixTextBox"));
                Assert.Equal("b@example.com", Text(form, "EmailTextBox"));

                string image = Path.Combine(Path.GetTempPath(), "dsf-template.png");
                using (var bitmap = new Bitmap(8, 8))
                    bitmap.Save(image, ImageFormat.Png);
                // The image path is typed into the box directly, so the Other template carries an
                // image while Export has none.
                Get<TextBox>(form, "ImagePathTextBox").Text = image;
                Ui.Run(() => Click(form, "saveTemplateButton"), Ui.Type("Other"));
                Assert.Equal(2, combo.Items.Count);
                combo.Text = "Other";
                Click(form, "loadTemplateButton");
                // Loading Other fills the preview from the stored path.
                Assert.NotNull(Get<PictureBox>(form, "previewPictureBox").Image);
                combo.Text = "Export"; // a template without an image clears the one shown
                Click(form, "loadTemplateButton");
                Assert.Equal("", Text(form, "ImagePathTextBox"));
                Assert.Null(Get<PictureBox>(form, "previewPictureBox").Image);
                combo.Text = "Export";
                // Delete removes the named template from the list and clears the combo text.
                Click(form, "deleteTemplateButton");
                Assert.Equal(new[] { "Other" }, combo.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal("", combo.Text);
                // Apply stores the remaining template list, so both the file and a reopened form
                // hold only Other.
                Click(form, "applyButton");
            }
            Assert.Equal("Other", (string)JObject.Parse(File.ReadAllText(path))["TemplateList"].Single()["Name"]);
            using (var form = Open())
                Assert.Equal(new[] { "Other" }, Get<ComboBox>(form, "TemplateComboBox").Items.Cast<object>().Select(i => i.ToString()));
        }
    }
}
