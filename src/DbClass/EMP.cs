/*
 * Maps one row of the EMP table onto public fields and moves it to and from SQL Server with
 * parameterized commands. A caller fills the fields (at least ID for keyed calls) and then calls a
 * method. Loaders such as GetEMPDetailByID and GetPasswordByIDAnswer write their results back into
 * the same fields, while the list queries return a DataTable. Every method opens the instance's
 * single connection, runs one command and closes it, so calls on one instance must not overlap.
 * Failures are shown in a message box and come back as 0, false or an empty table instead of being
 * thrown.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class EMP
    {
        /// <summary>
        /// Connection obtained once per instance. Every method opens it before its command and
        /// closes it afterwards, both on success and in the catch block, so it is expected to be
        /// closed between calls.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Row key. DeleteEMP, ModifyEMP, SetPassword, ChangePassword and every keyed lookup filter
        /// on this value, so it must be set before those calls.
        /// </summary>
        public int ID;
        public string E_NAME;
        public string E_ADDR;
        public string E_CITY;
        public string E_DIST;
        public int E_PIN;
        public int E_GENDER;
        public DateTime E_JOINDT;
        public string E_MOB;
        public DateTime E_DOB;
        public string E_MAIL;
        public string E_QES;
        /// <summary>
        /// Compared against the stored answer by GetPasswordByIDAnswer. Together with E_QES it is
        /// written only by ModifyEMP and SetPassword.
        /// </summary>
        public string E_ANS;
        public string E_PASS;
        /// <summary>
        /// Only rows with ISACT true pass IsLogin.
        /// </summary>
        public bool ISACT;
        public DateTime CRDT;
        public DateTime UPDT;
        public bool IS_EST;

        /// <summary>
        /// Inserts the current field values as a new row. Returns the rows affected: 1 on success,
        /// 0 when the insert throws.
        /// </summary>
        internal int SaveEMP()
        {
            int i = 0;

            try
            {
                // ID, E_QES, E_ANS, E_PASS and UPDT are not inserted, so those columns get
                // whatever the table supplies. The password, question and answer can be set
                // afterwards through SetPassword.
                SqlCommand cmd = new SqlCommand("INSERT INTO EMP(IS_EST,E_NAME,E_ADDR,E_CITY,E_DIST,E_PIN,E_GENDER,E_JOINDT,E_MOB,E_DOB,E_MAIL,ISACT,CRDT) VALUES(@IS_EST,@E_NAME,@E_ADDR,@E_CITY,@E_DIST,@E_PIN,@E_GENDER,@E_JOINDT,@E_MOB,@E_DOB,@E_MAIL,@ISACT,@CRDT)", con);
                cmd.Parameters.AddWithValue("@E_NAME", E_NAME);
                cmd.Parameters.AddWithValue("@E_ADDR", E_ADDR);
                cmd.Parameters.AddWithValue("@E_CITY", E_CITY);
                cmd.Parameters.AddWithValue("@E_DIST", E_DIST);
                cmd.Parameters.AddWithValue("@E_PIN", E_PIN);
                cmd.Parameters.AddWithValue("@E_GENDER", E_GENDER);
                cmd.Parameters.AddWithValue("@E_JOINDT", E_JOINDT);
                cmd.Parameters.AddWithValue("@E_MOB", E_MOB);
                cmd.Parameters.AddWithValue("@E_DOB", E_DOB);
                cmd.Parameters.AddWithValue("@E_MAIL", E_MAIL);
                cmd.Parameters.AddWithValue("@ISACT", ISACT);
                cmd.Parameters.AddWithValue("@CRDT", CRDT);
                cmd.Parameters.AddWithValue("@IS_EST", IS_EST);
                

                con.Open();
                // ExecuteNonQuery returns the number of rows written. i keeps 0 if anything before
                // it throws.
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here keeps the connection reusable for the next call. The exception text
                // goes to a message box and the method still returns i.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Overwrites every editable column of the row keyed by ID, including the password and
        /// recovery fields, and stamps UPDT; CRDT is left untouched. The fields are normally filled
        /// by GetEMPDetailByID first; otherwise whatever they hold replaces the stored values.
        /// Returns 1 when the row exists, and 0 when no row has that ID or the command fails.
        /// </summary>
        internal int ModifyEMP()
        {
            int i = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EMP SET IS_EST=@IS_EST,E_NAME=@E_NAME,E_ADDR=@E_ADDR,E_CITY=@E_CITY,E_DIST=@E_DIST,E_PIN=@E_PIN,E_GENDER=@E_GENDER,E_JOINDT=@E_JOINDT,E_MOB=@E_MOB,E_DOB=@E_DOB,E_MAIL=@E_MAIL,E_QES=@E_QES,E_ANS=@E_ANS,E_PASS=@E_PASS,ISACT=@ISACT,UPDT=@UPDT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@E_NAME", E_NAME);
                cmd.Parameters.AddWithValue("@E_ADDR", E_ADDR);
                cmd.Parameters.AddWithValue("@E_CITY", E_CITY);
                cmd.Parameters.AddWithValue("@E_DIST", E_DIST);
                cmd.Parameters.AddWithValue("@E_PIN", E_PIN);
                cmd.Parameters.AddWithValue("@E_GENDER", E_GENDER);
                cmd.Parameters.AddWithValue("@E_JOINDT", E_JOINDT);
                cmd.Parameters.AddWithValue("@E_MOB", E_MOB);
                cmd.Parameters.AddWithValue("@E_DOB", E_DOB);
                cmd.Parameters.AddWithValue("@E_MAIL", E_MAIL);
                cmd.Parameters.AddWithValue("@E_QES", E_QES);
                cmd.Parameters.AddWithValue("@E_ANS", E_ANS);
                cmd.Parameters.AddWithValue("@E_PASS", E_PASS);
                cmd.Parameters.AddWithValue("@ISACT", ISACT);
                cmd.Parameters.AddWithValue("@UPDT", UPDT);
                cmd.Parameters.AddWithValue("@IS_EST", IS_EST);
                

                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Removes the row keyed by ID. Returns 1 when it existed, and 0 otherwise or on failure.
        /// </summary>
        internal int DeleteEMP()
        {
            int i = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM EMP WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Returns every employee row with its dates turned into text. An empty table comes back if
        /// the query fails.
        /// </summary>
        internal DataTable SelectAllEMP()
        {
            DataTable dt = new DataTable();

            try
            {
                // The CONVERT columns use style 103 (day/month/year) so dates show without a time
                // part. They carry no alias, so callers must read them by position. A NULL UPDT
                // stays NULL.
                SqlCommand cmd = new SqlCommand("SELECT ID,E_NAME,E_ADDR,E_CITY,E_DIST,E_PIN,E_GENDER,CONVERT(VARCHAR(10), E_JOINDT,103) ,E_MOB,CONVERT(VARCHAR(10),E_DOB,103),E_MAIL,E_QES,E_ANS,E_PASS,ISACT,CONVERT(VARCHAR(10),CRDT,103),CONVERT(VARCHAR(10),UPDT,103) FROM EMP", con);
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

        internal DataTable SelectEmpNameAndIdOnly()
        {
            DataTable dt = new DataTable();

            try
            {
                // Builds a display label with the ID in brackets, newest IDs first. For example,
                // E_NAME 'ABC' with ID 12 gives 'ABC  [12]'.
                SqlCommand cmd = new SqlCommand("SELECT ID,E_NAME+'  ['+CONVERT(VARCHAR(3),ID)+']' AS [EMPNAME] FROM EMP ORDER BY ID DESC", con);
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
        /// Loads every column of the row keyed by ID into this instance's fields.
        /// </summary>
        internal void GetEMPDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,E_NAME,E_ADDR,E_CITY,E_DIST,E_PIN,E_GENDER,E_JOINDT,E_MOB,E_DOB,E_MAIL,E_QES,E_ANS,E_PASS,ISACT,CRDT,UPDT,IS_EST FROM EMP WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);

                
               
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // The result of Read is not checked. If no row has this ID, the first indexer
                // access throws, the catch shows the message, and the fields keep their earlier
                // values.
                dr.Read();
                E_NAME = dr[1].ToString();
                E_ADDR = dr[2].ToString();
                E_CITY = dr[3].ToString();
                E_DIST = dr[4].ToString();
                // Direct casts need the column to hold a non-null value of that type. A NULL here
                // throws and ends the load, with the fields read so far already overwritten.
                E_PIN = (int)dr[5];
                E_GENDER = (int)dr[6];
                E_JOINDT = (DateTime)dr[7];
                E_MOB = dr[8].ToString();
                E_DOB = (DateTime)dr[9];
                E_MAIL = dr[10].ToString();
                E_QES = dr[11].ToString();
                E_ANS = dr[12].ToString();
                E_PASS = dr[13].ToString();
                ISACT = (bool)dr[14];
                CRDT = (DateTime)dr[15];
                // UPDT is NULL for rows never modified. In that case the field keeps its previous
                // value instead of being reset.
                if (dr[16] != DBNull.Value)
                {
                    UPDT = (DateTime)dr[16];
                }
                // IS_EST is read by name and taken as false when NULL.
                IS_EST = dr["IS_EST"] != DBNull.Value && Convert.ToBoolean(dr["IS_EST"]);
                con.Close();
            }
            catch (Exception ex)
            {

                con.Close();
                MessageBox.Show(ex.ToString());
            }

        }

       
         /// <summary>
         /// Writes only the password, question and answer of the row keyed by ID, and returns the
         /// rows affected.
         /// </summary>
         internal int SetPassword()
        {
            int i = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EMP SET E_PASS=@E_PASS,E_QES=@E_QES,E_ANS=@E_ANS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@E_PASS", E_PASS);
                cmd.Parameters.AddWithValue("@E_QES", E_QES);
                cmd.Parameters.AddWithValue("@E_ANS", E_ANS);

                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

         /// <summary>
         /// Loads only name, password, question and answer for ID, leaving other fields as they
         /// were. An unknown ID throws on the first read and is reported by the catch.
         /// </summary>
         internal void GetEMPDetailByIDLogin()
         {
             try
             {
                 SqlCommand cmd = new SqlCommand("SELECT E_NAME,E_PASS,E_QES,E_ANS FROM EMP WHERE ID=@ID", con);
                 cmd.Parameters.AddWithValue("@ID", ID);

                 con.Open();
                 SqlDataReader dr = cmd.ExecuteReader();
                 dr.Read();
                 E_NAME = dr[0].ToString();
                 E_PASS = dr[1].ToString();
                 E_QES = dr[2].ToString();
                 E_ANS = dr[3].ToString();
                 con.Close();
             }
             catch (Exception ex)
             {

                 con.Close();
                 MessageBox.Show(ex.ToString());
             }
         }

        /// <summary>
        /// Returns true only when a row matches both ID and E_PASS and has ISACT set, so an
        /// inactive employee is refused even with the right password. Any failure returns false
        /// after the message box.
        /// </summary>
        public bool IsLogin()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM EMP WHERE ID=@ID AND E_PASS=@E_PASS AND ISACT=@ISACT", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@E_PASS", E_PASS);
                cmd.Parameters.AddWithValue("@ISACT", true);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Read returning true means at least one row matched. Both branches close the
                // connection before returning.
                bool bval = dr.Read();
                if (bval == true)
                {
                    con.Close();
                    return true;
                }
                else
                {
                    con.Close();
                    return false;
                }
                
            }
            catch (Exception ex)
            {

                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Counts all EMP rows. COUNT(*) comes back as an int, which the unboxing cast requires.
        /// Returns 0 on failure.
        /// </summary>
        internal int getTotalEmpCount()
        {
            int i=0;
            
          
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM EMP", con);
                con.Open();
                i=(int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {

                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Reports whether any row has key ID. It returns false on failure as well as when the row
        /// is absent, so callers cannot tell the two apart.
        /// </summary>
        public bool IsUserIDExists()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM EMP WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                
                con.Open();
                Int32 value = (Int32)cmd.ExecuteScalar();
                // Closed before the branch so both returns leave the connection closed.
                con.Close();

                if (value > 0)
                {                  
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {

                con.Close();
                MessageBox.Show(ex.ToString());
            }
             return false;
        }

        /// <summary>
        /// Recovery lookup. When ID and E_ANS both match a row, E_PASS receives the stored
        /// password; otherwise E_PASS becomes an empty string, which callers can test for. On
        /// failure E_PASS is left unchanged.
        /// </summary>
        public void GetPasswordByIDAnswer()
        {
            try
            {
               
                SqlCommand cmd = new SqlCommand("SELECT E_PASS FROM EMP WHERE ID=@ID AND E_ANS=@E_ANS", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@E_ANS", E_ANS);
                
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();

                bool bval = dr.Read();
                if (bval == true)
                {
                    E_PASS = dr[0].ToString();
                }
                else
                {
                    E_PASS = "";
                }             
                con.Close();
                

            }
            catch (Exception ex)
            {

                con.Close();
                MessageBox.Show(ex.ToString());
            }
            
        }


        /// <summary>
        /// Updates only the password of the row keyed by ID, leaving question and answer alone
        /// unlike SetPassword, and returns the rows affected.
        /// </summary>
        internal int ChangePassword()
         {
             int i = 0;

             try
             {
                 SqlCommand cmd = new SqlCommand("UPDATE [EMP] SET [E_PASS]=@E_PASS WHERE ID=@ID", con);
                 cmd.Parameters.AddWithValue("@ID", ID);
                 cmd.Parameters.AddWithValue("@E_PASS", E_PASS);
                 con.Open();
                 i = cmd.ExecuteNonQuery();
                 con.Close();
             }
             catch (Exception ex)
             {
                 con.Close();
                 MessageBox.Show(ex.ToString());
             }
             return i;
         }


     
    }
}
