// SQL Server replacement on PostgreSQL: SqlConnection. The connection string that the program
// builds for SQL Server (Data Source, Initial Catalog, User Id, Password, Integrated Security) is
// turned into an Npgsql one: the host that Data Source names (this machine for ".", "(local)" or a
// name of this machine), the port from GSTBILLING_PGPORT (default 5433), user postgres, and the
// database named by Initial Catalog, upper-cased (SQL Server names are case-insensitive). MASTER is
// created when first asked for; each database gets the definitions of TSqlDefinitions on first use.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Every Open builds a new Npgsql connection through Connect, so login, pooling and server
    /// errors follow PostgreSQL, not SQL Server.
    /// </summary>
    public sealed class SqlConnection : DbConnection, ICloneable
    {
        private string connectionString = "";
        private string dataSource = "";
        private string database = "";
        private int connectTimeout = 15;
        private NpgsqlConnection pg;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                // Unlike SqlClient, which throws ArgumentException for an unknown keyword and
                // InvalidOperationException when set on an open connection, this stub accepts both
                // and ignores keywords it doesn't look for.
                connectionString = value ?? "";
                var b = new DbConnectionStringBuilder();
                b.ConnectionString = connectionString;
                dataSource = Find(b, "Data Source", "Server", "Address", "Addr", "Network Address") ?? "";
                database = Find(b, "Initial Catalog", "Database") ?? "";
                int t;
                if (int.TryParse(Find(b, "Connect Timeout", "Connection Timeout", "Timeout"), out t))
                {
                    connectTimeout = t;
                }
            }
        }

        private static string Find(DbConnectionStringBuilder b, params string[] keys)
        {
            foreach (string k in keys)
            {
                object v;
                if (b.TryGetValue(k, out v) && v != null)
                {
                    return v.ToString().Trim();
                }
            }
            return null;
        }

        public override string Database { get { return database; } }

        public override string DataSource { get { return dataSource; } }

        /// <summary>
        /// This is a fixed string even when closed, whereas SqlClient reports the connected
        /// server's version and throws InvalidOperationException on a closed connection.
        /// </summary>
        public override string ServerVersion { get { return "15.00.2000"; } }

        public override int ConnectionTimeout { get { return connectTimeout; } }

        public override ConnectionState State
        {
            get { return pg == null ? ConnectionState.Closed : pg.State; }
        }

        internal NpgsqlConnection Pg
        {
            get
            {
                if (pg == null || pg.State != ConnectionState.Open)
                {
                    throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
                }
                return pg;
            }
        }

        /// <summary>The host PostgreSQL runs on for the SQL Server instance the Data Source names.</summary>
        internal static string HostOf(string source)
        {
            string s = (source ?? "").Trim();
            if (s.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring(4);
            }
            int cut = s.IndexOfAny(new[] { '\\', ',' });
            if (cut >= 0)
            {
                s = s.Substring(0, cut);
            }
            s = s.Trim();
            if (s == "" || s == "." || s.Equals("(local)", StringComparison.OrdinalIgnoreCase)
                || s.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                || s.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return "127.0.0.1";
            }
            return s;
        }

        internal static int Port
        {
            get
            {
                int p;
                return int.TryParse(Environment.GetEnvironmentVariable("GSTBILLING_PGPORT"), out p) ? p : 5433;
            }
        }

        /// <summary>The PostgreSQL database that stands for a SQL Server database name.</summary>
        internal static string PgName(string db)
        {
            string n = (db ?? "").Trim();
            if (n.StartsWith("[") && n.EndsWith("]"))
            {
                n = n.Substring(1, n.Length - 2).Replace("]]", "]");
            }
            return n == "" ? "MASTER" : n.ToUpperInvariant();
        }

        internal static string PgConnectionString(string source, string pgDb, int timeout)
        {
            var b = new NpgsqlConnectionStringBuilder();
            b.Host = HostOf(source);
            b.Port = Port;
            // The User Id, Password and Integrated Security of the connection string are ignored;
            // SqlClient logs in with them.
            b.Username = "postgres";
            b.Database = pgDb;
            // SqlClient treats a Connect Timeout of 0 as waiting indefinitely; here it is raised
            // to 1 second.
            b.Timeout = Math.Max(1, Math.Min(timeout, 1024));
            b.CommandTimeout = 0;
            b.Enlist = false;
            // public's operators (string equality as SQL Server compares, see TSqlDefinitions) come first.
            b.SearchPath = "public, pg_catalog";
            return b.ConnectionString;
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            pg = Connect(dataSource, database, connectTimeout);
        }

        internal static NpgsqlConnection Connect(string source, string db, int timeout)
        {
            var con = new NpgsqlConnection(PgConnectionString(source, PgName(db), timeout));
            try
            {
                con.Open();
            }
            catch (PostgresException ex) when (ex.SqlState == "3D000" && PgName(db) == "MASTER")
            {
                // master always exists on SQL Server: it is made the first time it is asked for.
                CreateDatabase(source, "MASTER");
                con.Open();
            }
            catch (PostgresException ex) when (ex.SqlState == "3D000")
            {
                throw new SqlException("Cannot open database \"" + db + "\" requested by the login. The login failed.", 4060, ex);
            }
            TSqlDefinitions.Ensure(con);
            return con;
        }

        /// <summary>Runs CREATE DATABASE from the postgres database, which always exists.</summary>
        internal static void CreateDatabase(string source, string name)
        {
            using (var admin = new NpgsqlConnection(PgConnectionString(source, "postgres", 15)))
            {
                admin.Open();
                using (var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @n", admin))
                {
                    cmd.Parameters.AddWithValue("n", PgName(name));
                    if (cmd.ExecuteScalar() != null)
                    {
                        return;
                    }
                }
                using (var cmd = new NpgsqlCommand("CREATE DATABASE " + TSqlRewriter.QuoteDb(name), admin))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (PostgresException ex) when (ex.SqlState == "42P04")
                    {
                        // made meanwhile by another connection
                    }
                }
            }
        }

        public override void Close()
        {
            if (pg != null)
            {
                pg.Dispose();
                pg = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // SqlClient throws InvalidOperationException when the connection is not open; this
            // stub stores the name for the next Open instead, and switches an open connection by
            // closing and reopening it.
            bool open = State == ConnectionState.Open;
            Close();
            database = databaseName;
            if (open)
            {
                Open();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Pg.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel);
        }

        public new SqlCommand CreateCommand()
        {
            return new SqlCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public object Clone()
        {
            return new SqlConnection(connectionString);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public static void ClearAllPools()
        {
            NpgsqlConnection.ClearAllPools();
        }
    }

    /// <summary>An error of the server, with the SQL Server error number where one is known.</summary>
    public sealed class SqlException : DbException
    {
        public SqlException(string message, int number, Exception inner) : base(message, inner)
        {
            Number = number;
        }

        public int Number { get; private set; }
    }
}
