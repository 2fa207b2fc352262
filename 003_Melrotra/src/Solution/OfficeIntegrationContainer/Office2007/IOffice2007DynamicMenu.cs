/*
 * A dynamic menu with a command definition and the same display settings as the Office 2007
 * button.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
	public interface IOffice2007DynamicMenu : IOfficeIntegrationDynamicMenu, IOfficeIntegrationCommand, IOfficeIntegrationCommandDefinition
	{
		bool Enabled { get; set; }
		string Size { get; set; }
		string ImageMso { get; set; }
		string Screentip { get; set; }
		string Image { get; set; }
	}
}
