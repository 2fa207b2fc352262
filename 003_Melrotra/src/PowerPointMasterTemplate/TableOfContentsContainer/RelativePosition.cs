/*
 * Places an inserted item before or after its reference point, as used by the table of contents
 * insert settings.
 */
namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
	public enum RelativePosition
	{
		Before,
		After
	}
}
