/*
 * Runs SQL text against SQL Server and returns an affected-row count, a DataTable or a single
 * converted value. Every method builds a SqlCommand from the caller's string. Any exception is
 * caught, the query text and the exception are shown in a message box, and a default result is
 * returned. Methods with no connection parameter take one from clsConMgr.GetConnecion and open and
 * close it themselves. For the methods that take a connection, each one differs in whether it
 * opens and closes the connection it is given.
 */
using System;

using System.Data;
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    class clsQueryClass
    {
        /// <summary>
        /// Returns the ExecuteNonQuery count, or 0 after an error, so a caller cannot tell a failed
        /// statement from one that touched no rows. CommandTimeout 0 removes the time limit on the
        /// statement.
        /// </summary>
        internal static int ExcuteQuery(string SqlQuery)
        {
            int Sqlreturn = 0;
            SqlConnection _con = clsConMgr.GetConnecion();
            try
            {
                SqlCommand cmd = new SqlCommand(SqlQuery, _con);
                cmd.CommandTimeout = 0;
                _con.Open();
                Sqlreturn = cmd.ExecuteNonQuery();
                _con.Close();

            }
            catch (Exception ex)
            {
                // Close is repeated here because the try block closes the connection only on
                // success. Closing a SqlConnection that is already closed does nothing.
                _con.Close();
                System.Windows.Forms.MessageBox.Show(SqlQuery + "::" + ex.ToString());
            }
            return Sqlreturn;
        }


        /// <summary>
        /// The caller owns the connection and must open it first, because this overload never opens
        /// or closes it. Errors are shown in a message box and 0 is returned.
        /// </summary>
        internal static int ExcuteQuery(string SqlQuery, SqlConnection _con)
        {
            int Sqlreturn = 0;
            try
            {
                SqlCommand cmd = new SqlCommand(SqlQuery, _con);
                cmd.CommandTimeout = 0;

                Sqlreturn = cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(SqlQuery + "::" + ex.ToString());
            }


            return Sqlreturn;
        }


        /// <summary>
        /// Opens the connection, loads the reader's result into a new DataTable and closes the
        /// connection again. Unlike ExcuteQuery, this keeps the default command timeout, and after
        /// an error it returns the table object as it stands.
        /// </summary>
        internal static System.Data.DataTable getDataTable(string SqlQuery)
        {
            System.Data.DataTable _dt = new System.Data.DataTable();
            SqlConnection _con = clsConMgr.GetConnecion();
            try
            {
                SqlCommand cmd = new SqlCommand(SqlQuery, _con);

                _con.Open();

                SqlDataReader drd = cmd.ExecuteReader();

                _dt.Load(drd);

                _con.Close();

            }
            catch (Exception ex)
            {
                _con.Close();
                System.Windows.Forms.MessageBox.Show(SqlQuery + "::" + ex.ToString());

            }


            return _dt;
        }

        /// <summary>
        /// Works like getDataTable but on a connection the caller supplies. Open is called on it,
        /// so it must be closed on entry, and it is handed back closed.
        /// </summary>
        internal static System.Data.DataTable getDataTableDynCon(string SqlQuery, SqlConnection _con)
        {
            System.Data.DataTable _dt = new System.Data.DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand(SqlQuery, _con);

                _con.Open();

                SqlDataReader drd = cmd.ExecuteReader();

                _dt.Load(drd);

                _con.Close();

            }
            catch (Exception ex)
            {
                _con.Close();
                System.Windows.Forms.MessageBox.Show(SqlQuery + "::" + ex.ToString());

            }


            return _dt;
        }

        /// <summary>
        /// Neither opens nor closes the supplied connection, so the caller must open it first and
        /// close it afterwards, and several calls can share one open connection.
        /// </summary>
        internal static System.Data.DataTable getDataTableDynCon_2(string SqlQuery, SqlConnection _con)
        {
            System.Data.DataTable _dt = new System.Data.DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand(SqlQuery, _con);

                SqlDataReader drd = cmd.ExecuteReader();

                _dt.Load(drd);

                

            }
            catch (Exception ex)
            {
               
                System.Windows.Forms.MessageBox.Show(SqlQuery + "::" + ex.ToString());

            }


            return _dt;
        }


        internal static decimal ExecuteScalerDecimal(string query)
        {
            decimal dcScallerValue=0;

            SqlConnection _con = clsConMgr.GetConnecion();
            try
            {
                SqlCommand cmd = new SqlCommand(query, _con);

                _con.Open();

                Object retScallerValue = cmd.ExecuteScalar();

                _con.Close();
                
                // ExecuteScalar gives null when the query returns no rows, and DBNull when the
                // first cell is SQL NULL. Both cases leave the result at 0; a returned "12.50"
                // converts to 12.50m.
                if (retScallerValue != null && retScallerValue.GetType() != typeof(DBNull))
                {

                    dcScallerValue = Convert.ToDecimal(retScallerValue);
                   
                }
                

            }
            catch (Exception ex)
            {
                // A conversion error raised after the successful Close also lands here, and the
                // second Close has no effect.
                _con.Close();
                System.Windows.Forms.MessageBox.Show(query + "::" + ex.ToString());

            }

            return dcScallerValue;
        }

        internal static int ExecuteScalerInt(string query)
        {
            int intScallerValue = 0;

            SqlConnection _con = clsConMgr.GetConnecion();
            try
            {
                SqlCommand cmd = new SqlCommand(query, _con);

                _con.Open();

                Object retScallerValue = cmd.ExecuteScalar();

                _con.Close();

                if (retScallerValue != null && retScallerValue.GetType() != typeof(DBNull))
                {

                    // Convert.ToInt32 rounds to the nearest even integer, so 2.5 becomes 2 and 3.5
                    // becomes 4. Values outside the int range throw, are reported, and give 0.
                    intScallerValue = Convert.ToInt32(retScallerValue);

                }


            }
            catch (Exception ex)
            {
                _con.Close();
                System.Windows.Forms.MessageBox.Show(query + "::" + ex.ToString());

            }

            return intScallerValue;
        }

        internal static string ExecuteScalerString(string query)
        {
            string ScallerValue = "";

            SqlConnection _con = clsConMgr.GetConnecion();
            try
            {
                SqlCommand cmd = new SqlCommand(query, _con);

                _con.Open();

                Object retScallerValue = cmd.ExecuteScalar();

                _con.Close();

                // No rows or a NULL first cell give an empty string, the same result as a real
                // empty value or an error.
                if (retScallerValue != null && retScallerValue.GetType() != typeof(DBNull))
                {

                    ScallerValue = retScallerValue.ToString();

                }


            }
            catch (Exception ex)
            {
                _con.Close();
                System.Windows.Forms.MessageBox.Show(query + "::" + ex.ToString());

            }

            return ScallerValue;
        }
    }
}
