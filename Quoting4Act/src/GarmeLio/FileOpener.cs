using System;
using System.Diagnostics;

namespace GarmeLio
{
    /// <summary>Opens a document with the program the desktop gives it: Process.Start(file) on Windows; under mono on Linux
    /// Process.Start(document) throws (Win32Exception "Access denied"), so xdg-open opens it there.</summary>
    public static class FileOpener
    {
        public static Process Open(string file)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return Process.Start(file);
            // The path is quoted so that a path with spaces reaches xdg-open as one argument.
            // UseShellExecute is false so xdg-open is started directly.
            return Process.Start(new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false });
        }
    }
}
