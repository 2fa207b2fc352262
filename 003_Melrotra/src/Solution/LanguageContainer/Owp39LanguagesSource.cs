/*
 * Reads language rows from a Jet database file over OLE DB and turns the UID of each row into a
 * CultureInfo. Both public methods use one shared query routine and differ only in the SQL filter:
 * one filters on the Application column and the other on the Document column. Subclasses can
 * replace the connection and the command through the two virtual factory methods.
 */
namespace Melrotra.Solution.LanguageContainer
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Globalization;

    public class Owp39LanguagesSource : ILanguagesSource
    {
        private const string DatabaseProviderString = "Provider=Microsoft.JET.OLEDB.4.0;";
        private const string DataSourceIntroduction = "data source=";
        private const string TableName = "Data";

        // Used for application field.
        private const string SqlApplication =
               @"SELECT UID, IDName, Short 
                                     FROM Data
                                     WHERE Application = ""-1"";";

        // Used for document field
        private const string SqlDocument =
            @"SELECT UID, IDName, Short 
                                     FROM Data
                                     WHERE Document = ""-1"";";

        public IList<CultureInfo> LoadUsedApplicationLanguages(string path)
        {
            IList<CultureInfo> usedLanguages = this.GetLanguagesBySqlString(path, SqlApplication);
            return usedLanguages;
        }

        public IList<CultureInfo> LoadUsedDocumentLanguages(string path)
        {
            IList<CultureInfo> usedLanguages = this.GetLanguagesBySqlString(path, SqlDocument);
            return usedLanguages;
        }
        
        /// <summary>
        /// Here the command can be constructed in inherited classes.
        /// </summary>
        protected virtual IDbCommand CreateCommand()
        {
            return new OleDbCommand();
        }

        /// <summary>
        /// Here the connection can be constructed in inherited classes.
        /// </summary>
        protected virtual IDbConnection CreateConnection()
        {
            return new OleDbConnection();
        }

        private IList<CultureInfo> GetLanguagesBySqlString(string path, string sql)
        {
            var usedLanguages = new List<CultureInfo>();
            
            // The path is appended unquoted after the provider and "data source=" parts, so
            // "C:\x.mdb" gives "Provider=Microsoft.JET.OLEDB.4.0;data source=C:\x.mdb".
            string connectionString = DatabaseProviderString + DataSourceIntroduction + path;

            IDbConnection databaseConnection = this.CreateConnection();
            databaseConnection.ConnectionString = connectionString;

            IDbCommand dbCommand = this.CreateCommand();
            dbCommand.Connection = databaseConnection;
            dbCommand.CommandText = sql;

            databaseConnection.Open();

            IDataReader dataReader = dbCommand.ExecuteReader();
            // The UID ordinal is looked up once, before the row loop, rather than on every row.
            int uid = dataReader.GetOrdinal("UID");

            while (dataReader.Read())
            {
                // UID is read as text and parsed as an integer culture identifier, so "1033"
                // yields new CultureInfo(1033). Non-numeric text throws FormatException, and an
                // identifier the runtime does not know is rejected by the CultureInfo constructor.
                var cultureInfo = new CultureInfo(int.Parse(dataReader.GetString(uid)));
                usedLanguages.Add(cultureInfo);
            }

            dataReader.Close();
            databaseConnection.Close();

            // The list keeps the row order of the reader, and it is empty rather than null when no
            // row matches.
            return usedLanguages;
        }
    }
}
