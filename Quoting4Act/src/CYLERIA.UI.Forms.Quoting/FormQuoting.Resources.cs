/*
 * Gives FormQuoting its resource strings by index and the embedded HTML quote template as raw
 * bytes.
 */
using System.IO;
using DevExpress.XtraEditors;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuoting : XtraForm
    {
        internal static string LookupByIndex(int index) => (string)ResourceLookup.ResourceLookup.GetString(index);

        /// <summary>
        /// Returns the template's full contents as a byte array boxed as object, so callers must
        /// cast it back to byte[].
        /// </summary>
        internal static object GetQuoteTemplate()
        {
            using (Stream stream = typeof(FormQuoting).Assembly.GetManifestResourceStream("Quoting4Act.QuoteTemplate.html"))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
