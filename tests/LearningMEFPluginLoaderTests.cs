/*
 * Runs the LearningMEF loader in throwaway folders from WorkingFolderTest. It checks that
 * composing lists the default and external plugins, that a later refresh grows the same
 * collection, and which logger gets composed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

using LearningMEF.PluginLoader;
using LearningMEF.PluginLoader.Plugins;
using Xunit;

namespace PluginLoaders.Tests
{
    /// <summary>
    /// Drives LearningMEF.PluginLoader as its console example does.
    /// </summary>
    public class LearningMEFPluginLoaderTests : WorkingFolderTest
    {
        private static string[] Listed(PluginManager pluginManager)
        {
            return pluginManager.LoadedIPlugins
                .Select(plugin => plugin.Metadata.Name + " " + plugin.Metadata.Version)
                .OrderBy(text => text).ToArray();
        }

        [Fact]
        public void LoadListsDefaultAndExternalPluginsAndRunsThem()
        {
            UseFolder("LearningMEF.PluginLoader", "LearningMEF.ConsoleLogger", "LearningMEF.ExternalPlugins");
            var pluginManager = new PluginManager();

            pluginManager.ComposePlugins();

            Assert.Equal(AllPlugins, Listed(pluginManager));
            // Single also fails the test if Movie is missing or listed twice.
            var movie = pluginManager.LoadedIPlugins.Single(plugin => plugin.Metadata.Name == "Movie");
            Assert.Equal("This is the movie plugin", movie.Value.PluginAction());
        }

        [Fact]
        public void RefreshAddsPluginsDroppedIntoPluginsAfterLoad()
        {
            // Only the loader is copied, so Plugins/ is empty and no ConsoleLogger exists; just
            // the built-in default plugin can be found.
            UseFolder("LearningMEF.PluginLoader", null, null);
            var pluginManager = new PluginManager();
            // Refresh before Load has no container yet: the default logs.
            pluginManager.RefreshExternalPlugins();
            Assert.IsType<DefaultLogger>(pluginManager.Logger);
            pluginManager.ComposePlugins();
            var loaded = pluginManager.LoadedIPlugins;
            Assert.Equal(new[] { "Default 1.0.0.0" }, Listed(pluginManager));

            Copy("LearningMEF.ExternalPlugins", "Plugins");
            pluginManager.RefreshExternalPlugins();

            // Refresh must add to the collection already held rather than replace it, so the
            // earlier reference now sees all four plugins.
            Assert.Same(loaded, pluginManager.LoadedIPlugins);
            Assert.Equal(AllPlugins, Listed(pluginManager));
        }

        [Theory]
        [InlineData("LearningMEF.ConsoleLogger", typeof(Logger), "Console", "Console Logger (debug): x")]
        [InlineData(null, typeof(DefaultLogger), "Default", "Default Logger (debug): x")]
        public void LoggerIsTheComposedConsoleLoggerOrTheDefault(
            string logger, Type loggerType, string name, string written)
        {
            // A null logger leaves the ConsoleLogger assembly out of the folder, which is the case
            // where DefaultLogger should be used.
            UseFolder("LearningMEF.PluginLoader", logger, "LearningMEF.ExternalPlugins");
            var pluginManager = new PluginManager();
            pluginManager.ComposePlugins();
            var output = new StringWriter();
            var listener = new TextWriterTraceListener(output);
            // The LearningMEF loggers write through System.Diagnostics.Debug, which reaches the
            // trace listeners.
            Trace.Listeners.Add(listener);
            try
            {
                Assert.IsType(loggerType, pluginManager.Logger);
                Assert.Equal(name, pluginManager.Logger.Name);
                pluginManager.Logger.LogDebug("x");
            }
            finally
            {
                // Trace.Listeners is process-wide, so the listener is removed even when an
                // assertion fails; the output is checked only after removal.
                Trace.Listeners.Remove(listener);
            }
            Assert.Equal(written + Environment.NewLine, output.ToString());
        }
    }
}
