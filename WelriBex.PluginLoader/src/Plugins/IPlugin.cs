/*
 * Contract that PluginManager imports; each plugin returns a string from PluginAction.
 */
namespace WelriBex.PluginLoader.Plugins
{
    public interface IPlugin
    {
        string PluginAction();
    }
}
