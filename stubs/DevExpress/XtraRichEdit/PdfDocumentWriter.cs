// Stand-in for DevExpress XtraRichEdit/XtraPrinting (the PDF export of RichEditDocumentServer); commercial, not served.
// PDF through PdfSharpCore: A4 pages; each table drawn as a grid (cell widths from the template, background colours,
// borders: a line where LineStyle is set, thin grey otherwise, none where the table says border="0"), each cell's runs
// wrapped in its width with their fonts (an unknown font name falls back to DejaVu Sans), colours and the cell's alignment,
// images scaled into the cell; loose paragraphs between; a new page when the next row does not fit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.API.Native;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;
using PdfSharpCore.Utils;
using SixLabors.ImageSharp.PixelFormats;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// Renders the document's blocks into a PDF with PdfSharpCore from top to bottom, keeping a
    /// running y and starting a new page when a paragraph or table row would cross the bottom
    /// margin. Unlike DevExpress, which sizes pages and margins from the document's section
    /// settings, this stub uses the same 40-point margin on every side of every page.
    /// </summary>
    internal class PdfDocumentWriter
    {
        internal const string FallbackFont = "DejaVu Sans";
        private const double Margin = 40;
        private const double Padding = 4;
        private const double BlockSpacing = 2;

        private static readonly object FontsLock = new object();
        private readonly SubDocument document;
        private readonly PdfDocument pdf = new PdfDocument();
        private readonly Dictionary<string, XFont> fonts = new Dictionary<string, XFont>();
        private PdfPage page;
        private XGraphics graphics;
        private double y;

        private PdfDocumentWriter(SubDocument document)
        {
            this.document = document;
        }

        internal static void Write(SubDocument document, Stream stream, PdfExportOptions options)
        {
            lock (FontsLock)
            {
                if (!(GlobalFontSettings.FontResolver is FallbackFontResolver))
                {
                    GlobalFontSettings.FontResolver = new FallbackFontResolver();
                }
                if (ImageSource.ImageSourceImpl == null)
                {
                    ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
                }
            }
            PdfDocumentWriter writer = new PdfDocumentWriter(document);
            // Of the export options only the author is used here. Other settings, such as
            // compression or password security, are ignored by this stub, whereas DevExpress
            // applies them to the PDF it writes.
            writer.pdf.Info.Author = options?.DocumentOptions.Author ?? "";
            writer.NewPage();
            foreach (object block in document.Blocks)
            {
                if (block is Table table)
                {
                    writer.DrawTable(table);
                }
                else
                {
                    writer.DrawParagraph((TextBlock)block);
                }
            }
            writer.graphics.Dispose();
            writer.pdf.Save(stream, false);
        }

        private double ContentWidth => page.Width.Point - 2 * Margin;

        private double Bottom => page.Height.Point - Margin;

        private void NewPage()
        {
            graphics?.Dispose();
            page = pdf.AddPage();
            page.Size = PageSize.A4;
            graphics = XGraphics.FromPdfPage(page);
            y = Margin;
        }

        private void DrawParagraph(TextBlock block)
        {
            List<Line> lines = Layout(block, ContentWidth);
            double height = Height(lines);
            if (y + height > Bottom && y > Margin)
            {
                NewPage();
            }
            DrawLines(lines, block.Alignment, Margin, y, ContentWidth);
            y += height + BlockSpacing;
        }

        private void DrawTable(Table table)
        {
            double tableWidth = ContentWidth * Math.Min(100, Math.Max(1, table.WidthPercent)) / 100;
            double left = Margin;
            if (table.Align == "right")
            {
                left += ContentWidth - tableWidth;
            }
            else if (table.Align == "center")
            {
                left += (ContentWidth - tableWidth) / 2;
            }
            foreach (TableRow row in table.RowList)
            {
                double[] widths = CellWidths(row, tableWidth);
                List<Line>[] contents = new List<Line>[row.CellList.Count];
                double rowHeight = LineHeight(Font(Effective(new CharFormat(), null))) + 2 * Padding;
                for (int index = 0; index < contents.Length; index++)
                {
                    contents[index] = Layout(row.CellList[index].Content, widths[index] - 2 * Padding);
                    rowHeight = Math.Max(rowHeight, Height(contents[index]) + 2 * Padding);
                }
                if (y + rowHeight > Bottom && y > Margin)
                {
                    NewPage();
                }
                double x = left;
                for (int index = 0; index < contents.Length; index++)
                {
                    TableCell cell = row.CellList[index];
                    if (cell.BackgroundColor.A > 0)
                    {
                        graphics.DrawRectangle(new XSolidBrush(ToXColor(cell.BackgroundColor)), x, y, widths[index], rowHeight);
                    }
                    DrawLines(contents[index], cell.Content.Alignment, x + Padding, y + Padding, widths[index] - 2 * Padding);
                    DrawBorder(cell.Borders.Top.LineStyle, table, x, y, x + widths[index], y);
                    DrawBorder(cell.Borders.Bottom.LineStyle, table, x, y + rowHeight, x + widths[index], y + rowHeight);
                    DrawBorder(cell.Borders.Left.LineStyle, table, x, y, x, y + rowHeight);
                    DrawBorder(cell.Borders.Right.LineStyle, table, x + widths[index], y, x + widths[index], y + rowHeight);
                    x += widths[index];
                }
                y += rowHeight;
            }
            y += BlockSpacing;
        }

        // Cells with a width (percent of the table) keep it; the others share what is left.
        private static double[] CellWidths(TableRow row, double tableWidth)
        {
            double[] widths = new double[row.CellList.Count];
            double fixedWidth = 0;
            int open = 0;
            foreach (TableCell cell in row.CellList)
            {
                if (cell.WidthPercent > 0)
                {
                    fixedWidth += tableWidth * cell.WidthPercent / 100;
                }
                else
                {
                    open++;
                }
            }
            double share = open > 0 ? Math.Max(0, tableWidth - fixedWidth) / open : 0;
            for (int index = 0; index < widths.Length; index++)
            {
                float percent = row.CellList[index].WidthPercent;
                widths[index] = Math.Max(2 * Padding + 1, percent > 0 ? tableWidth * percent / 100 : share);
            }
            return widths;
        }

        private void DrawBorder(TableBorderLineStyle style, Table table, double x1, double y1, double x2, double y2)
        {
            XPen pen;
            switch (style)
            {
                case TableBorderLineStyle.Nil:
                    if (table.NoBorders)
                    {
                        return;
                    }
                    pen = new XPen(XColors.Gray, 0.5);
                    break;
                case TableBorderLineStyle.None:
                    return;
                case TableBorderLineStyle.Thick:
                    pen = new XPen(XColors.Black, 1.5);
                    break;
                case TableBorderLineStyle.Double:
                    pen = new XPen(XColors.Black, 0.5);
                    double dx = y1 == y2 ? 0 : 1;
                    double dy = y1 == y2 ? 1 : 0;
                    graphics.DrawLine(pen, x1 - dx, y1 - dy, x2 - dx, y2 - dy);
                    graphics.DrawLine(pen, x1 + dx, y1 + dy, x2 + dx, y2 + dy);
                    return;
                case TableBorderLineStyle.Dotted:
                    pen = new XPen(XColors.Black, 0.75) { DashStyle = XDashStyle.Dot };
                    break;
                case TableBorderLineStyle.Dashed:
                    pen = new XPen(XColors.Black, 0.75) { DashStyle = XDashStyle.Dash };
                    break;
                default:
                    pen = new XPen(XColors.Black, 0.75);
                    break;
            }
            graphics.DrawLine(pen, x1, y1, x2, y2);
        }

        private class Piece
        {
            public string Text;
            public XFont Font;
            public CharFormat Format;
            public XImage Image;
            public double Width;
            public double Height;
        }

        private class Line
        {
            public readonly List<Piece> Pieces = new List<Piece>();
            public double Width;
            public double Height;
            public double Ascent;
        }

        // Breaks the runs of a block into lines of at most `width` points: at newlines, and between words.
        private List<Line> Layout(TextBlock block, double width)
        {
            List<Line> lines = new List<Line>();
            Line line = new Line();
            lines.Add(line);
            XFont emptyFont = Font(Effective(new CharFormat(), block));
            line.Height = LineHeight(emptyFont);
            line.Ascent = Ascent(emptyFont);
            foreach (Run run in block.Runs)
            {
                if (run.Png != null)
                {
                    XImage image = XImage.FromStream(() => new MemoryStream(run.Png));
                    double scale = Math.Min(1, Math.Min(width / run.ImageWidth, 120 / run.ImageHeight));
                    Piece picture = new Piece { Image = image, Width = run.ImageWidth * scale, Height = run.ImageHeight * scale };
                    if (line.Pieces.Count > 0 && line.Width + picture.Width > width)
                    {
                        line = NewLine(lines, emptyFont);
                    }
                    Add(line, picture, picture.Height);
                    continue;
                }
                CharFormat format = Effective(run.Format, block);
                XFont font = Font(format);
                string[] paragraphs = Regex.Split(run.Text ?? "", "\r\n|\n|\r|\v");
                for (int index = 0; index < paragraphs.Length; index++)
                {
                    if (index > 0)
                    {
                        line = NewLine(lines, font);
                    }
                    foreach (string word in Regex.Split(paragraphs[index], @"(?<= )"))
                    {
                        if (word.Length == 0)
                        {
                            continue;
                        }
                        double wordWidth = graphics.MeasureString(word, font).Width;
                        double visibleWidth = graphics.MeasureString(word.TrimEnd(' '), font).Width;
                        if (line.Pieces.Count > 0 && line.Width + visibleWidth > width)
                        {
                            line = NewLine(lines, font);
                        }
                        string rest = word;
                        while (line.Pieces.Count == 0 && visibleWidth > width && rest.Length > 1)
                        {
                            int count = rest.Length - 1;
                            while (count > 1 && graphics.MeasureString(rest.Substring(0, count), font).Width > width)
                            {
                                count--;
                            }
                            Add(line, new Piece { Text = rest.Substring(0, count), Font = font, Format = format, Width = graphics.MeasureString(rest.Substring(0, count), font).Width }, font);
                            line = NewLine(lines, font);
                            rest = rest.Substring(count);
                            wordWidth = graphics.MeasureString(rest, font).Width;
                            visibleWidth = graphics.MeasureString(rest.TrimEnd(' '), font).Width;
                        }
                        Add(line, new Piece { Text = rest, Font = font, Format = format, Width = wordWidth }, font);
                    }
                }
            }
            return lines;
        }

        private Line NewLine(List<Line> lines, XFont font)
        {
            Line line = new Line { Height = LineHeight(font), Ascent = Ascent(font) };
            lines.Add(line);
            return line;
        }

        private void Add(Line line, Piece piece, XFont font)
        {
            if (line.Pieces.Count == 0 || line.Pieces.TrueForAll(each => each.Image != null))
            {
                line.Height = 0;
                line.Ascent = 0;
            }
            Add(line, piece, LineHeight(font));
            line.Ascent = Math.Max(line.Ascent, Ascent(font));
        }

        private static void Add(Line line, Piece piece, double height)
        {
            line.Pieces.Add(piece);
            line.Width += piece.Width;
            line.Height = Math.Max(line.Height, height);
            if (piece.Image != null)
            {
                line.Ascent = Math.Max(line.Ascent, piece.Height);
            }
        }

        private static double Height(List<Line> lines)
        {
            double height = 0;
            foreach (Line line in lines)
            {
                height += line.Height;
            }
            return height;
        }

        private void DrawLines(List<Line> lines, ParagraphAlignment? alignment, double left, double top, double width)
        {
            foreach (Line line in lines)
            {
                double visible = line.Width;
                if (line.Pieces.Count > 0 && line.Pieces[line.Pieces.Count - 1].Text != null)
                {
                    Piece last = line.Pieces[line.Pieces.Count - 1];
                    visible -= last.Width - graphics.MeasureString(last.Text.TrimEnd(' '), last.Font).Width;
                }
                double x = left;
                if (alignment == ParagraphAlignment.Right)
                {
                    x += width - visible;
                }
                else if (alignment == ParagraphAlignment.Center)
                {
                    x += (width - visible) / 2;
                }
                double baseline = top + line.Ascent;
                foreach (Piece piece in line.Pieces)
                {
                    if (piece.Image != null)
                    {
                        graphics.DrawImage(piece.Image, x, baseline - piece.Height, piece.Width, piece.Height);
                    }
                    else
                    {
                        if (piece.Format.BackColor is Color back && back.A > 0)
                        {
                            graphics.DrawRectangle(new XSolidBrush(ToXColor(back)), x, top, piece.Width, line.Height);
                        }
                        Color fore = piece.Format.ForeColor is Color color && color.A > 0 ? color : Color.Black;
                        graphics.DrawString(piece.Text, piece.Font, new XSolidBrush(ToXColor(fore)), x, baseline, XStringFormats.BaseLineLeft);
                    }
                    x += piece.Width;
                }
                top += line.Height;
            }
        }

        // The run's own formatting, then its cell's or paragraph's default, then the document's default.
        private CharFormat Effective(CharFormat own, TextBlock block)
        {
            CharFormat format = new CharFormat();
            format.Inherit(own);
            if (block != null)
            {
                format.Inherit(block.DefaultFormat);
            }
            format.Inherit(document.DefaultFormat);
            return format;
        }

        private XFont Font(CharFormat format)
        {
            string name = string.IsNullOrWhiteSpace(format.FontName) ? FallbackFont : format.FontName;
            double size = format.FontSize > 0 ? format.FontSize.Value : 10;
            XFontStyle style = (format.Bold == true ? XFontStyle.Bold : XFontStyle.Regular)
                               | (format.Italic == true ? XFontStyle.Italic : XFontStyle.Regular);
            string key = name + "|" + size + "|" + style;
            if (!fonts.TryGetValue(key, out XFont font))
            {
                font = new XFont(name, size, style, new XPdfFontOptions(PdfFontEncoding.Unicode));
                fonts[key] = font;
            }
            return font;
        }

        private static double LineHeight(XFont font) => font.GetHeight();

        private static double Ascent(XFont font) => font.Size * font.CellAscent / font.FontFamily.GetEmHeight(font.Style);

        private static XColor ToXColor(Color color) => XColor.FromArgb(color.A, color.R, color.G, color.B);
    }

    // PdfSharpCore's resolver over the installed fonts, falling back to DejaVu Sans for a name it does not know.
    internal class FallbackFontResolver : IFontResolver
    {
        private readonly FontResolver installed = new FontResolver { NullIfFontNotFound = true };
        private readonly FontResolver anyFont = new FontResolver();

        public string DefaultFontName => PdfDocumentWriter.FallbackFont;

        public byte[] GetFont(string faceFileName) => installed.GetFont(faceFileName);

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
            installed.ResolveTypeface(familyName, isBold, isItalic)
            ?? installed.ResolveTypeface(PdfDocumentWriter.FallbackFont, isBold, isItalic)
            ?? anyFont.ResolveTypeface(familyName, isBold, isItalic);
    }
}
