/*
 * Exports a class under the IPluginMetadata contract and, as a metadata attribute, attaches its
 * Name and Version as metadata on that class's exports.
 */
using System;
using System.ComponentModel.Composition;
namespace WelriBex.PluginLoader.Plugins
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [MetadataAttribute]
    public class PluginMetadataAttribute : ExportAttribute
    {
        public PluginMetadataAttribute(string name, string version)
                    : base(typeof(IPluginMetadata))
        {
            Name = name;
            Version = version;
        }
        public string Name { get; set; }
        public string Version { get; set; }
    }
}
