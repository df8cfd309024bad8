// SQL Server replacement on PostgreSQL: SqlCommand, SqlParameter and SqlParameterCollection. The
// command text is rewritten from T-SQL (TSqlRewriter) and run through Npgsql; @names stay
// parameters. USE, CREATE/DROP/ALTER DATABASE and RESTORE DATABASE are carried out here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand, ICloneable
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();
        private SqlConnection connection;
        private int timeout = 30;

        public SqlCommand()
        {
        }

        public SqlCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }

        /// <summary>
        /// No range check here: SqlCommand in System.Data.SqlClient throws ArgumentException for a
        /// negative timeout, while this stub stores the value and hands it to Npgsql as it is.
        /// </summary>
        public override int CommandTimeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// CommandType is kept but never read, so StoredProcedure still runs CommandText as a
        /// batch, where System.Data.SqlClient would call the named procedure.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public new SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlConnection)value; }
        }

        public new SqlParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        /// <summary>
        /// The transaction is only stored, and commands run on the connection's session whatever it
        /// holds. There is no check either, where System.Data.SqlClient throws when the connection
        /// has a pending local transaction that the command doesn't carry.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>
        /// Does nothing in this stub; SqlCommand.Cancel in System.Data.SqlClient asks the server to
        /// stop the running command.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// An empty body makes no server-side preparation, unlike SqlCommand.Prepare in
        /// System.Data.SqlClient.
        /// </summary>
        public override void Prepare()
        {
        }

        public new SqlParameter CreateParameter()
        {
            return new SqlParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public object Clone()
        {
            var c = new SqlCommand(CommandText, connection) { CommandTimeout = timeout, CommandType = CommandType };
            foreach (SqlParameter p in parameters)
            {
                c.Parameters.Add(new SqlParameter(p.ParameterName, p.Value) { SqlDbType = p.SqlDbType, SourceColumn = p.SourceColumn, SourceVersion = p.SourceVersion, Direction = p.Direction });
            }
            return c;
        }

        public override int ExecuteNonQuery()
        {
            int total = -1;
            foreach (List<TSqlRewriter.Statement> chunk in Chunks())
            {
                int n = RunNonQuery(chunk);
                if (n >= 0)
                {
                    total = Math.Max(total, 0) + n;
                }
            }
            return total;
        }

        public override object ExecuteScalar()
        {
            using (SqlDataReader r = ExecuteReader())
            {
                if (r.FieldCount > 0 && r.Read())
                {
                    return r.GetValue(0);
                }
                return null;
            }
        }

        public new SqlDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            List<List<TSqlRewriter.Statement>> chunks = Chunks();
            // Only the last plain run comes back as rows. Earlier runs, SELECTs included, go
            // through RunNonQuery and their results are dropped, whereas System.Data.SqlClient
            // returns every result set of the batch in order.
            int last = chunks.FindLastIndex(c => c[0].Sql != null && !c[0].Alone && c[0].Condition == null);
            for (int i = 0; i < chunks.Count; i++)
            {
                if (i != last)
                {
                    RunNonQuery(chunks[i]);
                }
            }
            NpgsqlCommand pgc = Make(last < 0 ? new List<TSqlRewriter.Statement> { new TSqlRewriter.Statement { Sql = "SELECT NULL WHERE false" } } : chunks[last]);
            try
            {
                NpgsqlDataReader r = pgc.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
                var names = new Dictionary<string, string>();
                if (last >= 0)
                {
                    foreach (TSqlRewriter.Statement st in chunks[last])
                    {
                        if (st.Names != null)
                        {
                            foreach (var kv in st.Names) names[kv.Key] = kv.Value;
                        }
                    }
                }
                return new SqlDataReader(r, pgc, connection, behavior, names);
            }
            catch
            {
                pgc.Dispose();
                throw;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        // The rewritten statements, in runs that go to PostgreSQL together.
        private List<List<TSqlRewriter.Statement>> Chunks()
        {
            if (connection == null)
            {
                throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            }
            string text = CommandText ?? "";
            var chunks = new List<List<TSqlRewriter.Statement>>();
            foreach (TSqlRewriter.Statement st in TSqlRewriter.Rewrite(text))
            {
                bool plain = st.Sql != null && !st.Alone && st.Condition == null;
                if (plain && chunks.Count > 0 && chunks[chunks.Count - 1][0].Sql != null && !chunks[chunks.Count - 1][0].Alone)
                {
                    chunks[chunks.Count - 1].Add(st);
                }
                else
                {
                    chunks.Add(new List<TSqlRewriter.Statement> { st });
                }
            }
            return chunks;
        }

        private int RunNonQuery(List<TSqlRewriter.Statement> chunk)
        {
            TSqlRewriter.Statement first = chunk[0];
            if (first.Condition != null)
            {
                using (var test = new NpgsqlCommand(first.Condition, connection.Pg))
                {
                    foreach (SqlParameter p in parameters)
                    {
                        test.Parameters.Add(p.ToNpgsql());
                    }
                    if (System.Convert.ToInt32(test.ExecuteScalar()) != 1)
                    {
                        return -1;
                    }
                }
            }
            if (first.UseDatabase != null)
            {
                if (!string.Equals(SqlConnection.PgName(first.UseDatabase), SqlConnection.PgName(connection.Database), StringComparison.Ordinal))
                {
                    connection.ChangeDatabase(first.UseDatabase);
                }
                return -1;
            }
            if (first.DropDatabase != null)
            {
                NpgsqlConnection.ClearAllPools();
                TSqlDefinitions.Forget(SqlConnection.PgName(first.DropDatabase));
            }
            if (first.RestoreDatabase != null)
            {
                PgTools.Restore(connection.DataSource, first.RestoreDatabase, first.RestoreFile, first.RestoreReplace);
                return -1;
            }
            using (NpgsqlCommand pgc = Make(chunk))
            {
                pgc.ExecuteNonQuery();
                int rows = -1;
                foreach (NpgsqlStatement s in pgc.Statements)
                {
                    if (s.StatementType == Npgsql.StatementType.Insert || s.StatementType == Npgsql.StatementType.Update
                        || s.StatementType == Npgsql.StatementType.Delete || s.StatementType == Npgsql.StatementType.Copy)
                    {
                        rows = Math.Max(rows, 0) + (int)s.Rows;
                    }
                }
                return rows;
            }
        }

        private NpgsqlCommand Make(List<TSqlRewriter.Statement> chunk)
        {
            var pgc = new NpgsqlCommand(string.Join(";\n", chunk.Select(s => s.Sql)), connection.Pg);
            pgc.CommandTimeout = timeout;
            if (!chunk[0].Alone)
            {
                foreach (SqlParameter p in parameters)
                {
                    pgc.Parameters.Add(p.ToNpgsql());
                }
            }
            return pgc;
        }
    }

    public sealed class SqlParameter : DbParameter, ICloneable
    {
        private string name = "";
        private object value;
        private SqlDbType? dbType;

        public SqlParameter()
        {
        }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            this.dbType = dbType;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size)
        {
            ParameterName = parameterName;
            this.dbType = dbType;
            Size = size;
        }

        public override string ParameterName
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public override object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public SqlDbType SqlDbType
        {
            // An unset type reads as NVarChar whatever Value holds; SqlParameter in
            // System.Data.SqlClient infers it from Value, giving Int for an int, for example.
            get { return dbType ?? SqlDbType.NVarChar; }
            set { dbType = value; }
        }

        /// <summary>
        /// DbType is a separate field here and isn't kept in step with SqlDbType, as
        /// System.Data.SqlClient keeps the two in both directions.
        /// </summary>
        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = "";

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override void ResetDbType()
        {
            dbType = null;
        }

        public object Clone()
        {
            return new SqlParameter(name, value) { dbType = dbType, SourceColumn = SourceColumn, SourceVersion = SourceVersion, Direction = Direction };
        }

        /// <summary>
        /// PostgreSQL's text can't hold the NUL character that SQL Server keeps (a char field left
        /// at '\0'), so a NUL goes in as this noncharacter and SqlDataReader gives it back as NUL.
        /// </summary>
        internal const char Nul = '\uFFFF';

        /// <summary>
        /// Strings go untyped, so that PostgreSQL reads them as the column or operator wants, as
        /// SQL Server converts them.
        /// </summary>
        internal NpgsqlParameter ToNpgsql()
        {
            var p = new NpgsqlParameter();
            p.ParameterName = name.TrimStart('@');
            object v = value;
            // Only an Input parameter makes a null an error. Other directions go as null and never
            // get a value back after execution, unlike System.Data.SqlClient, which fills Value
            // for Output, InputOutput and ReturnValue parameters.
            if (v == null && Direction == ParameterDirection.Input)
            {
                throw new SqlException("The parameterized query expects the parameter '" + name + "', which was not supplied.", 8178, null);
            }
            if (v == null || v == DBNull.Value)
            {
                p.Value = DBNull.Value;
                if (dbType == SqlDbType.Image || dbType == SqlDbType.VarBinary || dbType == SqlDbType.Binary)
                {
                    p.NpgsqlDbType = NpgsqlDbType.Bytea;
                }
                return p;
            }
            if (v is char)
            {
                v = v.ToString();
            }
            if (v is string)
            {
                v = ((string)v).Replace('\0', Nul);
            }
            if (v is Enum)
            {
                v = System.Convert.ToInt32(v);
            }
            p.Value = v;
            if (v is string)
            {
                p.NpgsqlDbType = NpgsqlDbType.Unknown;
            }
            else if (v is DateTime)
            {
                p.NpgsqlDbType = NpgsqlDbType.Timestamp;
            }
            else if (v is byte[])
            {
                p.NpgsqlDbType = NpgsqlDbType.Bytea;
            }
            return p;
        }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public SqlParameter Add(SqlParameter value)
        {
            // Takes null, and a parameter already held by another collection, without a check;
            // System.Data.SqlClient throws ArgumentNullException or ArgumentException for these.
            items.Add(value);
            return value;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            return Add(new SqlParameter(parameterName, sqlDbType));
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
        {
            return Add(new SqlParameter(parameterName, sqlDbType, size));
        }

        public new SqlParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public new SqlParameter this[string parameterName]
        {
            // A name that isn't found gives index -1, so List throws ArgumentOutOfRangeException;
            // System.Data.SqlClient throws IndexOutOfRangeException naming the parameter.
            get { return items[IndexOf(parameterName)]; }
            set { items[IndexOf(parameterName)] = value; }
        }

        public override int Add(object value)
        {
            items.Add((SqlParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values)
            {
                Add(v);
            }
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as SqlParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override int Count { get { return items.Count; } }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as SqlParameter);
        }

        public override int IndexOf(string parameterName)
        {
            string n = (parameterName ?? "").TrimStart('@');
            return items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), n, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (SqlParameter)value);
        }

        public override bool IsFixedSize { get { return false; } }

        public override bool IsReadOnly { get { return false; } }

        public override bool IsSynchronized { get { return false; } }

        public override void Remove(object value)
        {
            items.Remove(value as SqlParameter);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (SqlParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (SqlParameter)value;
        }

        public override object SyncRoot { get { return items; } }
    }

    /// <summary>Backup and restore of a database through pg_dump and pg_restore.</summary>
    internal static class PgTools
    {
        private static string Bin(string tool)
        {
            string best = null;
            if (Directory.Exists("/usr/lib/postgresql"))
            {
                foreach (string d in Directory.GetDirectories("/usr/lib/postgresql").OrderBy(x => x.Length).ThenBy(x => x))
                {
                    string f = Path.Combine(d, "bin", tool);
                    if (File.Exists(f))
                    {
                        best = f;
                    }
                }
            }
            return best ?? tool;
        }

        private static void Run(string tool, string args)
        {
            var psi = new ProcessStartInfo(Bin(tool), args)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new SqlException(tool + ": " + err.Trim(), 3013, null);
                }
            }
        }

        private static string Target(string source, string pgDb)
        {
            return "-h " + SqlConnection.HostOf(source) + " -p " + SqlConnection.Port + " -U postgres -d \"" + pgDb.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// A device file's path here: its backslashes are slashes, save that a folder "X\" that
        /// Mono's Directory.CreateDirectory made with the backslash in its name (a relative path)
        /// is that folder, where Windows made "X".
        /// </summary>
        private static string DevicePath(string file)
        {
            string path = file.Replace('\\', '/');
            string folder = file.Substring(0, file.LastIndexOf('\\') + 1);
            if (folder.Length > 0 && !Directory.Exists(Path.GetDirectoryName(path)) && Directory.Exists(folder))
            {
                path = folder + "/" + file.Substring(folder.Length);
            }
            return path;
        }

        internal static void Backup(string source, string db, string file)
        {
            Run("pg_dump", Target(source, SqlConnection.PgName(db)) + " -Fc -f \"" + DevicePath(file) + "\"");
        }

        /// <summary>Makes the database anew from a pg_dump file; an existing one goes only with replace.</summary>
        internal static void Restore(string source, string db, string file, bool replace)
        {
            NpgsqlConnection.ClearAllPools();
            string name = SqlConnection.PgName(db);
            using (var admin = new NpgsqlConnection(SqlConnection.PgConnectionString(source, "postgres", 15)))
            {
                admin.Open();
                var cmd = new NpgsqlCommand("SELECT COUNT(*) FROM pg_database WHERE datname = @n", admin);
                cmd.Parameters.AddWithValue("n", name);
                if (System.Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    if (!replace)
                    {
                        throw new SqlException("The backup set holds a backup of a database other than the existing '" + db + "' database.", 3154, null);
                    }
                    new NpgsqlCommand("DROP DATABASE " + TSqlRewriter.QuoteDb(db) + " WITH (FORCE)", admin).ExecuteNonQuery();
                }
            }
            TSqlDefinitions.Forget(name);
            SqlConnection.CreateDatabase(source, name);
            Run("pg_restore", Target(source, name) + " --no-owner \"" + DevicePath(file) + "\"");
        }
    }
}
