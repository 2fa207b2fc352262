/*
 * Declares a leveled logger that runs from Fatal down to Trace. Each level offers plain messages,
 * format strings with arguments, or an attached exception. Two further channels cover COM
 * operations and Visual Basic provider operations.
 */
using System;

namespace Melrotra.Common
{
    public interface ILegacyLogger
    {
        /// <summary>
        /// A read-only flag that callers can test before calling Trace.
        /// </summary>
        bool IsTraceEnabled { get; }
        void Fatal(string logMessage);
        void Fatal(Exception exception, string logMessage);
        void Error(string logMessage, params object[] args);
        void Error(Exception exception, string logMessage);
        void Error(Exception exception, string logMessageFormatString, params object[] args);
        void Warn(string logMessage);
        void Warn(string logMessageFormatString, params object[] args);
        void Warn(Exception exception, string logMessage);
        void Warn(Exception exception, string logMessageFormatString, params object[] args);
        void Info(string logMessage);
        void Info(string logMessageFormatString, params object[] args);
        void Debug(string logMessage);
        void Debug(string logMessageFormatString, params object[] args);
        void Trace(string logMessage);
        void Trace(string logMessage, params object[] args);
        void Trace(Exception exception, string message, params object[] args);
        /// <summary>
        /// OfficeApplicationHandler calls this with the program id each time it creates and caches
        /// a new COM application instance.
        /// </summary>
        void ComOperation(string message);
        void ComOperation(string message, Exception exception);
        void VisualBasicProviderOperation(string message);
        void VisualBasicProviderOperation(string message, Exception exception);
    }
}
