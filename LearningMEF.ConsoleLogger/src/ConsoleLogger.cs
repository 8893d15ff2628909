/*
 * Offers logging functions and a logger name to MEF composition, with each function writing a
 * labelled line through Debug.WriteLine rather than to the console.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;

namespace LearningMEF.ConsoleLogger
{
    public class ConsoleLogger
    {
        // These Export attributes tell MEF about the function and what contract it satifies
        [Export("Logger.LogDebug", typeof(Action<string>))]
        public void LogDebug(string something)
        {
            Debug.WriteLine(String.Format("Console Logger (debug): {0}", something));
        }

        /// <summary>
        /// LogDebug and LogMessage share the Action&lt;string&gt; type, so only their contract
        /// names tell importers apart.
        /// </summary>
        [Export("Logger.LogMessage", typeof(Action<string>))]
        public void LogMessage(string something)
        {
            Debug.WriteLine(String.Format("Console Logger (msg): {0}", something));
        }

        /// <summary>
        /// With no contract name, importers match this export by delegate type alone.
        /// </summary>
        [Export(typeof(Action<string, Exception>))]
        public void LogError(string something, Exception exception)
        {
            Debug.WriteLine(String.Format("Console Logger (exception): {0} threw the error of {1}", something, exception));
        }

        /// <summary>
        /// Exported under the plain string type, so any unnamed string import can receive
        /// "Console".
        /// </summary>
        [Export(typeof(string))]
        public string NameOfLogger
        {
            get
            {
                return "Console";
            }
        }
    }
}
