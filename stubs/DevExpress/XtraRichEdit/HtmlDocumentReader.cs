// Stand-in for DevExpress XtraRichEdit (its HTML import); commercial, not served. PDF through PdfSharpCore.
// A small HTML reader: tables (table, tr, td/th with width, align, bgcolor, border), p/div/h1-h6, br, b/strong, i/em,
// text and entities; other tags are ignored, head/style/script/title content is skipped.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    internal class HtmlDocumentReader
    {
        private static readonly Regex Token = new Regex(
            @"<!--.*?-->|<!\[CDATA\[.*?\]\]>|<[!?][^>]*>|<(/?)([a-zA-Z][a-zA-Z0-9:]*)([^>]*)>|[^<]+|<",
            RegexOptions.Singleline | RegexOptions.Compiled);

        private static readonly Regex Attribute = new Regex(
            @"([a-zA-Z_:][-a-zA-Z0-9_:.]*)\s*(?:=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?",
            RegexOptions.Compiled);

        private readonly SubDocument document;
        private Table table;
        private TableRow row;
        private TextBlock block;
        private int bold;
        private int italic;
        private string skipUntil;

        private HtmlDocumentReader(SubDocument document)
        {
            this.document = document;
        }

        internal static void Read(SubDocument document, string html)
        {
            document.Blocks.Clear();
            new HtmlDocumentReader(document).Parse(html ?? "");
        }

        private void Parse(string html)
        {
            foreach (Match match in Token.Matches(html))
            {
                if (!match.Groups[2].Success)
                {
                    if (skipUntil == null && !match.Value.StartsWith("<!", StringComparison.Ordinal)
                        && !match.Value.StartsWith("<?", StringComparison.Ordinal))
                    {
                        AddText(WebUtility.HtmlDecode(match.Value));
                    }
                    continue;
                }
                string name = match.Groups[2].Value.ToLowerInvariant();
                bool closing = match.Groups[1].Value == "/";
                if (skipUntil != null)
                {
                    if (closing && name == skipUntil)
                    {
                        skipUntil = null;
                    }
                    continue;
                }
                Dictionary<string, string> attributes = ParseAttributes(match.Groups[3].Value);
                if (closing)
                {
                    End(name);
                }
                else
                {
                    Start(name, attributes);
                }
            }
            Finish();
        }

        private void Start(string name, Dictionary<string, string> attributes)
        {
            switch (name)
            {
                case "head":
                case "style":
                case "script":
                case "title":
                    skipUntil = name;
                    break;
                case "table":
                    table = new Table(document)
                    {
                        WidthPercent = Percent(attributes, 100f),
                        Align = Get(attributes, "align"),
                        NoBorders = Get(attributes, "border") == "0"
                    };
                    document.Blocks.Add(table);
                    row = null;
                    block = null;
                    break;
                case "tr":
                    if (table != null)
                    {
                        row = new TableRow(table);
                        table.RowList.Add(row);
                        block = null;
                    }
                    break;
                case "td":
                case "th":
                    if (table != null)
                    {
                        if (row == null)
                        {
                            row = new TableRow(table);
                            table.RowList.Add(row);
                        }
                        TableCell cell = new TableCell(row) { WidthPercent = Percent(attributes, 0f) };
                        cell.Content.Alignment = Alignment(attributes) ?? (name == "th" ? ParagraphAlignment.Center : (ParagraphAlignment?)null);
                        if (name == "th")
                        {
                            cell.Content.DefaultFormat.Bold = true;
                        }
                        string color = Get(attributes, "bgcolor");
                        if (color != null)
                        {
                            try
                            {
                                cell.BackgroundColor = ColorTranslator.FromHtml(color);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        row.CellList.Add(cell);
                        block = cell.Content;
                    }
                    break;
                case "p":
                case "div":
                case "h1":
                case "h2":
                case "h3":
                case "h4":
                case "h5":
                case "h6":
                    // Inside a table, a p, div or heading only adds a line break to the current
                    // cell in this stub, since a cell holds a single text block; DevExpress
                    // imports each one as its own paragraph in the cell.
                    if (table != null)
                    {
                        if (block != null && block.Runs.Count > 0)
                        {
                            LineBreak();
                        }
                    }
                    else
                    {
                        block = new TextBlock { Alignment = Alignment(attributes) };
                        document.Blocks.Add(block);
                    }
                    // In this stub a heading only turns its text bold at the body size; DevExpress
                    // import also gives headings larger font sizes.
                    if (name[0] == 'h')
                    {
                        bold++;
                    }
                    break;
                case "br":
                    LineBreak();
                    break;
                case "b":
                case "strong":
                    bold++;
                    break;
                case "i":
                case "em":
                    italic++;
                    break;
            }
        }

        private void End(string name)
        {
            switch (name)
            {
                case "table":
                    table = null;
                    row = null;
                    block = null;
                    break;
                case "tr":
                    row = null;
                    block = null;
                    break;
                case "td":
                case "th":
                    block = null;
                    break;
                case "p":
                case "div":
                case "h1":
                case "h2":
                case "h3":
                case "h4":
                case "h5":
                case "h6":
                    if (table == null)
                    {
                        block = null;
                    }
                    if (name[0] == 'h')
                    {
                        bold = Math.Max(0, bold - 1);
                    }
                    break;
                case "b":
                case "strong":
                    bold = Math.Max(0, bold - 1);
                    break;
                case "i":
                case "em":
                    italic = Math.Max(0, italic - 1);
                    break;
            }
        }

        private void AddText(string text)
        {
            if (table != null && block == null)
            {
                return;
            }
            text = Regex.Replace(text, @"[ \t\r\n\f]+", " ");
            if (block == null)
            {
                if (text.Trim(' ').Length == 0)
                {
                    return;
                }
                block = new TextBlock();
                document.Blocks.Add(block);
            }
            string before = block.PlainText();
            if (before.Length == 0 || before.EndsWith("\n", StringComparison.Ordinal) || before.EndsWith(" ", StringComparison.Ordinal))
            {
                text = text.TrimStart(' ');
            }
            if (text.Length == 0)
            {
                return;
            }
            Run last = block.Runs.Count > 0 ? block.Runs[block.Runs.Count - 1] : null;
            CharFormat format = new CharFormat
            {
                Bold = bold > 0 ? true : (bool?)null,
                Italic = italic > 0 ? true : (bool?)null
            };
            if (last != null && last.Png == null && last.Format.SameAs(format))
            {
                last.Text += text;
                return;
            }
            Run run = new Run { Text = text };
            run.Format.Bold = format.Bold;
            run.Format.Italic = format.Italic;
            block.Runs.Add(run);
        }

        private void LineBreak()
        {
            if (block == null)
            {
                if (table != null)
                {
                    return;
                }
                block = new TextBlock();
                document.Blocks.Add(block);
            }
            TrimEnd(block);
            block.Runs.Add(new Run { Text = Environment.NewLine });
        }

        // Trailing spaces of every block go, as a browser drops them.
        private void Finish()
        {
            foreach (TextBlock each in document.AllBlocks())
            {
                TrimEnd(each);
            }
        }

        private static void TrimEnd(TextBlock block)
        {
            for (int index = block.Runs.Count - 1; index >= 0; index--)
            {
                Run run = block.Runs[index];
                if (run.Png != null)
                {
                    return;
                }
                run.Text = run.Text.TrimEnd(' ');
                if (run.Text.Length > 0)
                {
                    return;
                }
                block.Runs.RemoveAt(index);
            }
        }

        private static Dictionary<string, string> ParseAttributes(string text)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            foreach (Match match in Attribute.Matches(text))
            {
                string value = match.Groups[2].Success ? match.Groups[2].Value
                    : match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Value;
                attributes[match.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(value);
            }
            return attributes;
        }

        private static string Get(Dictionary<string, string> attributes, string name) =>
            attributes.TryGetValue(name, out string value) ? value.Trim().ToLowerInvariant() : null;

        private static float Percent(Dictionary<string, string> attributes, float fallback)
        {
            string width = Get(attributes, "width");
            // Only a width ending in % counts in this stub, so a pixel width such as width="200"
            // gives the fallback (100 for a table, 0 for a cell); DevExpress import also takes
            // absolute widths.
            if (width != null && width.EndsWith("%", StringComparison.Ordinal)
                && float.TryParse(width.TrimEnd('%'), NumberStyles.Float, CultureInfo.InvariantCulture, out float percent))
            {
                return percent;
            }
            return fallback;
        }

        private static ParagraphAlignment? Alignment(Dictionary<string, string> attributes)
        {
            switch (Get(attributes, "align"))
            {
                case "left": return ParagraphAlignment.Left;
                case "right": return ParagraphAlignment.Right;
                case "center": return ParagraphAlignment.Center;
                case "justify": return ParagraphAlignment.Justify;
                default: return null;
            }
        }
    }
}
