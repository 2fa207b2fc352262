/*
 * Creates layout sets, page setups and values with units for the margins configuration.
 */
using Melrotra.MasterTemplate;

namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface IConfigurationFactory
    {
        ILayoutSet CreateLayoutSet();
        IPageSetup CreatePageSetup();
        IValueWithUnit CreateValueWithUnit();
    }
}
