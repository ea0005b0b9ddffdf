/*
 * Wraps a TraceSource so its output goes to the Windows event log under the source's name instead
 * of the default listener. Instance creates one shared logger named by ApplicationLoggingSource on
 * first use. Each error message is prefixed with its LoggerEvents name, and that enum's numeric
 * value becomes the event id. Exception text is appended when an exception is given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace wssDigiDoc
{
    public class Logger : TraceSource
    {
        public const string ApplicationLoggingSource = "wssDigiDoc";

        public Logger(string name) : this(name, SourceLevels.Error)
        {
         
        }

        public static Logger Instance
        {
            get
            {
                if (_logger == null)
                {
                    _logger = new Logger(ApplicationLoggingSource);
                }
                return _logger;
            }
        }

        /// <summary>
        /// Removes the DefaultTraceListener, and adds an EventLogTraceListener only when none is
        /// already attached, so an existing one is not doubled.
        /// </summary>
        public Logger(string name, SourceLevels loggingLevel)
            : base(name, loggingLevel)
        {
            bool writeToEventLog = false;
            TraceListener defaultLogger = null;
            foreach (TraceListener listener in this.Listeners)
            {
                if (listener is DefaultTraceListener)
                    defaultLogger = listener;
                if (listener is EventLogTraceListener)
                    writeToEventLog = true;
            }
            if (defaultLogger != null)
                this.Listeners.Remove(defaultLogger);
            if (!writeToEventLog)
                this.Listeners.Add(new EventLogTraceListener(this.Name));
        }

     

        public void LogInformative(string message, params object[] messageParameters)
        {
            // At the Error level set by the one-argument constructor, the source switch filters
            // these Information events out.
            TraceData(TraceEventType.Information, 1, string.Format(message, messageParameters));
        }

        public void LogError(LoggerEvents eventId, string message, params object[] messageParameters)
        {
            LogError(eventId, null, message, messageParameters);
        }

        public void LogError(LoggerEvents eventId, Exception exc, string message, params object[] messageParameters)
        {
            string newMessage = string.Format(message, messageParameters);
            newMessage = eventId.ToString() + " : " + newMessage;
            if (exc != null)
            {
                newMessage += "\n\n Exception details: \n" + exc.ToString();
            }
            TraceData(TraceEventType.Error, GetAsInt(eventId), newMessage); 
        }
        private static Logger _logger;

        /// <summary>
        /// Goes through the value's name: Enum.Parse turns the ToString text back into the enum
        /// value, which is then unboxed to int.
        /// </summary>
        private static int GetAsInt<T>(T eventId)
        {
            return (int)Enum.Parse(typeof(T), eventId.ToString());
        }

    }

}
