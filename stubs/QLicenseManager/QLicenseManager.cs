// Stand-in for the maker's licence manager (QBImportTable.QLicenseManager), which is not available here.
// It always refuses: Initialize throws, so nothing behind the licence check runs from the plug-in's own start.
using System;

namespace QBImportTable
{
    public class QLicenseManager
    {
        public static QLicenseManager GetInstance { get; } = new QLicenseManager();

        public void Initialize(bool silent)
        {
            throw new InvalidOperationException("Quoting4Act licence: no valid licence (the licence server stand-in always refuses).");
        }
    }
}
