using WelriBex.PluginLoader.Plugins;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
namespace WelriBex.PluginLoader
{
    public class PluginManager
    {
        private AggregateCatalog _aggregateCatalog;
        private DirectoryCatalog _runtimeDirectoryCatalog;
        private DirectoryCatalog _pluginDirectoryCatalog;
        private CompositionContainer _compositionContainer;
        [ImportMany(typeof(IPlugin), AllowRecomposition = true)]
        private List<Lazy<IPlugin, IPluginMetadata>> _loadedIPlugins = new List<Lazy<IPlugin, IPluginMetadata>>();
        /// <summary>
        /// The catalogs exist after construction, but the container does not; Logger gives the
        /// DefaultLogger until ComposePlugins has run.
        /// </summary>
        public PluginManager()
        {
            CreateCatalog();
        }
        public void ComposePlugins()
        {
            CompositionBatch compositionBatch = new CompositionBatch();
            // Adding this instance to the batch lets the container fill the ImportMany list on
            // this object.
            compositionBatch.AddPart(this);
            // Each call builds a new catalog and container, replacing the earlier ones; the earlier
            // container is disposed.
            _compositionContainer?.Dispose();
            _aggregateCatalog = new AggregateCatalog();
            _aggregateCatalog.Catalogs.Add(_runtimeDirectoryCatalog);
            _aggregateCatalog.Catalogs.Add(_pluginDirectoryCatalog);
            _compositionContainer = new CompositionContainer(_aggregateCatalog);
            _compositionContainer.Compose(compositionBatch);
        }
        public void RefreshExternalPlugins()
        {
            // Only the plugins folder is rescanned; because the import allows recomposition, new
            // plugins are added to the loaded list.
            _pluginDirectoryCatalog.Refresh();
        }
        private void CreateCatalog()
        {
            // Both paths come from the current working directory, which need not be the folder
            // holding the executable.
            _runtimeDirectoryCatalog = new DirectoryCatalog(Environment.CurrentDirectory);
            var pluginPath = Path.Combine(Environment.CurrentDirectory, "Plugins");
            // The folder is created first because a directory catalog needs an existing path.
            Directory.CreateDirectory(pluginPath);
            _pluginDirectoryCatalog = new DirectoryCatalog(pluginPath);
        }
        public List<Lazy<IPlugin, IPluginMetadata>> LoadedIPlugins
        {
            get { return _loadedIPlugins; }
        }
        public Logger Logger
        {
            get
            {
                // GetExportedValueOrDefault returns null when nothing exports a Logger, and throws
                // when more than one does; before ComposePlugins there is no container to ask.
                var logger = _compositionContainer?.GetExportedValueOrDefault<Logger>();
                if (logger != null)
                {
                    return logger;
                }
                else
                    return new DefaultLogger();
            }
        }
    }
}
