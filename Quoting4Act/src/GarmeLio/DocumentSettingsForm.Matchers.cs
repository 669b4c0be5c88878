/*
 * Helpers for the settings form: a resource-text forwarder, a currency ordering and predicates
 * that match template items by name. Each matcher's name field must be set before its method is
 * called.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GarmeLio
{
    public partial class DocumentSettingsForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceText(int id) => ResourceLookup.ResourceLookup.GetString(id);

        /// <summary>
        /// Names compare ordinally, so "EUR" sorts before "USD", but "Zloty" sorts before "euro"
        /// because capitals sort first.
        /// </summary>
        private sealed class CurrencyComparer
        {
            public static readonly CurrencyComparer Instance = new CurrencyComparer();

            // the default currency first, the others by name
            internal int CompareByDefault(CurrencyObject x, CurrencyObject y) => x.IsDefault != y.IsDefault ? (x.IsDefault ? -1 : 1) : string.CompareOrdinal(x.Name, y.Name);
        }

        private sealed class ResponseMatcher
        {
            public string resp;

            /// <summary>
            /// Only resp is trimmed, so " A " matches a template named "A" but never one named "
            /// A"; a null resp throws.
            /// </summary>
            internal bool MatchesResponse(ConfigurationItem.TemplateItem x) => x.Name == resp.Trim();
        }

        private sealed class TemplateLookupContext
        {
            public string sName;

            internal bool MatchesTargetName(ConfigurationItem.TemplateItem x) => x.Name == sName;
        }

        private sealed class TemplateDeleteContext
        {
            public string sName;

            internal bool MatchesTargetName(ConfigurationItem.TemplateItem x) => x.Name == sName;
        }
    }
}
