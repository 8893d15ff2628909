/*
 * Typed view of plugin export metadata, readable without creating the plugin.
 */
using System;

namespace LearningMEF.PluginLoader.Plugins
{
    public interface IPluginMetadata
    {
        string Name { get; }
        string Version { get; }
    }
}
