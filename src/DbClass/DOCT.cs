/*
 * Maps one row of the DOCT table onto public fields and moves it to and from SQL Server through
 * one shared connection. Callers set the fields first: ID for update, delete and lookup, and NAME
 * and TYP for the search. Then they call one method. GetDOCTDetailByID writes its results back
 * into the same fields, while the list methods return a DataTable. Each method opens the
 * connection, runs one parameterized command and closes it again. On any exception it closes the
 * connection, shows the exception text in a message box and returns its default of 0 or a
 * DataTable instead of throwing.
 */
using GstBilling.AppClass;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;

namespace GstBilling.DbClass
{
    public class DOCT
    {

        /// <summary>
        /// Created once per instance by clsConMgr.GetConnecion and reused by every method below;
        /// each method opens and closes it around a single command, so calls on one instance must
        /// not overlap while it is open.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Key for ModifyDOCT, DeleteDOCT and GetDOCTDetailByID; SaveDOCT neither sends it nor
        /// stores the new ID here, it only returns that ID.
        /// </summary>
        public int ID;
        public string NAME;
        public string QUAL;
        public string SPCLST;
        public string CLNIC_ADR;
        public string VISIT_TIME;
        public string CLNIC_PH;
        public string HOSPITAL1;
        public string VISIT_TIME1;
        public string PHONE1;
        public string MOB;
        public string EMAIL;
        public Int32? PIN;
        public string CITY;
        public Int32? STATE_CD;
        public DateTime? DT_DIAGO;
        public DateTime? DT_TREATMENT;
        public decimal? AGE;
        public decimal? WEIGT;
        public string GENDER;
        public string BP;
        public string PULSE;
        public string SUGER;
        public string SONOF;
        public DateTime? DOB;
        public string UNQ_ID;
        public string OTHER_ID;
        public decimal? DISC;
        public string TYP;
        
