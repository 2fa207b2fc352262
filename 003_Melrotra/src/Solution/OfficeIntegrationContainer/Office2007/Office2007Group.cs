/*
 * Marks a ribbon group; the loader and saver handle only its inherited base values.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class Office2007Group : OfficeIntegrationCommandContainer, IOffice2007Group
    {
        public Office2007Group()
        {
        }
    }
}
