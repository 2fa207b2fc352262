/*
 * Where Office integration is placed: the Word ribbon or the Word toolbar.
 */
namespace Melrotra.Solution
{
	public enum OfficeIntegrationCategory
	{
		WordRibbon,
		WordToolbar
	}
}
