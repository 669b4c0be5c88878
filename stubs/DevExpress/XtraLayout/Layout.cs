// Stand-in for DevExpress WinForms (commercial, not served): the XtraLayout namespaces the sources import.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>A container of controls; the stand-in lays them out by their own Location/Size/Dock.</summary>
    public class LayoutControl : Panel { }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}
