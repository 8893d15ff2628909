/*
 * Exposes console logging to MEF composition as delegate exports, so importers get Action
 * delegates that each print one tagged line to standard output.
 */
namespace WelriBex.ConsoleLogger
{
    using System;
    using System.ComponentModel.Composition;

    public class ConsoleLogger
    {
        /// <summary>
        /// Importers must match both this contract name and Action&lt;string&gt;; LogMessage shares
        /// the type under another name.
        /// </summary>
        [Export("Logger.LogDebug", typeof(Action<string>))]
        public void LogDebug(string something)
        {
            Console.WriteLine(string.Format("Console Logger (debug): {0}", something ));
        }

        [Export("Logger.LogMessage", typeof(Action<string>))]
        public void LogMessage(string something)
        {
            Console.WriteLine(string.Format("Console Logger (msg): {0}", something ));
        }

        /// <summary>
        /// With no contract name, this export is matched by its delegate type alone.
        /// </summary>
        [Export(typeof(Action<string, Exception>))]
        public void LogError(string something, Exception exception)
        {
            Console.WriteLine(string.Format("Console Logger (exception): {0} threw the error of {1}", something, exception));
        }

        [Export(typeof(string))]
        public string NameOfLogger
        {
            get { return "Console"; }
        }
    }
}
