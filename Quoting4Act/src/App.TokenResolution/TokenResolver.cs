namespace App.TokenResolution
{
    /// <summary>
    /// Holds one shared mutable string; any write changes every later reader.
    /// </summary>
    internal static class TokenResolver
    {
        // The product's title: the message boxes' caption and the PDF's author.
        internal static string ResolvedObject = "Quoting4Act";
    }
}
