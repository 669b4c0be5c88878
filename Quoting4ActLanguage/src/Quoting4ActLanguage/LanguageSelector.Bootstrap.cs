/*
 * Lets LanguageSelector start the App.Bootstrap bootstrapper by constructing one.
 */
using App.Bootstrap;

namespace Quoting4ActLanguage
{
    public partial class LanguageSelector
    {
        internal static void PrepareInstance(LanguageSelector selector) => new Bootstrapper();
    }
}
