using System.Collections.Generic;
using System.Drawing;

namespace GarmeLio
{
    // The document settings fields, shared by the current settings and each named template.
    public class DocumentSettings
    {
        public string imagePath = "";

        public string footerText = "";

        public string quoteProffix = "";

        public string saleTaxNumber = "";

        public string disclaimerText = "";

        public string emailcontant = "";

        public string Suffix = "";

        /// <summary>
        /// Colours are kept as ARGB integers so they serialize as plain numbers. The defaults are a
        /// white background and black text.
        /// </summary>
        public int colorName = Color.White.ToArgb();

        public int FontColor = Color.Black.ToArgb();

        /// <summary>
        /// Title and table fonts start with the same looked-up font name, at sizes 12 and 9.
        /// </summary>
        public string titleFont = (string)ResourceLookup.ResourceLookup.GetString(4688);

        public float titlefontSize = 12f;

        public string tableFont = (string)ResourceLookup.ResourceLookup.GetString(4688);

        public float tablefontSize = 9f;
    }

    // The document settings that DocumentSettingsForm edits and ConfigurationStorage.ConfigurationFileStore stores as JSON.
    public class ConfigurationItem : DocumentSettings
    {
        /// <summary>
        /// The dictionary is keyed by tax name, so each name can hold only one rate.
        /// </summary>
        public Dictionary<string, float> TaxTypes = new Dictionary<string, float>();

        public List<CurrencyObject> CurrencyList = new List<CurrencyObject>();

        public List<TemplateItem> TemplateList = new List<TemplateItem>();

        // A named copy of the document settings, kept in TemplateList and shown by name in the template combo box.
        public class TemplateItem : DocumentSettings
        {
            public string Name = "";

            /// <summary>
            /// The combo box displays items through ToString, so each template appears under its
            /// Name.
            /// </summary>
            public override string ToString() => Name;
        }
    }
}
