// Stand-in for DevExpress XtraPrinting (PdfExportOptions, PdfDocumentOptions, PdfJpegImageQuality); commercial, not served.
// RichEditDocumentServer.ExportToPdf writes the PDF through PdfSharpCore with these options.
namespace DevExpress.XtraPrinting
{
    public enum PdfJpegImageQuality { Lowest, Low, Medium, High, Highest }

    public class PdfDocumentOptions
    {
        public string Author { get; set; }
    }

    public class PdfExportOptions
    {
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();

        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;
    }
}
