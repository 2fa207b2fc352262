/*
 * Rebuilds the shared master property collection from the Data table of a Jet database. Load
 * builds the connection string from the named path provider, empties the collection, opens the
 * connection and reads every row. Each row becomes a MasterProperty, which is added at once and
 * then gets its fields from the field definition loader that the factory picks for the data item
 * named in the row's Source column. The connection is closed in a finally block even when reading
 * fails.
 */
namespace Melrotra.Solution.MasterPropertyContainer
{
    using System.Data;
    using System.Data.OleDb;

    using Ninject;

    using Melrotra.Solution.DataItemContainer;
    using Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader;

    public class MasterPropertyLoader : IMasterPropertyLoader
    {
        private const string DatabaseProviderString = "Provider=Microsoft.JET.OLEDB.4.0;";
        private const string DataSourceIntroduction = "data source=";
        private const string Uid = "UID";
        private const string IdName = "IDName";
        private const string Source = "Source";
        private const string SqlDocument = "SELECT UID, IDName, Source FROM Data;";

        private readonly IMasterProperties masterProperties;
        private readonly ISolutionContentPathProvider masterPropertyPathProvider;
        private readonly IDataItemHandler dataItemHandler;
        private readonly IFieldDefinitionLoaderFactory fieldDefinitionLoaderFactory;

        /// <summary>
        /// Initializes a new instance of the MasterPropertyLoader class
        /// </summary>
        public MasterPropertyLoader(IMasterProperties masterProperties, [Named("MasterPropertiesPathProvider")] ISolutionContentPathProvider masterPropertyPathProvider, IDataItemHandler dataItemHandler, IFieldDefinitionLoaderFactory fieldDefinitionLoaderFactory)
        {
            this.masterProperties = masterProperties;
            this.masterPropertyPathProvider = masterPropertyPathProvider;
            this.dataItemHandler = dataItemHandler;
            this.fieldDefinitionLoaderFactory = fieldDefinitionLoaderFactory;
        }

        public void Load()
        {
            // With a provider path of "C:\m.mdb", the result is
            // "Provider=Microsoft.JET.OLEDB.4.0;data source=C:\m.mdb".
            string path = string.Format("{0}{1}{2}", DatabaseProviderString, DataSourceIntroduction, this.masterPropertyPathProvider.Path);
            var oleDbConnection = new OleDbConnection { ConnectionString = path };
            // The shared master properties are emptied first, so loading again does not add
            // duplicates.
            this.masterProperties.Clear();
            // Open comes after Clear and outside the try block, so if opening fails the collection
            // is left empty and no Close is attempted.
            oleDbConnection.Open();

            try
            {
                this.GetRecords(oleDbConnection);
            }
            finally
            {
                oleDbConnection.Close();
            }
        }

        private void GetRecords(OleDbConnection oleDbConnection)
        {
            var oleDbCommand = new OleDbCommand { Connection = oleDbConnection, CommandText = SqlDocument };        
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();

            if (oleDbDataReader != null)
            {
                try
                {
                    int uidOrdinal = oleDbDataReader.GetOrdinal(Uid);
                    int idNameOrdinal = oleDbDataReader.GetOrdinal(IdName);
                    int sourceOrdinal = oleDbDataReader.GetOrdinal(Source);

                    while (oleDbDataReader.Read())
                    {
                        // UID and IDName are read with GetString, so these columns must hold text,
                        // and a database null in either of them throws.
                        var masterProperty = new MasterProperty(oleDbDataReader.GetString(uidOrdinal), oleDbDataReader.GetString(idNameOrdinal));
                        // The property is added before its fields are loaded, so if GetFields
                        // fails the property stays in the collection with a partial field list.
                        this.masterProperties.Add(masterProperty);
                        this.GetFields(masterProperty, oleDbDataReader.GetString(sourceOrdinal));
                    }
                }
                finally
                {
                    oleDbDataReader.Close();
                }
            }
        }

        private void GetFields(MasterProperty masterProperty, string sourceId)
        {
            // Everything up to and including the first dot is cut off: "Db.Item" gives "Item" and
            // "A.B.C" gives "B.C". A Source with no dot stays whole, because IndexOf returns -1
            // and Remove(0, 0) removes nothing.
            IDataItem dataItem = this.dataItemHandler.GetDataItemById(sourceId.Remove(0, sourceId.IndexOf('.') + 1));
            var fieldDefinitionLoader = this.fieldDefinitionLoaderFactory.GetFieldDefinitonLoader(dataItem);
        	fieldDefinitionLoader.Load(masterProperty, dataItem);
        }
    }
}
