/*
 * Tests the QuoteMain plug-in inside a test host: what it adds to the toolbars and command list at
 * logon, per view and per user role, and what its BuildSchema command does to the database fields.
 * Private members are reached by reflection: Call invokes a method by name and argument count, and
 * Handler binds a private event handler as a delegate. Past repeats by hand the steps taken after
 * logon once the licence passes. Ui.Run runs an action, answers each box or form it shows, in
 * turn, with the given actions, and returns the texts seen.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Database;
using Act.Framework.PickLists;
using Act.UI;
using Act.UI.Core;
using ActHost;
using GarmeLio;
using Xunit;

namespace Quoting4Act.Tests
{
    public class QuoteMainTests
    {
        /// <summary>
        /// Picks the single instance method, public or not, with this name and argument count; two
        /// overloads with the same count would make Single throw.
        /// </summary>
        static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);

        /// <summary>
        /// Only non-public instance methods are found, and the delegate is bound to the given
        /// plug-in, so adding it twice to an event makes it run twice.
        /// </summary>
        static T Handler<T>(object target, string name) where T : Delegate =>
            (T)Delegate.CreateDelegate(typeof(T), target, target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic));

        static CommandBarControlCollection Bar(ActApplication app, string name) => app.Explorer.CommandBarCollection[name].ControlCollection;

        // The plug-in loaded and logged on through the host, then what ActApp_AfterLogon does past the licence check.
        static QuoteMain Past(ActApplication app, Act.Framework.Users.User user)
        {
            var plugin = new QuoteMain();
            plugin.OnLoad(app);
            app.Logon(user);
            // Adds ActApp_ViewLoaded, which puts Quote into Tools on the views the theory below
            // lists.
            app.ViewLoaded += Handler<ViewEventHandler>(plugin, "ActApp_ViewLoaded");
            Call(plugin, "AddMenuItem_ToolBar", "Quoting", "", "MenuItem_Quoting", null, null);
            // Only an administrator gets the BuildSchema command, bound to tsBuild_Click, under
            // the Quoting item.
            if (plugin.IsAdministrator())
                Call(plugin, "AddCommand", "MenuItem_Quoting_BuildSchema", "BuildSchema Quoting", null, true,
                    Handler<CommandHandler>(plugin, "tsBuild_Click"), true, true);
            return plugin;
        }

        static void Build(QuoteMain plugin, Action<Form> confirm, Action<Form> report = null) =>
            Ui.Run(() => Call(plugin, "tsBuild_Click", "MenuItem_Quoting_BuildSchema"), confirm, report ?? Ui.Press(DialogResult.OK));

        static int Fields(ActApplication app, RecordType type) => app.ActFramework.Fields.GetFields(type).Count;

        [Fact]
        public void LogonThroughTheHostAddsNothingWhileTheLicenceRefuses()
        {
            var app = SampleDatabase.Open();
            new QuoteMain().OnLoad(app);
            // Ui.Run returns every box or form shown, so an empty result means neither logon nor
            // the view showed anything.
            var seen = Ui.Run(() => { app.Logon(SampleDatabase.Administrator(app)); app.ShowView("OpportunityDetailView"); });

            Assert.Empty(seen);
            Assert.Null(Bar(app, "Database")["MenuItem_Quoting"]);
            Assert.False(Bar(app, "Tools").Contains("tsMenu_Quote"));
            Assert.False(app.IsCommandRegistered("MenuItem_Quoting_BuildSchema"));
        }

        [Fact]
        public void LogoffRemovesTheQuotingToolbarItem()
        {
            var app = SampleDatabase.Open();
            Past(app, SampleDatabase.Administrator(app));
            Assert.Equal("Quoting", Bar(app, "Database")["MenuItem_Quoting"].Text);

            app.Logoff();

            Assert.Null(Bar(app, "Database")["MenuItem_Quoting"]);
        }

        [Fact]
        public void LogoffUnhooksTheViewHandlerSoTheNextLogonRunsItOnce()
        {
            var app = SampleDatabase.Open();
            var plugin = Past(app, SampleDatabase.Administrator(app));
            app.Logoff();
            app.Logon(SampleDatabase.Administrator(app));
            // Adding the handler again leaves one subscription only if logoff removed the first.
            app.ViewLoaded += Handler<ViewEventHandler>(plugin, "ActApp_ViewLoaded"); // as the next logon does past the licence
            int refreshes = 0;
            app.ViewsRefreshed += (s, e) => refreshes++;
            app.ShowView("OpportunityDetailView");
            Assert.Equal(3, refreshes); // the handler's two refreshes and the view's own one: the handler ran once
        }

        [Fact]
        public void AdministratorGetsBuildSchemaUnderTheQuotingItemAndStandardUserDoesNot()
        {
            var app = SampleDatabase.Open();
            Past(app, SampleDatabase.Administrator(app));
            var quoting = Bar(app, "Database")["MenuItem_Quoting"];
            Assert.Equal(new[] { "MenuItem_Quoting_BuildSchema" }, quoting.SubItems.Select(s => s.Command));
            Assert.True(app.IsCommandRegistered("MenuItem_Quoting_BuildSchema"));

            var other = SampleDatabase.Open();
            Past(other, SampleDatabase.StandardUser(other));
            // A standard user still gets the Quoting item; only its BuildSchema sub-item is
            // withheld.
            Assert.Empty(Bar(other, "Database")["MenuItem_Quoting"].SubItems);
            Assert.False(other.IsCommandRegistered("MenuItem_Quoting_BuildSchema"));
        }

        [Theory]
        [InlineData("ContactListView", false)]
        [InlineData("HistoryListView", false)]
        [InlineData("OpportunityListView", false)]
        [InlineData("OpportunityDetailView", true)]
        [InlineData("ContactsDialog", true)]
        public void QuoteIsAddedToToolsOnTheOpportunityViewAndTheContactsDialogOnly(string view, bool added)
        {
            var app = SampleDatabase.Open();
            Past(app, SampleDatabase.Administrator(app));
            app.ShowView(view);
            Assert.Equal(added, Bar(app, "Tools").Contains("tsMenu_Quote"));
            Assert.Equal(added, app.IsCommandRegistered("tsMenu_Quote"));
        }

        [Fact]
        public void ClickingQuoteInTheHostWindowRunsTheCommandWhichStopsAtTheLicence()
        {
            var app = SampleDatabase.Create();
            var plugin = new QuoteMain();
            plugin.OnLoad(app);
            app.ViewLoaded += Handler<ViewEventHandler>(plugin, "ActApp_ViewLoaded");
            app.ShowView("OpportunityDetailView");
            using (var window = app.CreateMainWindow())
            {
                window.Show();
                // Finds Quote through the window's own menu strip, so the click goes the way a
                // user's would.
                var tools = (ToolStripMenuItem)Ui.Find<MenuStrip>(window).Single().Items["Tools"];
                // Past the licence, the missing quote fields would be reported; the licence refuses first: no box, no form.
                var seen = Ui.Run(() => tools.DropDownItems["tsMenu_Quote"].PerformClick());
                Assert.Empty(seen);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "FormQuoting");
            }
        }

        [Fact]
        public void BuildSchemaCreatesTheQuoteFieldsOnceWhileTheDatabaseIsLocked()
        {
            var app = SampleDatabase.Create();
            var plugin = new QuoteMain();
            plugin.OnLoad(app);
            int opportunityFields = Fields(app, RecordType.Opportunities);
            bool lockedAtReport = false;

            // The report box appears while the database is still locked; the lock is recorded
            // there and the box closed with OK.
            Build(plugin, Ui.Press(DialogResult.Yes), Ui.Do(f => { lockedAtReport = app.ActFramework.Database.IsLocked; f.DialogResult = DialogResult.OK; }));

            Assert.True(lockedAtReport);
            Assert.False(app.ActFramework.Database.IsLocked);
            // Seven quote fields are added to opportunities and three to the opportunity-contact
            // type.
            Assert.Equal(opportunityFields + 7, Fields(app, RecordType.Opportunities));
            Assert.Equal(3, Fields(app, RecordType.OpportunityContact));
            Assert.Contains(app.ActFramework.Opportunities.GetMutableEntityFieldDescriptors(), d => d.DisplayName == "Quote_Expiration_Date" && d.PropertyType == typeof(DateTime));

            // A second build asks and reports again, two boxes, yet adds no field: fields that
            // exist are not created twice.
            var seen = Ui.Run(() => Call(plugin, "tsBuild_Click", ""), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK));

            Assert.Equal(2, seen.Count);
            Assert.Equal(opportunityFields + 7, Fields(app, RecordType.Opportunities));
            Assert.Equal(3, Fields(app, RecordType.OpportunityContact));
        }

        [Fact]
        public void AnsweringNoToTheBuildSchemaItemCreatesNothing()
        {
            var app = SampleDatabase.Open();
            Past(app, SampleDatabase.Administrator(app));
            int opportunityFields = Fields(app, RecordType.Opportunities);
            using (var window = app.CreateMainWindow())
            {
                window.Show();
                var quoting = (ToolStripDropDownButton)Ui.Find<ToolStrip>(window).Single(t => t.Name == "toolbar").Items["MenuItem_Quoting"];
                var seen = Ui.Run(() => quoting.DropDownItems["MenuItem_Quoting_BuildSchema"].PerformClick(), Ui.Press(DialogResult.No));
                // Answering No ends the command after the question alone: no report box, no new
                // field, and the database is not left locked.
                Assert.Equal(new[] { "Do You Want to Update Schema ?" }, seen);
            }
            Assert.Equal(opportunityFields, Fields(app, RecordType.Opportunities));
            Assert.Equal(0, Fields(app, RecordType.OpportunityContact));
            Assert.False(app.ActFramework.Database.IsLocked);
        }

        [Fact]
        public void PickListFieldTakesTheExistingListWhateverTheCaseOfItsName()
        {
            var app = SampleDatabase.Create();
            var plugin = new QuoteMain();
            plugin.OnLoad(app);
            var regions = app.ActFramework.PickLists.CreatePickList(PickListType.List, "Regions");
            app.ActFramework.PickLists.UpdatePickList(regions);

            // Asks for a pick-list field over the list named Regions, with one item; the existing
            // list must be reused rather than a second one created.
            plugin.CreateField("Quote_Region", FieldDataType.AnsiString, RecordType.Opportunities, 0, true, "Regions", new System.Collections.Generic.List<string> { "North" });

            Assert.Same(regions, app.ActFramework.PickLists.GetPickLists().Single());
            var field = app.ActFramework.Fields.GetFields(RecordType.Opportunities).Find("Quote_Region");
            // The field's pick-list attribute must refer to that same list object.
            Assert.Same(regions, ((PickListAttribute)field.Attributes[FieldProperty.PickList]).PickList);
        }

        [Fact]
        public void FieldCheckFailsWithAMissingFieldAndPassesAfterBuildSchema()
        {
            var app = SampleDatabase.Create();
            var plugin = new QuoteMain();
            plugin.OnLoad(app);
            // Before any build the quote fields are missing, so CheckFields gives false.
            Assert.False((bool)Call(plugin, "CheckFields"));

            Build(plugin, Ui.Press(DialogResult.Yes));

            Assert.True((bool)Call(plugin, "CheckFields"));
            // A database created with the quote fields already in place passes as well, without a
            // build.
            var prepared = SampleDatabase.Create(withQuoteFields: true);
            var other = new QuoteMain();
            other.OnLoad(prepared);
            Assert.True((bool)Call(other, "CheckFields"));
        }
    }
}