        /// <summary>
        /// Inserts the fields as a new row and returns the ID produced by OUTPUT INSERTED.ID, or 0
        /// if anything fails; the (Int32) cast needs that column to be an int.
        /// </summary>
        internal Int32 SaveDOCT()
        {
            Int32 NEW_ID = 0;
            try
            {
                SqlCommand SCMD = new SqlCommand("INSERT INTO DOCT(PIN,CITY,STATE_CD,DT_DIAGO,DT_TREATMENT,AGE,WEIGT,GENDER,BP,PULSE,SUGER,SONOF,DOB,UNQ_ID,OTHER_ID,DISC,TYP,NAME,QUAL,SPCLST,CLNIC_ADR,VISIT_TIME,CLNIC_PH,HOSPITAL1,VISIT_TIME1,PHONE1,MOB,EMAIL) output INSERTED.ID VALUES(@PIN,@CITY,@STATE_CD,@DT_DIAGO,@DT_TREATMENT,@AGE,@WEIGT,@GENDER,@BP,@PULSE,@SUGER,@SONOF,@DOB,@UNQ_ID,@OTHER_ID,@DISC,@TYP,@NAME,@QUAL,@SPCLST,@CLNIC_ADR,@VISIT_TIME,@CLNIC_PH,@HOSPITAL1,@VISIT_TIME1,@PHONE1,@MOB,@EMAIL)", con);
                SCMD.Parameters.AddWithValue("@NAME", NAME);
                // The text fields QUAL through EMAIL are sent as empty strings when null, so those
                // columns get '' rather than NULL; NAME alone is passed exactly as it stands.
                SCMD.Parameters.AddWithValue("@QUAL", QUAL==null?"":QUAL);
                SCMD.Parameters.AddWithValue("@SPCLST", SPCLST == null ? "" : SPCLST);
                SCMD.Parameters.AddWithValue("@CLNIC_ADR", CLNIC_ADR == null ? "" : CLNIC_ADR);
                SCMD.Parameters.AddWithValue("@VISIT_TIME", VISIT_TIME == null ? "" : VISIT_TIME);
                SCMD.Parameters.AddWithValue("@CLNIC_PH", CLNIC_PH == null ? "" : CLNIC_PH);
                SCMD.Parameters.AddWithValue("@HOSPITAL1", HOSPITAL1 == null ? "" : HOSPITAL1);
                SCMD.Parameters.AddWithValue("@VISIT_TIME1", VISIT_TIME1 == null ? "" : VISIT_TIME1);
                SCMD.Parameters.AddWithValue("@PHONE1", PHONE1 == null ? "" : PHONE1);
                SCMD.Parameters.AddWithValue("@MOB", MOB == null ? "" : MOB);
                SCMD.Parameters.AddWithValue("@EMAIL", EMAIL == null ? "" : EMAIL);

                // From here on a null field is stored as a database NULL. Value types are boxed to
                // object so that both branches of the conditional share a type: PIN null sends
                // DBNull.Value, PIN 400001 sends 400001.
                SCMD.Parameters.AddWithValue("@PIN", (PIN == null)? DBNull.Value : (object)PIN);
                SCMD.Parameters.AddWithValue("@CITY", (CITY ==null)? (object)DBNull.Value : CITY);
                SCMD.Parameters.AddWithValue("@STATE_CD", (STATE_CD == null) ? DBNull.Value: (object)STATE_CD);
                SCMD.Parameters.AddWithValue("@DT_DIAGO", (DT_DIAGO == null)? DBNull.Value : (object)DT_DIAGO);
                SCMD.Parameters.AddWithValue("@DT_TREATMENT", (DT_TREATMENT == null)? DBNull.Value : (object)DT_TREATMENT);
                SCMD.Parameters.AddWithValue("@AGE", (AGE == null)? DBNull.Value : (object)AGE);
                SCMD.Parameters.AddWithValue("@WEIGT", (WEIGT == null)? DBNull.Value : (object)WEIGT);
                SCMD.Parameters.AddWithValue("@GENDER", (GENDER == null)? (object)DBNull.Value : GENDER);
                SCMD.Parameters.AddWithValue("@BP", (BP == null)? (object)DBNull.Value:BP);
                SCMD.Parameters.AddWithValue("@PULSE", (PULSE == null)? (object)DBNull.Value : PULSE);
                SCMD.Parameters.AddWithValue("@SUGER", (SUGER == null)? (object)DBNull.Value : SUGER);
                SCMD.Parameters.AddWithValue("@SONOF", (SONOF == null)? (object)DBNull.Value : SONOF);
                SCMD.Parameters.AddWithValue("@DOB", (DOB == null)? DBNull.Value : (object) DOB);
                SCMD.Parameters.AddWithValue("@UNQ_ID", (UNQ_ID == null)? (object)DBNull.Value : UNQ_ID);
                SCMD.Parameters.AddWithValue("@OTHER_ID", (OTHER_ID ==null)? (object)DBNull.Value : OTHER_ID);
                SCMD.Parameters.AddWithValue("@DISC", (DISC == null)? DBNull.Value : (object)DISC);
                SCMD.Parameters.AddWithValue("@TYP", (TYP == null)? (object)DBNull.Value : TYP);
                con.Open();
                // ExecuteScalar returns the single OUTPUT value; closing straight afterwards lets
                // the next call on this instance open the connection again.
                NEW_ID =(Int32) SCMD.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here keeps the shared connection usable after a failure; the caller then
                // receives the 0 still held in NEW_ID.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return NEW_ID;

        }

        /// <summary>
        /// Overwrites every column of the rows whose ID equals the ID field, with the same null
        /// handling as SaveDOCT, and returns how many rows matched, which is 0 when none did or
        /// when the update failed.
        /// </summary>
        internal Int32 ModifyDOCT()
        {
            Int32 effectedRow = 0;
            try
            {
                SqlCommand SCMD = new SqlCommand("UPDATE DOCT SET PIN=@PIN,CITY=@CITY,STATE_CD=@STATE_CD,DT_DIAGO=@DT_DIAGO,DT_TREATMENT=@DT_TREATMENT,AGE=@AGE,WEIGT=@WEIGT,GENDER=@GENDER,BP=@BP,PULSE=@PULSE,SUGER=@SUGER,SONOF=@SONOF,DOB=@DOB,UNQ_ID=@UNQ_ID,OTHER_ID=@OTHER_ID,DISC=@DISC,TYP=@TYP,NAME=@NAME,QUAL=@QUAL,SPCLST=@SPCLST,CLNIC_ADR=@CLNIC_ADR,VISIT_TIME=@VISIT_TIME,CLNIC_PH=@CLNIC_PH,HOSPITAL1=@HOSPITAL1,VISIT_TIME1=@VISIT_TIME1,PHONE1=@PHONE1,MOB=@MOB,EMAIL=@EMAIL WHERE ID=@ID", con);
                SCMD.Parameters.AddWithValue("@ID", ID);
                SCMD.Parameters.AddWithValue("@NAME", NAME);
                SCMD.Parameters.AddWithValue("@QUAL", QUAL == null ? "" : QUAL);
                SCMD.Parameters.AddWithValue("@SPCLST", SPCLST == null ? "" : SPCLST);
                SCMD.Parameters.AddWithValue("@CLNIC_ADR", CLNIC_ADR == null ? "" : CLNIC_ADR);
                SCMD.Parameters.AddWithValue("@VISIT_TIME", VISIT_TIME == null ? "" : VISIT_TIME);
                SCMD.Parameters.AddWithValue("@CLNIC_PH", CLNIC_PH == null ? "" : CLNIC_PH);
                SCMD.Parameters.AddWithValue("@HOSPITAL1", HOSPITAL1 == null ? "" : HOSPITAL1);
                SCMD.Parameters.AddWithValue("@VISIT_TIME1", VISIT_TIME1 == null ? "" : VISIT_TIME1);
                SCMD.Parameters.AddWithValue("@PHONE1", PHONE1 == null ? "" : PHONE1);
                SCMD.Parameters.AddWithValue("@MOB", MOB == null ? "" : MOB);
                SCMD.Parameters.AddWithValue("@EMAIL", EMAIL == null ? "" : EMAIL);

                SCMD.Parameters.AddWithValue("@PIN", (PIN == null) ? DBNull.Value : (object)PIN);
                SCMD.Parameters.AddWithValue("@CITY", (CITY == null) ? (object)DBNull.Value : CITY);
                SCMD.Parameters.AddWithValue("@STATE_CD", (STATE_CD == null) ? DBNull.Value : (object)STATE_CD);
                SCMD.Parameters.AddWithValue("@DT_DIAGO", (DT_DIAGO == null) ? DBNull.Value : (object)DT_DIAGO);
                SCMD.Parameters.AddWithValue("@DT_TREATMENT", (DT_TREATMENT == null) ? DBNull.Value : (object)DT_TREATMENT);
                SCMD.Parameters.AddWithValue("@AGE", (AGE == null) ? DBNull.Value : (object)AGE);
                SCMD.Parameters.AddWithValue("@WEIGT", (WEIGT == null) ? DBNull.Value : (object)WEIGT);
                SCMD.Parameters.AddWithValue("@GENDER", (GENDER == null) ? (object)DBNull.Value : GENDER);
                SCMD.Parameters.AddWithValue("@BP", (BP == null) ? (object)DBNull.Value : BP);
                SCMD.Parameters.AddWithValue("@PULSE", (PULSE == null) ? (object)DBNull.Value : PULSE);
                SCMD.Parameters.AddWithValue("@SUGER", (SUGER == null) ? (object)DBNull.Value : SUGER);
                SCMD.Parameters.AddWithValue("@SONOF", (SONOF == null) ? (object)DBNull.Value : SONOF);
                SCMD.Parameters.AddWithValue("@DOB", (DOB == null) ? DBNull.Value : (object)DOB);
                SCMD.Parameters.AddWithValue("@UNQ_ID", (UNQ_ID == null) ? (object)DBNull.Value : UNQ_ID);
                SCMD.Parameters.AddWithValue("@OTHER_ID", (OTHER_ID == null) ? (object)DBNull.Value : OTHER_ID);
                SCMD.Parameters.AddWithValue("@DISC", (DISC == null) ? DBNull.Value : (object)DISC);
                SCMD.Parameters.AddWithValue("@TYP", (TYP == null) ? (object)DBNull.Value : TYP);
                con.Open();
                effectedRow = SCMD.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return effectedRow;
        }

        /// <summary>
        /// Deletes by ID and returns the number of rows removed; 0 means either no match or a
        /// failure that has already been shown to the user.
        /// </summary>
        internal Int32 DeleteDOCT()
        {
            Int32 effectedRow = 0;
            try
            {
                SqlCommand SCMD = new SqlCommand("DELETE FROM DOCT WHERE ID=@ID", con);
                SCMD.Parameters.AddWithValue("@ID", ID);
                con.Open();
                effectedRow = SCMD.ExecuteNonQuery();
                con.Close();

            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());

            }
            return effectedRow;
        }

        /// <summary>
        /// Loads every row and column of DOCT into a new DataTable; on failure the caller still
        /// gets a DataTable back rather than null.
        /// </summary>
        internal DataTable SelectAllDOCT()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand SCMD = new SqlCommand("SELECT * FROM DOCT", con);
                con.Open();
                SqlDataReader sdr = SCMD.ExecuteReader();
                dt.Load(sdr);        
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
        /// Fills this instance's fields from the row whose ID equals the ID field; it returns
        /// nothing, so set ID first and read the fields after the call.
        /// </summary>
        internal void GetDOCTDetailByID()
        {
            try
            {
                SqlCommand SCMD = new SqlCommand("SELECT ID,NAME,QUAL,SPCLST,CLNIC_ADR,VISIT_TIME,CLNIC_PH,HOSPITAL1,VISIT_TIME1,PHONE1,MOB,EMAIL,PIN,CITY,STATE_CD,DT_DIAGO,DT_TREATMENT,AGE,WEIGT,GENDER,BP,PULSE,SUGER,SONOF,DOB,UNQ_ID,OTHER_ID,DISC,TYP FROM DOCT WHERE ID=@ID", con);
                SCMD.Parameters.AddWithValue("@ID",ID);
                con.Open();
                SqlDataReader sdr = SCMD.ExecuteReader();
                // The result of Read is not checked: when no row matches, the first column access
                // throws, the catch shows the message and every field keeps its earlier value.
                sdr.Read();
                // Columns 1 to 11 are read by position and turned into strings, so a NULL there
                // becomes an empty string, never null; this depends on the order of the SELECT
                // list above.
                NAME = sdr[1].ToString();
                QUAL = sdr[2].ToString();
                SPCLST = sdr[3].ToString();
                CLNIC_ADR = sdr[4].ToString();
                VISIT_TIME = sdr[5].ToString();
                CLNIC_PH = sdr[6].ToString();
                HOSPITAL1 = sdr[7].ToString();
                VISIT_TIME1 = sdr[8].ToString();
                PHONE1 = sdr[9].ToString();
                MOB = sdr[10].ToString();
                EMAIL = sdr[11].ToString();
                // From PIN on, columns are read by name and a NULL becomes null. The unboxing
                // casts need exact column types: int for PIN and STATE_CD, a date type for the
                // dates, and decimal for AGE, WEIGT and DISC. Any other type throws an
                // InvalidCastException, which stops the load partway and leaves the fields
                // assigned before it changed.
                PIN = (sdr["PIN"] != DBNull.Value) ? (Int32?) ((int)sdr["PIN"]) : null;
                CITY = (sdr["CITY"] != DBNull.Value) ? sdr["CITY"].ToString() : null;
                STATE_CD = (sdr["STATE_CD"] != DBNull.Value) ? (Int32?) ((int)sdr["STATE_CD"]):null;
                DT_DIAGO = (sdr["DT_DIAGO"] != DBNull.Value) ?(DateTime?) ((DateTime)sdr["DT_DIAGO"]):null;
                DT_TREATMENT = (sdr["DT_TREATMENT"] != DBNull.Value) ?(DateTime?) ((DateTime)sdr["DT_TREATMENT"]):null;
                AGE = (sdr["AGE"] != DBNull.Value)? (decimal?)((decimal)sdr["AGE"]):null;
                WEIGT = (sdr["WEIGT"] != DBNull.Value) ? (decimal?)((decimal)sdr["WEIGT"]):null;
                GENDER = (sdr["GENDER"] != DBNull.Value)? sdr["GENDER"].ToString() : null;
                BP = (sdr["BP"] != DBNull.Value) ? sdr["BP"].ToString() : null;
                PULSE = (sdr["PULSE"] != DBNull.Value) ? sdr["PULSE"].ToString() : null;
                SUGER = (sdr["SUGER"] != DBNull.Value) ? sdr["SUGER"].ToString() : null;
                SONOF = (sdr["SONOF"] != DBNull.Value) ? sdr["SONOF"].ToString() : null;
                DOB = (sdr["DOB"] != DBNull.Value) ?(DateTime?) ((DateTime)sdr["DOB"]):null;
                UNQ_ID = (sdr["UNQ_ID"] != DBNull.Value) ? sdr["UNQ_ID"].ToString() : null;
                OTHER_ID = (sdr["OTHER_ID"] != DBNull.Value) ? sdr["OTHER_ID"].ToString() : null;
                DISC = (sdr["DISC"] != DBNull.Value) ? (decimal?) ((decimal)sdr["DISC"]):null;
                TYP = (sdr["TYP"] != DBNull.Value) ? sdr["TYP"].ToString() :null;
                con.Close();
            
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// Returns rows whose NAME starts with the NAME field and whose TYP equals the TYP field.
        /// For example, NAME "Ra" matches "Ram" and "Rahul" with the same TYP, and an empty NAME
        /// matches every row of that TYP.
        /// </summary>
        internal DataTable SelectAllAMS_By_Name()
        {
            DataTable dt = new DataTable();
            try
            {
                // The value is joined to '%' inside the LIKE, so any % or _ in NAME also acts as a
                // wildcard rather than a literal character.
                SqlCommand SCMD = new SqlCommand("SELECT * FROM DOCT WHERE NAME LIKE @NAME+'%' AND TYP=@TYP", con);
                SCMD.Parameters.AddWithValue("@NAME", NAME);
                SCMD.Parameters.AddWithValue("@TYP", TYP);
                con.Open();
                SqlDataReader sdr = SCMD.ExecuteReader();
                dt.Load(sdr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }
    }
}
