/*
 * Lets the user load or refresh plugins through a PluginManager, lists each plugin in a list box,
 * and runs the selected plugin's action, showing the string it returns. Both the load and refresh
 * buttons first call the manager, then rebuild the list from its LoadedIPlugins. The manager is
 * created in the constructor, so every handler relies on it already existing.
 */
using WelriBex.PluginLoader;
using WelriBex.PluginLoader.Plugins;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WelriBex
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Created once here, so each button handler works on this same manager and its plugin
            // state carries over between clicks.
            PluginManager = new PluginManager();
        }

        private void LoadPluginsButtons_Click(object sender, RoutedEventArgs e)
        {
            // Compose the Plugins using the Plugin Manager
            PluginManager.ComposePlugins();
            PopulateListWithPlugins(PluginManager.LoadedIPlugins);
        }

        private void RefreshPluginsButtons_Click(object sender, RoutedEventArgs e)
        {
            // Refresh the Plugins using the Plugin Manager
            PluginManager.RefreshExternalPlugins();
            PopulateListWithPlugins(PluginManager.LoadedIPlugins);
        }

        private void PopulateListWithPlugins(List<Lazy<IPlugin, IPluginMetadata>> loadedIPlugins)
        {
            PluginManager.Logger.LogDebug("Starting to clear the existing items");
            // Clearing first makes a refresh replace the list rather than add duplicate entries.
            this.LoadPluginsListBox.Items.Clear();

            foreach (var plugin in loadedIPlugins)
            {
                this.LoadPluginsListBox.Items.Add(new ListBoxItem(plugin));
            }
        }

        private PluginManager PluginManager { get; set; }

        /// <summary>
        /// Wraps a lazy plugin so the list box shows its metadata through ToString without creating
        /// the plugin itself.
        /// </summary>
        private class ListBoxItem
        {
            public ListBoxItem(Lazy<IPlugin, IPluginMetadata> plugin)
            {
                Plugin = plugin;
            }

            public override string ToString()
            {
                return String.Format("Plugin: Name {0} Version {1}",
                    Plugin.Metadata.Name, Plugin.Metadata.Version);
            }

            public Lazy<IPlugin, IPluginMetadata> Plugin { get; set; }
        }

        private void RunPluginButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.LoadPluginsListBox.SelectedItem == null)
            {
                MessageBox.Show("Kindly select an item prior to clicking me..... Thanks");
                return;
            }
            var listBoxItem = (ListBoxItem) this.LoadPluginsListBox.SelectedItem;
            // Reading Value creates the plugin on the first run and reuses that instance on later
            // runs.
            this.PluginResultTextBox.Text = listBoxItem.Plugin.Value.PluginAction();
        }
    }
}
