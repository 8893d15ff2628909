/*
 * Defines a Logger export whose three logging delegates and name are imported from other parts,
 * and a DefaultLogger that writes to the console. PluginManager.Logger hands out the composed
 * Logger, or a DefaultLogger when none is available.
 */
using System;
using System.ComponentModel.Composition;
namespace WelriBex.PluginLoader.Plugins
{
    [Export(typeof(Logger))]
    public class Logger
    {
        [Import("Logger.LogDebug", typeof(Action<string>), AllowRecomposition = true)]
        public Action<string> LogDebug { get; set; }
        [Import("Logger.LogMessage", typeof(Action<string>), AllowRecomposition = true)]
        public Action<string> LogMessage { get; set; }
        /// <summary>
        /// Unlike the two imports above, this one has no contract name, so it matches only by the
        /// delegate type.
        /// </summary>
        [Import(typeof(Action<string, Exception>), AllowRecomposition = true)]
        public Action<string, Exception> LogException { get; set; }
        [Import(typeof(string))]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        private string _name = "Default";
    }
    /// <summary>
    /// Built directly rather than composed; the constructor sets the delegates that the base class
    /// otherwise receives by import.
    /// </summary>
    public class DefaultLogger : Logger
    {
        public DefaultLogger()
        {
            LogDebug = LogAsDebug;
            LogMessage = LogAsMessage;
            LogException = LogAsException;
        }
        public void LogAsDebug(string something)
        {
            Console.WriteLine(string.Format("Default Logger (debug): {0}", something));
        }
        public void LogAsMessage(string something)
        {
            Console.WriteLine(string.Format("Default Logger (msg): {0}", something));
        }
        public void LogAsException(string something, Exception exception)
        {
            // The exception is formatted through its ToString, so its type, message and stack
            // trace all appear.
            Console.WriteLine(string.Format("Default Logger (exception): {0} threw the error of {1}", something, exception));
        }
    }
}
