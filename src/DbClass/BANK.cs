/*
 * Reads and writes BANK rows for the one bank held in the ID and N_NAME fields, which the caller
 * sets before calling a method. Every method opens the connection taken when the object is built,
 * runs one command and closes the connection again. Any exception is swallowed after the close, so
 * a failure shows only as a 0 row count or unchanged fields.
 */
namespace GstBilling.DbClass
{
    using System.Data;
    using System.Data.SqlClient;

    public class BANK
    {
        private SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public string N_NAME;

        /// <summary>
        /// Returns the number of rows affected, or 0 when no row matched or the command failed.
        /// </summary>
        internal int DeleteBANK()
        {
            int num = 0;
            try
            {
                SqlCommand command = new SqlCommand("DELETE FROM BANK WHERE ID=@ID", this.con);
                command.Parameters.AddWithValue("@ID", this.ID);
                this.con.Open();
                num = command.ExecuteNonQuery();
                this.con.Close();
            }
            catch
            {
                this.con.Close();
            }
            return num;
        }

        internal void GetBANKDetailByID()
        {
            try
            {
                SqlCommand command = new SqlCommand("SELECT ID,N_NAME FROM BANK WHERE ID=@ID", this.con);
                command.Parameters.AddWithValue("@ID", this.ID);
                this.con.Open();
                SqlDataReader reader = command.ExecuteReader();
                // If no row matches, N_NAME keeps whatever value it had before the call.
                reader.Read();
                if (reader.HasRows)
                {
                    this.N_NAME = reader["N_NAME"].ToString();
                }
                this.con.Close();
            }
            catch
            {
                this.con.Close();
            }
        }

        internal int ModifyBANK()
        {
            int num = 0;
            try
            {
                SqlCommand command = new SqlCommand("UPDATE BANK SET N_NAME=@N_NAME WHERE ID=@ID", this.con);
                command.Parameters.AddWithValue("@ID", this.ID);
                command.Parameters.AddWithValue("@N_NAME", this.N_NAME);
                this.con.Open();
                num = command.ExecuteNonQuery();
                this.con.Close();
            }
            catch
            {
                this.con.Close();
            }
            return num;
        }

        /// <summary>
        /// Returns every bank row in the order the server gives, since the query has no ORDER BY.
        /// </summary>
        internal DataTable SelectAllBANK()
        {
            DataTable dataTable = new DataTable();
            try
            {
                SqlCommand command = new SqlCommand("SELECT ID,N_NAME FROM BANK", this.con);
                this.con.Open();
                SqlDataReader reader = command.ExecuteReader();
                dataTable.Load(reader);
                this.con.Close();
            }
            catch
            {
                this.con.Close();
            }
            return dataTable;
        }

        internal int SaveBANK()
        {
            int num = 0;
            try
            {
                // The caller supplies ID. If the insert fails, for example on a key clash, the
                // result is 0.
                SqlCommand command = new SqlCommand("INSERT INTO BANK(ID,N_NAME) VALUES(@ID,@N_NAME)", this.con);
                command.Parameters.AddWithValue("@ID", this.ID);
                command.Parameters.AddWithValue("@N_NAME", this.N_NAME);
                this.con.Open();
                num = command.ExecuteNonQuery();
                this.con.Close();
            }
            catch
            {
                this.con.Close();
            }
            return num;
        }
    }
}
