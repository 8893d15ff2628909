using System;
using System.ComponentModel.Composition;

namespace LearningMEF.PluginLoader.Plugins
{
    /// <summary>
    /// This is an external dependancy meaning this will be defined elsewhere
    /// When it is imported into here we can use this to determine whether
    /// anything was exported, if not we can streamline different logging
    /// </summary>
    [Export(typeof(Logger))]
    public class Logger
    {
        // this action is nullable in the case of a OR default in the case that 
        // there is nothing exported
        [Import("Logger.LogDebug", AllowRecomposition = true)]
        public Action<string> LogDebug { get; set; }

        /// <summary>
        /// Contract name must match the exporter's name exactly, or composition fails to satisfy
        /// it.
        /// </summary>
        [Import("Logger.LogMessage", AllowRecomposition = true)]
        public Action<string> LogMessage { get; set; }

        /// <summary>
        /// Imported by type contract, unlike the two named imports above.
        /// </summary>
        [Import(AllowRecomposition = true)]
        public Action<string, Exception> LogException { get; set; }

        /// <summary>
        /// Required import; composing a Logger fails unless some part exports a string.
        /// </summary>
        [Import]
        public string Name 
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Keeps "Default" when this class is built directly instead of composed.
        /// </summary>
        private string _name = "Default";
    }

    /// <summary>
    /// In the case that nothing is exported, we still can have logging without the 
    /// use of the Action or delegate again we are depending on the presence of a default
    /// </summary>
    public class DefaultLogger : Logger
    {
        /// <summary>
        /// Wires every delegate to a debug-output method, so callers can invoke them without null
        /// checks.
        /// </summary>
        public DefaultLogger()
        {
            LogDebug = LogAsDebug;
            LogMessage = LogAsMessage;
            LogException = LogAsException;
        }


        public void LogAsDebug(string something)
        {
            System.Diagnostics.Debug.WriteLine(
                string.Format("Default Logger (debug): {0}", something));
        }

        public void LogAsMessage(string something)
        {
            System.Diagnostics.Debug.WriteLine(
                string.Format("Default Logger (msg): {0}", something));
        }

        public void LogAsException(string something, Exception exception)
        {
            // The exception is formatted through its ToString, giving type, message and stack
            // trace.
            System.Diagnostics.Debug.WriteLine(
                string.Format("Default Logger (exception): {0} threw the error of {1}", 
                something, exception));
        }
    }
}
