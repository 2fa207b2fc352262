/*
 * Returns a save strategy for a command object, or a load strategy for a command type and product
 * name.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface ILoadSaveStrategyFactory
	{
		ISaveStrategy CreateStrategy(IOfficeIntegrationCommand command);
		ILoadStrategy CreateStrategy(string commandType, string productName);
	}
}
