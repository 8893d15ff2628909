using WelriBex.PluginLoader.Plugins;
using System.ComponentModel.Composition;

namespace WelriBex.ExternalPlugins
{
    /// <summary>
    /// The "Movie" tag and version are read by the host as metadata, not from this class's code.
    /// </summary>
    [PluginMetadata("Movie", "1.0.0.0")]
    [Export(typeof(IPlugin))] // This is how MEF will see this as an addin
    public class MoviePlugin : IPlugin
    {
        public string PluginAction()
        {
            return "This is the movie plugin";
        }
    }
}
