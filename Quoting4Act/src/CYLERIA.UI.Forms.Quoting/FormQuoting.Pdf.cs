/*
 * Builds a quote as a PDF from a stored Word template and returns the path of the exported file.
 * GenerateQuotePdf loads the template into an in-memory RichEditDocumentServer and fills its
 * tables by fixed position. The data comes from form controls, the selected contact, the current
 * user, the Settings object and productTable, all of which it shares with the rest of the partial
 * FormQuoting class. Product lines are written first because the tax rows and totals are built
 * from the sums that loop collects. The file is then exported under TemplatePath and can be opened
 * straight away.
 */
using Act.Framework.Contacts;
using Act.Framework.Opportunities;
using App.TokenResolution;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using CYLERIA.Utils.Quoting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuoting : XtraForm
    {
        #region "Invoice Order as PDF"
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GenerateQuotePdf(bool openAfterExport)
        {
            // Both exception handlers show a message and fall through to return an empty string,
            // so callers must treat "" as failure instead of expecting an exception.
            try
            {
                // The template is staged in the temp folder under a name built from the trimmed
                // quote number, passed through SanitizeFileName so that typed characters cannot
                // produce an invalid path.
                string templateFile = Path.Combine(
                    Path.GetTempPath(),
                    (string)SanitizeFileName(QuoteNumberEdit.Text.Trim() + LookupByIndex(1430)));
                // LoadDocument needs a file path, so the template bytes are written to disk first
                // and removed again right after loading.
                SaveFileBytes(templateFile, GetQuoteTemplate());

                // adjustmentSum is declared here and never reassigned in this method, so
                // subTotalSum below always equals sum.
                decimal adjustmentSum = default(decimal);
                // totalTaxRate collects the sum of all enabled tax rates and is applied to each
                // taxable line in a single multiplication.
                float totalTaxRate = 0.0F;
                decimal taxSum = default(decimal);
                decimal sum = default(decimal);

                using RichEditDocumentServer document = new RichEditDocumentServer();
                // The template is read in the Doc format, and every fixed table, row and cell
                // index used below assumes that layout. If a table or row is missing, an exception
                // is thrown and the general handler catches it.
                document.LoadDocument(templateFile, DocumentFormat.Doc);
                // The document is now held in memory, so the temp copy can be deleted at once. The
                // server itself is disposed when the method exits, because of the using
                // declaration.
                File.Delete(templateFile);

                DocumentPosition position = null;
                DocumentRange range = null;

                // The 'as' cast gives null when nothing or a non-Contact item is selected. The ?.
                // calls below then yield null pieces, which string.Concat treats as empty.
                Contact documentReceiverContact = GetSelectedItem(ContactCombo) as Contact;

                // Set the default properties (for Normal text) for the Document.
                CharacterProperties characterProperties = document.Document.BeginUpdateCharacters(
                    document.Document.Range);
                // Base font, size, italic and bold are set over the whole document range before
                // any text is inserted. Later blocks such as the company address override them
                // only for their own cell range.
                characterProperties.FontName = (string)GetDocumentFont(Settings);
                characterProperties.FontSize = GetDocumentFontSize(Settings);
                characterProperties.Italic = IsItalicFont(GetDocumentFontProperties(Settings));
                characterProperties.Bold = IsBoldFont(GetDocumentFontProperties(Settings));
                document.Document.EndUpdateCharacters(characterProperties);

                // Write header fields
                ApplyCharacterFormatting(document,
                    document.Document.Tables[0].Rows[2].Cells[0]);
                // Each header cell in the first, second and fourth tables goes through
                // ApplyCharacterFormatting before any text is written into it.
                ApplyCharacterFormatting(document,
                    document.Document.Tables[0].Rows[2].Cells[2]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[0].Cells[0]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[0].Cells[1]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[0].Cells[2]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[0].Cells[3]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[0].Cells[4]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[3].Cells[0]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[3].Cells[1]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[3].Cells[2]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[1].Rows[3].Cells[3]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[3].Rows[0].Cells[0]);
                ApplyCharacterFormatting(document,
                    document.Document.Tables[3].Rows[0].Cells[1]);

                // The logo is inserted at the start of the top-left cell only when the settings
                // hold logo data. Otherwise that cell is left as the template has it.
                if (!IsNullOrEmptyString(GetLogoData(Settings)))
                {
                    position = document.Document.Tables[0].Rows[0].Cells[0].Range.Start;
                    InsertImage(
                        document.Document.Images,
                        position,
                        LoadImageFromString(GetLogoData(Settings)));
                }

                // The company address and its separate header font are applied only when an
                // address is configured. The font is set over the whole cell range after the text
                // is inserted.
                if (!IsNullOrEmptyString(GetCompanyAddress(Settings)))
                {
                    position = document.Document.Tables[0].Rows[1].Cells[0].Range.Start;
                    document.Document.InsertText(
                        position,
                        (string)GetCompanyAddress(Settings));

                    characterProperties =
                        document.Document.BeginUpdateCharacters(
                            document.Document.Tables[0].Rows[1].Cells[0].Range);
                    characterProperties.FontName = (string)GetCompanyHeaderFont(Settings);
                    characterProperties.FontSize = GetCompanyHeaderFontSize(Settings);
                    characterProperties.Italic =
                        IsItalicFont(GetCompanyHeaderFontProperties(Settings));
                    characterProperties.Bold =
                        IsBoldFont(GetCompanyHeaderFontProperties(Settings));
                    document.Document.EndUpdateCharacters(characterProperties);
                }

                // The receiver block goes into row 3, cell 0 of the first table.
                position = document.Document.Tables[0].Rows[3].Cells[0].Range.Start;
                string addressSecondLine = GetEntityFieldValue(
                    GetEntityFields(documentReceiverContact),
                    LookupByIndex(1442),
                    default(Act.Framework.MutableEntities.FieldNameType))?.ToString();
                // The optional second address line gets its own line break only when it has text,
                // so a missing value leaves no blank line in the block.
                addressSecondLine = IsNullOrEmptyString(addressSecondLine)
                    ? ""
                    : addressSecondLine + Environment.NewLine;
                // The receiver text is assembled as name, company, first address line, optional
                // second line, then three entity fields separated by the same looked-up separator
                // string, ending with a line break.
                string documentUsageOrderContact = string.Concat(new string[]
                {
                    documentReceiverContact?.ToString(),
                    Environment.NewLine,
                    (string)GetContactCompany(documentReceiverContact),
                    Environment.NewLine,
                    GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1498),
                        default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                    Environment.NewLine,
                    addressSecondLine,
                    GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1554),
                        default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                    (string)LookupByIndex(1608),
                    GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1616),
                        default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                    (string)LookupByIndex(1608),
                    GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1672),
                        default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                    Environment.NewLine
                });
                document.Document.InsertText(position, documentUsageOrderContact);

                position = document.Document.Tables[0].Rows[3].Cells[2].Range.Start;
                // Cell 2 gets the same receiver block either way. When the box is checked the
                // string built above is reused, and otherwise an identical string is rebuilt from
                // the same fields.
                if (!checkEditActive.Checked)
                {
                    documentUsageOrderContact = string.Concat(new string[]
                    {
                        documentReceiverContact?.ToString(),
                        Environment.NewLine,
                        (string)GetContactCompany(documentReceiverContact),
                        Environment.NewLine,
                        GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1498),
                            default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                        Environment.NewLine,
                        addressSecondLine,
                        GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1554),
                            default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                        (string)LookupByIndex(1608),
                        GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1616),
                            default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                        (string)LookupByIndex(1608),
                        GetEntityFieldValue(GetEntityFields(documentReceiverContact), LookupByIndex(1672),
                            default(Act.Framework.MutableEntities.FieldNameType))?.ToString(),
                        Environment.NewLine
                    });
                }
                document.Document.InsertText(position, documentUsageOrderContact);

                // Row 1 of the second table takes, in order: the current Act user's contact,
                // currency, quote number, today's date and the close date.
                position = document.Document.Tables[1].Rows[1].Cells[0].Range.Start;
                document.Document.InsertText(
                    position,
                    GetUserContact(GetCurrentUser(GetActFramework(application))).ToString());

                position = document.Document.Tables[1].Rows[1].Cells[1].Range.Start;
                document.Document.InsertText(
                    position,
                    CurrencyCombo.Text);

                position = document.Document.Tables[1].Rows[1].Cells[2].Range.Start;
                document.Document.InsertText(
                    position,
                    QuoteNumberEdit.Text);

                position = document.Document.Tables[1].Rows[1].Cells[3].Range.Start;
                document.Document.InsertText(
                    position,
                    DateTime.Now.ToShortDateString());

                position = document.Document.Tables[1].Rows[1].Cells[4].Range.Start;
                document.Document.InsertText(
                    position,
                    GetSelectedDate(CloseDateEdit).ToShortDateString());

                // documentOrderProducts stays empty in this method, so its Count - 1 below is -1
                // and the append condition holds on every pass.
                List<OpportunityProduct> documentOrderProducts =
                    new List<OpportunityProduct>();

                range = null;
                // Calculate TAX rate sums
                Dictionary<string, decimal> taxRateSums = new Dictionary<string, decimal>();
                // For each enabled tax, its rate is added to totalTaxRate and a zero running total
                // is seeded under its name. Two enabled taxes with the same name make Add throw,
                // and the general handler reports it.
                if (Settings.TaxSettings != null)
                {
                    foreach (TaxSettings taxSetting in Settings.TaxSettings)
                    {
                        if (!IsTaxEnabled(taxSetting))
                        {
                            continue;
                        }

                        totalTaxRate += GetTaxRate(taxSetting);
                        taxRateSums.Add((string)GetTaxName(taxSetting), decimal.Zero);
                    }
                }

                // Product lines fill rows 4 onward of the second table, one row per productTable
                // row. Because rowIndex never equals -1, a row is appended before each write, so
                // row 4 + rowIndex exists.
                for (int rowIndex = 0; rowIndex < productTable.Rows.Count; rowIndex++)
                {
                    DataRow productRow = productTable.Rows[rowIndex];

                    if (rowIndex != documentOrderProducts.Count - 1)
                    {
                        document.Document.Tables[1].Rows.Append();
                    }

                    // The quantity column is parsed to an integer and written back as text, which
                    // drops any fractional part before display.
                    position = document.Document.Tables[1].Rows[4 + rowIndex].Cells[0].Range.Start;
                    document.Document.InsertText(
                        position,
                        ParseInt(productRow[(string)LookupByIndex(1124)].ToString()).ToString());

                    position = document.Document.Tables[1].Rows[4 + rowIndex].Cells[1].Range.Start;
                    range = document.Document.InsertText(
                        position,
                        productRow[(string)LookupByIndex(1144)].ToString());
                    // Each inserted cell value gets its own paragraph alignment: the description
                    // left, and the price and line total right.
                    ApplyParagraphAlignment(document, range, ParagraphAlignment.Left);

                    position = document.Document.Tables[1].Rows[4 + rowIndex].Cells[2].Range.Start;
                    range = document.Document.InsertText(
                        position,
                        (string)FormatText(LookupByIndex(1738), productRow[(string)LookupByIndex(1192)]));
                    ApplyParagraphAlignment(document, range, ParagraphAlignment.Right);

                    // The line total is unit price times quantity, both parsed as decimals. For
                    // example, a price of 12.50 with quantity 4 gives 50.00, which is added to
                    // sum.
                    decimal productItemSum =
                        ParseDecimal(productRow[(string)LookupByIndex(1192)].ToString())
                        * ParseDecimal(productRow[(string)LookupByIndex(1124)].ToString());
                    sum += productItemSum;

                    position = document.Document.Tables[1].Rows[4 + rowIndex].Cells[3].Range.Start;
                    range = document.Document.InsertText(
                        position,
                        (string)FormatText(LookupByIndex(1738), productItemSum));
                    ApplyParagraphAlignment(document, range, ParagraphAlignment.Right);

                    // The taxable column is read with an 'as bool?' cast, so DBNull or any
                    // non-boolean value counts as not taxable.
                    bool? isTaxable = productRow[(string)LookupByIndex(1258)] as bool?;
                    if (isTaxable.HasValue && isTaxable.Value)
                    {
                        // taxSum uses the combined rate. For example, with enabled rates 0.19 and
                        // 0.07, a taxable line of 100 adds 26 to taxSum. Convert.ToDecimal on a
                        // float keeps at most seven significant digits.
                        taxSum += productItemSum * Convert.ToDecimal(totalTaxRate);
                        if (Settings.TaxSettings != null)
                        {
                            foreach (TaxSettings taxSetting in Settings.TaxSettings)
                            {
                                if (!IsTaxEnabled(taxSetting))
                                {
                                    continue;
                                }

                                float taxSettingRate = GetTaxRate(taxSetting);
                                // The same line is also split per tax, so in that example 19 goes
                                // to the first tax's total and 7 to the second's. The dictionary
                                // key exists because the seeding loop above added every enabled
                                // tax name.
                                decimal taxAmount = productItemSum * Convert.ToDecimal(taxSettingRate);
                                string taxSettingName = (string)GetTaxName(taxSetting);
                                taxRateSums[taxSettingName] = taxRateSums[taxSettingName] + taxAmount;
                            }
                        }
                    }
                }

                // Each enabled tax adds two rows to the totals table right after the previous
                // insert point: first the rate row, then the amount row. With two enabled taxes,
                // rows 2 to 5 are inserted and taxIndex ends at 4.
                int taxIndex = 0;
                if (Settings.TaxSettings != null)
                {
                    foreach (TaxSettings taxSetting in Settings.TaxSettings)
                    {
                        if (!IsTaxEnabled(taxSetting))
                        {
                            continue;
                        }

                        TableRow taxRow = document.Document.Tables[2].Rows.InsertAfter(1 + taxIndex);
                        taxIndex++;

                        position = taxRow.Cells[0].Range.Start;
                        // The row label is the tax name followed by a looked-up suffix, and the
                        // rate is written with its own format string, separate from the currency
                        // format used for amounts.
                        document.Document.InsertText(
                            position,
                            GetTaxName(taxSetting) + LookupByIndex(1754));

                        position = taxRow.Cells[1].Range.Start;
                        document.Document.InsertText(
                            position,
                            (string)FormatText(LookupByIndex(1766), GetTaxRate(taxSetting)));

                        taxRow = document.Document.Tables[2].Rows.InsertAfter(1 + taxIndex);
                        taxIndex++;

                        position = taxRow.Cells[0].Range.Start;
                        document.Document.InsertText(
                            position,
                            GetTaxName(taxSetting) + LookupByIndex(1782));

                        position = taxRow.Cells[1].Range.Start;
                        document.Document.InsertText(
                            position,
                            (string)FormatText(LookupByIndex(1738), taxRateSums[(string)GetTaxName(taxSetting)]));
                    }
                }

                // The grand total is the product subtotal plus the combined tax from the loop. The
                // per-tax totals are only printed and are not summed again.
                decimal subTotalSum = sum + adjustmentSum;
                decimal totalSum = taxSum + subTotalSum;

                // Row 0 of the totals table shows the value entered in AmountSpin, not a computed
                // value.
                position = document.Document.Tables[2].Rows[0].Cells[1].Range.Start;
                document.Document.InsertText(
                    position,
                    (string)FormatText(LookupByIndex(1738), AmountSpin.Value));

                position = document.Document.Tables[2].Rows[1].Cells[1].Range.Start;
                document.Document.InsertText(
                    position,
                    (string)FormatText(LookupByIndex(1738), subTotalSum));

                // The total row's position moves down by taxIndex, because the template's total
                // row sits below all of the inserted tax rows. With two taxes it is row 6.
                position = document.Document.Tables[2].Rows[2 + taxIndex].Cells[1].Range.Start;
                document.Document.InsertText(
                    position,
                    (string)FormatText(LookupByIndex(1738), totalSum));

                // The closing text multiplies the grand total by QuantitySpin, then adds a line
                // break, a looked-up label and the valid-until date.
                string totalTextRange = (string)FormatText(LookupByIndex(1800), totalSum * QuantitySpin.Value)
                                        + Environment.NewLine
                                        + LookupByIndex(1848)
                                        + GetSelectedDate(ValidUntilEdit).ToShortDateString();
                position = document.Document.Tables[3].Rows[1].Cells[0].Range.Start;
                document.Document.InsertText(
                    position,
                    totalTextRange);

                position = document.Document.Tables[3].Rows[1].Cells[1].Range.Start;
                range = document.Document.InsertText(
                    position,
                    (string)GetSalesTaxNumber(Settings));
                // The sales tax number goes into the footer table and is centred.
                ApplyParagraphAlignment(document, range, ParagraphAlignment.Center);

                position = document.Document.Tables[5].Rows[1].Cells[0].Range.Start;
                document.Document.InsertText(
                    position,
                    (string)GetDisclaimer(Settings));

                // When approved, single borders are drawn on every totals-table row except rows 0
                // to 4, row 6 and the last two rows. The row count is re-read on each pass, though
                // the loop does not change it.
                if (checkEditApproved.Checked)
                {
                    for (int index = 0;
                         index < document.Document.Tables[2].Rows.Count;
                         index++)
                    {
                        int rowCount = document.Document.Tables[2].Rows.Count;
                        if (index < 5 ||
                            index == 6 ||
                            index == rowCount - 1 ||
                            index == rowCount - 2)
                        {
                            continue;
                        }

                        TableRow borderRow = document.Document.Tables[2].Rows[index];
                        foreach (TableCell tableCell in borderRow.Cells)
                        {
                            tableCell.Borders.Top.LineStyle = TableBorderLineStyle.Single;
                            tableCell.Borders.Bottom.LineStyle = TableBorderLineStyle.Single;
                            tableCell.Borders.Left.LineStyle = TableBorderLineStyle.Single;
                            tableCell.Borders.Right.LineStyle = TableBorderLineStyle.Single;
                        }
                    }
                }

                // A zero amount removes the paragraph at the start of both cells in totals row 0.
                // The value cell is cleared before the label cell.
                if (AmountSpin.Value == decimal.Zero)
                {
                    position = document.Document.Tables[2].Rows[0].Cells[1].Range.Start;
                    Paragraph paragraphToDelete = document.Document.Paragraphs.Get(position);
                    document.Document.Delete(paragraphToDelete.Range);

                    position = document.Document.Tables[2].Rows[0].Cells[0].Range.Start;
                    paragraphToDelete = document.Document.Paragraphs.Get(position);
                    document.Document.Delete(paragraphToDelete.Range);
                }

                // The PDF author is whatever TokenResolver.ResolvedObject converts to as a string,
                // and JPEG images are kept at high quality.
                var pdfExportOptions = new DevExpress.XtraPrinting.PdfExportOptions();
                pdfExportOptions.DocumentOptions.Author = Convert.ToString(TokenResolver.ResolvedObject);
                pdfExportOptions.ImageQuality = DevExpress.XtraPrinting.PdfJpegImageQuality.High;

                // The output name is built from a new GUID between two looked-up strings, so every
                // export gets its own file in TemplatePath.
                string targetFile = Path.Combine(
                    TemplatePath,
                    (string)SanitizeFileName(LookupByIndex(1884) + Guid.NewGuid().ToString() + LookupByIndex(1900)));

                // FileMode.Create would truncate an existing file anyway, so this delete only
                // matters if an identical name already exists.
                if (File.Exists(targetFile))
                {
                    File.Delete(targetFile);
                }

                // The stream is closed before the file is opened or the path is returned, so the
                // PDF is fully written to disk first.
                using (var fileStream = new FileStream(targetFile, FileMode.Create))
                {
                    document.ExportToPdf(fileStream, pdfExportOptions);
                }

                if (openAfterExport)
                {
                    // When requested, the exported file is handed to GarmeLio.FileOpener.Open, and
                    // its path is still returned.
                    GarmeLio.FileOpener.Open(targetFile);
                }

                return targetFile;
            }
            catch (IOException ex)
            {
                // The IOException handler comes before the general one, so file problems get their
                // own message prefix. Both handlers add the exception text to the message.
                ShowMessage(LookupByIndex(1912) + ex.Message, TokenResolver.ResolvedObject,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ShowMessage(LookupByIndex(2180) + ex.Message, TokenResolver.ResolvedObject,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Reached only after a handled exception, and this empty string is the failure value
            // callers receive.
            return "";
        }
        #endregion
    }
}
