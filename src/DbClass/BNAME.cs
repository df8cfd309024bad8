/*
 * Maps one row of the BNAME table onto public fields and moves it to and from SQL Server with
 * parameterised commands. Callers set the fields, including ID for the key-based calls, then call
 * SaveBNAME, ModifyBNAME, ModifyBNAME_2 or DeleteBNAME. GetBNAMEDetailByID and getNextSttype work
 * the other way and load values back into the fields. The list methods return DataTables of all
 * columns, of ID and N_NAME only, or of rows with IS_PAKKA set. Every method opens the one shared
 * connection around a single command and closes it again on error; insert and update errors go to
 * a message box, and all other errors are silent.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class BNAME
    {

        /// <summary>
        /// Shared by every method of this instance. Each method opens it and then closes it,
        /// including in its catch block, so calls on one instance must not overlap or Open fails on
        /// an already open connection.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        
        /// <summary>
        /// Key of the row: SaveBNAME fills it from the inserted row, and the update, delete and
        /// detail methods use it in their WHERE clause.
        /// </summary>
        public int ID;
        public int M_ID;
        public string N_NAME;
        public int N_TYPFRM;
        public string N_ADD;
        public string N_CITY;
        public string N_DIST;
        public string N_PIN;
        public int N_STATCD;
        public string N_DLNO1;
        public string N_DLNO2;
        public DateTime N_DLVALID;
        public string R_DLNO1;
        public string R_DLNO2;
        public DateTime R_DLVALID;
        public string N_GSTIN;
        public string N_FSSAI;
        public string N_PHOFF;
        public string N_MOBILE;
        public string N_FAX;
        public string N_EMAIL;
        public string N_URL;
        public string N_STOCK1;
        public string N_STOCK2;
        public string N_STOCK3;
        public string N_STOCK4;
        public string N_JRD;
        /// <summary>
        /// N_HEAD and F_STTYPE are single characters. They are sent as one-character strings and
        /// read back as the first character of the column text.
        /// </summary>
        public char N_HEAD;
        public string N_BRADD;
        /// <summary>
        /// Only SaveBNAME writes CRDT and only the two modify methods write UPDT.
        /// GetBNAMEDetailByID selects both but copies neither back.
        /// </summary>
        public DateTime? CRDT;
        public DateTime? UPDT;
        public char F_STTYPE;
        public bool IS_PAKKA;

        /// <summary>
        /// Inserts every field except ID and UPDT as a new row. OUTPUT INSERTED.ID makes
        /// ExecuteScalar return the key the database generated, and that key is stored in ID. The
        /// method's own return value is not taken from the insert.
        /// </summary>
        internal int SaveBNAME()
        {
            int retValue = 0;
            try
            {                
                SqlCommand cmd = new SqlCommand("INSERT INTO BNAME(IS_PAKKA,M_ID,N_NAME,N_TYPFRM,N_ADD,N_CITY,"
                                                +"N_DIST,N_PIN,N_STATCD,N_DLNO1,N_DLNO2,N_DLVALID,R_DLNO1,"
                                                +"R_DLNO2,R_DLVALID,N_GSTIN,N_FSSAI,N_PHOFF,N_MOBILE,N_FAX,"
                                                +"N_EMAIL,N_URL,N_STOCK1,N_STOCK2,N_STOCK3,N_STOCK4,N_JRD,"
                                                +"N_HEAD,N_BRADD,CRDT,F_STTYPE) output INSERTED.ID VALUES(@IS_PAKKA,@M_ID,@N_NAME,@N_TYPFRM,"
                                                + "@N_ADD,@N_CITY,@N_DIST,@N_PIN,@N_STATCD,@N_DLNO1,@N_DLNO2,"
                                                + "@N_DLVALID,@R_DLNO1,@R_DLNO2,@R_DLVALID,@N_GSTIN,@N_FSSAI,"
                                                + "@N_PHOFF,@N_MOBILE,@N_FAX,@N_EMAIL,@N_URL,@N_STOCK1,@N_STOCK2,"
                                                + "@N_STOCK3,@N_STOCK4,@N_JRD,@N_HEAD,@N_BRADD,@CRDT,@F_STTYPE)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@N_NAME", N_NAME);
                cmd.Parameters.AddWithValue("@N_TYPFRM", N_TYPFRM);
                cmd.Parameters.AddWithValue("@N_ADD", N_ADD);
                cmd.Parameters.AddWithValue("@N_CITY", N_CITY);
                cmd.Parameters.AddWithValue("@N_DIST", N_DIST);
                cmd.Parameters.AddWithValue("@N_PIN", N_PIN);
                cmd.Parameters.AddWithValue("@N_STATCD", N_STATCD);
                cmd.Parameters.AddWithValue("@N_DLNO1", N_DLNO1);
                cmd.Parameters.AddWithValue("@N_DLNO2", N_DLNO2);
                cmd.Parameters.AddWithValue("@N_DLVALID", N_DLVALID);
                cmd.Parameters.AddWithValue("@R_DLNO1", R_DLNO1);
                cmd.Parameters.AddWithValue("@R_DLNO2", R_DLNO2);
                cmd.Parameters.AddWithValue("@R_DLVALID", R_DLVALID);
                cmd.Parameters.AddWithValue("@N_GSTIN", N_GSTIN);
                cmd.Parameters.AddWithValue("@N_FSSAI", N_FSSAI);
                cmd.Parameters.AddWithValue("@N_PHOFF", N_PHOFF);
                cmd.Parameters.AddWithValue("@N_MOBILE", N_MOBILE);
                cmd.Parameters.AddWithValue("@N_FAX", N_FAX);
                cmd.Parameters.AddWithValue("@N_EMAIL", N_EMAIL);
                cmd.Parameters.AddWithValue("@N_URL", N_URL);
                cmd.Parameters.AddWithValue("@N_STOCK1", N_STOCK1);
                cmd.Parameters.AddWithValue("@N_STOCK2", N_STOCK2);
                cmd.Parameters.AddWithValue("@N_STOCK3", N_STOCK3);
                cmd.Parameters.AddWithValue("@N_STOCK4", N_STOCK4);
                cmd.Parameters.AddWithValue("@N_JRD", N_JRD);
                // ToString turns the char into a one-character string, so the parameter is sent as
                // text.
                cmd.Parameters.AddWithValue("@N_HEAD", N_HEAD.ToString());
                cmd.Parameters.AddWithValue("@N_BRADD", N_BRADD);
                cmd.Parameters.AddWithValue("@CRDT", CRDT);
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@IS_PAKKA", IS_PAKKA);
                con.Open();
                // The cast expects the generated ID to come back as an int.
                ID = (int) cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here frees the shared connection so the next call can open it. The error
                // is shown and not rethrown, so the caller cannot tell failure from success by the
                // result.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retValue;
        }

        /// <summary>
        /// Updates the licence, GSTIN, FSSAI, contact, stock, N_JRD, N_HEAD and N_BRADD columns
        /// plus UPDT for the row with this ID. Name, firm type, address, city, district, pin and
        /// state code stay as stored. Returns the number of rows changed, so 0 means either no row
        /// had this ID or the command failed.
        /// </summary>
        internal int ModifyBNAME()
        {
            int retValue = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE BNAME SET N_DLNO1=@N_DLNO1,N_DLNO2=@N_DLNO2,N_DLVALID=@N_DLVALID,"
                                                +"R_DLNO1=@R_DLNO1,R_DLNO2=@R_DLNO2,R_DLVALID=@R_DLVALID,N_GSTIN=@N_GSTIN,"
                                                +"N_FSSAI=@N_FSSAI,N_PHOFF=@N_PHOFF,N_MOBILE=@N_MOBILE,N_FAX=@N_FAX,"
                                                +"N_EMAIL=@N_EMAIL,N_URL=@N_URL,N_STOCK1=@N_STOCK1,N_STOCK2=@N_STOCK2,"
                                                +"N_STOCK3=@N_STOCK3,N_STOCK4=@N_STOCK4,N_JRD=@N_JRD,N_HEAD=@N_HEAD,"
                                                +"N_BRADD=@N_BRADD,UPDT=@UPDT "
                                                +"WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@N_DLNO1", N_DLNO1);
                cmd.Parameters.AddWithValue("@N_DLNO2", N_DLNO2);
                cmd.Parameters.AddWithValue("@N_DLVALID", N_DLVALID);
                cmd.Parameters.AddWithValue("@R_DLNO1", R_DLNO1);
                cmd.Parameters.AddWithValue("@R_DLNO2", R_DLNO2);
                cmd.Parameters.AddWithValue("@R_DLVALID", R_DLVALID);
                cmd.Parameters.AddWithValue("@N_GSTIN", N_GSTIN);
                cmd.Parameters.AddWithValue("@N_FSSAI", N_FSSAI);
                cmd.Parameters.AddWithValue("@N_PHOFF", N_PHOFF);
                cmd.Parameters.AddWithValue("@N_MOBILE", N_MOBILE);
                cmd.Parameters.AddWithValue("@N_FAX", N_FAX);
                cmd.Parameters.AddWithValue("@N_EMAIL", N_EMAIL);
                cmd.Parameters.AddWithValue("@N_URL", N_URL);
                cmd.Parameters.AddWithValue("@N_STOCK1", N_STOCK1);
                cmd.Parameters.AddWithValue("@N_STOCK2", N_STOCK2);
                cmd.Parameters.AddWithValue("@N_STOCK3", N_STOCK3);
                cmd.Parameters.AddWithValue("@N_STOCK4", N_STOCK4);
                cmd.Parameters.AddWithValue("@N_JRD", N_JRD);
                cmd.Parameters.AddWithValue("@N_HEAD", N_HEAD.ToString());
                cmd.Parameters.AddWithValue("@N_BRADD", N_BRADD);
                cmd.Parameters.AddWithValue("@UPDT", UPDT);
                con.Open();
                retValue = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retValue;
        }

        /// <summary>
        /// Same as ModifyBNAME but also writes N_NAME, N_TYPFRM, N_ADD, N_CITY, N_DIST, N_PIN and
        /// N_STATCD. Neither update writes M_ID, CRDT, F_STTYPE or IS_PAKKA.
        /// </summary>
        internal int ModifyBNAME_2()
        {
            int retValue = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE BNAME SET N_NAME=@N_NAME,N_TYPFRM=@N_TYPFRM,N_ADD=@N_ADD,N_CITY=@N_CITY,N_DIST=@N_DIST,N_PIN=@N_PIN,N_STATCD=@N_STATCD,N_DLNO1=@N_DLNO1,"
                                                + "N_DLNO2=@N_DLNO2,N_DLVALID=@N_DLVALID,R_DLNO1=@R_DLNO1,R_DLNO2=@R_DLNO2,R_DLVALID=@R_DLVALID,N_GSTIN=@N_GSTIN,"
                                                + "N_FSSAI=@N_FSSAI,N_PHOFF=@N_PHOFF,N_MOBILE=@N_MOBILE,N_FAX=@N_FAX,N_EMAIL=@N_EMAIL,N_URL=@N_URL,N_STOCK1=@N_STOCK1,"
                                                + "N_STOCK2=@N_STOCK2,N_STOCK3=@N_STOCK3,N_STOCK4=@N_STOCK4,N_JRD=@N_JRD,N_HEAD=@N_HEAD,N_BRADD=@N_BRADD,"
                                                + "UPDT=@UPDT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@N_NAME", N_NAME);
                cmd.Parameters.AddWithValue("@N_TYPFRM", N_TYPFRM);
                cmd.Parameters.AddWithValue("@N_ADD", N_ADD);
                cmd.Parameters.AddWithValue("@N_CITY", N_CITY);
                cmd.Parameters.AddWithValue("@N_DIST", N_DIST);
                cmd.Parameters.AddWithValue("@N_PIN", N_PIN);
                cmd.Parameters.AddWithValue("@N_STATCD", N_STATCD);
                cmd.Parameters.AddWithValue("@N_DLNO1", N_DLNO1);
                cmd.Parameters.AddWithValue("@N_DLNO2", N_DLNO2);
                cmd.Parameters.AddWithValue("@N_DLVALID", N_DLVALID);
                cmd.Parameters.AddWithValue("@R_DLNO1", R_DLNO1);
                cmd.Parameters.AddWithValue("@R_DLNO2", R_DLNO2);
                cmd.Parameters.AddWithValue("@R_DLVALID", R_DLVALID);
                cmd.Parameters.AddWithValue("@N_GSTIN", N_GSTIN);
                cmd.Parameters.AddWithValue("@N_FSSAI", N_FSSAI);
                cmd.Parameters.AddWithValue("@N_PHOFF", N_PHOFF);
                cmd.Parameters.AddWithValue("@N_MOBILE", N_MOBILE);
                cmd.Parameters.AddWithValue("@N_FAX", N_FAX);
                cmd.Parameters.AddWithValue("@N_EMAIL", N_EMAIL);
                cmd.Parameters.AddWithValue("@N_URL", N_URL);
                cmd.Parameters.AddWithValue("@N_STOCK1", N_STOCK1);
                cmd.Parameters.AddWithValue("@N_STOCK2", N_STOCK2);
                cmd.Parameters.AddWithValue("@N_STOCK3", N_STOCK3);
                cmd.Parameters.AddWithValue("@N_STOCK4", N_STOCK4);
                cmd.Parameters.AddWithValue("@N_JRD", N_JRD);
                cmd.Parameters.AddWithValue("@N_HEAD", N_HEAD.ToString());
                cmd.Parameters.AddWithValue("@N_BRADD", N_BRADD);
                cmd.Parameters.AddWithValue("@UPDT", UPDT);
                con.Open();
                retValue = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retValue;
        }

        /// <summary>
        /// Deletes the row with the current ID and returns the number of rows removed. Errors are
        /// swallowed after the connection is closed, so 0 covers both a missing row and a failure.
        /// </summary>
        internal int DeleteBNAME()
        {
            int retValue = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM BNAME WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                retValue = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Loads every row and column of BNAME into a new DataTable. On failure it returns whatever
        /// was loaded before the error, often an empty table, and nothing is reported.
        /// </summary>
        internal DataTable SelectAllBNAME()
        {
            DataTable Dtbl = null;
            try
            {
                Dtbl = new DataTable();
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,N_NAME,N_TYPFRM,N_ADD,N_CITY,N_DIST,N_PIN,N_STATCD,N_DLNO1,N_DLNO2,N_DLVALID,R_DLNO1," +
                                                "R_DLNO2,R_DLVALID,N_GSTIN,N_FSSAI,N_PHOFF,N_MOBILE,N_FAX,N_EMAIL,N_URL,N_STOCK1,N_STOCK2," +
                                                "N_STOCK3,N_STOCK4,N_JRD,N_HEAD,N_BRADD,CRDT,UPDT,F_STTYPE,IS_PAKKA FROM BNAME", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Load reads the reader to its end. Closing the connection right after frees it
                // for the next call.
                Dtbl.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return Dtbl;
        }

        /// <summary>
        /// Returns only the ID and N_NAME of every row, with no filter.
        /// </summary>
        internal DataTable fillFirmMainNameIdOnlyAll()
        {
            DataTable Dtbl = null;
            try
            {
                Dtbl = new DataTable();
                SqlCommand cmd = new SqlCommand("SELECT ID,N_NAME FROM BNAME", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                Dtbl.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return Dtbl;
        }

        /// <summary>
        /// Like fillFirmMainNameIdOnlyAll, but keeps only the rows where the SQL condition IS_PAKKA
        /// = '1' holds.
        /// </summary>
        internal DataTable fillFirmMainNameIdOnlyPakkaOnly()
        {
            DataTable Dtbl = null;
            try
            {
                Dtbl = new DataTable();
                SqlCommand cmd = new SqlCommand("SELECT ID,N_NAME FROM BNAME WHERE IS_PAKKA='1'", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                Dtbl.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return Dtbl;
        }

        /// <summary>
        /// Runs the same unfiltered ID, N_NAME query as fillFirmMainNameIdOnlyAll; M_ID plays no
        /// part. The table is created before the try, so even on failure an empty table is
        /// returned.
        /// </summary>
        internal DataTable get_Bname_By_Mid()
        {
            DataTable Dtbl = new DataTable();
            try
            {                
                SqlCommand cmd = new SqlCommand("SELECT ID,N_NAME FROM BNAME", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                Dtbl.Load(dr);
                con.Close();
            }
            catch { con.Close(); }
            return Dtbl;
        }

        /// <summary>
        /// Copies the row whose ID matches into the public fields. Columns are read by position, so
        /// each dr index must follow the SELECT list. Indexes 27 and 28 (CRDT, UPDT) are selected
        /// but skipped, and 29 is F_STTYPE.
        /// </summary>
        internal void GetBNAMEDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT N_NAME,N_TYPFRM,N_ADD,N_CITY,N_DIST,N_PIN,N_STATCD,N_DLNO1,N_DLNO2,N_DLVALID,R_DLNO1,"
                                                +"R_DLNO2,R_DLVALID,N_GSTIN,N_FSSAI,N_PHOFF,N_MOBILE,N_FAX,N_EMAIL,N_URL,N_STOCK1,N_STOCK2,"
                                                +"N_STOCK3,N_STOCK4,N_JRD,N_HEAD,N_BRADD,CRDT,UPDT,F_STTYPE FROM BNAME WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // If no row matches, Read returns false and the first dr[0] access throws. The
                // catch then closes the connection, and the fields keep their earlier values.
                dr.Read();
                N_NAME = dr[0].ToString();
                // Direct casts throw on a NULL column, which stops the copy partway: fields read
                // before that column are updated and later ones are not.
                N_TYPFRM = (int)dr[1];
                N_ADD = dr[2].ToString();
                N_CITY = dr[3].ToString();
                N_DIST = dr[4].ToString();
                N_PIN = dr[5].ToString();
                N_STATCD = (int)dr[6];
                N_DLNO1 = dr[7].ToString();
                N_DLNO2 = dr[8].ToString();
                N_DLVALID = (DateTime)dr[9];
                R_DLNO1 = dr[10].ToString();
                R_DLNO2 = dr[11].ToString();
                R_DLVALID = (DateTime)dr[12];
                N_GSTIN = dr[13].ToString();
                N_FSSAI = dr[14].ToString();
                N_PHOFF =dr[15].ToString();
                N_MOBILE =dr[16].ToString();
                N_FAX = dr[17].ToString();
                N_EMAIL = dr[18].ToString();
                N_URL = dr[19].ToString();
                N_STOCK1=dr[20].ToString();
                N_STOCK2=dr[21].ToString();
                N_STOCK3 = dr[22].ToString();
                N_STOCK4 = dr[23].ToString();
                N_JRD = dr[24].ToString();
                // Takes the first character of the stored text. An empty value makes [0] throw,
                // which ends the method through the catch.
                N_HEAD = dr[25].ToString()[0];
                N_BRADD = dr[26].ToString();
                F_STTYPE = dr[29].ToString()[0];
                con.Close();
            }
            catch { con.Close(); }
        }

        /// <summary>
        /// Sets F_STTYPE to the character after the largest one stored, or to 'F' when no row has a
        /// value. For example, if MAX returns 'G', its first character 'G' is incremented to 'H'.
        /// With an empty table MAX gives NULL, so the first firm gets 'F' and the next one 'G'.
        /// </summary>
        internal void getNextSttype()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(F_STTYPE) FROM BNAME", con);
                con.Open();
                object O= cmd.ExecuteScalar();
                con.Close();
                // An aggregate over no rows still returns one row, holding DBNull, so the result
                // is tested for DBNull rather than for null.
                if (O.GetType() != typeof(System.DBNull))
                {
                    F_STTYPE = O.ToString()[0];
                    // Incrementing a char moves to the next UTF-16 code, so values run 'F', 'G',
                    // 'H' and so on.
                    F_STTYPE++;
                }
                else
                {
                    F_STTYPE = 'F';
                }
            }
            catch { con.Close(); }
        }

        /// <summary>
        /// COUNT(*) comes back as an int, which the cast relies on. The method returns 0 when the
        /// query fails.
        /// </summary>
        internal int getTotalFirmCount()
        {
            int retValue = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM BNAME", con);
                con.Open();
                retValue = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch { con.Close(); }
            return retValue;
        }
    }
}
