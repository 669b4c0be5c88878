/*
 * Exercises the quote form end to end against a sample Act database: loading an opportunity's
 * products, contacts, currencies and taxes, numbering quotes, building the PDF, saving to history
 * and mailing. Each test first writes or deletes the settings file through QuotingConfigManager,
 * because the form reads that file on Load and writes the advanced quote number back to it. The
 * test then opens the form on an opportunity from a sample application. Private controls and
 * GenerateQuotePdf are reached by reflection. PDFs are checked by running pdftotext on them, so
 * that tool must be on the path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Act.Framework.MutableEntities;
using Act.Framework.Opportunities;
using Act.UI;
using ActHost;
using CYLERIA.UI.Forms.Quoting;
using CYLERIA.Utils.Quoting;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Quoting4Act.Tests
{
    /// <summary>The quote form, opened behind the licence as the Quote command opens it.</summary>
    public class FormQuotingTests
    {
        /// <summary>
        /// Reads a private FormQuoting field by name, so each string must match a field declared on
        /// the form.
        /// </summary>
        static T Get<T>(FormQuoting form, string field) => (T)typeof(FormQuoting).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Runs the form's private GenerateQuotePdf with false as its only argument and takes the
        /// returned string as the path of the written PDF.
        /// </summary>
        static string Pdf(FormQuoting form) => (string)typeof(FormQuoting).GetMethod("GenerateQuotePdf", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false });

        /// <summary>
        /// Single fails when the found controls hold the name zero times or more than once.
        /// </summary>
        static T Named<T>(Control root, string name) where T : Control => Ui.Find<T>(root).Single(c => c.Name == name);

        static void Click(FormQuoting form, string button) => Get<SimpleButton>(form, button).PerformClick();

        /// <summary>
        /// Formats with the running culture's currency pattern, so the expected text follows that
        /// culture; for example, 512m gives $512.00 under en-US.
        /// </summary>
        static string C2(decimal value) => string.Format("{0:C2}", value);

        /// <summary>
        /// Extracts the PDF's text with pdftotext; -layout keeps the line layout and - sends the
        /// text to standard output. Standard output is read to the end before WaitForExit, so a
        /// full pipe cannot block the child process while the parent waits.
        /// </summary>
        static string Text(string pdf)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>
        /// Opportunity fields are looked up by field name here, not by alias as the product fields
        /// are below.
        /// </summary>
        static object Field(Opportunity opp, string name) => opp.Fields[name, FieldNameType.Name];

        /// <summary>Saves the settings the form reads (numbering Q-0042-A next, one enabled 10% tax, one disabled).</summary>
        static QuotingSettingsObject SaveSettings(Action<QuotingSettingsObject> change = null)
        {
            // QuoteNumber holds the last number used. On Load the form adds one and pads the
            // result to MinDigits, so 41 becomes 42, then 0042, then Q-0042-A with the prefix and
            // suffix. Tax rates are fractions, so 0.1 means 10%.
            var s = new QuotingSettingsObject
            {
                CompanyAddress = "Cyleria Ltd" + Environment.NewLine + "1 Harbour Road",
                Currencies = "EUR" + Environment.NewLine + "USD",
                SalesTaxNumber = "VAT-998877",
                Disclaimer = "Prices exclude delivery.",
                Prefix = "Q-", Suffix = "-A", MinDigits = 4, QuoteNumber = "41",
                HeaderFont = "DejaVu Sans", DocumentFont = "DejaVu Sans", CompanyHeaderFont = "DejaVu Sans",
                HeaderFontSize = 10, DocumentFontSize = 10, CompanyHeaderFontSize = 12,
                HeaderForegroundColor = Color.White.ToArgb(), HeaderBackgroundColor = Color.SteelBlue.ToArgb(),
                EmailBody = "Please find our quote attached.",
            };
            s.TaxSettings.Add(new TaxSettings { Name = "GST", Value = 0.1f, Enabled = true });
            s.TaxSettings.Add(new TaxSettings { Name = "PST", Value = 0.07f, Enabled = false });
            // Tests adjust the defaults here before they are written, so the form reads the
            // adjusted file.
            change?.Invoke(s);
            Assert.True(new QuotingConfigManager().SaveConfig(s));
            return s;
        }

        static ActApplication App() => SampleDatabase.Create(withQuoteFields: true);

        /// <summary>Creates the form for the opportunity and shows it (Load needs a handle); returns the message boxes seen.</summary>
        static List<string> Open(Opportunity opportunity, out FormQuoting form)
        {
            // A local variable is used inside the lambda because C# does not let a lambda use an
            // out parameter. The out parameter is set before showing, so the caller holds the same
            // form.
            var f = new FormQuoting(opportunity);
            form = f;
            return Ui.Run(() => f.Show());
        }

        [Fact]
        public void LoadFillsProductsContactsCurrenciesAndNumbersTheQuote()
        {
            SaveSettings();
            var app = App();
            var expiry = new DateTime(2027, 3, 31);
            ((Opportunity)app.ApplicationState.CurrentOpportunity).Fields["Quote_Expiration_Date", FieldNameType.Name] = expiry;
            Assert.Empty(Open((Opportunity)app.ApplicationState.CurrentOpportunity, out FormQuoting form));
            using (form)
            {
                Assert.Equal(expiry, Get<DateEdit>(form, "ValidUntilEdit").DateTime); // the stored expiry wins over the close date
                var view = Get<GridView>(form, "QuoteGrid");
                GridColumn description = view.Columns["Description"], amount = view.Columns["Amount"];
                Assert.Equal("Desk", view.GetRowCellValue(0, description));
                Assert.Equal("Chair", view.GetRowCellValue(1, description));
                // The PDF test shows unit prices of 45.50 and 150, so the rows come to 182 and 300
                // and the Amount column sums to 482.
                Assert.Equal(182m, Convert.ToDecimal(view.GetRowCellValue(1, amount)));
                Assert.Equal(482m, Convert.ToDecimal(amount.SummaryItem.SummaryValue));
                var products = ((Opportunity)app.ApplicationState.CurrentOpportunity).GetProducts(new Act.Shared.Collections.SortCriteria[0]);
                // Product fields are read by alias here: the desk carries a hardware description,
                // and the chair an empty one.
                Assert.Equal(new object[] { "Height-adjustable", "" }, products.Select(p => p.Fields["HardwareIDDescription", FieldNameType.Alias]));
                Assert.Equal(new[] { "Jane Buyer", "John Second" }, Get<ComboBoxEdit>(form, "ContactCombo").Properties.Items.Cast<object>().Select(c => c.ToString()));
                // The first contact is preselected, and the first configured currency, EUR, is the
                // one shown.
                Assert.Equal("Jane Buyer", Get<ComboBoxEdit>(form, "ContactCombo").SelectedItem.ToString());
                Assert.Equal(new[] { "EUR", "USD" }, Get<ComboBoxEdit>(form, "CurrencyCombo").Properties.Items.Cast<object>().Select(c => c.ToString()));
                Assert.Equal("EUR", Get<ComboBoxEdit>(form, "CurrencyCombo").Text);
                Assert.Equal(1000m, Get<SpinEdit>(form, "AmountSpin").Value);
                var taxes = Get<GridView>(form, "gridViewTax");
                // The disabled PST tax is still listed in the tax grid, as row 1; the PDF test
                // shows that it is left out of the PDF.
                Assert.Equal("PST", taxes.GetRowCellValue(1, taxes.Columns["Name"]));
                Assert.Equal("Q-0042-A", Get<TextEdit>(form, "QuoteNumberEdit").Text);
                // Opening the form already consumes the number, moving the stored counter from 41
                // to 42.
                Assert.Equal("42", ((QuotingSettingsObject)new QuotingConfigManager().LoadConfig()).QuoteNumber);
            }
            Assert.True(form.IsDisposed); // Dispose returns (it used to call itself without end)
        }

        [Fact]
        public void NewNumberIsTheNextOneAndIsStored()
        {
            // With 998 stored, three digits and no prefix or suffix, Load shows 999. New number
            // then gives 1000, which is longer than MinDigits and is shown and stored without
            // being cut.
            SaveSettings(s => { s.QuoteNumber = "998"; s.MinDigits = 3; s.Prefix = ""; s.Suffix = ""; });
            var app = App();
            Open((Opportunity)app.ApplicationState.CurrentOpportunity, out FormQuoting form);
            using (form)
            {
                Assert.Equal("999", Get<TextEdit>(form, "QuoteNumberEdit").Text);
                Click(form, "buttonNewNumber");
                Assert.Equal("1000", Get<TextEdit>(form, "QuoteNumberEdit").Text);
                Assert.Equal("1000", ((QuotingSettingsObject)new QuotingConfigManager().LoadConfig()).QuoteNumber);
            }
        }

        [Fact]
        public void FirstQuoteWithoutSettingsIsNumberOne()
        {
            File.Delete(new QuotingConfigManager().FilePath);
            // With no settings file, LoadConfig gives null. The form then starts numbering at 1
            // with no padding and writes a new file holding 1.
            Assert.Null(new QuotingConfigManager().LoadConfig());
            var app = App();
            Open((Opportunity)app.ApplicationState.CurrentOpportunity, out FormQuoting form);
            using (form)
                Assert.Equal("1", Get<TextEdit>(form, "QuoteNumberEdit").Text);
            Assert.Equal("1", ((QuotingSettingsObject)new QuotingConfigManager().LoadConfig()).QuoteNumber);
        }

        [Fact]
        public void OpportunityWithoutProductsOrContactsIsRefused()
        {
            SaveSettings();
            var app = App();
            // An opportunity with neither products nor contacts shows both refusals, so the check
            // does not stop at the first.
            var seen = Open(SampleDatabase.EmptyOpportunity(app), out FormQuoting form);
            using (form)
            {
                Assert.Contains("Please add products to the opportunity.", seen);
                Assert.Contains("Please add customer with contact.", seen);
            }
        }

        [Fact]
        public void PdfHoldsAddressesProductsTaxesAndComputedTotals()
        {
            SaveSettings();
            var app = App();
            Open((Opportunity)app.ApplicationState.CurrentOpportunity, out FormQuoting form);
            using (form)
            {
                string pdf = null;
                Assert.Empty(Ui.Run(() => pdf = Pdf(form)));
                // A PDF file begins with the %PDF header.
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "Q-0042-A.doc"))); // the template's copy is not left behind
                string text = Text(pdf);
                // Each string is checked on its own because pdftotext breaks lines by layout, and
                // the two-line company address appears as two lines. GST at 10% of the taxable 300
                // gives 30, and 482 + 30 gives the 512 total.
                foreach (string expected in new[] { "Cyleria Ltd", "1 Harbour Road", "Jane Buyer", "Acme Corp", "12 Main Street", "Suite 4", "Springfield, IL, 62701",
                    "Alex Admin", "EUR", "Q-0042-A", "Desk", C2(150m), C2(300m), "Chair", C2(45.5m), C2(182m),
                    "GST %", string.Format("{0:P2}", 0.1f), "GST Tax", C2(30m), C2(1000m), C2(482m), C2(512m), string.Format("Total: {0:C2}", 512m),
                    "VAT-998877", "Prices exclude delivery." })
                    Assert.Contains(expected, text);
                // The disabled PST tax prints nothing.
                Assert.DoesNotContain("PST", text);
            }
        }

        [Fact]
        public void ApprovedQuoteBordersTheTotalsTable()
        {
            SaveSettings(s =>
            {
                // Three taxes are now enabled: GST at 10%, PST at 7% and the added ECO at 2%.
                s.TaxSettings[1].Enabled = true;
                s.TaxSettings.Add(new TaxSettings { Name = "ECO", Value = 0.02f, Enabled = true });
            });
            var app = App();
            Open((Opportunity)app.ApplicationState.CurrentOpportunity, out FormQuoting form);
            using (form)
            {
                Get<CheckEdit>(form, "checkEditApproved").Checked = true;
                string pdf = null;
                Assert.Empty(Ui.Run(() => pdf = Pdf(form))); // the loop used to index the 4-row Tables[0] and fail
                string text = Text(pdf);
                // 482 + 10% and 7% of the taxable 300 (desk) + 2% of 300
                Assert.Contains(C2(21m), text);
                Assert.Contains(C2(6m), text);
                // The total is 482 + 30 + 21 + 6 = 539.
                Assert.Contains(C2(539m), text);
            }
        }

        [Fact]
        public void SaveToHistoryWritesTheQuoteBackAndAttachesThePdf()
        {
            SaveSettings();
            var app = App();
            var opportunity = (Opportunity)app.ApplicationState.CurrentOpportunity;
            Open(opportunity, out FormQuoting form);
            using (form)
            {
                // Amount and currency are changed on the form before saving, with index 1 picking
                // USD, so the written fields carry the form's values.
                Get<SpinEdit>(form, "AmountSpin").Value = 750m;
                Get<ComboBoxEdit>(form, "CurrencyCombo").SelectedIndex = 1;
                Assert.Single(Ui.Run(() => Click(form, "buttonSave")));
                Assert.Equal("Q-0042-A", Field(opportunity, "Quote_No_PELTERIA"));
                Assert.Equal(750m, Convert.ToDecimal(Field(opportunity, "Amount")));
                Assert.Equal("USD", Field(opportunity, "PrimaryPriceImportType"));
                // One history record is created and linked to the opportunity. Its attachment is
                // named Quote_ plus the quote number plus .pdf.
                var history = app.ActFramework.Histories.GetHistories().Single();
                Assert.Contains(opportunity, history.OpportunityList.Cast<Opportunity>());
                Assert.Equal("Quote_Q-0042-A.pdf", history.Attachment.DisplayName);
                // The attached PDF is built from the edited form, so it shows 750 rather than the
                // opportunity's 1000.
                string text = Text(history.Attachment.FileName);
                Assert.Contains("Q-0042-A", text);
                Assert.Contains(C2(750m), text);
            }
        }

        [Fact]
        public void SendMailsThePdfToTheContact()
        {
            // A local SMTP server receives the mail and is disposed at the end of the test. Its
            // host, port and login go into the saved settings.
            using (var smtp = SmtpTestServer.Start())
            {
                SaveSettings(s =>
                {
                    s.EmailPreferences = new EmailPreferences
                    {
                        SMTPServer = smtp.Host, SMTPPort = smtp.Port, SMTPUsername = smtp.User, SMTPPassword = smtp.Password,
                        DisplayName = "Cyleria Sales", EmailAddress = "sales@cyleria.example",
                    };
                    s.EmailBody = "Dear customer," + Environment.NewLine + "our offer is attached.";
                });
                var app = App();
                var opportunity = (Opportunity)app.ApplicationState.CurrentOpportunity;
                Open(opportunity, out FormQuoting form);
                using (form)
                {
                    string to = null, subject = null;
                    // The send dialog is read before Send is pressed; it holds the contact's
                    // address and a subject built from the quote number.
                    var seen = Ui.Run(() => Click(form, "buttonSendEmail"), Ui.Do(dialog =>
                    {
                        to = Named<TextEdit>(dialog, "EmailEdit").Text;
                        subject = Named<TextEdit>(dialog, "SubjectEdit").Text;
                        Named<SimpleButton>(dialog, "buttonSend").PerformClick();
                    }));
                    Assert.Empty(seen);
                    Assert.Equal("jane@acme.example", to);
                    Assert.Equal("Quotation Q-0042-A attached", subject);
                    // A successful send closes the quote form with OK and also writes the quote
                    // number to the opportunity.
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("Q-0042-A", Field(opportunity, "Quote_No_PELTERIA"));
                    string mail = smtp.ReceivedMessages().Single();
                    Assert.Contains("jane@acme.example", mail);
                    Assert.Contains("Quotation Q-0042-A attached", mail);
                    Assert.Contains("Quote_Q-0042-A.pdf", mail);
                    Assert.Contains("JVBER", mail); // base64 of "%PDF"
                    // Line breaks in the mail body are sent as HTML br tags.
                    Assert.Contains("Dear customer,<br>our offer is attached.", mail);
                }
            }
        }

        [Fact]
        public void SendFailureIsShownAndTheDialogStaysOpen()
        {
            // Port 9 on the loopback address normally has no SMTP server listening, so the
            // connection fails and the form's error path runs.
            SaveSettings(s => s.EmailPreferences = new EmailPreferences { SMTPServer = "127.0.0.1", SMTPPort = 9, EmailAddress = "sales@cyleria.example" });
            var app = App();
            Open((Opportunity)app.ApplicationState.CurrentOpportunity, out FormQuoting form);
            using (form)
            {
                DialogResult afterSend = DialogResult.OK;
                // The click is queued with BeginInvoke so it runs inside the dialog's modal loop
                // after the dialog is shown. The dialog result is read right after the failed
                // send, and Cancel is then set to close the dialog.
                var seen = Ui.Run(() => Click(form, "buttonSendEmail"), Ui.Do(dialog => dialog.BeginInvoke((Action)(() =>
                {
                    Named<SimpleButton>(dialog, "buttonSend").PerformClick(); // the error box is answered meanwhile
                    afterSend = dialog.DialogResult;
                    dialog.DialogResult = DialogResult.Cancel;
                }))), Ui.Press(DialogResult.OK));
                Assert.StartsWith("The quote could not be sent.", seen.Single());
                Assert.Equal(DialogResult.None, afterSend); // the dialog stayed open
            }
        }
    }
}
