using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;

using LearningMEF.PluginLoader.Plugins;

namespace LearningMEF.PluginLoader
{
    /// <summary>
    /// Discovers IPlugin exports in the working folder and its Plugins subfolder; until
    /// ComposePlugins has run, Logger gives the DefaultLogger.
    /// </summary>
    public class PluginManager
    {
        private AggregateCatalog _aggregateCatalog;
        private DirectoryCatalog _runtimeDirectoryCatalog;
        private DirectoryCatalog _pluginDirectoryCatalog;
        private CompositionContainer _compositionContainer;

        /// <summary>
        /// Filled by composition; AllowRecomposition lets a catalog refresh add or drop entries
        /// without composing again.
        /// </summary>
        [ImportMany(typeof(IPlugin), AllowRecomposition = true)]
        private List<Lazy<IPlugin, IPluginMetadata>> _loadedIPlugins =
            new List<Lazy<IPlugin, IPluginMetadata>>();

        public PluginManager()
        {
            CreateCatalog();
        }

        /// <summary>
        /// This is the heart of this project, where we put it all together
        /// </summary>
        public void ComposePlugins()
        {
            var batch = new CompositionBatch();

            // Adding this instance as a part is what lets the container satisfy the ImportMany
            // field above.
            batch.AddPart(this);

            // Create the CompositionContainer for the catalog, disposing the one an earlier call made.
            _compositionContainer?.Dispose();
            _aggregateCatalog = new AggregateCatalog();
            // Both directory catalogs must exist here, so the constructor has to have built them
            // first.
            _aggregateCatalog.Catalogs.Add(_runtimeDirectoryCatalog);
            _aggregateCatalog.Catalogs.Add(_pluginDirectoryCatalog);

            _compositionContainer = new CompositionContainer(_aggregateCatalog);

            // Compose the catalog (which composes the list of exported parts)
            _compositionContainer.Compose(batch);
        }

        public void RefreshExternalPlugins()
        {
            // Rescans only the Plugins folder; new assemblies there reach the loaded list through
            // recomposition.
            _pluginDirectoryCatalog.Refresh();
        }

        private void CreateCatalog()
        {
            _runtimeDirectoryCatalog =
                new DirectoryCatalog(Environment.CurrentDirectory);

            string pluginLocation =
                Path.Combine(Environment.CurrentDirectory, "Plugins");
            // Creates the folder if absent, since DirectoryCatalog needs an existing path.
            Directory.CreateDirectory(pluginLocation);

            _pluginDirectoryCatalog = new DirectoryCatalog(pluginLocation);
        }

        public List<Lazy<IPlugin, IPluginMetadata>> LoadedIPlugins
        {
            get
            {
                return _loadedIPlugins;
            }
        }

        public Logger Logger
        {
            
                get
                {
                    // There is no container to read until ComposePlugins has run.
                    var logger = 
                        _compositionContainer?.GetExportedValueOrDefault<Logger>();

                    // When no Logger export is found, a DefaultLogger writing to debug output
                    // stands in.
                    if (logger == null)
                        return new DefaultLogger();
                    else
                        return logger; 
                }
            
        }

    }
}
