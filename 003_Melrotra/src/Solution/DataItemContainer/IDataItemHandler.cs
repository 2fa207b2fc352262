/*
 * Looks up data items by id name within separate categories, and lists chooser root items either
 * in full or as the PowerPoint content chooser and smart objects subsets.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.DataItemContainer
{
    public interface IDataItemHandler
    {
        IDataItem GetShortcutDataItem(string idName);

        IDataItem GetDatabaseDataItem(string idName);

        IDataItem GetXmlDataItem(string idName);

        IDataItem GetRibbonDataItem(string idName);

        IDataItem GetCommandBarsDataItem(string idName);

        IDataItem GetCommandBarsDotDataItem(string idName);

        IDataItem GetPropertiesDataItem(string idName);

        IEnumerable<IChooserRootDataItem> GetChooserRootDataItemList();

        IEnumerable<IChooserRootDataItem> GetContentChooserPowerPointChooserRootDataItemList();

        IEnumerable<IChooserRootDataItem> GetPowerPointSmartObjectsChooserRootDataItemList();

        /// <summary>
        /// Takes a plain id rather than an id name, unlike the category lookups above.
        /// </summary>
        IDataItem GetDataItemById(string id);
    }
}
