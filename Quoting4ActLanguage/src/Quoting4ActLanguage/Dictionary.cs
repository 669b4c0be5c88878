namespace Quoting4ActLanguage
{
    // Texts of the language resources that the plug-in shows, in the language LanguageSelector chose.
    public static class Dictionary
    {
        /// <summary>
        /// Looked up anew on every read; the value is never cached here.
        /// </summary>
        public static string MessageTXT_WriteFile => LanguageSelector.GetInstance().GetString("MessageTXT_WriteFile");
    }
}
