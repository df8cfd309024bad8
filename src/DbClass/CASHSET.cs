/*
 * Maps one row of the CASHSET table onto fifteen public bool fields plus an integer ID, and moves
 * it to and from SQL Server through one connection held per instance. Callers set the fields or ID
 * first and then call a method: insert and update send the fields as parameters, delete acts on
 * ID, and the by-ID read copies a row back into the fields. getFirstIdFromTable fills ID from
 * whichever row the server returns first, so it can be called before GetCASHSETDetailByID. Each
 * method opens and closes the shared connection itself, and on any exception closes it, shows the
 * exception text in a message box and returns its default result instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace GstBilling.DbClass
{
     public class CASHSET
        {
            /// <summary>
            /// The connection is fetched once when the object is created and reused by every
            /// method; since each method calls Open, a call made while another holds the connection
            /// open would throw, because SqlConnection.Open fails on an open connection.
            /// </summary>
            SqlConnection con = clsConMgr.GetConnecion();

            /// <summary>
            /// Key used by update, delete and the by-ID read; insert never sends it, and it stays 0
            /// until set by the caller or by getFirstIdFromTable.
            /// </summary>
            public int ID;
            public bool PRSET_CAS1;
            public bool PRSET_CAS2;
            public bool PRSET_CAS3;
            public bool PRSET_CAS4;
            public bool PRSET_CAS5;
            public bool PRSET_CAS6;
            public bool PRSET_CSAU;
            public bool PRSET_JOAU;
            public bool PRSET_LGAU;
            public bool PRSET_CSS1;
            public bool PRSET_CSS2;
            public bool PRSET_CSS3;
            public bool PRSET_CSS4;
            public bool PRSET_CSS5;
            public bool PRSET_CSS6;


            /// <summary>
            /// Returns the rows affected by the INSERT, 1 when the row was written, and 0 when
            /// anything in the try block threw.
            /// </summary>
            internal int SaveCASHSET()
            {
                int effected = 0;
                try
                {
                    SqlCommand cmd = new SqlCommand("INSERT INTO CASHSET(PRSET_CAS1,PRSET_CAS2,PRSET_CAS3,PRSET_CAS4,PRSET_CAS5,PRSET_CAS6,PRSET_CSAU,PRSET_JOAU,PRSET_LGAU,PRSET_CSS1,PRSET_CSS2,PRSET_CSS3,PRSET_CSS4,PRSET_CSS5,PRSET_CSS6) VALUES(@PRSET_CAS1,@PRSET_CAS2,@PRSET_CAS3,@PRSET_CAS4,@PRSET_CAS5,@PRSET_CAS6,@PRSET_CSAU,@PRSET_JOAU,@PRSET_LGAU,@PRSET_CSS1,@PRSET_CSS2,@PRSET_CSS3,@PRSET_CSS4,@PRSET_CSS5,@PRSET_CSS6)", con);
                    cmd.Parameters.AddWithValue("@PRSET_CAS1", PRSET_CAS1);
                    cmd.Parameters.AddWithValue("@PRSET_CAS2", PRSET_CAS2);
                    cmd.Parameters.AddWithValue("@PRSET_CAS3", PRSET_CAS3);
                    cmd.Parameters.AddWithValue("@PRSET_CAS4", PRSET_CAS4);
                    cmd.Parameters.AddWithValue("@PRSET_CAS5", PRSET_CAS5);
                    cmd.Parameters.AddWithValue("@PRSET_CAS6", PRSET_CAS6);
                    cmd.Parameters.AddWithValue("@PRSET_CSAU", PRSET_CSAU);
                    cmd.Parameters.AddWithValue("@PRSET_JOAU", PRSET_JOAU);
                    cmd.Parameters.AddWithValue("@PRSET_LGAU", PRSET_LGAU);
                    cmd.Parameters.AddWithValue("@PRSET_CSS1", PRSET_CSS1);
                    cmd.Parameters.AddWithValue("@PRSET_CSS2", PRSET_CSS2);
                    cmd.Parameters.AddWithValue("@PRSET_CSS3", PRSET_CSS3);
                    cmd.Parameters.AddWithValue("@PRSET_CSS4", PRSET_CSS4);
                    cmd.Parameters.AddWithValue("@PRSET_CSS5", PRSET_CSS5);
                    cmd.Parameters.AddWithValue("@PRSET_CSS6", PRSET_CSS6);
                    // The connection is opened only around execution; the Close in the catch also
                    // covers failures before Open, since closing a closed SqlConnection does
                    // nothing.
                    con.Open();
                    effected = cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(ex.ToString());
                }
                return effected;

            }

            /// <summary>
            /// Overwrites every flag of the row whose key equals ID; a result of 0 means either no
            /// row had that ID or the command failed, and the caller cannot tell which.
            /// </summary>
            internal int ModifyCASHSET()
            {
                int effected = 0;
                try
                {
                    SqlCommand cmd = new SqlCommand("UPDATE CASHSET SET PRSET_CAS1=@PRSET_CAS1,PRSET_CAS2=@PRSET_CAS2,PRSET_CAS3=@PRSET_CAS3,PRSET_CAS4=@PRSET_CAS4,PRSET_CAS5=@PRSET_CAS5,PRSET_CAS6=@PRSET_CAS6,PRSET_CSAU=@PRSET_CSAU,PRSET_JOAU=@PRSET_JOAU,PRSET_LGAU=@PRSET_LGAU,PRSET_CSS1=@PRSET_CSS1,PRSET_CSS2=@PRSET_CSS2,PRSET_CSS3=@PRSET_CSS3,PRSET_CSS4=@PRSET_CSS4,PRSET_CSS5=@PRSET_CSS5,PRSET_CSS6=@PRSET_CSS6 WHERE ID=@ID", con);
                    // SqlClient binds parameters by name, so adding @ID before the flags does not
                    // have to match its position at the end of the statement.
                    cmd.Parameters.AddWithValue("@ID", ID);
                    cmd.Parameters.AddWithValue("@PRSET_CAS1", PRSET_CAS1);
                    cmd.Parameters.AddWithValue("@PRSET_CAS2", PRSET_CAS2);
                    cmd.Parameters.AddWithValue("@PRSET_CAS3", PRSET_CAS3);
                    cmd.Parameters.AddWithValue("@PRSET_CAS4", PRSET_CAS4);
                    cmd.Parameters.AddWithValue("@PRSET_CAS5", PRSET_CAS5);
                    cmd.Parameters.AddWithValue("@PRSET_CAS6", PRSET_CAS6);
                    cmd.Parameters.AddWithValue("@PRSET_CSAU", PRSET_CSAU);
                    cmd.Parameters.AddWithValue("@PRSET_JOAU", PRSET_JOAU);
                    cmd.Parameters.AddWithValue("@PRSET_LGAU", PRSET_LGAU);
                    cmd.Parameters.AddWithValue("@PRSET_CSS1", PRSET_CSS1);
                    cmd.Parameters.AddWithValue("@PRSET_CSS2", PRSET_CSS2);
                    cmd.Parameters.AddWithValue("@PRSET_CSS3", PRSET_CSS3);
                    cmd.Parameters.AddWithValue("@PRSET_CSS4", PRSET_CSS4);
                    cmd.Parameters.AddWithValue("@PRSET_CSS5", PRSET_CSS5);
                    cmd.Parameters.AddWithValue("@PRSET_CSS6", PRSET_CSS6);
                    con.Open();
                    effected = cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(ex.ToString());
                }
                return effected;

            }

            /// <summary>
            /// Deletes the row with the current ID; 0 means none matched or an error was shown.
            /// </summary>
            internal int DeleteCASHSET()
            {
                int effected = 0;
                try
                {
                    SqlCommand cmd = new SqlCommand("DELETE FROM CASHSET WHERE ID=@ID", con);
                    cmd.Parameters.AddWithValue("@ID", ID);
                    con.Open();
                    effected = cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(ex.ToString());
                }
                return effected;

            }

            /// <summary>
            /// Columns come back in SELECT order with ID at position 0; if the query fails the
            /// returned table is whatever was loaded, empty when the failure came before reading.
            /// </summary>
            internal DataTable SelectAllCASHSET()
            {
                DataTable dt = new DataTable();

                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT ID,PRSET_CAS1,PRSET_CAS2,PRSET_CAS3,PRSET_CAS4,PRSET_CAS5,PRSET_CAS6,PRSET_CSAU,PRSET_JOAU,PRSET_LGAU,PRSET_CSS1,PRSET_CSS2,PRSET_CSS3,PRSET_CSS4,PRSET_CSS5,PRSET_CSS6 FROM CASHSET", con);
                    con.Open();
                    SqlDataReader dr = cmd.ExecuteReader();
                    dt.Load(dr);
                    con.Close();
                }

                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(ex.ToString());
                }
                return dt;

            }

            /// <summary>
            /// Needs ID set first; results arrive only through the fields, since nothing is
            /// returned.
            /// </summary>
            internal void GetCASHSETDetailByID()
            {

                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT ID,PRSET_CAS1,PRSET_CAS2,PRSET_CAS3,PRSET_CAS4,PRSET_CAS5,PRSET_CAS6,PRSET_CSAU,PRSET_JOAU,PRSET_LGAU,PRSET_CSS1,PRSET_CSS2,PRSET_CSS3,PRSET_CSS4,PRSET_CSS5,PRSET_CSS6 FROM CASHSET WHERE ID=@ID", con);
                    cmd.Parameters.AddWithValue("@ID", ID);
                    con.Open();
                    SqlDataReader dr = cmd.ExecuteReader();
                    // The result of Read is not checked, so when no row has this ID the first
                    // indexer access below throws, the catch shows the message and every field
                    // keeps its earlier value.
                    dr.Read();
                    // Indexes follow the SELECT list: 0 is ID, so the flags start at 1, and
                    // PRSET_CSAU, the seventh flag, is at index 7. A NULL column makes its cast
                    // throw, leaving fields before it updated and those after it unchanged.
                    // Reordering the SELECT requires renumbering these lines.
                    PRSET_CAS1 = (bool)dr[1];
                    PRSET_CAS2 = (bool)dr[2];
                    PRSET_CAS3 = (bool)dr[3];
                    PRSET_CAS4 = (bool)dr[4];
                    PRSET_CAS5 = (bool)dr[5];
                    PRSET_CAS6 = (bool)dr[6];
                    PRSET_CSAU = (bool)dr[7];
                    PRSET_JOAU = (bool)dr[8];
                    PRSET_LGAU = (bool)dr[9];
                    PRSET_CSS1 = (bool)dr[10];
                    PRSET_CSS2 = (bool)dr[11];
                    PRSET_CSS3 = (bool)dr[12];
                    PRSET_CSS4 = (bool)dr[13];
                    PRSET_CSS5 = (bool)dr[14];
                    PRSET_CSS6 = (bool)dr[15];
                    con.Close();
                }

                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(ex.ToString());
                }

            }

            /// <summary>
            /// Returns the number of non-null IDs, 0 for an empty table and also 0 after an error.
            /// </summary>
            internal int NoOfRecordInTable()
            {
                int NoOfRecord = 0;
                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM CASHSET", con);
                    con.Open();
                    // COUNT yields a SQL int, which arrives as a boxed Int32, so the direct cast
                    // matches.
                    NoOfRecord = (int)cmd.ExecuteScalar();
                    con.Close();
                }

                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(ex.ToString());
                }
                return NoOfRecord;
            }

            /// <summary>
            /// Sets ID to the first returned row's key, or to 0 when the table is empty or that key
            /// is NULL; after an exception ID keeps its previous value.
            /// </summary>
            internal void getFirstIdFromTable()
            {
                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT TOP(1) ID FROM CASHSET", con);
                    con.Open();
                    // ExecuteScalar gives null when the query returns no row and DBNull when the
                    // row's value is NULL, which is why both cases are tested below.
                    object temp = cmd.ExecuteScalar();
                    // The connection is closed before the result is inspected, since only the
                    // already-fetched value is needed.
                    con.Close();
                    if (temp != null)
                    {
                        if (temp.GetType() != typeof(DBNull))
                        {
                            ID = (int)temp;
                        }
                        else
                            ID = 0;
                    }
                    else
                        ID = 0;
                }

                catch (Exception ex)
                {
                    con.Close();
                    MessageBox.Show(ex.ToString());
                }
            }
        }
}
