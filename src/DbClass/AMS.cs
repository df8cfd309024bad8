/*
 * Maps rows of the AMS party table onto public fields and back through ADO.NET commands against
 * SQL Server. Callers set fields first: ID for lookups, updates and deletes, the rest for saves
 * and searches. They then call one method, which builds a parameterised command on the instance's
 * shared connection, opens it, runs the command and closes it again. Inserts and updates read the
 * fields, GetAMSDetailByID fills them from one row, and the search and list methods return
 * DataTables, many filtered by BAL_ID values from clsStaticMember.getBalIdByGlCode and by the
 * state id of clsStaticMember.STATE_CODE. Each method catches its own errors, usually showing them
 * in a message box, and then returns 0, null, false or an empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    /// <summary>
    /// One instance holds one AMS row in public fields, and nothing resets them between calls.
    /// Values left by one call, such as those filled by GetAMSDetailByID, are still there when the
    /// next save, update or search reads them.
    /// </summary>
    public class AMS
    {       
        #region ------ CONNECTION -----
        /// <summary>
        /// Taken from clsConMgr once, when the instance is created, and shared by every method
        /// below. Each method opens the connection just before executing and closes it afterwards.
        /// Calling Open on a connection that is already open throws, so two calls on the same
        /// instance must never overlap.
        /// </summary>
        protected SqlConnection con = clsConMgr.GetConnecion();
        #endregion -------------------

        #region ------ PUBLIC PROPERTIES -----
        /// <summary>
        /// Row key. No insert writes it, so the table generates it. SaveAMS_GetId and
        /// SaveAMS_Import return the new value but do not store it here. Update, delete,
        /// detail-read, duplicate-check and usage-count methods filter on it, so set it before
        /// calling them.
        /// </summary>
        public int ID;
        /// <summary>
        /// Written by the inserts and ModifyAMS. The two ledger-print party lists use it as the
        /// FAT.M_ID filter.
        /// </summary>
        public int M_ID;
        /// <summary>
        /// Queries compare it with ids resolved from clsBalStaticMember.SUNDRY_DEBTOR_AC and
        /// SUNDRY_CREADITORS. A match with the first puts the party in debtor lists, a match with
        /// the second puts it in creditor lists, and any other value puts it in the ALL_GENRAL
        /// lists. getListDebtorCreditor and the DbrOrCdr method filter on this field directly.
        /// </summary>
        public int BAL_ID;
        /// <summary>
        /// Also serves as search text. getSearchParty matches it as a name prefix or as an exact
        /// A_CODE. The ChngFldWise methods add a name filter only when it is not null or empty.
        /// </summary>
        public string A_NAME;
        public string A_ADR;
        public string A_CITY;
        public string A_DIST;
        public string A_AREA;
        /// <summary>
        /// GetAMSDetailByID leaves this unchanged when the column is NULL, so a reused instance
        /// keeps its previous value.
        /// </summary>
        public int A_DUEDT;
        public string A_DL_NO;
        public string A_DL_NO2;
        /// <summary>
        /// Nullable so that SaveAMS and SaveAMS_GetId can store SQL NULL. ModifyAMS sends today's
        /// date instead of null.
        /// </summary>
        public DateTime? A_DL_VAL;
        public string A_GSTIN;
        public string A_OTHRID;
        public string A_PH_OFF;
        public string A_MOBILE;
        public string A_EMAIL;
        public string A_PIN;
        public string A_RET_DL_NO;
        public string A_RET_DL_NO2;
        /// <summary>
        /// Handled like A_DL_VAL: NULL on insert, today's date on ModifyAMS, and left unchanged on
        /// read when the column is NULL.
        /// </summary>
        public DateTime? A_RET_DL_VAL;
        /// <summary>
        /// GetAMSDetailByID leaves this and A_LIMIT unchanged when their columns are NULL.
        /// SaveAMS_Import does not write either column.
        /// </summary>
        public Decimal A_OPBAL;
        public Decimal A_LIMIT;
        public string A_FOODLIC;
        /// <summary>
        /// Compared with clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE). Equal values
        /// select the LOCAL party types, different values the IGST ones. SelectAllAMS_Tally joins
        /// it to STATLST.ID.
        /// </summary>
        public int STATE_CD;
        /// <summary>
        /// None of the inserts or updates here write this column. It is read by GetAMSDetailByID,
        /// where NULL becomes null, and filtered on by SelectAllAMSFixIDOnly.
        /// </summary>
        public int? FIX_ID;
        public bool IS_TCS;
        /// <summary>
        /// Left out of SaveAMS_Import's column list. A NULL column reads back as false.
        /// </summary>
        public bool IS_DISTRB;
        public string A_PAN;
        public string A_PONO;
        /// <summary>
        /// Every insert and update sends today's date, with the time part zero, in place of null.
        /// </summary>
        public DateTime? A_PODT;
        /// <summary>
        /// Stored as "" when null, and read back as "W" when the column is NULL or empty. A party
        /// saved with no type therefore reloads with "W".
        /// </summary>
        public string PARTY_TYP;  
        /// <summary>
        /// A NULL column reads back as true, so rows without a value count as active.
        /// </summary>
        public bool IS_ACT;
        /// <summary>
        /// Stored as "" when null. getIdByACODE looks a row up by this value, and getSearchParty
        /// compares it for exact equality with A_NAME.
        /// </summary>
        public string A_CODE;   
        #endregion -------------------

        #region ------ INSERT -----
        /// <summary>
        /// Inserts every field except ID and FIX_ID as a new row. Returns the rows-affected count
        /// from ExecuteNonQuery, which is 1 after a successful insert, or 0 after an error that was
        /// shown in a message box.
        /// </summary>
        internal int SaveAMS()
        {
            int result = 0;
            try
            {
                // The column list and the VALUES list follow the same order. Parameters are bound
                // by name, so the order of the Add calls below does not matter. Every @name in the
                // text still needs a matching Add, or execution fails.
                SqlCommand scmd = new SqlCommand("INSERT INTO AMS(A_CODE,IS_ACT,PARTY_TYP,A_PAN,A_PONO,A_PODT,IS_DISTRB,IS_TCS,M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,A_DIST,A_AREA,A_DUEDT,A_DL_NO,A_DL_NO2,A_DL_VAL,A_GSTIN,A_OTHRID,A_PH_OFF,A_MOBILE,A_EMAIL,A_PIN,A_RET_DL_NO,A_RET_DL_NO2,A_RET_DL_VAL,A_OPBAL,A_LIMIT,A_FOODLIC,STATE_CD) VALUES(@A_CODE,@IS_ACT,@PARTY_TYP,@A_PAN,@A_PONO,@A_PODT,@IS_DISTRB,@IS_TCS,@M_ID,@BAL_ID,@A_NAME,@A_ADR,@A_CITY,@A_DIST,@A_AREA,@A_DUEDT,@A_DL_NO,@A_DL_NO2,@A_DL_VAL,@A_GSTIN,@A_OTHRID,@A_PH_OFF,@A_MOBILE,@A_EMAIL,@A_PIN,@A_RET_DL_NO,@A_RET_DL_NO2,@A_RET_DL_VAL,@A_OPBAL,@A_LIMIT,@A_FOODLIC,@STATE_CD)", con);
                scmd.Parameters.AddWithValue("@M_ID",        M_ID);
                scmd.Parameters.AddWithValue("@BAL_ID",      BAL_ID);
                scmd.Parameters.AddWithValue("@A_NAME",      A_NAME);
                scmd.Parameters.AddWithValue("@A_ADR",       A_ADR);
                scmd.Parameters.AddWithValue("@A_CITY",      A_CITY);
                scmd.Parameters.AddWithValue("@A_DIST",      A_DIST);
                scmd.Parameters.AddWithValue("@A_AREA",      A_AREA);
                scmd.Parameters.AddWithValue("@A_DUEDT",     A_DUEDT);
                scmd.Parameters.AddWithValue("@A_DL_NO",     A_DL_NO);
                scmd.Parameters.AddWithValue("@A_DL_NO2",    A_DL_NO2);
                // A null DateTime? boxes to null, and SqlClient treats a parameter whose value is
                // null as not supplied rather than as SQL NULL. DBNull.Value is therefore put in
                // explicitly. The optional strings further down are replaced with "" for the same
                // reason.
                scmd.Parameters.AddWithValue("@A_DL_VAL",    (object)A_DL_VAL ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@A_GSTIN",     A_GSTIN);
                scmd.Parameters.AddWithValue("@A_OTHRID",    A_OTHRID);
                scmd.Parameters.AddWithValue("@A_PH_OFF",    A_PH_OFF);
                scmd.Parameters.AddWithValue("@A_MOBILE",    A_MOBILE);
                scmd.Parameters.AddWithValue("@A_EMAIL",     A_EMAIL);
                scmd.Parameters.AddWithValue("@A_PIN",       A_PIN);
                scmd.Parameters.AddWithValue("@A_RET_DL_NO", A_RET_DL_NO);
                scmd.Parameters.AddWithValue("@A_RET_DL_NO2",A_RET_DL_NO2);
                scmd.Parameters.AddWithValue("@A_RET_DL_VAL",(object)A_RET_DL_VAL ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@A_OPBAL",     A_OPBAL);
                scmd.Parameters.AddWithValue("@A_LIMIT",     A_LIMIT);
                scmd.Parameters.AddWithValue("@A_FOODLIC",   A_FOODLIC);
                scmd.Parameters.AddWithValue("@STATE_CD",    STATE_CD);
                scmd.Parameters.AddWithValue("@IS_TCS",      IS_TCS); 
                scmd.Parameters.AddWithValue("@IS_DISTRB",    IS_DISTRB);        
                // A_PAN, A_PONO, PARTY_TYP and A_CODE go in as "" when null. A_PODT goes in as
                // today's date, so none of these five is ever sent as null.
                scmd.Parameters.AddWithValue("@A_PAN", (A_PAN == null ? "" : A_PAN));
                scmd.Parameters.AddWithValue("@A_PONO", (A_PONO == null ? "" : A_PONO));
                // Example: a party saved without a PO date stores the current day at midnight
                // rather than NULL, and reloads with that date.
                scmd.Parameters.AddWithValue("@A_PODT", (A_PODT == null ? DateTime.Now.Date : A_PODT));
                scmd.Parameters.AddWithValue("@PARTY_TYP", (PARTY_TYP == null ? "" : PARTY_TYP));
                scmd.Parameters.AddWithValue("@IS_ACT", IS_ACT); 
                scmd.Parameters.AddWithValue("@A_CODE", (A_CODE == null ? "" : A_CODE));    
                
                // The connection stays open only while this one statement runs, because every
                // other method on the instance uses the same object.
                con.Open();
                result = scmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                // Close also runs when the failure came before Open, for example while building
                // parameters. Calling Close on a connection that is already closed does nothing,
                // so this never masks the original error.
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Same insert as SaveAMS, but returns the generated ID of the new row. A return of 0 means
        /// the insert did not happen and the error was already shown.
        /// </summary>
        internal int SaveAMS_GetId()
        {
            int result = 0;
            try
            {
                // OUTPUT INSERTED.ID makes the INSERT return a one-row, one-column result holding
                // the new key. ExecuteScalar reads that value instead of a row count.
                SqlCommand scmd = new SqlCommand("INSERT INTO AMS(A_CODE,IS_ACT,PARTY_TYP,A_PAN,A_PONO,A_PODT,IS_DISTRB,IS_TCS,M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,A_DIST,A_AREA,A_DUEDT,A_DL_NO,A_DL_NO2,A_DL_VAL,A_GSTIN,A_OTHRID,A_PH_OFF,A_MOBILE,A_EMAIL,A_PIN,A_RET_DL_NO,A_RET_DL_NO2,A_RET_DL_VAL,A_OPBAL,A_LIMIT,A_FOODLIC,STATE_CD) output INSERTED.ID VALUES(@A_CODE,@IS_ACT,@PARTY_TYP,@A_PAN,@A_PONO,@A_PODT,@IS_DISTRB,@IS_TCS,@M_ID,@BAL_ID,@A_NAME,@A_ADR,@A_CITY,@A_DIST,@A_AREA,@A_DUEDT,@A_DL_NO,@A_DL_NO2,@A_DL_VAL,@A_GSTIN,@A_OTHRID,@A_PH_OFF,@A_MOBILE,@A_EMAIL,@A_PIN,@A_RET_DL_NO,@A_RET_DL_NO2,@A_RET_DL_VAL,@A_OPBAL,@A_LIMIT,@A_FOODLIC,@STATE_CD)", con);
                scmd.Parameters.AddWithValue("@M_ID",        M_ID);
                scmd.Parameters.AddWithValue("@BAL_ID",      BAL_ID);
                scmd.Parameters.AddWithValue("@A_NAME",      A_NAME);
                scmd.Parameters.AddWithValue("@A_ADR",       A_ADR);
                scmd.Parameters.AddWithValue("@A_CITY",      A_CITY);
                scmd.Parameters.AddWithValue("@A_DIST",      A_DIST);
                scmd.Parameters.AddWithValue("@A_AREA",      A_AREA);
                scmd.Parameters.AddWithValue("@A_DUEDT",     A_DUEDT);
                scmd.Parameters.AddWithValue("@A_DL_NO",     A_DL_NO);
                scmd.Parameters.AddWithValue("@A_DL_NO2",    A_DL_NO2);
                scmd.Parameters.AddWithValue("@A_DL_VAL",    (object)A_DL_VAL ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@A_GSTIN",     A_GSTIN);
                scmd.Parameters.AddWithValue("@A_OTHRID",    A_OTHRID);
                scmd.Parameters.AddWithValue("@A_PH_OFF",    A_PH_OFF);
                scmd.Parameters.AddWithValue("@A_MOBILE",    A_MOBILE);
                scmd.Parameters.AddWithValue("@A_EMAIL",     A_EMAIL);
                scmd.Parameters.AddWithValue("@A_PIN",       A_PIN);
                scmd.Parameters.AddWithValue("@A_RET_DL_NO", A_RET_DL_NO);
                scmd.Parameters.AddWithValue("@A_RET_DL_NO2",A_RET_DL_NO2);
                scmd.Parameters.AddWithValue("@A_RET_DL_VAL",(object)A_RET_DL_VAL ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@A_OPBAL",     A_OPBAL);
                scmd.Parameters.AddWithValue("@A_LIMIT",     A_LIMIT);
                scmd.Parameters.AddWithValue("@A_FOODLIC",   A_FOODLIC);
                scmd.Parameters.AddWithValue("@STATE_CD",    STATE_CD);
                scmd.Parameters.AddWithValue("@IS_TCS",      IS_TCS);  
                scmd.Parameters.AddWithValue("@IS_DISTRB",   IS_DISTRB);
                scmd.Parameters.AddWithValue("@A_PAN", (A_PAN == null ? "" : A_PAN));
                scmd.Parameters.AddWithValue("@A_PONO", (A_PONO == null ? "" : A_PONO));
                scmd.Parameters.AddWithValue("@A_PODT", (A_PODT == null ? DateTime.Now.Date : A_PODT));
                scmd.Parameters.AddWithValue("@PARTY_TYP", (PARTY_TYP == null ? "" : PARTY_TYP));
                scmd.Parameters.AddWithValue("@IS_ACT", IS_ACT);
                scmd.Parameters.AddWithValue("@A_CODE", (A_CODE == null ? "" : A_CODE));    
                
                con.Open();
                // The unboxing cast needs ID to be an int column. Any other type throws
                // InvalidCastException, which the catch below handles and which leaves result at
                // 0.
                result = (int)scmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Insert with a reduced column list. A_DUEDT, A_DL_VAL, A_RET_DL_NO, A_RET_DL_NO2,
        /// A_RET_DL_VAL, A_OPBAL, A_LIMIT and IS_DISTRB are omitted, so the table's defaults decide
        /// them. Returns the new ID, or 0 after a displayed error.
        /// </summary>
        internal int SaveAMS_Import()
        {
            int result = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("INSERT INTO AMS(A_CODE,IS_ACT,PARTY_TYP,A_PAN,A_PONO,A_PODT,IS_TCS,M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,A_DIST,A_AREA,A_DL_NO,A_DL_NO2,A_GSTIN,A_OTHRID,A_PH_OFF,A_MOBILE,A_EMAIL,A_PIN,A_FOODLIC,STATE_CD) output INSERTED.ID  VALUES(@A_CODE,@IS_ACT,@PARTY_TYP,@A_PAN,@A_PONO,@A_PODT,@IS_TCS,@M_ID,@BAL_ID,@A_NAME,@A_ADR,@A_CITY,@A_DIST,@A_AREA,@A_DL_NO,@A_DL_NO2,@A_GSTIN,@A_OTHRID,@A_PH_OFF,@A_MOBILE,@A_EMAIL,@A_PIN,@A_FOODLIC,@STATE_CD)", con);
                scmd.Parameters.AddWithValue("@M_ID",        M_ID);
                scmd.Parameters.AddWithValue("@BAL_ID",      BAL_ID);
                scmd.Parameters.AddWithValue("@A_NAME",      A_NAME);
                scmd.Parameters.AddWithValue("@A_ADR",       A_ADR);
                scmd.Parameters.AddWithValue("@A_CITY",      A_CITY);
                scmd.Parameters.AddWithValue("@A_DIST",      A_DIST);
                scmd.Parameters.AddWithValue("@A_AREA",      A_AREA);                
                scmd.Parameters.AddWithValue("@A_DL_NO",     A_DL_NO);
                scmd.Parameters.AddWithValue("@A_DL_NO2",    A_DL_NO2);
                scmd.Parameters.AddWithValue("@A_GSTIN",     A_GSTIN);
                scmd.Parameters.AddWithValue("@A_OTHRID",    A_OTHRID);
                // An office phone longer than 15 characters is cut to its first 15: an
                // 18-character value keeps characters 1 to 15. The field itself is reassigned, so
                // the instance holds the shortened text after the call.
                if (A_PH_OFF.Length > 15)
                {
                    A_PH_OFF = A_PH_OFF.Substring(0, 15);
                }
                scmd.Parameters.AddWithValue("@A_PH_OFF", A_PH_OFF);
                // Same 15-character cut for the mobile number, again written back into the field.
                if (A_MOBILE.Length > 15)
                {
                    A_MOBILE = A_MOBILE.Substring(0, 15);
                }
                scmd.Parameters.AddWithValue("@A_MOBILE", A_MOBILE);
                scmd.Parameters.AddWithValue("@A_EMAIL",     A_EMAIL);
                scmd.Parameters.AddWithValue("@A_PIN",       A_PIN);                
                scmd.Parameters.AddWithValue("@A_FOODLIC",   A_FOODLIC);
                scmd.Parameters.AddWithValue("@STATE_CD",    STATE_CD);
                scmd.Parameters.AddWithValue("@IS_TCS",      IS_TCS);
                scmd.Parameters.AddWithValue("@A_PAN", (A_PAN == null ? "" : A_PAN));
                scmd.Parameters.AddWithValue("@A_PONO", (A_PONO == null ? "" : A_PONO));
                scmd.Parameters.AddWithValue("@A_PODT", (A_PODT == null ? DateTime.Now.Date : A_PODT));
                scmd.Parameters.AddWithValue("@PARTY_TYP", (PARTY_TYP == null ? "" : PARTY_TYP));
                scmd.Parameters.AddWithValue("@IS_ACT", IS_ACT); 
                scmd.Parameters.AddWithValue("@A_CODE", (A_CODE == null ? "" : A_CODE));
                
                con.Open();
                result = (int)scmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }
        #endregion -------------------

        #region ------ UPDATE -----
        /// <summary>
        /// Overwrites every column except ID and FIX_ID on the row whose ID equals the ID field.
        /// Returns 1 when that row exists, and 0 when no row matches or an error occurred.
        /// </summary>
        internal int ModifyAMS()
        {
            int result = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("UPDATE AMS SET A_CODE=@A_CODE,IS_ACT=@IS_ACT,PARTY_TYP=@PARTY_TYP,A_PAN=@A_PAN,A_PONO=@A_PONO,A_PODT=@A_PODT,IS_DISTRB=@IS_DISTRB,IS_TCS=@IS_TCS, M_ID=@M_ID,BAL_ID=@BAL_ID,A_NAME=@A_NAME,A_ADR=@A_ADR,A_CITY=@A_CITY,A_DIST=@A_DIST,A_AREA=@A_AREA,A_DUEDT=@A_DUEDT,A_DL_NO=@A_DL_NO,A_DL_NO2=@A_DL_NO2,A_DL_VAL=@A_DL_VAL,A_GSTIN=@A_GSTIN,A_OTHRID=@A_OTHRID,A_PH_OFF=@A_PH_OFF,A_MOBILE=@A_MOBILE,A_EMAIL=@A_EMAIL,A_PIN=@A_PIN,A_RET_DL_NO=@A_RET_DL_NO,A_RET_DL_NO2=@A_RET_DL_NO2,A_RET_DL_VAL=@A_RET_DL_VAL,A_OPBAL=@A_OPBAL,A_LIMIT=@A_LIMIT,A_FOODLIC=@A_FOODLIC,STATE_CD=@STATE_CD WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID",          ID);
                scmd.Parameters.AddWithValue("@M_ID",        M_ID);
                scmd.Parameters.AddWithValue("@BAL_ID",      BAL_ID);
                scmd.Parameters.AddWithValue("@A_NAME",      A_NAME);
                scmd.Parameters.AddWithValue("@A_ADR",       A_ADR);
                scmd.Parameters.AddWithValue("@A_CITY",      A_CITY);
                scmd.Parameters.AddWithValue("@A_DIST",      A_DIST);
                scmd.Parameters.AddWithValue("@A_AREA",      A_AREA);
                scmd.Parameters.AddWithValue("@A_DUEDT",     A_DUEDT);
                scmd.Parameters.AddWithValue("@A_DL_NO",     A_DL_NO);
                scmd.Parameters.AddWithValue("@A_DL_NO2",    A_DL_NO2);
                // Unlike the inserts, a null date here is written as today's date, not NULL. After
                // a modify, a row that had NULL in A_DL_VAL reads back with the modification date.
                scmd.Parameters.AddWithValue("@A_DL_VAL",    (A_DL_VAL == null ? DateTime.Now.Date : A_DL_VAL));
                scmd.Parameters.AddWithValue("@A_GSTIN",     A_GSTIN);
                scmd.Parameters.AddWithValue("@A_OTHRID",    A_OTHRID);
                scmd.Parameters.AddWithValue("@A_PH_OFF",    A_PH_OFF);
                scmd.Parameters.AddWithValue("@A_MOBILE",    A_MOBILE);
                scmd.Parameters.AddWithValue("@A_EMAIL",     A_EMAIL);
                scmd.Parameters.AddWithValue("@A_PIN",       A_PIN);
                scmd.Parameters.AddWithValue("@A_RET_DL_NO", A_RET_DL_NO);
                scmd.Parameters.AddWithValue("@A_RET_DL_NO2",A_RET_DL_NO2);
                // The retail licence date gets the same treatment: a null field saves today's
                // date.
                scmd.Parameters.AddWithValue("@A_RET_DL_VAL",(A_RET_DL_VAL == null ? DateTime.Now.Date : A_RET_DL_VAL));
                scmd.Parameters.AddWithValue("@A_OPBAL",     A_OPBAL);
                scmd.Parameters.AddWithValue("@A_LIMIT",     A_LIMIT);
                scmd.Parameters.AddWithValue("@A_FOODLIC",   A_FOODLIC);
                scmd.Parameters.AddWithValue("@STATE_CD",    STATE_CD);
                scmd.Parameters.AddWithValue("@IS_TCS",      IS_TCS);
                scmd.Parameters.AddWithValue("@IS_DISTRB",   IS_DISTRB);
                scmd.Parameters.AddWithValue("@A_PAN",       (A_PAN == null ? "" : A_PAN));
                scmd.Parameters.AddWithValue("@A_PONO",      (A_PONO == null ? "" : A_PONO));
                // A_PODT follows the same null-to-today rule as in the inserts, so all three dates
                // in ModifyAMS end up non-NULL.
                scmd.Parameters.AddWithValue("@A_PODT",      (A_PODT == null ? DateTime.Now.Date : A_PODT));
                scmd.Parameters.AddWithValue("@PARTY_TYP",   (PARTY_TYP == null ? "" : PARTY_TYP));
                scmd.Parameters.AddWithValue("@IS_ACT",      IS_ACT);
                scmd.Parameters.AddWithValue("@A_CODE",      (A_CODE == null ? "" : A_CODE));    
                
                con.Open();
                result = scmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Updates only A_DL_NO, A_DL_NO2, A_GSTIN and A_FOODLIC on the row with ID and leaves
        /// every other column untouched. Errors are swallowed without a message and give 0.
        /// </summary>
        internal int ModifyAMS_Gstin_DL_Fssai()
        {
            int result = 0;
            try
            {
                // Only these four fields and ID need to be set before the call. The other fields
                // of the instance are not read.
                SqlCommand scmd = new SqlCommand("UPDATE AMS SET A_DL_NO=@A_DL_NO,A_DL_NO2=@A_DL_NO2,A_GSTIN=@A_GSTIN,A_FOODLIC=@A_FOODLIC WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID", ID);
                scmd.Parameters.AddWithValue("@A_DL_NO",      A_DL_NO);
                scmd.Parameters.AddWithValue("@A_DL_NO2",     A_DL_NO2);
                scmd.Parameters.AddWithValue("@A_GSTIN",      A_GSTIN);                
                scmd.Parameters.AddWithValue("@A_FOODLIC",    A_FOODLIC);
                               
                con.Open();
                result = scmd.ExecuteNonQuery();
                con.Close();
            }
            catch {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Changes only BAL_ID on the row with ID. This moves the party between the debtor,
        /// creditor and general lists that filter on BAL_ID. Returns rows affected, or 0 after a
        /// silent failure.
        /// </summary>
        internal int ModifyAMS_Bal_Id()
        {
            int result = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("UPDATE AMS SET BAL_ID=@BAL_ID WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID", ID);              
                scmd.Parameters.AddWithValue("@BAL_ID",      BAL_ID);                               
                con.Open();
                result = scmd.ExecuteNonQuery();
                con.Close();
            }
            catch {
                con.Close();
            }
            return result;
        }
        #endregion -------------------

        #region ------ DELETE -----        
        /// <summary>
        /// Deletes the row with ID and returns the number of rows removed: 0 when nothing matched
        /// or the delete failed. IsMessage false suppresses the error popup, and the return value
        /// is 0 on failure either way. IsPartyPurchaseSaleExits counts PIT and SBT rows that carry
        /// the same ID.
        /// </summary>
        internal int DeleteAMS(bool IsMessage)
        {
            int result = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("DELETE FROM AMS WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                result = scmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                if (IsMessage)
                {
                    MessageBox.Show(e.ToString());
                }
            }
            return result;
        }
        #endregion -------------------

        #region ------ SELECT -----
        /// <summary>
        /// Every column of every AMS row, in no guaranteed order.
        /// </summary>
        internal DataTable SelectAllAMS()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT * FROM AMS", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                // Load reads all rows from the reader into dt before the connection is closed on
                // the next line.
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Builds one display string per party, for example "Ram, Main Rd, Pune, (X1)". With +
        /// concatenation and SQL Server's default NULL handling, a NULL in any of the four columns
        /// makes TXT NULL. ORDER BY places such rows first.
        /// </summary>
        internal DataTable SelectAllAMSNameAdrCityGstin()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT ID,(A_NAME+', '+A_ADR+', '+A_CITY+', ('+A_GSTIN+')') AS TXT FROM AMS ORDER BY TXT", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Columns for a Tally export. The inner joins drop any party whose STATE_CD has no STATLST
        /// row or whose BAL_ID has no BAL row.
        /// </summary>
        internal DataTable SelectAllAMS_Tally()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT AMS.A_NAME, AMS.A_ADR, AMS.A_CITY, AMS.A_DIST,AMS.A_PIN, AMS.A_MOBILE, AMS.A_GSTIN, BAL.F_HEADS, AMS.A_OPBAL, STATLST.S_NAME FROM  AMS INNER JOIN STATLST ON AMS.STATE_CD = STATLST.ID INNER JOIN BAL ON AMS.BAL_ID = BAL.ID", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }        

        /// <summary>
        /// Only parties whose FIX_ID is set. These are the only rows for which GetAMSDetailByID
        /// yields a non-null FIX_ID.
        /// </summary>
        internal DataTable SelectAllAMSFixIDOnly()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT * FROM AMS WHERE FIX_ID IS NOT NULL", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Chooses one query per PARTY_TYPE. Each returns at most 200 rows of ID, name, address,
        /// city, GSTIN, phones and BAL.F_SHEDULE, where A_NAME matches as a prefix of the name or
        /// equals A_CODE. There is no ORDER BY, so which 200 rows come back is not fixed when more
        /// match.
        /// </summary>
        internal DataTable getSearchParty(EntryStaticMember.PARTY_TYPE pt)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = null;
                SqlDataReader rdr;
                switch (pt)
                { 
                    // No BAL_ID or state filter. Only @A_NAME is needed, and it is added after the
                    // switch.
                    case EntryStaticMember.PARTY_TYPE.ALL_PARTY:
                        // Example: A_NAME "Ra" matches "Ram Traders" and "Rasik Stores" by name,
                        // but matches A_CODE only when the code is exactly "Ra". Any % or _ typed
                        // into A_NAME still acts as a LIKE wildcard.
                        scmd = new SqlCommand("SELECT TOP(200) AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%') OR (A_CODE=@A_NAME)", con);
                        break;
                    case EntryStaticMember.PARTY_TYPE.ALL_GENRAL:
                        // General parties are those whose BAL_ID equals neither the creditor nor
                        // the debtor id.
                        scmd = new SqlCommand("SELECT  TOP(200) AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND (BAL_ID!=@BAL_ID AND BAL_ID!=@BAL_ID2)", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        scmd.Parameters.AddWithValue("@BAL_ID2", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        break;
                    // Debtors only, in any state.
                    case EntryStaticMember.PARTY_TYPE.ALL_DEBTOR:
                        scmd = new SqlCommand("SELECT TOP(200)  AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND BAL_ID=@BAL_ID", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        break;
                    // Debtors in the same state as clsStaticMember.STATE_CODE. Example: if
                    // getStateIdByCode resolves that code to 5, only rows with STATE_CD 5 qualify.
                    case EntryStaticMember.PARTY_TYPE.DEBTOR_LOCAL:
                        scmd = new SqlCommand("SELECT TOP(200)  AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND BAL_ID=@BAL_ID AND STATE_CD=@STATE_CD", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    // Debtors whose STATE_CD differs from that state id. With the same example,
                    // every debtor not in state 5 qualifies.
                    case EntryStaticMember.PARTY_TYPE.DEBTOR_IGST:
                        scmd = new SqlCommand("SELECT TOP(200)  AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND BAL_ID=@BAL_ID AND STATE_CD!=@STATE_CD", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    // Creditors only, in any state.
                    case EntryStaticMember.PARTY_TYPE.ALL_CREDTOR:
                        scmd = new SqlCommand("SELECT TOP(200)  AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND BAL_ID=@BAL_ID", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        break;
                    // Creditors in the same state as clsStaticMember.STATE_CODE.
                    case EntryStaticMember.PARTY_TYPE.CREDTOR_LOCAL:
                        scmd = new SqlCommand("SELECT  TOP(200) AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND BAL_ID=@BAL_ID AND STATE_CD=@STATE_CD", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    // Creditors in any other state.
                    case EntryStaticMember.PARTY_TYPE.CREDTOR_IGST:
                        scmd = new SqlCommand("SELECT  TOP(200)  AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND BAL_ID=@BAL_ID AND STATE_CD!=@STATE_CD", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    // Parties whose BAL_ID is either the debtor id or the creditor id, in any
                    // state. @BAL_ID_DEBTOR and @BAL_ID_CRDITRO carry the two ids.
                    case EntryStaticMember.PARTY_TYPE.ALL_DEBTOR_AND_CREDITOR_ALL:
                        scmd = new SqlCommand("SELECT TOP(200)  AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND (BAL_ID=@BAL_ID_DEBTOR OR BAL_ID=@BAL_ID_CRDITRO)", con);
                        scmd.Parameters.AddWithValue("@BAL_ID_DEBTOR", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        scmd.Parameters.AddWithValue("@BAL_ID_CRDITRO", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS)); 
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        break;
                    // Debtors and creditors restricted to the same state as
                    // clsStaticMember.STATE_CODE.
                    case EntryStaticMember.PARTY_TYPE.ALL_DEBTOR_AND_CREDITOR_LOCAL:
                        scmd = new SqlCommand("SELECT TOP(200)  AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND (BAL_ID=@BAL_ID_DEBTOR OR BAL_ID=@BAL_ID_CRDITRO) AND STATE_CD=@STATE_CD", con);
                        scmd.Parameters.AddWithValue("@BAL_ID_DEBTOR", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        scmd.Parameters.AddWithValue("@BAL_ID_CRDITRO", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS)); 
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    // Debtors and creditors restricted to other states.
                    case EntryStaticMember.PARTY_TYPE.ALL_DEBTOR_AND_CREDITOR_IGST:
                        scmd = new SqlCommand("SELECT  TOP(200) AMS.ID,AMS.A_NAME,AMS.A_ADR,AMS.A_CITY,AMS.A_GSTIN,AMS.A_PH_OFF,AMS.A_MOBILE,BAL.F_SHEDULE FROM AMS INNER JOIN BAL ON AMS.BAL_ID=BAL.ID WHERE (A_NAME LIKE @A_NAME+'%' OR A_CODE=@A_NAME) AND (BAL_ID=@BAL_ID_DEBTOR OR BAL_ID=@BAL_ID_CRDITRO)  AND STATE_CD!=@STATE_CD", con);
                        scmd.Parameters.AddWithValue("@BAL_ID_DEBTOR", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        scmd.Parameters.AddWithValue("@BAL_ID_CRDITRO", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS)); 
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE)); 
                        break;
                }
                // Every query above refers to @A_NAME, so it is bound once here after the switch
                // rather than in each case.
                scmd.Parameters.AddWithValue("@A_NAME", A_NAME);
                con.Open();
                rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Uses the same party-type rules as getSearchParty, without the name filter or the 200-row
        /// limit, and sorted by A_NAME. It returns only ID, name, address, city and GSTIN. Any
        /// error gives an empty table with no message.
        /// </summary>
        internal DataTable getSearchPartyWhitoutSearch(EntryStaticMember.PARTY_TYPE pt)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = null;
                SqlDataReader rdr;
                switch (pt)
                {                    
                    case EntryStaticMember.PARTY_TYPE.ALL_PARTY:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS ORDER BY A_NAME ", con);
                        break;
                    case EntryStaticMember.PARTY_TYPE.ALL_GENRAL:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS WHERE (BAL_ID!=@BAL_ID AND BAL_ID!=@BAL_ID2) ORDER BY A_NAME", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        scmd.Parameters.AddWithValue("@BAL_ID2", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        break;
                    case EntryStaticMember.PARTY_TYPE.ALL_DEBTOR:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS WHERE BAL_ID=@BAL_ID ORDER BY A_NAME", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        break;
                    case EntryStaticMember.PARTY_TYPE.DEBTOR_LOCAL:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS WHERE BAL_ID=@BAL_ID AND STATE_CD=@STATE_CD ORDER BY A_NAME", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    case EntryStaticMember.PARTY_TYPE.DEBTOR_IGST:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS WHERE BAL_ID=@BAL_ID AND STATE_CD!=@STATE_CD ORDER BY A_NAME", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    case EntryStaticMember.PARTY_TYPE.ALL_CREDTOR:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS WHERE  BAL_ID=@BAL_ID ORDER BY A_NAME", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        break;
                    case EntryStaticMember.PARTY_TYPE.CREDTOR_LOCAL:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS WHERE  BAL_ID=@BAL_ID AND STATE_CD=@STATE_CD ORDER BY A_NAME", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                    case EntryStaticMember.PARTY_TYPE.CREDTOR_IGST:
                        scmd = new SqlCommand("SELECT ID,A_NAME,A_ADR,A_CITY,A_GSTIN FROM AMS WHERE BAL_ID=@BAL_ID AND STATE_CD!=@STATE_CD ORDER BY A_NAME", con);
                        scmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                        scmd.Parameters.AddWithValue("@STATE_CD", clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE));
                        break;
                }
                con.Open();
                rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch
            {
                con.Close();                
            }
            return dt;
        }        
        
        /// <summary>
        /// Loads the row with ID into the fields. Values are read by position, so each index must
        /// match the order of the SELECT list: 0 is M_ID, 1 is BAL_ID, and so on up to 32 for
        /// A_CODE.
        /// </summary>
        internal void GetAMSDetailByID()
        {
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,A_DIST,A_AREA,A_DUEDT,A_DL_NO,A_DL_NO2,A_DL_VAL,A_GSTIN,A_OTHRID,A_PH_OFF,A_MOBILE,A_EMAIL,A_PIN,A_RET_DL_NO,A_RET_DL_NO2,A_RET_DL_VAL,A_OPBAL,A_LIMIT,A_FOODLIC,STATE_CD,IS_TCS,FIX_ID,IS_DISTRB,A_PAN,A_PONO,A_PODT,PARTY_TYP,IS_ACT,A_CODE FROM AMS WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                
                SqlDataReader rdr = scmd.ExecuteReader();
                // When no row has this ID, Read returns false and the first column access throws.
                // The catch shows the error, and the fields keep whatever they held before.
                rdr.Read();
                // Starts at index 1 because index 0 holds M_ID. BAL_ID is cast without a NULL
                // check, so the column must hold an int.
                BAL_ID                 = (int)rdr[1];
                A_NAME                 = rdr[2].ToString();
                A_ADR                  = rdr[3].ToString();
                A_CITY                 = rdr[4].ToString();
                A_DIST                 = rdr[5].ToString();
                A_AREA                 = rdr[6].ToString();
                // The NULL-guarded reads here and below leave the field unchanged rather than
                // resetting it. A reused instance can therefore carry a value from an earlier row.
                if (rdr[7] != DBNull.Value)
                {
                    A_DUEDT = (int)rdr[7];
                }
                A_DL_NO = rdr[8].ToString();
                A_DL_NO2 = rdr[9].ToString();
                if (rdr[10] != DBNull.Value)
                {
                    A_DL_VAL = (DateTime)rdr[10];
                }                
                A_GSTIN = rdr[11].ToString();
                A_OTHRID = rdr[12].ToString();
                A_PH_OFF = rdr[13].ToString();
                A_MOBILE = rdr[14].ToString();
                A_EMAIL = rdr[15].ToString();
                A_PIN = rdr[16].ToString();
                A_RET_DL_NO = rdr[17].ToString();
                A_RET_DL_NO2 = rdr[18].ToString();
                if (rdr[19] != DBNull.Value)
                {
                    A_RET_DL_VAL = (DateTime)rdr[19];
                }                
                if (rdr[20] != DBNull.Value)
                {
                    A_OPBAL = (Decimal)rdr[20];
                }                
                if (rdr[21] != DBNull.Value)
                {
                    A_LIMIT = (Decimal)rdr[21];
                }
                A_FOODLIC = rdr[22].ToString();
                if (rdr[23] != DBNull.Value)
                {
                    STATE_CD = (int)rdr[23];
                }
                // A direct cast, so IS_TCS must be non-NULL or the read throws and stops partway.
                IS_TCS = (bool)rdr[24];
                // NULL becomes null. Otherwise the boxed int is unboxed into int?.
                FIX_ID = (rdr[25] != DBNull.Value?(int?)rdr[25]:null);
                // A NULL value reads as false.
                IS_DISTRB = (rdr[26] != DBNull.Value && (bool)rdr[26]);
                // A_PAN, A_PONO and A_PODT use direct casts, so a NULL in any of them throws. The
                // inserts and updates always write these three columns with non-null values.
                A_PAN = (string)rdr[27];
                A_PONO = (string)rdr[28];
                A_PODT = (DateTime)rdr[29];
                // Example: NULL or "" gives "W", and "R" stays "R".
                PARTY_TYP = (rdr[30] == DBNull.Value || rdr[30].ToString() == "" ? "W" : (string)rdr[30]);
                // A NULL value counts as active, giving true.
                IS_ACT = (rdr[31] == DBNull.Value || (bool)rdr[31]);
                // NULL becomes "". Any other value goes through ToString.
                A_CODE = (rdr[32] == DBNull.Value ? "" : rdr[32].ToString());
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
        }     

        /// <summary>
        /// Runs the given SQL text exactly as passed, with no parameters. Any error gives an empty
        /// table and shows no message.
        /// </summary>
        internal DataTable GetDataTable(string SqlQuery)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand(SqlQuery, con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns ID plus "name, address, city" for parties whose BAL_ID equals this instance's
        /// BAL_ID, so set BAL_ID first. A NULL in any of the three text columns makes ADR NULL.
        /// </summary>
        internal DataTable getListDebtorCreditor()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT AMS.ID,(AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY )AS ADR  FROM AMS WHERE BAL_ID=@BAL_ID", con);
                scmd.Parameters.AddWithValue("@BAL_ID", this.BAL_ID);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal DataTable getAmsAll_Fr_ChngFldWise_Like_Name(string SqlQuery)
        {
            DataTable dt = new DataTable();
            try
            {
                if (!string.IsNullOrEmpty(A_NAME))
                {
                    SqlQuery += " WHERE A_NAME LIKE @A_NAME+'%'";
                }
                SqlCommand scmd = new SqlCommand(SqlQuery, con);
                scmd.Parameters.AddWithValue("@A_NAME", A_NAME);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.Message);
            }
            return dt;
        }
        
        /// <summary>
        /// Always filters on the BAL_ID field, and adds the name-prefix condition only when A_NAME
        /// is non-empty. Like the method above, the caller's query must accept an appended WHERE.
        /// </summary>
        internal DataTable getAmsAll_Fr_ChngFldWise_DbrOrCdr_Like_Name(string SqlQuery)
        {
            DataTable dt = new DataTable();
            try
            {
                if (string.IsNullOrEmpty(A_NAME))
                {
                    SqlQuery += " WHERE BAL_ID=@BAL_ID ";
                }
                else
                {
                    SqlQuery += " WHERE BAL_ID=@BAL_ID AND A_NAME LIKE @A_NAME+'%'";
                }
                SqlCommand scmd = new SqlCommand(SqlQuery, con);
                scmd.Parameters.AddWithValue("@BAL_ID", BAL_ID);
                scmd.Parameters.AddWithValue("@A_NAME", A_NAME);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.Message);
            }
            return dt;
        }

        /// <summary>
        /// Keeps parties whose BAL_ID is neither the creditor nor the debtor id, optionally
        /// narrowed by name prefix. Both ids are resolved on every call.
        /// </summary>
        internal DataTable getAmsAll_Fr_ChngFldWise_GnrlAc_Like_Name(string SqlQuery)
        {
            DataTable dt = new DataTable();
            try
            {
                if (string.IsNullOrEmpty(A_NAME))
                {
                    SqlQuery += " WHERE (BAL_ID!=@BAL_ID1 AND BAL_ID!=@BAL_ID2) ";
                }
                else
                {
                    SqlQuery += " WHERE (BAL_ID!=@BAL_ID1 AND BAL_ID!=@BAL_ID2) AND A_NAME LIKE @A_NAME+'%'";
                }
                SqlCommand scmd = new SqlCommand(SqlQuery, con);
                scmd.Parameters.AddWithValue("@BAL_ID1", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                scmd.Parameters.AddWithValue("@BAL_ID2", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                scmd.Parameters.AddWithValue("@A_NAME", A_NAME);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.Message);
            }
            return dt;
        }

        /// <summary>
        /// Distinct values of the column across all parties, with NULLs excluded. Empty strings are
        /// not NULL, so "" can appear as one entry.
        /// </summary>
        internal DataTable getAllDistinctArea()
        {
            DataTable result = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT DISTINCT A_AREA FROM AMS WHERE A_AREA IS NOT NULL", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                result.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Same pattern for A_DIST: one row per distinct non-NULL district text.
        /// </summary>
        internal DataTable getAllDistinctDistrict()
        {
            DataTable result = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT DISTINCT A_DIST FROM AMS WHERE A_DIST IS NOT NULL", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                result.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Same pattern for A_CITY.
        /// </summary>
        internal DataTable getAllDistinctCity()
        {
            DataTable result = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT DISTINCT A_CITY FROM AMS WHERE A_CITY IS NOT NULL", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                result.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Same pattern for A_ADR.
        /// </summary>
        internal DataTable getAllDistinctAdr()
        {
            DataTable result = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT DISTINCT A_ADR FROM AMS WHERE A_ADR IS NOT NULL", con);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                result.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }       

        /// <summary>
        /// Adds the PIT rows and the SBT rows whose AMS_ID equals ID. Example: 2 PIT rows and 0 SBT
        /// rows give 2, and 2 &gt; 0 gives true. Because an error also returns false, false alone
        /// does not prove the party is unused.
        /// </summary>
        internal bool IsPartyPurchaseSaleExits()
        {
            bool result = false;
            try
            {
                // The same ID is bound to two named parameters, one for each subquery.
                SqlCommand scmd = new SqlCommand("SELECT  (SELECT COUNT(AMS_ID) FROM PIT WHERE PIT.AMS_ID=@PIT_AMS_ID) + (SELECT COUNT(AMS_ID) FROM SBT WHERE SBT.AMS_ID=@SBT_AMS_ID) AS CNT", con);
                scmd.Parameters.AddWithValue("@PIT_AMS_ID", ID);
                scmd.Parameters.AddWithValue("@SBT_AMS_ID", ID);
                con.Open();
                if ((int)scmd.ExecuteScalar() > 0)
                {
                    result = true;
                }
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Parties that have FAT rows with FAT.M_ID equal to M_ID and that belong to the BAL_ID
        /// field's group. The join links FAT.A_CODE to AMS.ID. DISTINCT reduces several FAT rows
        /// for one party to a single row.
        /// </summary>
        internal DataTable getPartyListAllLaderPrintCreditorDebtor()
        {
            DataTable dt = new DataTable();
             try
            {
                SqlCommand scmd = new SqlCommand("SELECT DISTINCT AMS.ID, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE FAT.M_ID=@M_ID AND AMS.BAL_ID=@BAL_ID", con);
                scmd.Parameters.AddWithValue("@M_ID", M_ID);
                scmd.Parameters.AddWithValue("@BAL_ID", BAL_ID);
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Same FAT.M_ID filter as the list above, but keeps parties outside both the creditor and
        /// debtor groups.
        /// </summary>
        internal DataTable getPartyListAllLaderPrintGenral()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT DISTINCT AMS.ID, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE FAT.M_ID=@M_ID AND (AMS.BAL_ID!=@CR AND AMS.BAL_ID!=@DR) ", con);
                scmd.Parameters.AddWithValue("@M_ID", M_ID);
                // These two group ids are resolved from their GL codes through getBalIdByGlCode.
                scmd.Parameters.AddWithValue("@CR", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS));
                scmd.Parameters.AddWithValue("@DR", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
                con.Open();
                SqlDataReader rdr = scmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }
               

        /// <summary>
        /// Finds another party with the same GSTIN, excluding the row with this ID. Example: ID 12
        /// with a GSTIN also held by row 40 returns 40, and no match returns 0. With several
        /// matches ExecuteScalar gives the first row read, so only one id comes back.
        /// </summary>
        internal int getIdByGstinAndsAmsId()
        {
            int result = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT ID FROM AMS WHERE A_GSTIN=@A_GSTIN AND ID!=@ID", con);
                scmd.Parameters.AddWithValue("@A_GSTIN", A_GSTIN);
                scmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                object temp = scmd.ExecuteScalar();
                con.Close();
                // ExecuteScalar returns null when no row matches, and DBNull when the first value
                // is NULL. Both cases leave result at 0.
                if (temp != null && temp != DBNull.Value)
                {
                    result = (int)temp;
                }
            }                
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the ID of the row whose A_CODE equals the A_CODE field. It returns null when no
        /// row matches or an error occurs, and the first row read when several rows share the code.
        /// </summary>
        internal int? getIdByACODE()
        {
            int? result = null;
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT ID FROM AMS WHERE A_CODE=@A_CODE", con);
                scmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                con.Open();
                object temp = scmd.ExecuteScalar();
                con.Close();
                // The type test does the same job as comparing with DBNull.Value.
                if (temp != null && temp.GetType() != typeof(DBNull))
                {
                    // A boxed int unboxes directly to int?, so no intermediate int cast is needed.
                    result = (int?)temp;
                }
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }
        #endregion -------------------

    }
}
