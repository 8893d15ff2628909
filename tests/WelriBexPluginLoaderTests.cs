/*
 * Runs the WelriBex loader through the same three checks as the LearningMEF tests, in
 * WorkingFolderTest folders. Only the logger test differs: it captures Console.Out instead of
 * adding a trace listener.
 */
using System;
using System.IO;
using System.Linq;

using WelriBex.PluginLoader;
using WelriBex.PluginLoader.Plugins;
using Xunit;

namespace PluginLoaders.Tests
{
    /// <summary>
    /// Drives WelriBex.PluginLoader as the WelriBex window does.
    /// </summary>
    public class WelriBexPluginLoaderTests : WorkingFolderTest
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
            UseFolder("WelriBex.PluginLoader", "WelriBex.ConsoleLogger", "WelriBex.ExternalPlugins");
            var pluginManager = new PluginManager();

            pluginManager.ComposePlugins();

            Assert.Equal(AllPlugins, Listed(pluginManager));
            var movie = pluginManager.LoadedIPlugins.Single(plugin => plugin.Metadata.Name == "Movie");
            Assert.Equal("This is the movie plugin", movie.Value.PluginAction());
        }

        [Fact]
        public void RefreshAddsPluginsDroppedIntoPluginsAfterLoad()
        {
            // With no logger or ExternalPlugins copied, the first refresh runs before any
            // container exists, and the default logger must still be in place.
            UseFolder("WelriBex.PluginLoader", null, null);
            var pluginManager = new PluginManager();
            // Refresh before Load, as the window allows, has no container yet: the default logs.
            pluginManager.RefreshExternalPlugins();
            Assert.IsType<DefaultLogger>(pluginManager.Logger);
            pluginManager.ComposePlugins();
            var loaded = pluginManager.LoadedIPlugins;
            Assert.Equal(new[] { "Default 1.0.0.0" }, Listed(pluginManager));

            Copy("WelriBex.ExternalPlugins", "Plugins");
            pluginManager.RefreshExternalPlugins();

            // The list fetched before the refresh is the one that grows, so anything holding it
            // sees the new plugins without fetching again.
            Assert.Same(loaded, pluginManager.LoadedIPlugins);
            Assert.Equal(AllPlugins, Listed(pluginManager));
        }

        [Theory]
        [InlineData("WelriBex.ConsoleLogger", typeof(Logger), "Console", "Console Logger (debug): x")]
        [InlineData(null, typeof(DefaultLogger), "Default", "Default Logger (debug): x")]
        public void LoggerIsTheComposedConsoleLoggerOrTheDefault(
            string logger, Type loggerType, string name, string written)
        {
            UseFolder("WelriBex.PluginLoader", logger, "WelriBex.ExternalPlugins");
            var pluginManager = new PluginManager();
            pluginManager.ComposePlugins();
            // Console.SetOut swaps the process-wide writer, so the original is kept here and
            // restored in finally even if an assertion throws.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.IsType(loggerType, pluginManager.Logger);
                Assert.Equal(name, pluginManager.Logger.Name);
                pluginManager.Logger.LogDebug("x");
            }
            finally
            {
                Console.SetOut(console);
            }
            // Exactly one line is expected, such as "Default Logger (debug): x" followed by a
            // newline.
            Assert.Equal(written + Environment.NewLine, output.ToString());
        }
    }
}
