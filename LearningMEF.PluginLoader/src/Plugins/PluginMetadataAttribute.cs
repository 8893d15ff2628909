/*
 * Attaches a name and version to a class as export metadata, which MEF maps onto the
 * IPluginMetadata view.
 */
using System;
using System.ComponentModel.Composition;

namespace LearningMEF.PluginLoader.Plugins
{
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class PluginMetadataAttribute : ExportAttribute
    {
        public PluginMetadataAttribute(string name, string version)
            : base(typeof(IPluginMetadata))
        {
            Name = name;
            Version = version;
        }

        /// <summary>
        /// These property names must match the IPluginMetadata members for the view to bind.
        /// </summary>
        public string Name { get; set; }

        public string Version { get; set; }
    }
}
