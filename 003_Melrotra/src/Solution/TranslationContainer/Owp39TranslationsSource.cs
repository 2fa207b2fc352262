/*
 * Reads and writes translations stored in a JET database file through OLE DB, using one table
 * named Data with a row per UID, language number and value. Load queries every row and hands the
 * reader to pivotHelper with the UID, LCID and Value column names. It then lets
 * translationDataConverter build a translation from each row of the pivoted table. Save rebuilds
 * the table in one transaction by dropping and recreating it, then inserting a row for every item
 * of every translation. Load reports failures in a message box and returns what it gathered, while
 * Save rolls back and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using Melrotra.Common;
using Melrotra.Common.DB;
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.Solution.TranslationContainer
{
    public class Owp39TranslationsSource : ITranslationsSource
    {
        private const string DatabaseProviderString = "Provider=Microsoft.JET.OLEDB.4.0;";
        private const string DataSourceIntroduction = "data source=";
        private const string TableName = "Data";
        private const string Sql = "SELECT UID, LCID, Value FROM Data ORDER BY UID, LCID, Value;";
        private const string DropTableCommand = "DROP TABLE Data;";
        /// <summary>
        /// ID is an autoincrement key; UID holds up to 255 characters, LCID holds the language
        /// number as text, and Value is a MEMO column for long text.
        /// </summary>
        private const string CreateTableCommand = "CREATE TABLE Data (ID  AUTOINCREMENT, UID VARCHAR(255), LCID VARCHAR(10), [Value] MEMO, PRIMARY KEY (ID));";

        private readonly ITranslationDataConverter translationDataConverter;
        private readonly IPivotHelper pivotHelper;
        private readonly IMessageBoxProvider messageBoxProvider;
        public Owp39TranslationsSource(ITranslationDataConverter translationDataConverter, IPivotHelper pivotHelper, IMessageBoxProvider messageBoxProvider)
        {
            this.translationDataConverter = translationDataConverter;
            this.pivotHelper = pivotHelper;
            this.messageBoxProvider = messageBoxProvider;
        }

        public IList<ITranslation> Load(string filePath)
        {
            var translationsList = new List<ITranslation>();
            var connectionString = DatabaseProviderString + DataSourceIntroduction + filePath;

            // The connection and command come from the virtual factory methods, so a subclass can
            // supply other IDbConnection and IDbCommand types.
            var connection = CreateConnection();
            connection.ConnectionString = connectionString;

            var command = CreateCommand();
            command.Connection = connection;
            command.CommandText = Sql;
            try
            {
                connection.Open();

                var dataReader = command.ExecuteReader();
                try
                {
                    var dataTablePivoted = pivotHelper.Pivot(dataReader, "UID", "LCID", "Value");

                    var dataTableReader = dataTablePivoted.CreateDataReader();
                    while (dataTableReader.Read())
                    {
                        translationsList.Add(translationDataConverter.ReadTranslation(dataTableReader));
                    }
                    dataTableReader.Close();
                }
                finally
                {
                    dataReader.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or table, shows a message box instead of
                // throwing. The method still returns the translations read before the failure,
                // possibly none.
                messageBoxProvider.Show(string.Format("Could not load data from translation source.\n{0}", ex), "Load failed");
            }
            finally
            {
                // Runs on success and failure alike, closing the connection whenever Open had
                // succeeded.
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }
            }
            return translationsList;
        }

        public void Save(ITranslations translations, string destinationFullName)
        {
            using (var connection = new OleDbConnection(DatabaseProviderString + DataSourceIntroduction + destinationFullName))
            {
                var command = new OleDbCommand();
                OleDbTransaction transaction = null;

                command.Connection = connection;
                try
                {
                    connection.Open();
                    // Every statement below is enlisted in this transaction, which is committed
                    // only after the last insert.
                    transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted);
                    command.Transaction = transaction;

                    command.CommandText = DropTableCommand;
                    // DROP TABLE fails when the file has no Data table, so Save needs an existing
                    // file whose table it replaces.
                    command.ExecuteNonQuery();

                    command.CommandText = CreateTableCommand;
                    command.ExecuteNonQuery();

                    foreach (var translation in translations.TranslationsList)
                    {
                        foreach (var translationItem in translation.TranslationItems)
                        {
                            // OLE DB binds ? placeholders by position, so the three parameters
                            // must be added in UID, LCID, Value order; their names play no part in
                            // binding.
                            var sql = string.Format("INSERT INTO {0} (UID, LCID, [Value]) VALUES (?, ?, ?)", TableName);
                            command.CommandText = sql;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@UID", (object)translation.Id ?? DBNull.Value);
                            // The LCID is stored as invariant text, so language 1031 is written as
                            // "1031", which the converter later parses back with int.Parse.
                            command.Parameters.AddWithValue("@LCID", translationItem.Language.LCID.ToString(CultureInfo.InvariantCulture));
                            // Value is bound as LongVarWChar to match the MEMO column; a null
                            // Value, like a null Id, is stored as DBNull.
                            command.Parameters.Add("@Value", OleDbType.LongVarWChar).Value = (object)translationItem.Value ?? DBNull.Value;
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction != null)
                    {
                        // Rollback runs only if the transaction was begun, then the original
                        // exception is rethrown to the caller.
                        transaction.Rollback();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// This overridable factory is used only by Load; Save creates its OleDbConnection and
        /// OleDbCommand directly.
        /// </summary>
        protected virtual IDbCommand CreateCommand()
        {
            return new OleDbCommand();
        }

        protected virtual IDbConnection CreateConnection()
        {
            return new OleDbConnection();
        }
    }
}
