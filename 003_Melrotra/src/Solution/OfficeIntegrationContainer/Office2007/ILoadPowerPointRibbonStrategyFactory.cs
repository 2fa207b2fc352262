/*
 * Chooses a PowerPoint ribbon load strategy from a command type string.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface ILoadPowerPointRibbonStrategyFactory
    {
        ILoadPowerPointRibbonStrategy CreateStrategy(string commandType);
    }
}
