/*
 * Drives the quoting settings form through its private controls, which it reaches by reflection,
 * and checks what the form stores through QuotingConfigManager. Each test first resets the stored
 * configuration file, then opens the form without blocking and sets control values or clicks
 * buttons. When a click opens a modal window, the test answers it through Ui.Run. After a save, a
 * fresh manager reloads the file, so the assertions see what was written to disk and not the
 * form's state. All tests share that one file, which is why each one starts with Reset.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CYLERIA.UI.Forms.Quoting;
using CYLERIA.Utils.Quoting;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace Quoting4Act.Tests
{
    /// <summary>The quoting settings dialog, opened as FormQuoting.OpenQuotingSettings opens it.</summary>
    public class QuotingSettingsTests
    {
        /// <summary>
        /// Reads a private instance field by name, looking first at the object's own type and then
        /// at each base type, because GetField with DeclaredOnly only sees fields declared on that
        /// exact type. If no type declares the name, t runs out to null and the next GetField call
        /// throws, so a misspelt name fails the test. A field of another type fails at the cast.
        /// </summary>
        static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(o);
            }
        }

        /// <summary>
        /// Puts the shared configuration file in a known state: deleting it makes the next load see
        /// no saved settings, and a non-null argument is then written as the whole stored
        /// configuration. File.Delete does not throw when the file is already absent.
        /// </summary>
        static void Reset(QuotingSettingsObject saved)
        {
            var store = new QuotingConfigManager();
            File.Delete(store.FilePath);
            if (saved != null)
                store.SaveConfig(saved);
        }

        /// <summary>
        /// Uses a new manager on each call, so each read comes from the file as it stands at that
        /// moment.
        /// </summary>
        static QuotingSettingsObject Saved() => (QuotingSettingsObject)new QuotingConfigManager().LoadConfig();

        /// <summary>
        /// Shows the form without blocking and pumps pending messages once, so the form's load
        /// handling has filled the controls before a test reads them.
        /// </summary>
        static FormQuotingSettings Open()
        {
            var form = new FormQuotingSettings();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// When a tab is given, selects that page first and pumps messages so the page switch is
        /// processed before the button on it is clicked. A null tab clicks without changing pages.
        /// </summary>
        static void Click(FormQuotingSettings form, string tab, string button)
        {
            if (tab != null)
                F<XtraTabControl>(form, "settingsTabs").SelectedTabPage = F<XtraTabPage>(form, tab);
            Application.DoEvents();
            F<Button>(form, button).PerformClick();
        }

        /// <summary>Answers mono's colour dialog: sets the colour on the dialog behind the window, then OK.</summary>
        static Action<Form> ChooseColor(Color color) => Ui.Do(window =>
        {
            // The window is the dialog's own form, and its owner field holds the ColorDialog
            // component, whose Color is what the caller reads once OK closes the window.
            F<ColorDialog>(window, "owner").Color = color;
            window.DialogResult = DialogResult.OK;
        });

        /// <summary>Answers mono's open-file dialog as a user does: types the file name and presses Open.</summary>
        static Action<Form> ChooseFile(string path) => Ui.Do(window =>
        {
            var dialog = F<OpenFileDialog>(window, "owner");
            F<ComboBox>(dialog, "fileNameComboBox").Text = path;
            F<Button>(dialog, "openSaveButton").PerformClick();
        });

        /// <summary>
        /// Single throws unless exactly one DataGridView sits somewhere under taxGrid, so the row
        /// counts and cells below all come from that one table.
        /// </summary>
        static DataGridView TaxTable(FormQuotingSettings form) => Ui.Find<DataGridView>(F<Control>(form, "taxGrid")).Single();

        [Fact]
        public void ShowsDefaultsWhenNothingIsSaved()
        {
            // With no file, every value below comes from the form's own defaults; for example, the
            // footer memo starts with three currencies, one per line.
            Reset(null);
            using (var form = Open())
            {
                Font document = F<TextBox>(form, "headerFontBox").Font;
                Assert.Equal("DejaVu Sans", document.Name);
                Assert.Equal(9f, document.SizeInPoints);
                Assert.False(document.Bold);
                Assert.Equal("DejaVu Sans", F<TextBox>(form, "bodyFontBox").Font.Name);
                Assert.Equal("DejaVu Sans", F<TextBox>(form, "captionFontBox").Font.Name);
                Assert.Equal(Color.Green.ToArgb(), F<TextBox>(form, "backColorBox").BackColor.ToArgb());
                Assert.Equal(Color.White.ToArgb(), F<TextBox>(form, "colorBox").ForeColor.ToArgb());
                Assert.Equal("USD" + Environment.NewLine + "CAD" + Environment.NewLine + "EUR", F<MemoEdit>(form, "footerMemo").Text);
                Assert.Equal(0m, F<SpinEdit>(form, "fontSizeSpin").Value);
                Assert.Equal(1, TaxTable(form).Rows.Count);
                Assert.Equal("Percentage", F<DevExpress.XtraGrid.Views.Grid.GridView>(form, "taxGridView").Columns["Percentage"].Caption);
                Assert.Null(F<PictureEdit>(form, "logoPicture").Image);
            }
        }

        [Fact]
        public void SaveStoresWhatTheUserEnteredAndReopeningShowsIt()
        {
            Reset(null);
            // The 6 by 4 image with one red pixel at (2, 1) lets the round trip through LogoData
            // be checked by size and by that pixel, not only by whether an image comes back.
            string logo = Path.Combine(Path.GetTempPath(), "fqs-logo.png");
            using (var bitmap = new Bitmap(6, 4))
            {
                bitmap.SetPixel(2, 1, Color.Red);
                bitmap.Save(logo, ImageFormat.Png);
            }
            using (var form = Open())
            {
                F<MemoEdit>(form, "introMemo").Text = "Acme Ltd, 1 Road";
                F<MemoEdit>(form, "footerMemo").Text = "GBP";
                F<TextEdit>(form, "companyNameEdit").Text = "TAX-77";
                F<MemoEdit>(form, "addressMemo").Text = "No refunds";
                F<TextEdit>(form, "emailEdit").Text = "Q-";
                F<TextEdit>(form, "phoneEdit").Text = "-X";
                F<SpinEdit>(form, "spacingSpin").Value = 5;
                F<MemoEdit>(form, "addressMemo2").Text = "Please find the quote attached";
                F<SpinEdit>(form, "fontSizeSpin").Value = 41;
                F<TextEdit>(form, "ClosingEdit").Text = "Sales";
                F<TextEdit>(form, "BodyEdit").Text = "sales@acme.example";
                F<TextEdit>(form, "GreetingEdit").Text = "smtp.acme.example";
                F<TextEdit>(form, "SignatureEdit").Text = "mailer";
                F<TextEdit>(form, "HeaderEdit").Text = "pw";
                F<SpinEdit>(form, "discountSpin").Value = 2525;
                F<CheckEdit>(form, "isDefaultCheck").Checked = true;
                F<CheckEdit>(form, "isActiveCheck").Checked = false;
                F<TextBox>(form, "headerFontBox").Font = new Font("DejaVu Sans", 11f, FontStyle.Bold);
                F<TextBox>(form, "bodyFontBox").Font = new Font("DejaVu Serif", 12f, FontStyle.Italic);
                F<TextBox>(form, "captionFontBox").Font = new Font("DejaVu Sans", 14f, FontStyle.Bold | FontStyle.Italic);
                // Each of these clicks opens a modal dialog, so it runs inside Ui.Run with the
                // matching answer: the logo click opens the file dialog, and each of the two
                // fonts-tab clicks opens the colour dialog.
                Ui.Run(() => Click(form, null, "logoBrowseButton"), ChooseFile(logo));
                // The colour picked after totalFontButton is expected back as
                // HeaderBackgroundColor, and the one picked after footerFontButton as
                // HeaderForegroundColor.
                Ui.Run(() => Click(form, "fontsTab", "totalFontButton"), ChooseColor(Color.Navy));
                Ui.Run(() => Click(form, "fontsTab", "footerFontButton"), ChooseColor(Color.Yellow));

                // browseButton saves and closes the form with OK; it opens no modal window, so it
                // needs no answer.
                Click(form, null, "browseButton");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // Each tuple compares many stored values in one assertion. The spin value 41 is
            // expected back as the string "41" in QuoteNumber, and the three font boxes map in
            // order to the document, header and company header fonts.
            QuotingSettingsObject s = Saved();
            Assert.Equal(("Acme Ltd, 1 Road", "GBP", "TAX-77", "No refunds", "Q-", "-X", 5, "Please find the quote attached", "41"),
                (s.CompanyAddress, s.Currencies, s.SalesTaxNumber, s.Disclaimer, s.Prefix, s.Suffix, s.MinDigits, s.EmailBody, s.QuoteNumber));
            EmailPreferences mail = s.EmailPreferences;
            Assert.Equal(("Sales", "sales@acme.example", "smtp.acme.example", "mailer", "pw", 2525m, true, false),
                (mail.DisplayName, mail.EmailAddress, mail.SMTPServer, mail.SMTPUsername, mail.SMTPPassword, mail.SMTPPort, mail.SMTPSSL, mail.SMTPTLS));
            Assert.Equal(("DejaVu Sans", 11f, true, false), (s.DocumentFont, s.DocumentFontSize, s.DocumentFontProperties.IsBold, s.DocumentFontProperties.IsItalic));
            Assert.Equal(("DejaVu Serif", 12f, false, true), (s.HeaderFont, s.HeaderFontSize, s.HeaderFontProperties.IsBold, s.HeaderFontProperties.IsItalic));
            Assert.Equal(("DejaVu Sans", 14f, true, true), (s.CompanyHeaderFont, s.CompanyHeaderFontSize, s.CompanyHeaderFontProperties.IsBold, s.CompanyHeaderFontProperties.IsItalic));
            Assert.Equal(Color.Navy.ToArgb(), s.HeaderBackgroundColor);
            Assert.Equal(Color.Yellow.ToArgb(), s.HeaderForegroundColor);
            using (var image = FormQuotingSettings.GetImageFromString(s.LogoData))
                Assert.Equal((6, 4, Color.Red.ToArgb()), (image.Width, image.Height, ((Bitmap)image).GetPixel(2, 1).ToArgb()));

            // A new form reads the file again, so these checks show that what was saved also loads
            // back into the controls.
            using (var form = Open())
            {
                Assert.Equal("Acme Ltd, 1 Road", F<MemoEdit>(form, "introMemo").Text);
                Assert.Equal(2525m, F<SpinEdit>(form, "discountSpin").Value);
                Assert.Equal(41m, F<SpinEdit>(form, "fontSizeSpin").Value);
                Assert.True(F<CheckEdit>(form, "isDefaultCheck").Checked);
                Assert.True(F<TextBox>(form, "headerFontBox").Font.Bold);
                Assert.True(F<TextBox>(form, "bodyFontBox").Font.Italic);
                Assert.Equal(Color.Navy.ToArgb(), F<TextBox>(form, "backColorBox").BackColor.ToArgb());
                Assert.Equal(6, F<PictureEdit>(form, "logoPicture").Image.Width);
            }
        }

        [Fact]
        public void TaxesAddDeleteAndGridEditsReachTheSavedSettings()
        {
            // One enabled GST row is saved before the form opens, so the table starts with a known
            // first row.
            var saved = new QuotingSettingsObject();
            saved.TaxSettings.Add(new TaxSettings { Name = "GST", Value = 0.05f, Enabled = true });
            Reset(saved);
            using (var form = Open())
            {
                // Adding appends a row after GST, which gives two rows.
                Click(form, "taxTab", "addTaxButton");
                DataGridView table = TaxTable(form);
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("GST", table.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.DataPropertyName == "Name").Value);

                // Focusing row 0 makes GST the row that the remove button deletes, leaving only
                // the newly added row.
                F<DevExpress.XtraGrid.Views.Grid.GridView>(form, "taxGridView").FocusedRowHandle = 0;
                Click(form, "taxTab", "removeTaxButton");
                table = TaxTable(form);
                Assert.Equal(1, table.Rows.Count);

                // The rename goes through the grid's full edit cycle (begin, type into the editing
                // control, end), so the value is committed the way a user's edit would be.
                table.CurrentCell = table.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.DataPropertyName == "Name");
                table.BeginEdit(true);
                table.EditingControl.Text = "VAT";
                table.EndEdit();

                Click(form, null, "browseButton");
            }
            // Single shows that the removal reached the saved list. The value 0.13 and the
            // disabled flag are what the remaining, newly added row carried, since only its name
            // was edited.
            TaxSettings tax = Saved().TaxSettings.Single();
            Assert.Equal(("VAT", 0.13f, false), (tax.Name, tax.Value, tax.Enabled));
        }

        [Fact]
        public void TemplateSavedUnderANameLoadsBackAndCanBeRemoved()
        {
            Reset(null);
            using (var form = Open())
            {
                var combo = F<ComboBoxEdit>(form, "templateCombo");
                var prefix = F<TextEdit>(form, "emailEdit");
                // The first okButton click opens a name prompt; cancelling that prompt must add no
                // template.
                Ui.Run(() => Click(form, null, "okButton"), Ui.Press(DialogResult.Cancel));
                Assert.Equal(0, combo.Properties.Items.Count);

                prefix.Text = "SPR-";
                // Typing a name and confirming stores the current prefix under that name.
                Ui.Run(() => Click(form, null, "okButton"), Ui.Type("Spring"));
                prefix.Text = "other";
                // Moving the selection off and then back to index 0 forces a selection change, so
                // the template's values load back over the edited prefix.
                combo.SelectedIndex = -1;
                combo.SelectedIndex = 0;
                Assert.Equal("SPR-", prefix.Text);
                Assert.Equal("Spring", combo.Text);

                // Saving now puts the template into the stored TemplateList.
                Click(form, null, "browseButton");
                Assert.Equal("SPR-", Saved().TemplateList.Single(t => t.Name == "Spring").Prefix);

                // closeButton removes the selected template from the combo, and the next save
                // shows it gone from the file too.
                Click(form, null, "closeButton");
                Assert.Equal(0, combo.Properties.Items.Count);
                Click(form, null, "browseButton");
                Assert.Empty(Saved().TemplateList);
            }
        }

        [Fact]
        public void SmtpTestReportsSuccessAndFailure()
        {
            Reset(null);
            // Binding to port 0 lets the system pick a free port. Stopping the listener right away
            // leaves a port number with nothing listening on it, which is used later for the
            // refused-connection case.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = SmtpTestServer.Start())
            using (var form = Open())
            {
                F<TextEdit>(form, "ClosingEdit").Text = "Sales";
                F<TextEdit>(form, "BodyEdit").Text = "sales@acme.example";
                F<TextEdit>(form, "GreetingEdit").Text = server.Host;
                F<TextEdit>(form, "SignatureEdit").Text = server.User;
                F<TextEdit>(form, "HeaderEdit").Text = server.Password;
                F<SpinEdit>(form, "discountSpin").Value = server.Port;
                // With no answers, Ui.Run cancels each message box and returns the boxes' texts.
                // The expected array therefore says exactly one box appeared, and it had this
                // text.
                Assert.Equal(new[] { "Test email sent. Please check your inbox" }, Ui.Run(() => Click(form, "optionsTab", "previewButton")));
                Assert.Contains("sales@acme.example", server.ReceivedMessages().Single());

                // A wrong password must produce the error text; a refused connection below must
                // produce the same text.
                F<TextEdit>(form, "HeaderEdit").Text = "wrong";
                Assert.Equal(new[] { "Error sending test email. Please check your inbox" }, Ui.Run(() => Click(form, "optionsTab", "previewButton")));

                F<SpinEdit>(form, "discountSpin").Value = closedPort;
                Assert.Equal(new[] { "Error sending test email. Please check your inbox" }, Ui.Run(() => Click(form, "optionsTab", "previewButton")));
                // The server still holds only one message, so neither failing attempt delivered
                // anything.
                Assert.Single(server.ReceivedMessages());
            }
        }
    }
}
