/*
 * Reads the default branding entry from the solution file's XML and stores the resolved image
 * paths in the shared branding object. The Top, Bottom and Background child values each pass
 * through the solution path resolver. When the entry is missing, the file path is logged and the
 * branding object is left unchanged.
 */
using System.Xml.XPath;
using Melrotra.Common;
using Melrotra.Solution.DataItemContainer;

namespace Melrotra.Solution.ApplicationBranding
{
	public class ApplicationBrandingLoader : IApplicationBrandingLoader
	{
		private readonly IApplicationBranding applicationBranding;
		private readonly ISolutionFile solutionFile;
		private readonly ISolutionFilePathResolver solutionFilePathResolver;
		private readonly ILegacyLogger logger;

		public ApplicationBrandingLoader(IApplicationBranding applicationBranding,
		                                 ISolutionFile solutionFile,
		                                 ISolutionFilePathResolver solutionFilePathResolver,
		                                 ILegacyLogger logger)
		{
			this.applicationBranding = applicationBranding;
			this.solutionFile = solutionFile;
			this.solutionFilePathResolver = solutionFilePathResolver;
			this.logger = logger;
		}

		public void Load()
		{
			// The XPath is relative to the document's root element, so AppBranding must be a
			// direct child of it.
			var applicationBranding = solutionFile.File.Root.XPathSelectElement("AppBranding/Default");

			if (applicationBranding != null)
			{
				// The this qualifier is required because the local variable shadows the field of
				// the same name.
				this.applicationBranding.DialogBrandingTopImagePath = solutionFilePathResolver.Resolve(applicationBranding.GetChildElementValueAsString("Top"));
				this.applicationBranding.DialogBrandingBottomImagePath = solutionFilePathResolver.Resolve(applicationBranding.GetChildElementValueAsString("Bottom"));
				this.applicationBranding.DialogBrandingBackgroundImagePath = solutionFilePathResolver.Resolve(applicationBranding.GetChildElementValueAsString("Background"));
			}
			else
			{
				// Nothing is thrown here; the dialogs keep whatever paths the branding object
				// already held.
				logger.LogApplicationBrandingDefinitionNotFoundInSolutionFile(solutionFile.FilePath);
			}
		}
	}
}
