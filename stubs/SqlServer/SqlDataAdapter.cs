// SQL Server replacement on PostgreSQL: SqlDataAdapter, SqlCommandBuilder and SqlBulkCopy, on
// top of SqlCommand (so their SQL goes through the same rewriting).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        internal event EventHandler<RowUpdatingEventArgs> Updating;

        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new SqlCommand(selectCommandText, new SqlConnection(selectConnectionString));
        }

        public new SqlCommand SelectCommand
        {
            get { return (SqlCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new SqlCommand InsertCommand
        {
            get { return (SqlCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new SqlCommand UpdateCommand
        {
            get { return (SqlCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new SqlCommand DeleteCommand
        {
            get { return (SqlCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new RowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new RowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            Updating?.Invoke(this, value);
        }
    }

    public sealed class SqlCommandBuilder : DbCommandBuilder
    {
        public SqlCommandBuilder()
        {
        }

        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            DataAdapter = adapter;
        }

        /// <summary>
        /// An empty body, so generated parameters get no type or size from the schema, where
        /// System.Data.SqlClient sets SqlDbType, Size, Precision and Scale from it.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            var a = (SqlDataAdapter)adapter;
            // Called with the old adapter (still DataAdapter) to let go, and with the new one before
            // it becomes DataAdapter.
            if (a == DataAdapter)
            {
                a.Updating -= Handler;
            }
            else
            {
                a.Updating += Handler;
            }
        }

        private void Handler(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }

        public new SqlCommand GetInsertCommand()
        {
            return (SqlCommand)base.GetInsertCommand();
        }

        public new SqlCommand GetUpdateCommand()
        {
            return (SqlCommand)base.GetUpdateCommand();
        }

        public new SqlCommand GetDeleteCommand()
        {
            return (SqlCommand)base.GetDeleteCommand();
        }
    }

    public sealed class SqlBulkCopyColumnMapping
    {
        public SqlBulkCopyColumnMapping(string sourceColumn, string destinationColumn)
        {
            SourceColumn = sourceColumn;
            DestinationColumn = destinationColumn;
        }

        public string SourceColumn { get; set; }

        public string DestinationColumn { get; set; }
    }

    public sealed class SqlBulkCopyColumnMappingCollection : List<SqlBulkCopyColumnMapping>
    {
        public SqlBulkCopyColumnMapping Add(string sourceColumn, string destinationColumn)
        {
            var m = new SqlBulkCopyColumnMapping(sourceColumn, destinationColumn);
            Add(m);
            return m;
        }
    }

    /// <summary>
    /// Inserts the rows of a DataTable into DestinationTableName: by the mappings, or else by
    /// position against the table's columns; identity columns take their own values.
    /// </summary>
    public sealed class SqlBulkCopy : IDisposable
    {
        private readonly SqlConnection connection;

        public SqlBulkCopy(SqlConnection connection)
        {
            this.connection = connection;
        }

        public string DestinationTableName { get; set; }

        /// <summary>
        /// Kept but never read: every row goes in one transaction, as one INSERT each. SqlBulkCopy
        /// in System.Data.SqlClient instead sends rows in batches of this size and by default
        /// without a transaction.
        /// </summary>
        public int BatchSize { get; set; }

        public int BulkCopyTimeout { get; set; } = 30;

        public SqlBulkCopyColumnMappingCollection ColumnMappings { get; } = new SqlBulkCopyColumnMappingCollection();

        public void WriteToServer(DataTable table)
        {
            var pairs = new List<KeyValuePair<int, string>>();
            var identity = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var target = new List<string>();
            using (var cmd = new SqlCommand("SELECT NAME, CASE WHEN IS_IDENTITY THEN 1 ELSE 0 END FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(@T) ORDER BY COLUMN_ID", connection))
            {
                cmd.Parameters.AddWithValue("@T", DestinationTableName);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        target.Add(r.GetString(0));
                        if (r.GetInt32(1) == 1)
                        {
                            identity.Add(r.GetString(0));
                        }
                    }
                }
            }
            if (ColumnMappings.Count > 0)
            {
                foreach (SqlBulkCopyColumnMapping m in ColumnMappings)
                {
                    int i = table.Columns.IndexOf(m.SourceColumn);
                    if (i < 0)
                    {
                        throw new InvalidOperationException("The given ColumnMapping does not match up with any column in the source or destination.");
                    }
                    pairs.Add(new KeyValuePair<int, string>(i, m.DestinationColumn));
                }
            }
            else
            {
                for (int i = 0; i < table.Columns.Count && i < target.Count; i++)
                {
                    pairs.Add(new KeyValuePair<int, string>(i, target[i]));
                }
            }
            pairs = pairs.Where(p => !identity.Contains(p.Value)).ToList();
            string sql = "INSERT INTO [" + DestinationTableName + "] (" + string.Join(",", pairs.Select(p => "[" + p.Value + "]"))
                + ") VALUES (" + string.Join(",", pairs.Select((p, k) => "@c" + k)) + ")";
            using (DbTransaction tx = connection.BeginTransaction())
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // The timeout applies to each row's INSERT here, not to the whole operation as
                    // BulkCopyTimeout does in System.Data.SqlClient.
                    var cmd = new SqlCommand(sql, connection) { CommandTimeout = BulkCopyTimeout };
                    for (int k = 0; k < pairs.Count; k++)
                    {
                        cmd.Parameters.AddWithValue("@c" + k, row[pairs[k].Key]);
                    }
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
            }
        }

        public void Close()
        {
        }

        void IDisposable.Dispose()
        {
        }
    }
}
