using System.ComponentModel.Composition;
namespace WelriBex.PluginLoader.Plugins
{
    /// <summary>
    /// The metadata attribute also exports this class, under the IPluginMetadata contract; the plain
    /// Export below adds the IPlugin export that the loader imports.
    /// </summary>
    [PluginMetadata("Default", "1.0.0.0")]
    [Export(typeof(IPlugin))]
    public class DefaultPlugin : IPlugin
    {
        public string PluginAction()
        {
            return "This is the default Plugin";
        }
    }
}
