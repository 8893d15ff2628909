/*
 * Metadata view for imported plugins, filled from PluginMetadataAttribute's Name and Version.
 */
namespace WelriBex.PluginLoader.Plugins
{
    public interface IPluginMetadata
    {
        string Name { get; }
        string Version { get; }
    }
}
