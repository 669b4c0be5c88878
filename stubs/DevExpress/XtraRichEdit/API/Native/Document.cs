// Stand-in for DevExpress XtraRichEdit (DevExpress.XtraRichEdit.API.Native: SubDocument, Document, ranges, positions,
// character and paragraph formatting, images, paragraphs, Field); commercial, not served. PDF through PdfSharpCore.
// Model: a document is a list of blocks, each a table (rows of cells) or a loose paragraph; a cell or a loose paragraph
// holds a TextBlock (runs of text or images with own character formatting, a default formatting and an alignment).
// Formatting the document's Range sets the document default; formatting a cell's Range sets its runs and the cell's default,
// which text inserted into the cell later takes; formatting the range InsertText returned sets that run only.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum ParagraphAlignment { Left, Right, Center, Justify }

    public class SubDocument
    {
        internal readonly List<object> Blocks = new List<object>();
        internal readonly CharFormat DefaultFormat = new CharFormat();

        public DocumentRange Range => new DocumentRange(this, null, null);

        public TableCollection Tables => new TableCollection(this);

        public DocumentImageCollection Images => new DocumentImageCollection(this);

        public ReadOnlyParagraphCollection Paragraphs => new ReadOnlyParagraphCollection(this);

        public DocumentRange InsertText(DocumentPosition position, string text)
        {
            Run run = new Run { Text = text ?? "" };
            position.Insert(run);
            return new DocumentRange(this, position.Block, run);
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties(range);

        public void EndUpdateCharacters(CharacterProperties properties)
        {
            DocumentRange range = properties.Target;
            if (range.Run != null)
            {
                properties.ApplyTo(range.Run.Format);
                return;
            }
            if (range.Block == null)
            {
                properties.ApplyTo(DefaultFormat);
                return;
            }
            properties.ApplyTo(range.Block.DefaultFormat);
            foreach (Run run in range.Block.Runs)
            {
                properties.ApplyTo(run.Format);
            }
        }

        public ParagraphProperties BeginUpdateParagraphs(DocumentRange range) => new ParagraphProperties(range);

        public void EndUpdateParagraphs(ParagraphProperties properties)
        {
            if (properties.Alignment == null)
            {
                return;
            }
            foreach (TextBlock block in properties.Target.Blocks())
            {
                block.Alignment = properties.Alignment;
            }
        }

        /// <summary>
        /// On a whole-document or cell range, this stub only empties the runs of each text block
        /// and keeps every table, row, cell and paragraph block in place; DevExpress removes the
        /// content itself, tables included.
        /// </summary>
        public void Delete(DocumentRange range)
        {
            if (range.Run != null)
            {
                range.Block.Runs.Remove(range.Run);
                return;
            }
            foreach (TextBlock block in range.Blocks())
            {
                block.Runs.Clear();
            }
        }

        // Every text block in reading order: the cells of each table row by row, and the loose paragraphs.
        internal IEnumerable<TextBlock> AllBlocks()
        {
            foreach (object block in Blocks)
            {
                if (block is Table table)
                {
                    foreach (TableRow row in table.RowList)
                    {
                        foreach (TableCell cell in row.CellList)
                        {
                            yield return cell.Content;
                        }
                    }
                }
                else
                {
                    yield return (TextBlock)block;
                }
            }
        }
    }

    /// <summary>
    /// Adds nothing to SubDocument in this stub, while the DevExpress Document also carries
    /// document-level members such as Sections.
    /// </summary>
    public class Document : SubDocument
    {
    }

    public class DocumentPosition
    {
        internal readonly TextBlock Block;
        internal readonly Run Anchor;
        internal readonly bool AtEnd;

        internal DocumentPosition(TextBlock block, Run anchor, bool atEnd)
        {
            Block = block;
            Anchor = anchor;
            AtEnd = atEnd;
        }

        internal void Insert(Run run)
        {
            int index = Anchor != null ? Block.Runs.IndexOf(Anchor) : -1;
            if (index < 0)
            {
                index = AtEnd ? Block.Runs.Count : 0;
            }
            else if (AtEnd)
            {
                index++;
            }
            Block.Runs.Insert(index, run);
        }
    }

    // A range is an object reference: the whole document (Block null), a text block (Run null) or one run.
    public class DocumentRange
    {
        internal readonly SubDocument Document;
        internal readonly TextBlock Block;
        internal readonly Run Run;

        internal DocumentRange(SubDocument document, TextBlock block, Run run)
        {
            Document = document;
            Block = block;
            Run = run;
        }

        public DocumentPosition Start => Edge(false);

        public DocumentPosition End => Edge(true);

        private DocumentPosition Edge(bool atEnd)
        {
            if (Block != null)
            {
                return new DocumentPosition(Block, Run, atEnd);
            }
            TextBlock edge = null;
            foreach (TextBlock block in Document.AllBlocks())
            {
                if (edge == null || atEnd)
                {
                    edge = block;
                }
            }
            if (edge == null)
            {
                edge = new TextBlock();
                Document.Blocks.Add(edge);
            }
            return new DocumentPosition(edge, null, atEnd);
        }

        internal IEnumerable<TextBlock> Blocks() => Block != null ? new[] { Block } : Document.AllBlocks();
    }

    public class CharacterPropertiesBase
    {
        public string FontName { get; set; }
        public float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }

        internal void ApplyTo(CharFormat format)
        {
            if (FontName != null) format.FontName = FontName;
            if (FontSize != null) format.FontSize = FontSize;
            if (Bold != null) format.Bold = Bold;
            if (Italic != null) format.Italic = Italic;
            if (ForeColor != null) format.ForeColor = ForeColor;
            if (BackColor != null) format.BackColor = BackColor;
        }
    }

    public class CharacterProperties : CharacterPropertiesBase
    {
        internal readonly DocumentRange Target;

        internal CharacterProperties(DocumentRange target)
        {
            Target = target;
        }
    }

    public class ParagraphProperties
    {
        internal readonly DocumentRange Target;

        internal ParagraphProperties(DocumentRange target)
        {
            Target = target;
        }

        public ParagraphAlignment? Alignment { get; set; }
    }

    public class Paragraph
    {
        private readonly SubDocument document;
        private readonly TextBlock block;

        internal Paragraph(SubDocument document, TextBlock block)
        {
            this.document = document;
            this.block = block;
        }

        public DocumentRange Range => new DocumentRange(document, block, null);
    }

    public class ReadOnlyParagraphCollection
    {
        private readonly SubDocument document;

        internal ReadOnlyParagraphCollection(SubDocument document)
        {
            this.document = document;
        }

        public Paragraph Get(DocumentPosition position) => new Paragraph(document, position.Block);
    }

    public class DocumentImage
    {
        internal DocumentImage()
        {
        }
    }

    public class DocumentImageCollection
    {
        private readonly SubDocument document;

        internal DocumentImageCollection(SubDocument document)
        {
            this.document = document;
        }

        public DocumentImage Insert(DocumentPosition position, Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                position.Insert(new Run
                {
                    Png = stream.ToArray(),
                    ImageWidth = image.Width * 72f / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f),
                    ImageHeight = image.Height * 72f / (image.VerticalResolution > 0 ? image.VerticalResolution : 96f)
                });
            }
            return new DocumentImage();
        }
    }

    public class Field
    {
    }

    internal class CharFormat
    {
        public string FontName;
        public float? FontSize;
        public bool? Bold;
        public bool? Italic;
        public Color? ForeColor;
        public Color? BackColor;

        // Fills the properties this format leaves open from a wider one (cell default, document default).
        public void Inherit(CharFormat wider)
        {
            FontName = FontName ?? wider.FontName;
            FontSize = FontSize ?? wider.FontSize;
            Bold = Bold ?? wider.Bold;
            Italic = Italic ?? wider.Italic;
            ForeColor = ForeColor ?? wider.ForeColor;
            BackColor = BackColor ?? wider.BackColor;
        }

        public bool SameAs(CharFormat other) =>
            FontName == other.FontName && FontSize == other.FontSize && Bold == other.Bold && Italic == other.Italic
            && ForeColor == other.ForeColor && BackColor == other.BackColor;
    }

    internal class Run
    {
        public string Text;
        public byte[] Png;
        public float ImageWidth;
        public float ImageHeight;
        public readonly CharFormat Format = new CharFormat();
    }

    // The content of a cell or a loose paragraph.
    internal class TextBlock
    {
        public readonly List<Run> Runs = new List<Run>();
        public readonly CharFormat DefaultFormat = new CharFormat();
        public ParagraphAlignment? Alignment;

        public string PlainText()
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (Run run in Runs)
            {
                text.Append(run.Text);
            }
            return text.ToString();
        }
    }
}
