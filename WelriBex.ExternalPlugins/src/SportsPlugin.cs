/*
 * Supplies an IPlugin, exported to MEF, whose action returns a fixed string.
 */
using WelriBex.PluginLoader.Plugins;
using System.ComponentModel.Composition;

namespace WelriBex.ExternalPlugins
{
    [PluginMetadata("Sports", "1.1.0.0")]
    [Export(typeof(IPlugin))]
    public class SportsPlugin : IPlugin
    {
        /// <summary>
        /// Stateless: every call returns the same text.
        /// </summary>
        public string PluginAction()
        {
            return "This is the sports plugin";
        }
    }
}
