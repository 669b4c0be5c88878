// Stand-in for DevExpress XtraRichEdit (RichEditDocumentServer, DocumentFormat); commercial, not served.
// Loads HTML (the quote template, whatever the format says) into the document model, gives HtmlText in and plain Text out,
// and exports the document as PDF through PdfSharpCore.
using System;
using System.IO;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, ePub, Doc, Xml }

    public class RichEditDocumentServer : IDisposable
    {
        public Document Document { get; } = new Document();

        // The file's text is read as HTML (the template is a Word-readable HTML document); plain text becomes paragraphs.
        public bool LoadDocument(string fileName, DocumentFormat documentFormat)
        {
            string content = File.ReadAllText(fileName);
            if (documentFormat == DocumentFormat.PlainText || content.IndexOf('<') < 0)
            {
                Document.Blocks.Clear();
                foreach (string line in content.Replace("\r\n", "\n").Split('\n'))
                {
                    TextBlock block = new TextBlock();
                    block.Runs.Add(new Run { Text = line });
                    Document.Blocks.Add(block);
                }
                return true;
            }
            HtmlDocumentReader.Read(Document, content);
            return true;
        }

        public string HtmlText
        {
            set => HtmlDocumentReader.Read(Document, value);
        }

        // Each paragraph (loose paragraph or table cell) on its own line.
        public string Text
        {
            get
            {
                StringBuilder text = new StringBuilder();
                string separator = "";
                foreach (TextBlock block in Document.AllBlocks())
                {
                    text.Append(separator).Append(block.PlainText());
                    separator = Environment.NewLine;
                }
                return text.ToString();
            }
        }

        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            PdfDocumentWriter.Write(Document, stream, options);
        }

        public void Dispose()
        {
        }
    }
}
