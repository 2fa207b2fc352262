namespace Melrotra.Common.License
{
    using System;
    using System.Xml.Linq;

    /// <summary>
    ///   Log Extension methods for <see cref="LicenseHandler" />.
    /// </summary>
    public static class LicenseLoggingExtensionMethods
    {
        /// <summary>
        ///   Logs that function number is not licensed.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="functionNumber">The function number.</param>
        public static void LogLicenseFunctionNumberNotLicensed(this ILegacyLogger logger, string functionNumber)
        {
            // Logged at Info, while the other license messages here use Error or Warn. It fires on
            // every negative IsFunctionLicensed call.
            logger.Info("License function number {0} is not licensed.", functionNumber);
        }

        /// <summary>
        ///   Logs that an invalid license entry has been found due to a invalid license number.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="node">The license node.</param>
        public static void LogInvalidLicenseEntryFoundDueToInvalidLicenseNumber(this ILegacyLogger logger, XElement node)
        {
            // The XElement is written through its ToString, so the whole entry's XML, attributes
            // included, appears in the log.
            logger.Error("License entry invalid (invalid license number). License entry: \"{0}\"", node);
        }

        /// <summary>
        ///   Logs that an invalid license entry has been found due to missing attribute.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="node">The license node.</param>
        public static void LogInvalidLicenseEntryFoundDueToMissingAttribute(this ILegacyLogger logger, XElement node)
        {
            logger.Error("License entry invalid (missing attribute). License entry: \"{0}\"", node);
        }

        /// <summary>
        ///   Logs that the license file is empty.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public static void LogLicenseFileIsEmpty(this ILegacyLogger logger)
        {
            // Used when the loaded license document has no root element.
            logger.Error("License file is empty.");
        }

        /// <summary>
        ///   Logs that the license file is invalid.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="filePath">The filePath.</param>
        public static void LogLicenseFileInvalid(this ILegacyLogger logger, string filePath)
        {
            logger.Error("License file \"{0}\" is not valid.", filePath);
        }

        /// <summary>
        ///   Logs that the license file could not found.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="licenseFolder">The licenseFolder.</param>
        public static void LogLicenseFileNotFound(this ILegacyLogger logger, string licenseFolder)
        {
            logger.Error("License path \"{0}\" not found.", licenseFolder);
        }

        /// <summary>
        ///   Logs that the license date could not parsed.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="exception">The format exception.</param>
        public static void LogLicenseDateCouldNotBeParsed(this ILegacyLogger logger, Exception exception)
        {
            logger.Error(exception, "Date could not be parsed.");
        }

        /// <summary>
        ///   Logs that the license has expired.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public static void LogLicenseHasExpired(this ILegacyLogger logger)
        {
            // Also logged for ranges that are malformed or unparseable, because IsDateRangeValid
            // logs this for any invalid range.
            logger.Error("License has expired.");
        }

        /// <summary>
        ///   Logs as warning that a license file could not be read.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="filename">The filename.</param>
        public static void LogUnauthorizedAccessException(this ILegacyLogger logger, UnauthorizedAccessException exception, string filename)
        {
            // Logged as a warning, not an error; the message text states that the file will be
            // ignored.
            logger.Warn(exception, FormatUnauthorizedAccessExceptionMessage(filename));
        }

        /// <summary>
        ///   Formats the unauthorized access exception message.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns>Return a formatted unauthorized access exception error.</returns>
        public static string FormatUnauthorizedAccessExceptionMessage(string filename)
        {
            // Example: "License file could not be read `a.lcf`. Will be ignored".
            return "License file could not be read `" + filename + "`. Will be ignored";
        }
    }
}
