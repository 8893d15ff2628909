using LearningMEF.PluginLoader;
using LearningMEF.PluginLoader.Plugins;
using System.ComponentModel.Composition;

namespace LearningMEF.ExternalPlugins{

    [Export(typeof(IPlugin))]
    [PluginMetadata("Sports", "1.1.0.0")]
    public class SportsPlugin : IPlugin
    {
        public string PluginAction()
        {
            return "This is the sports plugin";
        }
    }
}
