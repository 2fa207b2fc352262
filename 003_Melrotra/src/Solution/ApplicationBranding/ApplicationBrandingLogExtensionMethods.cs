using Melrotra.Common;

namespace Melrotra.Solution.ApplicationBranding
{
	public static class ApplicationBrandingLogExtensionMethods
	{
		/// <summary>
		/// Logged as a warning only: the dialogs go on with the branding they had.
		/// </summary>
		public static void LogApplicationBrandingDefinitionNotFoundInSolutionFile(this ILegacyLogger logger, string solutionFilePath)
		{
			logger.Warn("No application branding definition (AppBranding/Default) found in solution file {0}.", solutionFilePath);
		}
	}
}
