using System.ComponentModel.Composition;
namespace WelriBex.PluginLoader.Plugins
{
    /// <summary>
    /// The metadata attribute also exports this class, so the plain Export below adds a second
    /// export of the same contract.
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
