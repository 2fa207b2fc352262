namespace Melrotra.Common
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using NLog;
    using NLog.Config;

    /// <summary>
    ///   Logger which uses NLog.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Is instantiated by ninject")]
    // ReSharper disable once ClassNeverInstantiated.Global
    public class NLogLogger : ILegacyLogger
    {
        /// <summary>
        ///   The logger
        /// </summary>
        private readonly Logger logger;

        /// <summary>
        ///   Initializes a new instance of the <see cref="NLogLogger" /> class.
        /// </summary>
        /// <param name="log">The log.</param>
        public NLogLogger(Logger log)
        {
            // The injected Logger is named by LoggerModule after the class that consumes this
            // ILegacyLogger.
            logger = log;
        }

        /// <summary>
        ///   Gets a value indicating whether this logger is trace enabled (for performance).
        /// </summary>
        /// <value>
        ///   <c>true</c> if this logger is trace enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsTraceEnabled
        {
            get
            {
                // Exposed so callers can skip building costly trace messages, as
                // MethodTraceLogInterceptor does.
                return logger.IsTraceEnabled;
            }
        }

        /// <summary>
        ///   Writes a fatal error message to the log.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        public void Fatal(string logMessage)
        {
            logger.Fatal(logMessage);
        }

        /// <summary>
        ///   Writes a fatal error message to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="logMessage">The log message.</param>
        public void Fatal(Exception exception, string logMessage)
        {
            logger.Fatal(logMessage, exception);
        }

        /// <summary>
        ///   Writes an error message to the log.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The arguments.</param>
        public void Error(string logMessage, params object[] args)
        {
            // Message and args go to NLog unformatted, and NLog fills the {0}-style placeholders
            // itself.
            logger.Error(logMessage, args);
        }

        /// <summary>
        ///   Writes an error message to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="logMessage">The log message.</param>
        public void Error(Exception exception, string logMessage)
        {
            logger.Error(logMessage, exception);
        }

        /// <summary>
        ///   Writes an error message to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="logMessageFormatString">The log message format string.</param>
        /// <param name="args">The arguments.</param>
        public void Error(Exception exception, string logMessageFormatString, params object[] args)
        {
            // Formatted eagerly with string.Format, even when Error output is disabled. A
            // placeholder index beyond args throws FormatException here, before NLog is reached.
            logger.Error(string.Format(logMessageFormatString, args), exception);
        }

        /// <summary>
        ///   Writes a warning message to the log.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        public void Warn(string logMessage)
        {
            logger.Warn(logMessage);
        }

        /// <summary>
        ///   Writes a warning message to the log.
        /// </summary>
        /// <param name="logMessageFormatString">The log message format string.</param>
        /// <param name="args">The arguments.</param>
        /// <remarks>
        ///   Use this method if number of log parameters is known at compile time.
        /// </remarks>
        public void Warn(string logMessageFormatString, params object[] args)
        {
            // A call with only a string binds to Warn(string), not to this params overload.
            logger.Warn(logMessageFormatString, args);
        }

        /// <summary>
        ///   Writes a warning message to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="logMessage">The log message.</param>
        public void Warn(Exception exception, string logMessage)
        {
            logger.Warn(logMessage, exception);
        }

        /// <summary>
        ///   Writes a warning message to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="logMessageFormatString">The log message format string.</param>
        /// <param name="args">The arguments.</param>
        public void Warn(Exception exception, string logMessageFormatString, params object[] args)
        {
            // Same eager formatting as the matching Error overload, with the same FormatException
            // on mismatched placeholders.
            logger.Warn(string.Format(logMessageFormatString, args), exception);
        }

        /// <summary>
        ///   Writes an info message to the log.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        public void Info(string logMessage)
        {
            // ReSharper disable once LocalizableElement
            logger.Info(logMessage);
        }

        /// <summary>
        ///   Writes an info message to the log.
        /// </summary>
        /// <param name="logMessageFormatString">The log message format string.</param>
        /// <param name="args">The arguments.</param>
        /// <remarks>
        ///   Use this method if number of log parameters is known at compile time.
        /// </remarks>
        public void Info(string logMessageFormatString, params object[] args)
        {
            // NLog formats the placeholders. A call with a single string binds to Info(string)
            // above instead.
            logger.Info(logMessageFormatString, args);
        }

        /// <summary>
        ///   Writes a debug message to the log.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        public void Debug(string logMessage)
        {
            logger.Debug(logMessage);
        }

        /// <summary>
        ///   Writes a debug message to the log.
        /// </summary>
        /// <param name="logMessageFormatString">The log message format string.</param>
        /// <param name="args">The arguments.</param>
        /// <remarks>
        ///   Use this method if number of log parameters is known at compile time.
        /// </remarks>
        public void Debug(string logMessageFormatString, params object[] args)
        {
            logger.Debug(logMessageFormatString, args);
        }

        /// <summary>
        ///   Writes a trace message to the log.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        public void Trace(string logMessage)
        {
            logger.Trace(logMessage);
        }

        /// <summary>
        ///   Writes a trace message to the log.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The arguments.</param>
        /// <remarks>
        ///   Use this method if number of log parameters is known at compile time.
        /// </remarks>
        public void Trace(string logMessage, params object[] args)
        {
            logger.Trace(logMessage, args);
        }

        /// <summary>
        ///   Writes a trace message to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public void Trace(Exception exception, string message, params object[] args)
        {
            if (logger.IsTraceEnabled)
            {
                // Guarded so string.Format runs only when trace output is enabled, unlike the
                // Error and Warn overloads that take an exception.
                logger.Trace(string.Format(message, args), exception);
            }
        }

        /// <summary>
        ///   Writes a com operation message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ComOperation(string message)
        {
            // The fixed prefix marks COM operation lines. Plain messages go to Info, and messages
            // with an exception go to Warn.
            this.Info("ComOperation -> " + message);
        }

        /// <summary>
        ///   Writes a com operation message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void ComOperation(string message, Exception exception)
        {
            // Calls the two-argument Warn, so the message is not run through string.Format here
            // and may contain braces.
            this.Warn(exception, "ComOperation -> " + message);
        }

        /// <summary>
        ///   Writes a visual basic provider message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        public void VisualBasicProviderOperation(string message)
        {
            // ReSharper disable once LocalizableElement
            this.Info("VisualBasicProviderOperation -> " + message);
        }

        /// <summary>
        ///   Writes a visual basic provider message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void VisualBasicProviderOperation(string message, Exception exception)
        {
            // Same split as ComOperation: Info for plain messages, Warn when an exception is
            // attached.
            this.Warn(exception, "VisualBasicProviderOperation -> " + message);
        }
    }
}
