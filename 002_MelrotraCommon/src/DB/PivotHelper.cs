using System;
using System.Data;

namespace Melrotra.Common.DB
{
    /// <summary>
    /// <typeparam name="IPivotHelper"/>
    /// </summary>
    public class PivotHelper : IPivotHelper
    {
        /// <summary>
        /// Pivots the specified data reader.
        /// </summary>
        /// <param name="dataValues">An <see cref="IDataReader"/> with values to fill the data table.</param>
        /// <param name="keyColumn">The key column.</param>
        /// <param name="pivotNameColumn">The pivot name column.</param>
        /// <param name="pivotValueColumn">The pivot value column.</param>
        /// <returns>A <see cref="DataTable"/> with the filled values.</returns>
        /// <remarks>
        /// Three columns are required for the transformation process:<br/>
        /// 1. Unique identifier column (keyCol as String)<br/>
        /// 2. Name of column that contains the pivoted column names (pivotNameCol as String)<br/>
        /// 3. Name of column that contains the values (pivotValueCol as String)<br/>
        /// During the pivot, "dummy" is used to terminate the loop so please don't use it for data values!!!<br/>
        /// Please note that changing the column order will change your data, But the Pivot is not dependent on the column order, only the column names.
        /// </remarks>
        public DataTable Pivot(IDataReader dataValues, string keyColumn, string pivotNameColumn, string pivotValueColumn)
        {
            // Rows must arrive grouped by key. A new output row starts whenever the key changes,
            // so a key seen again later produces a second row.
            DataTable dataTable = new DataTable();
            // Sentinel that differs from real keys, so the first Read starts a row.
            string tempKeyValue = "//dummy//";

            int i;
            bool firstrow = true;

            int valueColumnIndex = dataValues.GetOrdinal(pivotValueColumn);
            int pivotNameColumnIndex = dataValues.GetOrdinal(pivotNameColumn);

            for (i = 0; i <= dataValues.FieldCount - 1; i++)
            {
                // Every column except the pivot name and value columns is copied as is. The pivot
                // columns are added as values appear.
                if (i != valueColumnIndex && i != pivotNameColumnIndex)
                {
                    dataTable.Columns.Add(dataValues.GetName(i), dataValues.GetFieldType(i));
                }
            }

            DataRow dataRow = dataTable.NewRow();

            while (dataValues.Read())
            {
                if (dataValues[keyColumn].ToString() != tempKeyValue)
                {
                    if (!firstrow)
                        dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    firstrow = false;

                    // FieldCount - 3 covers the FieldCount - 2 copied columns, which are the first
                    // columns of dataTable at this point.
                    for (i = 0; i <= dataValues.FieldCount - 3; i++)
                    {
                        dataRow[i] = dataValues[dataTable.Columns[i].ColumnName];
                    }

                    tempKeyValue = dataValues[keyColumn].ToString();
                }

                string currentPivotName = dataValues[pivotNameColumnIndex].ToString();

                // A new pivot name adds a column, and it uses the value column's type. Earlier
                // rows hold DBNull in that column.
                if (!dataTable.Columns.Contains(currentPivotName))
                {
                    dataTable.Columns.Add(currentPivotName, dataValues.GetFieldType(valueColumnIndex));
                }

                dataRow[currentPivotName] = dataValues[valueColumnIndex];
            }

            // The last group is only added here, because rows are added when the next key arrives.
            if (!firstrow)
                dataTable.Rows.Add(dataRow);

            return dataTable;
        }
    }
}
