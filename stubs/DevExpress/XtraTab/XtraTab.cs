// Stand-in for DevExpress WinForms (commercial, not served): XtraTabControl / XtraTabPage as WinForms tabs.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        /// <summary>
        /// Does nothing here; DevExpress holds back layout until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage { }

    /// <summary>The pages of an XtraTabControl (the WinForms TabPages underneath).</summary>
    public class XtraTabPageCollection
    {
        readonly TabControl owner;
        internal XtraTabPageCollection(TabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) owner.TabPages.Add(p); }
    }
}
