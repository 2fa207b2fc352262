/*
 * Mutable holder for three dialog branding image paths, set by the branding loader.
 */
namespace Melrotra.Solution.ApplicationBranding
{
	public class ApplicationBranding : IApplicationBranding
	{
		public string DialogBrandingTopImagePath { get; set; }
		
		public string DialogBrandingBottomImagePath { get; set; }

		public string DialogBrandingBackgroundImagePath { get; set; }
	}
}
