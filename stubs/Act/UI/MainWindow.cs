// Stands in for the main window of the Act! CRM host program (not rebuilt here): the command bars as menus and
// a toolbar (clicking an item runs its registered command), a View menu to open views, and what the view shows.
using System;
using System.Linq;
using System.Windows.Forms;
using Act.UI.Core;

namespace Act.UI
{
    internal class MainWindow : Form
    {
        private static readonly string[][] Views =
        {
            new[] { "Contacts", "ContactDetailView" },
            new[] { "Contacts dialog", "ContactsDialog" },
            new[] { "Opportunities", "OpportunityDetailView" },
            new[] { "Opportunity list", "OpportunityListView" },
            new[] { "History", "HistoryListView" }
        };

        private readonly ActApplication app;
        private readonly MenuStrip menu = new MenuStrip { Name = "menu" };
        private readonly ToolStrip toolbar = new ToolStrip { Name = "toolbar" };
        private readonly Label content = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), Font = new System.Drawing.Font(FontFamily(), 10f) };

        public MainWindow(ActApplication app)
        {
            this.app = app;
            Text = "Act! (stand-in) " + app.ProductVersion;
            Width = 900;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(content);
            Controls.Add(toolbar);
            Controls.Add(menu);
            MainMenuStrip = menu;
            app.ViewsRefreshed += OnViewsRefreshed;
            FormClosed += (s, e) => app.ViewsRefreshed -= OnViewsRefreshed;
            Rebuild();
        }

        private static string FontFamily() => System.Drawing.SystemFonts.DefaultFont.FontFamily.Name;

        private void OnViewsRefreshed(object sender, EventArgs e)
        {
            if (!IsDisposed)
                Rebuild();
        }

        private void Rebuild()
        {
            menu.Items.Clear();
            toolbar.Items.Clear();
            var view = new ToolStripMenuItem("View") { Name = "View" };
            foreach (var v in Views)
            {
                var name = v[1];
                var item = new ToolStripMenuItem(v[0]) { Name = name, Checked = app.CurrentViewName == name, Enabled = app.IsLoggedOn };
                item.Click += (s, e) => app.ShowView(name);
                view.DropDownItems.Add(item);
            }
            menu.Items.Add(view);
            foreach (var bar in app.Explorer.CommandBarCollection.Items)
            {
                if (bar.Type == CommandBarType.MenuBar)
                {
                    var top = new ToolStripMenuItem(bar.Name) { Name = bar.Name };
                    foreach (var control in bar.ControlCollection.Items)
                        AddItem(top.DropDownItems, control);
                    menu.Items.Add(top);
                }
                else
                {
                    foreach (var control in bar.ControlCollection.Items)
                        AddItem(toolbar.Items, control, true);
                }
            }
            var user = app.ActFramework.CurrentUser;
            var opportunity = app.ApplicationState.CurrentOpportunity;
            content.Text = "Add-ins loaded: " + string.Join(", ", app.Plugins.Select(p => p.GetType().FullName)) + Environment.NewLine + (user == null
                ? "Logged off."
                : "User: " + user.Contact + " (" + user.Role + ")" + Environment.NewLine + "View: " + app.CurrentViewName + Environment.NewLine +
                  (opportunity == null || app.CurrentViewName.ToUpper() != ViewName.VIEW_OPPORTUNITY_TVIEW ? "" :
                   Environment.NewLine + "Opportunity: " + opportunity.Name + Environment.NewLine +
                   "Contacts: " + string.Join(", ", opportunity.GetContacts(null).Select(c => c.ToString())) + Environment.NewLine +
                   "Products: " + string.Join(", ", opportunity.GetProducts(null).Select(p => p.Quantity + " x " + p.Name + " @ " + p.Price))));
        }

        private void AddItem(ToolStripItemCollection items, CommandBarControl control, bool onToolbar = false)
        {
            if (control.HasSeparator && items.Count > 0)
                items.Add(new ToolStripSeparator());
            ToolStripItem item;
            if (onToolbar)
            {
                var button = new ToolStripDropDownButton(control.Text) { Name = control.Name, ShowDropDownArrow = control.SubItems.Count > 0 };
                foreach (var sub in control.SubItems)
                    AddItem(button.DropDownItems, sub);
                item = button;
            }
            else
            {
                var menuItem = new ToolStripMenuItem(control.Text) { Name = control.Name };
                foreach (var sub in control.SubItems)
                    AddItem(menuItem.DropDownItems, sub);
                item = menuItem;
            }
            item.ToolTipText = control.ToolTipText;
            if (control.Image != null && control.DisplayStyle != CommandBarControl.ItemDisplayStyle.TextOnly)
                item.Image = control.Image;
            else if (control.Icon != null && control.DisplayStyle != CommandBarControl.ItemDisplayStyle.TextOnly)
                item.Image = control.Icon.ToBitmap();
            if (control.SubItems.Count == 0)
                item.Click += (s, e) => Run(control.Command);
            items.Add(item);
        }

        private void Run(string command)
        {
            try
            {
                app.ExecuteCommand(command);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Act!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
