/*
 * Supplies a movie plugin that MEF can discover and compose through its IPlugin export.
 */
using LearningMEF.PluginLoader;
using LearningMEF.PluginLoader.Plugins;
using System.ComponentModel.Composition;

namespace LearningMEF.ExternalPlugins{

    [Export(typeof(IPlugin))]
    [PluginMetadata("Movie", "1.0.0.0")]
    public class MoviePlugin : IPlugin
    {
        public string PluginAction()
        {
            // The text is fixed and the class holds no state.
            return "This is the movie plugin";
        }
    }
}
