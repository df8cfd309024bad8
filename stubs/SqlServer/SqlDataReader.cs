// SQL Server replacement on PostgreSQL: SqlDataReader over Npgsql's reader. It shows what SQL
// Server would: column names as the query or the schema wrote them where PostgreSQL folded them, COUNT and
// other bigint results as int, a NUL character as SqlParameter stored it, and it skips the empty
// results of INSERT/UPDATE/DELETE as SQL Server gives none.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly NpgsqlDataReader r;
        private readonly NpgsqlCommand command;
        private readonly SqlConnection connection;
        private readonly CommandBehavior behavior;
        private readonly System.Collections.Generic.Dictionary<string, string> names;

        internal SqlDataReader(NpgsqlDataReader r, NpgsqlCommand command, SqlConnection connection, CommandBehavior behavior, System.Collections.Generic.Dictionary<string, string> names)
        {
            this.names = names;
            this.r = r;
            this.command = command;
            this.connection = connection;
            this.behavior = behavior;
            Skip();
        }

        private void Skip()
        {
            while (r.FieldCount == 0 && r.NextResult())
            {
            }
        }

        // A name as SQL Server gives it: an alias as the query wrote it, a table's column in upper
        // case (as the schema writes them), none for an unnamed expression.
        private string Name(string n)
        {
            string written;
            if (n == "?column?")
            {
                return "";
            }
            if (names.TryGetValue(n, out written))
            {
                return written;
            }
            return n == n.ToLowerInvariant() ? n.ToUpperInvariant() : n;
        }

        private bool Narrow(int i)
        {
            return r.GetFieldType(i) == typeof(long);
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }

        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override int Depth { get { return 0; } }

        public override int FieldCount { get { return r.FieldCount; } }

        public override bool HasRows { get { return r.HasRows; } }

        public override bool IsClosed { get { return r.IsClosed; } }

        public override int RecordsAffected { get { return r.RecordsAffected; } }

        public override bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(GetValue(ordinal));
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal));
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override char GetChar(int ordinal)
        {
            return Convert.ToChar(GetValue(ordinal));
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override string GetDataTypeName(int ordinal)
        {
            return r.GetDataTypeName(ordinal);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal));
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal));
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal));
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this, (behavior & CommandBehavior.CloseConnection) != 0);
        }

        public override Type GetFieldType(int ordinal)
        {
            return Narrow(ordinal) ? typeof(int) : r.GetFieldType(ordinal);
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal));
        }

        public override Guid GetGuid(int ordinal)
        {
            return r.GetGuid(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal));
        }

        public override int GetInt32(int ordinal)
        {
            // Typed getters convert with Convert, so GetInt32 on a text column holding digits
            // succeeds; SqlDataReader in System.Data.SqlClient throws InvalidCastException when
            // the column's type differs.
            return Convert.ToInt32(GetValue(ordinal));
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal));
        }

        public override string GetName(int ordinal)
        {
            return Name(r.GetName(ordinal));
        }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        public override string GetString(int ordinal)
        {
            // A NULL gives an empty string here, since Convert.ToString turns DBNull into one,
            // while System.Data.SqlClient throws SqlNullValueException.
            return Convert.ToString(GetValue(ordinal));
        }

        public override object GetValue(int ordinal)
        {
            object v = r.GetValue(ordinal);
            if (v is long)
            {
                long l = (long)v;
                // A bigint that fits in an int comes back as int, while System.Data.SqlClient
                // returns long for bigint columns.
                if (l >= int.MinValue && l <= int.MaxValue)
                {
                    return (int)l;
                }
            }
            if (v is string)
            {
                return ((string)v).Replace(SqlParameter.Nul, '\0');
            }
            return v;
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, r.FieldCount);
            for (int i = 0; i < n; i++)
            {
                values[i] = GetValue(i);
            }
            return n;
        }

        public override bool IsDBNull(int ordinal)
        {
            return r.IsDBNull(ordinal);
        }

        public override bool NextResult()
        {
            bool more = r.NextResult();
            Skip();
            return more && r.FieldCount > 0;
        }

        public override bool Read()
        {
            return r.FieldCount > 0 && r.Read();
        }

        public override DataTable GetSchemaTable()
        {
            DataTable t = r.GetSchemaTable();
            if (t == null)
            {
                return null;
            }
            foreach (DataRow row in t.Rows)
            {
                row["ColumnName"] = Name(row["ColumnName"].ToString());
                if (t.Columns.Contains("BaseCatalogName")) row["BaseCatalogName"] = DBNull.Value;
                if (t.Columns.Contains("BaseSchemaName")) row["BaseSchemaName"] = DBNull.Value;
                if (row["DataType"] as Type == typeof(long)) row["DataType"] = typeof(int);
            }
            return t;
        }

        public override void Close()
        {
            if (!r.IsClosed)
            {
                r.Close();
                command.Dispose();
                if ((behavior & CommandBehavior.CloseConnection) != 0)
                {
                    connection.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
