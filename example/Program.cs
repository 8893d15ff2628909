using System;
using System.Diagnostics;

using LearningMEF.PluginLoader;

namespace LearningMEF.Example
{
    /// <summary>
    /// Console host for the LearningMEF loader: does what the WelriBex window does with its loader.
    /// Start it from its output folder, since the loader reads Environment.CurrentDirectory.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The LearningMEF loggers write through System.Diagnostics.Debug, which reaches the
            // trace listeners.
            Trace.Listeners.Add(new ConsoleTraceListener());

            var pluginManager = new PluginManager();
            pluginManager.ComposePlugins();

            foreach (var plugin in pluginManager.LoadedIPlugins)
            {
                Console.WriteLine(String.Format("Plugin: Name {0} Version {1}",
                    plugin.Metadata.Name, plugin.Metadata.Version));
                Console.WriteLine(plugin.Value.PluginAction());
            }

            pluginManager.Logger.LogMessage(
                String.Format("{0} plugins loaded", pluginManager.LoadedIPlugins.Count));
        }
    }
}
