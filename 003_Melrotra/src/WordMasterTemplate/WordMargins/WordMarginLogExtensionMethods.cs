/*
 * Adds a warning helper to the legacy logger that quotes the raw text a margin value could not be
 * parsed from.
 */
using Melrotra.Common;

namespace Melrotra.WordMasterTemplate.WordMargins
{
	public static class WordMarginLogExtensionMethods
	{
		public static void LogConvertionToDoubleFailed(this ILegacyLogger logger, string value)
		{
			logger.Warn("There was an error converting the value to a number: '{0}'", value);
		}
	}
}
