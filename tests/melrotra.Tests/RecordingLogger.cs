/*
 * Records log calls as plain strings for tests to inspect: overloads that take format arguments go
 * through Add, the rest store the message text as given, and every exception argument is dropped.
 * IsTraceEnabled is always true, so callers that check it still log at trace level.
 */
using System;
using System.Collections.Generic;
using Melrotra.Common;

namespace Melrotra.Tests
{
    /// <summary>
    /// Keeps every message written to it, formatted.
    /// </summary>
    public class RecordingLogger : ILegacyLogger
    {
        /// <summary>
        /// Messages keep call order; nothing is removed or deduplicated.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public bool IsTraceEnabled => true;

        public void Fatal(string logMessage) => this.Messages.Add(logMessage);
        public void Fatal(Exception exception, string logMessage) => this.Messages.Add(logMessage);
        public void Error(string logMessage, params object[] args) => this.Add(logMessage, args);
        public void Error(Exception exception, string logMessage) => this.Messages.Add(logMessage);
        public void Error(Exception exception, string logMessageFormatString, params object[] args) => this.Add(logMessageFormatString, args);
        public void Warn(string logMessage) => this.Messages.Add(logMessage);
        public void Warn(string logMessageFormatString, params object[] args) => this.Add(logMessageFormatString, args);
        public void Warn(Exception exception, string logMessage) => this.Messages.Add(logMessage);
        public void Warn(Exception exception, string logMessageFormatString, params object[] args) => this.Add(logMessageFormatString, args);
        public void Info(string logMessage) => this.Messages.Add(logMessage);
        public void Info(string logMessageFormatString, params object[] args) => this.Add(logMessageFormatString, args);
        public void Debug(string logMessage) => this.Messages.Add(logMessage);
        public void Debug(string logMessageFormatString, params object[] args) => this.Add(logMessageFormatString, args);
        public void Trace(string logMessage) => this.Messages.Add(logMessage);
        public void Trace(string logMessage, params object[] args) => this.Add(logMessage, args);
        public void Trace(Exception exception, string message, params object[] args) => this.Add(message, args);
        public void ComOperation(string message) => this.Messages.Add(message);
        public void ComOperation(string message, Exception exception) => this.Messages.Add(message);
        public void VisualBasicProviderOperation(string message) => this.Messages.Add(message);
        public void VisualBasicProviderOperation(string message, Exception exception) => this.Messages.Add(message);

        /// <summary>
        /// With no arguments the text is stored untouched, so Error("a {b}") is kept as written
        /// rather than parsed as a format; with arguments, Warn("{0} of {1}", 2, 3) stores "2 of
        /// 3".
        /// </summary>
        private void Add(string format, object[] args) => this.Messages.Add(args.Length == 0 ? format : string.Format(format, args));
    }
}
