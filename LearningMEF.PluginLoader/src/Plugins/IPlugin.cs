/*
 * Defines the single-method contract that plugins export, returning a string result.
 */
namespace LearningMEF.PluginLoader.Plugins
{
    public interface IPlugin
    {
        string PluginAction();
    }
}
