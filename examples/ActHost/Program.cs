// The example host: does the Act! host's part for the Quoting4Act plug-in and no more.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Act.UI;

namespace ActHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            var app = SampleDatabase.Open();
            // The DLL is looked up in the host's own base directory, not in the current directory.
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Quoting4Act.dll"));
            // With true, a missing GarmeLio.QuoteMain type throws instead of giving null, and the
            // cast throws if the type is not an IPlugin.
            var plugin = (IPlugin)Activator.CreateInstance(assembly.GetType("GarmeLio.QuoteMain", true));
            app.LoadPlugin(plugin);
            app.Logon(SampleDatabase.Administrator(app));
            app.ShowView("OpportunityDetailView");
            app.Run();
            app.UnloadPlugins();
        }
    }
}
