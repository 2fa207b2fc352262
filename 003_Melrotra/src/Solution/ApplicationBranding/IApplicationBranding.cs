/*
 * Paths to the top, bottom and background images that brand the dialogs.
 */
namespace Melrotra.Solution.ApplicationBranding
{
	public interface IApplicationBranding
	{
		string DialogBrandingTopImagePath { get; set; }
		string DialogBrandingBottomImagePath { get; set; }
		string DialogBrandingBackgroundImagePath { get; set; }
	}
}
