using System;
using System.IO;

using Xunit;

// Every test sets Environment.CurrentDirectory, which the loaders read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PluginLoaders.Tests
{
    /// <summary>
    /// Gives each test a fresh working folder in the run-time layout of a host: the loader and
    /// its ConsoleLogger at the root, the ExternalPlugins assembly in Plugins/.
    /// </summary>
    public abstract class WorkingFolderTest : IDisposable
    {
        /// <summary>
        /// What both loaders list, by name and version, with their ExternalPlugins in Plugins/.
        /// </summary>
        protected static readonly string[] AllPlugins =
            { "Default 1.0.0.0", "Movie 1.0.0.0", "Music 1.0.0.0", "Sports 1.1.0.0" };

        private readonly string _previousDirectory = Environment.CurrentDirectory;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Copies the named built assemblies (null for none) into a new folder and makes it the
        /// current directory.
        /// </summary>
        protected void UseFolder(string loader, string logger, string plugins)
        {
            Directory.CreateDirectory(Path.Combine(_folder, "Plugins"));
            Copy(loader, "");
            if (logger != null)
                Copy(logger, "");
            if (plugins != null)
                Copy(plugins, "Plugins");
            Environment.CurrentDirectory = _folder;
        }

        /// <summary>
        /// Drops a built assembly into the current working folder, or its Plugins subfolder.
        /// </summary>
        protected void Copy(string assembly, string subfolder)
        {
            File.Copy(Path.Combine(AppContext.BaseDirectory, assembly + ".dll"),
                Path.Combine(_folder, subfolder, assembly + ".dll"));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previousDirectory;
            Directory.Delete(_folder, true);
        }
    }
}
