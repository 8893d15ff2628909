/*
 * Supplies a built-in IPlugin export whose metadata names it Default, version 1.0.0.0.
 */
using System.ComponentModel.Composition;

namespace LearningMEF.PluginLoader.Plugins
{
    [Export(typeof(IPlugin))]
    [PluginMetadata("Default", "1.0.0.0")]
    public class DefaultPlugin : IPlugin
    {
        public string PluginAction()
        {
            return "This is the default Plugin";
        }
    }
}
