/*
 * Supplies a music plugin whose action returns fixed text and which MEF finds through its IPlugin
 * export.
 */
using LearningMEF.PluginLoader.Plugins;
using System.ComponentModel.Composition;
using LearningMEF.PluginLoader;

namespace LearningMEF.ExternalPlugins
{

    [Export(typeof(IPlugin))]
    [PluginMetadata("Music", "1.0.0.0")]
    public class MusicPlugin : IPlugin
    {
        public string PluginAction()
        {
            return "This is the music plugin";
        }
    }
}
