// Stands in for the Act! SDK (Act.UI: the Act! application a plug-in is loaded into), part of the Act! CRM host
// program, which is not rebuilt here. Logon/Logoff/ShowView do what the host does when the user logs on, logs off
// or opens a view: they raise the events plug-ins subscribe to.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Opportunities;
using Act.Framework.Users;
using Act.UI.Core;

namespace Act.UI
{
    /// <summary>An Act! add-in: the host calls OnLoad when it loads it and OnUnLoad when it unloads it.</summary>
    public interface IPlugin
    {
        void OnLoad(ActApplication actApp);
        void OnUnLoad();
    }

    public delegate void ViewEventHandler(object sender, ViewEventArgs e);

    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(string viewName)
        {
            ViewName = viewName;
        }

        public string ViewName { get; }
    }

    /// <summary>The host's view names (the plug-in compares them with the current view name in upper case).</summary>
    public static class ViewName
    {
        public const string VIEW_CONTACT_DETAIL = "CONTACTDETAILVIEW";
        public const string VIEW_CONTACT_LIST = "CONTACTLISTVIEW";
        public const string VIEW_CONTACTS_DIALOG = "CONTACTSDIALOG";
        public const string VIEW_OPPORTUNITY_TVIEW = "OPPORTUNITYDETAILVIEW";
        public const string VIEW_OPPORTUNITY_LIST = "OPPORTUNITYLISTVIEW";
        public const string VIEW_HISTORY_LIST = "HISTORYLISTVIEW";
    }

    public class ApplicationState
    {
        /// <summary>The opportunity the opportunity view shows.</summary>
        public Opportunity CurrentOpportunity { get; set; }
    }

    public class Explorer
    {
        public CommandBarCollection CommandBarCollection { get; } = new CommandBarCollection();
    }

    public abstract class ActApplicationBase
    {
        /// <summary>The running application, as add-ins reach it.</summary>
        public static ActApplicationBase ContextHandler { get; set; }
    }

    public class ActApplication : ActApplicationBase
    {
        private readonly Dictionary<string, CommandHandler> commands = new Dictionary<string, CommandHandler>();

        /// <summary>Creates the application over a database and makes it the running one (Instance and ContextHandler).</summary>
        public ActApplication(ActFramework framework)
        {
            ActFramework = framework;
            Explorer.CommandBarCollection.Add(new CommandBar("Database", CommandBarType.ToolBar));
            Explorer.CommandBarCollection.Add(new CommandBar("Tools", CommandBarType.MenuBar));
            Explorer.CommandBarCollection.Add(new CommandBar("Help", CommandBarType.MenuBar));
            Instance = this;
            ContextHandler = this;
        }

        public static ActApplication Instance { get; set; }

        public ActFramework ActFramework { get; }
        public Explorer Explorer { get; } = new Explorer();
        public ApplicationState ApplicationState { get; } = new ApplicationState();
        public string ProductVersion { get; set; } = "24.0.0";
        public string CurrentViewName { get; private set; } = "";
        public bool IsLoggedOn => ActFramework.CurrentUser != null;

        public event EventHandler AfterLogon;
        public event EventHandler BeforeLogoff;
        public event ViewEventHandler ViewLoaded;

        /// <summary>Raised when the loaded views (and so the command bars shown) should be redrawn.</summary>
        public event EventHandler ViewsRefreshed;

        /// <summary>Logs <paramref name="user"/> on and raises AfterLogon.</summary>
        public void Logon(User user)
        {
            if (IsLoggedOn)
                throw new InvalidOperationException("A user is logged on already.");
            if (!ActFramework.Users.Contains(user))
                throw new ArgumentException("The user is not a user of this database.");
            ActFramework.CurrentUser = user;
            AfterLogon?.Invoke(this, EventArgs.Empty);
            RefreshLoadedViews();
        }

        /// <summary>Logs the database's first user on.</summary>
        public void Logon() => Logon(ActFramework.Users[0]);

        /// <summary>Raises BeforeLogoff, then logs the user off and closes the view.</summary>
        public void Logoff()
        {
            if (!IsLoggedOn)
                return;
            BeforeLogoff?.Invoke(this, EventArgs.Empty);
            ActFramework.CurrentUser = null;
            CurrentViewName = "";
            RefreshLoadedViews();
        }

        /// <summary>Opens the view named <paramref name="viewName"/> and raises ViewLoaded.</summary>
        public void ShowView(string viewName)
        {
            if (!IsLoggedOn)
                throw new InvalidOperationException("Log on before opening a view.");
            CurrentViewName = viewName;
            ViewLoaded?.Invoke(this, new ViewEventArgs(viewName));
            RefreshLoadedViews();
        }

        public void RefreshLoadedViews()
        {
            ViewsRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Registers (or replaces) the handler run for <paramref name="command"/>.</summary>
        public void RegisterCommand(string command, CommandHandler handler, RegisterType type)
        {
            commands[command] = handler ?? throw new ArgumentNullException(nameof(handler));
        }

        public void RevokeCommand(string command)
        {
            commands.Remove(command);
        }

        /// <summary>The add-ins loaded into the application.</summary>
        public List<IPlugin> Plugins { get; } = new List<IPlugin>();

        /// <summary>Loads an add-in: keeps it and calls its OnLoad.</summary>
        public void LoadPlugin(IPlugin plugin)
        {
            Plugins.Add(plugin);
            plugin.OnLoad(this);
        }

        /// <summary>Unloads every add-in (OnUnLoad), as the host does when it closes.</summary>
        public void UnloadPlugins()
        {
            foreach (var plugin in Plugins)
                plugin.OnUnLoad();
            Plugins.Clear();
        }

        public bool IsCommandRegistered(string command) => commands.ContainsKey(command);

        /// <summary>Runs the handler registered for <paramref name="command"/>, as clicking its control does; false when none is.</summary>
        public bool ExecuteCommand(string command)
        {
            CommandHandler handler;
            if (command == null || !commands.TryGetValue(command, out handler))
                return false;
            handler(command);
            return true;
        }

        /// <summary>The host's main window, showing the command bars as menus and toolbars.</summary>
        public Form CreateMainWindow() => new MainWindow(this);

        /// <summary>Runs the main window until it is closed.</summary>
        public void Run() => Application.Run(CreateMainWindow());
    }
}
