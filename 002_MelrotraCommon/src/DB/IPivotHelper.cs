/*
 * Declares one pivot that turns data reader rows into a DataTable, driven by three column names.
 */
using System.Data;

namespace Melrotra.Common.DB
{
    public interface IPivotHelper
    {
        DataTable Pivot(IDataReader dataValues, string keyColumn, string pivotNameColumn, string pivotValueColumn);
    }
}
