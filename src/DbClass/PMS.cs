/*
 * Maps rows of the PMS table to and from a plain object. Callers fill the public fields, then call
 * one method; that method builds a parameterised SQL command from the fields, opens the shared
 * connection, runs the command and closes the connection again. Writes return the affected-row
 * count or the new ID, lookups return a DataTable or an ID, and GetPMSDetailByID instead copies
 * one row back into the fields. Every method catches any exception, closes the connection, shows
 * the exception text in a message box and returns its default result (0, null or an empty table),
 * so to a caller a failure looks the same as nothing found or nothing changed. The server is
 * chosen once, in the constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.DbClass {
    public class PMS {
        /// <summary>
        /// Connection chosen by the constructor and shared by every method. Each method opens it
        /// just before executing and closes it afterwards, so it has to be closed when a method
        /// starts; opening a SqlConnection that is already open throws.
        /// </summary>
        SqlConnection con;

        /// <summary>
        /// Row key: the WHERE filter for ModifyPMS, DeletePMS, ModifyMfd, ModifyOrder,
        /// ModifyBarcode, GetPMSDetailByID, getRowForWtoRCopy and getIdById. The insert methods
        /// never read it, and SavePMSReturnId does not set it.
        /// </summary>
        public int ID;
        /// <summary>
        /// Written by both insert methods but not by ModifyPMS, whose SET list leaves the stored
        /// M_ID unchanged. GetPMSDetailByID does not read it back.
        /// </summary>
        public int M_ID;
        /// <summary>
        /// Saved as given. In SelectAllPMS_By_Name and Select_PMS_by_Name it is the search text
        /// instead, matched as a prefix.
        /// </summary>
        public string P_NAME;

        public string P_PACKING;

        /// <summary>
        /// This field and the other plain decimal fields (F_SGST to F_PERUNIT, F_STRATE, F_TRADE,
        /// F_MRP) are saved as given and read back with direct decimal casts. A NULL in one of
        /// those columns makes that cast in GetPMSDetailByID throw.
        /// </summary>
        public decimal F_CGST;

        public decimal F_SGST;

        public decimal F_IGST;

        public decimal F_CASE;

        public decimal F_PERBOX;

        public decimal F_PERUNIT;

        /// <summary>
        /// Read back with a direct int cast, so a NULL column throws the same way as the decimal
        /// fields.
        /// </summary>
        public int F_MINSTOCK;

        /// <summary>
        /// Shown under the alias [Company] in the barcode listing. It is saved as given and read
        /// back with ToString, so NULL loads as an empty string. It is the filter in the company
        /// queries; in the two listing methods, null means no company filter. In
        /// getProductListAll_By_CompnayMultiple it holds several values joined by "','".
        /// </summary>
        public string F_MFD;

        /// <summary>
        /// Read back with ToString, so a NULL column loads as an empty string.
        /// </summary>
        public string F_ORMFD;

        public decimal F_STRATE;

        public decimal F_TRADE;

        public decimal F_MRP;

        /// <summary>
        /// Read back with a direct int cast; a NULL column throws.
        /// </summary>
        public int UNIT_CODE;

        /// <summary>
        /// Null is stored as NULL and NULL loads back as null. In
        /// getProductListAll_By_DivisonMultiple it holds several values joined by "','".
        /// </summary>
        public string P_DIVISION;

        public string F_LTEXTRA;

        public bool F_COR;

        public decimal F_WEIGHT;

        public string F_PDEAL;

        public decimal DISC_PRCNT;

        public decimal F_MAXDISC;

        public string F_RACKNO;

        /// <summary>
        /// Null is stored as NULL. It joins to SALT.ID in the SALT listings and filters
        /// SelectAllPMS_For_Listing_SaltWise. SavePMSReturnId does not write this column.
        /// </summary>
        public int? SALT_ID;

        /// <summary>
        /// NULL in the column loads as false.
        /// </summary>
        public bool IS_NORCO;

        public int? F_DRUGACT;

        public string F_GROUP;

        /// <summary>
        /// Key for ModifyBarcode, where null clears the column to NULL, and for getIdByBarcode.
        /// </summary>
        public string F_BARCODE;

        /// <summary>
        /// Null is stored as NULL but loads back as an empty string. A load-then-ModifyPMS round
        /// trip therefore turns a NULL into ''.
        /// </summary>
        public string F_UNQCODE;

        /// <summary>
        /// NULL in this column or in F_CESSAMT loads as 0.
        /// </summary>
        public decimal F_CESSRATE;

        public decimal F_CESSAMT;

        /// <summary>
        /// Null is stored as an empty string, never as NULL. SelectAll_Only_PdType excludes only
        /// NULL, so such rows show up there as an empty entry.
        /// </summary>
        public string F_PDTYPE;

        public bool IS_ORD;

        /// <summary>
        /// Null is stored as an empty string. It is the lookup key for getIdByPCODE and the
        /// exact-match alternative in Select_PMS_by_Name.
        /// </summary>
        public string P_CODE;

        /// <summary>
        /// Null is stored as NULL. It is read back through Convert.ToInt32, so any numeric column
        /// type converts.
        /// </summary>
        public int? DEF_SALE_OPT;

        /// <summary>
        /// Picks the connection once per instance. Only the exact, case-sensitive string "YES"
        /// selects clsConMgr_Ret; any other value, null included, uses clsConMgr. Changing the flag
        /// later does not affect instances that already exist.
        /// </summary>
        public PMS() {
            if (clsStaticMember.IS_PUR_OTH_SRVR == "YES") {
                con = clsConMgr_Ret.GetConnecion();
            } else {
                con = clsConMgr.GetConnecion();
            }
        }

        /// <summary>
        /// Inserts one row built from the fields and returns the count from ExecuteNonQuery, 1 on
        /// success. The generated ID is not returned; SavePMSReturnId does that.
        /// </summary>
        internal int SavePMS() {
            int result = 0;
            try {
                SqlCommand cmd = new SqlCommand("INSERT INTO PMS(DEF_SALE_OPT,P_CODE,IS_ORD,IS_NORCO,F_PDTYPE,F_CESSRATE,F_CESSAMT,F_UNQCODE,SALT_ID,P_DIVISION,M_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_CASE,F_PERBOX,F_PERUNIT,F_MINSTOCK,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_MRP,UNIT_CODE) VALUES(@DEF_SALE_OPT,@P_CODE,@IS_ORD,@IS_NORCO,@F_PDTYPE,@F_CESSRATE,@F_CESSAMT,@F_UNQCODE,@SALT_ID,@P_DIVISION,@M_ID,@P_NAME,@P_PACKING,@F_CGST,@F_SGST,@F_IGST,@F_CASE,@F_PERBOX,@F_PERUNIT,@F_MINSTOCK,@F_MFD,@F_ORMFD,@F_STRATE,@F_TRADE,@F_MRP,@UNIT_CODE)", con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME);
                cmd.Parameters.AddWithValue("@P_PACKING", this.P_PACKING);
                cmd.Parameters.AddWithValue("@F_CGST", this.F_CGST);
                cmd.Parameters.AddWithValue("@F_SGST", this.F_SGST);
                cmd.Parameters.AddWithValue("@F_IGST", this.F_IGST);
                cmd.Parameters.AddWithValue("@F_CASE", this.F_CASE);
                cmd.Parameters.AddWithValue("@F_PERBOX", this.F_PERBOX);
                cmd.Parameters.AddWithValue("@F_PERUNIT", this.F_PERUNIT);
                cmd.Parameters.AddWithValue("@F_MINSTOCK", this.F_MINSTOCK);
                cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD);
                cmd.Parameters.AddWithValue("@F_ORMFD", this.F_ORMFD);
                cmd.Parameters.AddWithValue("@F_STRATE", this.F_STRATE);
                cmd.Parameters.AddWithValue("@F_TRADE", this.F_TRADE);
                cmd.Parameters.AddWithValue("@F_MRP", this.F_MRP);
                cmd.Parameters.AddWithValue("@UNIT_CODE", this.UNIT_CODE);
                // P_DIVISION, SALT_ID, F_UNQCODE and DEF_SALE_OPT go in as NULL when unset, while
                // F_PDTYPE and P_CODE go in as empty strings. The (object) casts give both
                // branches of each ?: a common type.
                cmd.Parameters.AddWithValue("@P_DIVISION", this.P_DIVISION ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@SALT_ID", !this.SALT_ID.HasValue ? (object)DBNull.Value : this.SALT_ID);
                cmd.Parameters.AddWithValue("@F_UNQCODE", (this.F_UNQCODE ?? (object)DBNull.Value));
                cmd.Parameters.AddWithValue("@F_CESSRATE", this.F_CESSRATE);
                cmd.Parameters.AddWithValue("@F_CESSAMT", this.F_CESSAMT);
                cmd.Parameters.AddWithValue("@F_PDTYPE", F_PDTYPE == null ? "" : F_PDTYPE);
                cmd.Parameters.AddWithValue("@IS_NORCO", IS_NORCO);

                cmd.Parameters.AddWithValue("@IS_ORD", IS_ORD);
                cmd.Parameters.AddWithValue("@P_CODE", P_CODE == null ? "" : P_CODE);
                cmd.Parameters.AddWithValue("@DEF_SALE_OPT", !this.DEF_SALE_OPT.HasValue ? (object)DBNull.Value : this.DEF_SALE_OPT);


                // Opened only after every parameter is added. The catch also calls Close, which
                // does nothing on a connection that is already closed.
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal int SavePMSReturnId() {
            int result = 0;
            try {
                // Same insert as SavePMS but without the SALT_ID column. OUTPUT INSERTED.ID makes
                // the statement return the generated ID as a one-row, one-column result.
                SqlCommand cmd = new SqlCommand("INSERT INTO PMS(DEF_SALE_OPT,P_CODE,IS_ORD,IS_NORCO,F_PDTYPE,F_CESSRATE,F_CESSAMT,F_UNQCODE,P_DIVISION,M_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_CASE,F_PERBOX,F_PERUNIT,F_MINSTOCK,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_MRP,UNIT_CODE) output INSERTED.ID  VALUES(@DEF_SALE_OPT,@P_CODE,@IS_ORD,@IS_NORCO,@F_PDTYPE,@F_CESSRATE,@F_CESSAMT,@F_UNQCODE,@P_DIVISION,@M_ID,@P_NAME,@P_PACKING,@F_CGST,@F_SGST,@F_IGST,@F_CASE,@F_PERBOX,@F_PERUNIT,@F_MINSTOCK,@F_MFD,@F_ORMFD,@F_STRATE,@F_TRADE,@F_MRP,@UNIT_CODE)", con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME);
                cmd.Parameters.AddWithValue("@P_PACKING", this.P_PACKING);
                cmd.Parameters.AddWithValue("@F_CGST", this.F_CGST);
                cmd.Parameters.AddWithValue("@F_SGST", this.F_SGST);
                cmd.Parameters.AddWithValue("@F_IGST", this.F_IGST);
                cmd.Parameters.AddWithValue("@F_CASE", this.F_CASE);
                cmd.Parameters.AddWithValue("@F_PERBOX", this.F_PERBOX);
                cmd.Parameters.AddWithValue("@F_PERUNIT", this.F_PERUNIT);
                cmd.Parameters.AddWithValue("@F_MINSTOCK", this.F_MINSTOCK);
                cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD);
                cmd.Parameters.AddWithValue("@F_ORMFD", this.F_ORMFD);
                cmd.Parameters.AddWithValue("@F_STRATE", this.F_STRATE);
                cmd.Parameters.AddWithValue("@F_TRADE", this.F_TRADE);
                cmd.Parameters.AddWithValue("@F_MRP", this.F_MRP);
                cmd.Parameters.AddWithValue("@UNIT_CODE", this.UNIT_CODE);
                cmd.Parameters.AddWithValue("@P_DIVISION", this.P_DIVISION ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_UNQCODE", (this.F_UNQCODE ?? (object)DBNull.Value));
                cmd.Parameters.AddWithValue("@F_CESSRATE", this.F_CESSRATE);
                cmd.Parameters.AddWithValue("@F_CESSAMT", this.F_CESSAMT);
                cmd.Parameters.AddWithValue("@F_PDTYPE", F_PDTYPE == null ? "" : F_PDTYPE);
                cmd.Parameters.AddWithValue("@IS_NORCO", IS_NORCO);
                cmd.Parameters.AddWithValue("@IS_ORD", IS_ORD);
                cmd.Parameters.AddWithValue("@P_CODE", P_CODE == null ? "" : P_CODE);
                cmd.Parameters.AddWithValue("@DEF_SALE_OPT", !this.DEF_SALE_OPT.HasValue ? (object)DBNull.Value : this.DEF_SALE_OPT);
                con.Open();
                // ExecuteScalar reads that single value. The (int) cast needs ID to come back as
                // an int; otherwise it throws and 0 is returned. The ID is returned but not stored
                // in this.ID.
                result = (int)cmd.ExecuteScalar();
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal int ModifyPMS() {
            int result = 0;
            try {
                // Overwrites every column in the SET list for the row whose ID equals @ID; M_ID is
                // not in that list. Returns rows affected, so 0 means no row had that ID or an
                // error was shown.
                SqlCommand cmd = new SqlCommand("UPDATE PMS SET DEF_SALE_OPT=@DEF_SALE_OPT,P_CODE=@P_CODE,IS_ORD=@IS_ORD,IS_NORCO=@IS_NORCO,F_PDTYPE=@F_PDTYPE,F_CESSRATE=@F_CESSRATE,F_CESSAMT=@F_CESSAMT,F_UNQCODE=@F_UNQCODE,SALT_ID=@SALT_ID,P_DIVISION=@P_DIVISION,P_NAME=@P_NAME,P_PACKING=@P_PACKING,F_CGST=@F_CGST,F_SGST=@F_SGST,F_IGST=@F_IGST,F_CASE=@F_CASE,F_PERBOX=@F_PERBOX,F_PERUNIT=@F_PERUNIT,F_MINSTOCK=@F_MINSTOCK,F_MFD=@F_MFD,F_ORMFD=@F_ORMFD,F_STRATE=@F_STRATE,F_TRADE=@F_TRADE,F_MRP=@F_MRP,UNIT_CODE=@UNIT_CODE WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME);
                cmd.Parameters.AddWithValue("@P_PACKING", this.P_PACKING);
                cmd.Parameters.AddWithValue("@F_CGST", this.F_CGST);
                cmd.Parameters.AddWithValue("@F_SGST", this.F_SGST);
                cmd.Parameters.AddWithValue("@F_IGST", this.F_IGST);
                cmd.Parameters.AddWithValue("@F_CASE", this.F_CASE);
                cmd.Parameters.AddWithValue("@F_PERBOX", this.F_PERBOX);
                cmd.Parameters.AddWithValue("@F_PERUNIT", this.F_PERUNIT);
                cmd.Parameters.AddWithValue("@F_MINSTOCK", this.F_MINSTOCK);
                cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD);
                cmd.Parameters.AddWithValue("@F_ORMFD", this.F_ORMFD);
                cmd.Parameters.AddWithValue("@F_STRATE", this.F_STRATE);
                cmd.Parameters.AddWithValue("@F_TRADE", this.F_TRADE);
                cmd.Parameters.AddWithValue("@F_MRP", this.F_MRP);
                cmd.Parameters.AddWithValue("@UNIT_CODE", this.UNIT_CODE);
                cmd.Parameters.AddWithValue("@P_DIVISION", this.P_DIVISION ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@SALT_ID", !this.SALT_ID.HasValue ? (object)DBNull.Value : this.SALT_ID);
                cmd.Parameters.AddWithValue("@F_UNQCODE", (this.F_UNQCODE ?? (object)DBNull.Value));
                cmd.Parameters.AddWithValue("@F_CESSRATE", this.F_CESSRATE);
                cmd.Parameters.AddWithValue("@F_CESSAMT", this.F_CESSAMT);
                cmd.Parameters.AddWithValue("@F_PDTYPE", F_PDTYPE == null ? "" : F_PDTYPE);
                cmd.Parameters.AddWithValue("@IS_NORCO", IS_NORCO);
                cmd.Parameters.AddWithValue("@IS_ORD", IS_ORD);
                cmd.Parameters.AddWithValue("@P_CODE", P_CODE == null ? "" : P_CODE);
                cmd.Parameters.AddWithValue("@DEF_SALE_OPT", !this.DEF_SALE_OPT.HasValue ? (object)DBNull.Value : this.DEF_SALE_OPT);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns 1 when a row with this ID existed and 0 when none did. A database error is shown
        /// and also returns 0.
        /// </summary>
        internal int DeletePMS() {
            int result = 0;
            try {
                SqlCommand cmd = new SqlCommand("DELETE FROM PMS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns every column of every row. DataTable.Load reads the whole reader before the
        /// connection is closed, which is why Close comes after Load.
        /// </summary>
        internal DataTable SelectAllPMS() {
            DataTable dt = new DataTable();
            try {
                SqlCommand cmd = new SqlCommand("SELECT * FROM PMS", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable SelectAllPMS_CHANGE() {
            DataTable dt = new DataTable();
            try {
                // The LEFT OUTER JOIN keeps products that have no matching SALT row; for those,
                // the SALT column is NULL.
                SqlCommand cmd = new SqlCommand("SELECT PMS.*,SALT.F_SALT AS [SALT] FROM PMS LEFT OUTER JOIN SALT ON PMS.SALT_ID = SALT.ID", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable SelectAllPMS_By_Name() {
            DataTable dt = new DataTable();
            try {
                // Prefix search: P_NAME "PARA" becomes LIKE 'PARA%'. Characters such as % and _ in
                // the search text act as LIKE wildcards.
                SqlCommand cmd = new SqlCommand("SELECT PMS.*,SALT.F_SALT AS [SALT] FROM PMS LEFT OUTER JOIN SALT ON PMS.SALT_ID = SALT.ID WHERE PMS.P_NAME LIKE @P_NAME+'%'", con);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable SelectAllPMS_By_Comany() {
            DataTable dt = new DataTable();
            try {
                // Exact equality on F_MFD, with no ordering, joined to SALT the same way as
                // SelectAllPMS_CHANGE.
                SqlCommand cmd = new SqlCommand("SELECT PMS.*,SALT.F_SALT AS [SALT] FROM PMS LEFT OUTER JOIN SALT ON PMS.SALT_ID = SALT.ID WHERE PMS.F_MFD=@F_MFD", con);
                cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable Select_PMS_by_Name() {
            DataTable dt = new DataTable();
            try {
                // Returns up to 100 rows sorted by name that match either a name prefix or an
                // exact P_CODE, both taken from the same parameter. With P_NAME "AB1", a row named
                // "AB12" and a row whose P_CODE is "AB1" both qualify.
                SqlCommand cmd = new SqlCommand("SELECT TOP(100) ID,P_NAME,P_PACKING,F_MFD FROM PMS WHERE (P_NAME LIKE @P_NAME+'%' OR P_CODE=@P_NAME) ORDER BY P_NAME", con);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Loads the row with this ID into the fields. Columns 0 to 15 and 18 to 19 are read by
        /// position and the rest by name, so the SELECT list order must stay in line with those
        /// indexes.
        /// </summary>
        internal void GetPMSDetailByID() {
            try {
                SqlCommand cmd = new SqlCommand("SELECT P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_CASE,F_PERBOX,F_PERUNIT,F_MINSTOCK,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_MRP,UNIT_CODE,P_DIVISION,SALT_ID,F_UNQCODE,F_CESSRATE,F_CESSAMT,F_PDTYPE,IS_NORCO,IS_ORD,P_CODE,DEF_SALE_OPT FROM PMS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // The result of Read is not checked. When no row matches, the first column access
                // throws, the catch shows the message, and the fields keep their old values. A
                // NULL in a directly cast column throws partway through, leaving the earlier
                // fields already overwritten.
                dr.Read();
                this.P_NAME = dr[0].ToString();
                this.P_PACKING = dr[1].ToString();
                this.F_CGST = (decimal)dr[2];
                this.F_SGST = (decimal)dr[3];
                this.F_IGST = (decimal)dr[4];
                this.F_CASE = (decimal)dr[5];
                this.F_PERBOX = (decimal)dr[6];
                this.F_PERUNIT = (decimal)dr[7];
                this.F_MINSTOCK = (int)dr[8];
                this.F_MFD = dr[9].ToString();
                this.F_ORMFD = dr[10].ToString();
                this.F_STRATE = (decimal)dr[11];
                this.F_TRADE = (decimal)dr[12];
                this.F_MRP = (decimal)dr[13];
                this.UNIT_CODE = (int)dr[14];
                // From here on each read maps NULL to a default instead of casting it: null, empty
                // string, 0 or false, depending on the field.
                this.P_DIVISION = dr[15] == DBNull.Value ? null : dr[15].ToString();
                this.SALT_ID = dr["SALT_ID"] != DBNull.Value ? (int?)dr["SALT_ID"] : null;
                this.F_UNQCODE = (dr["F_UNQCODE"] == DBNull.Value ? "" : dr["F_UNQCODE"].ToString());
                this.F_CESSRATE = dr[18] == DBNull.Value ? 0 : (decimal)dr[18];
                this.F_CESSAMT = dr[19] == DBNull.Value ? 0 : (decimal)dr[19];
                this.F_PDTYPE = (dr["F_PDTYPE"] == DBNull.Value ? "" : dr["F_PDTYPE"].ToString());
                this.IS_NORCO = (dr["IS_NORCO"] == DBNull.Value ? false : (bool)dr["IS_NORCO"]);
                this.IS_ORD = (dr["IS_ORD"] == DBNull.Value ? false : (bool)dr["IS_ORD"]);
                this.P_CODE = dr["P_CODE"] == DBNull.Value ? "" : dr["P_CODE"].ToString();
                this.DEF_SALE_OPT = (dr["DEF_SALE_OPT"] != DBNull.Value ? Convert.ToInt32(dr["DEF_SALE_OPT"]) : (int?)null);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        internal DataTable SelectAll_Only_Company_Name() {
            DataTable dt = new DataTable();
            try {
                // Returns the distinct company names in sort order; both NULL and empty strings
                // are excluded.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_MFD FROM PMS WHERE F_MFD IS NOT NULL AND F_MFD!='' ORDER BY F_MFD", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable SelectAll_Only_DevisionAndMfd() {
            DataTable dt = new DataTable();
            try {
                // Builds one label per distinct division and company pair, as the division
                // followed by the company in parentheses: P_DIVISION 'X' with F_MFD 'Y' gives 'X
                // (Y)'.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT P_DIVISION+' ('+F_MFD+')' AS [DEV] FROM PMS WHERE P_DIVISION IS NOT NULL ", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable SelectAll_Only_Division() {
            DataTable dt = new DataTable();
            try {
                // Returns distinct non-NULL division values. There is no ORDER BY, so row order is
                // not guaranteed.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT P_DIVISION FROM PMS WHERE P_DIVISION IS NOT NULL", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }
        
        internal DataTable SelectAll_Only_PdType() {
            DataTable dt = new DataTable();
            try {
                // Excludes NULL but keeps empty strings, which is what this class stores for a
                // null F_PDTYPE.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_PDTYPE FROM PMS WHERE F_PDTYPE IS NOT NULL", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable SelectAll_Only_Product_Name() {
            DataTable dt = new DataTable();
            try {
                // DISTINCT collapses products that share a P_NAME into one row.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT P_NAME FROM PMS", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// With F_MFD null, every row is listed; otherwise only rows for that company. ORDER BY is
        /// appended after the optional WHERE so the SQL is valid in both cases.
        /// </summary>
        internal DataTable SelectAllPMS_For_Listing() {
            DataTable dt = new DataTable();
            try {
                SqlCommand cmd = new SqlCommand("SELECT P_NAME, P_PACKING,F_MFD,F_ORMFD, ID FROM PMS ", con);
                if (this.F_MFD != null) {
                    cmd.CommandText += " WHERE F_MFD=@F_MFD";
                    cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD);
                }
                cmd.CommandText += " ORDER BY P_NAME";
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable SelectAllPMS_For_Listing_SaltWise() {
            DataTable dt = new DataTable();
            try {
                SqlCommand cmd = new SqlCommand("SELECT P_NAME, P_PACKING,F_MFD,F_ORMFD, ID FROM PMS ", con);
                // Builds the WHERE in pieces. The keyword is added once if either filter is set,
                // then F_MFD, then SALT_ID, which is prefixed with AND only when F_MFD was already
                // added. F_MFD 'Y' with SALT_ID 5 gives WHERE F_MFD=@F_MFD AND SALT_ID=@SALT_ID;
                // SALT_ID 5 alone gives WHERE SALT_ID=@SALT_ID; neither gives no WHERE at all.
                if (this.F_MFD != null || this.SALT_ID.HasValue) {
                    cmd.CommandText += " WHERE ";
                }
                if (this.F_MFD != null) {
                    cmd.CommandText += " F_MFD=@F_MFD";
                    cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD);
                }

                if (this.SALT_ID.HasValue && this.F_MFD == null) {
                    cmd.CommandText += " SALT_ID=@SALT_ID";
                    cmd.Parameters.AddWithValue("@SALT_ID", this.SALT_ID.Value);

                } else if (this.SALT_ID.HasValue && this.F_MFD != null) {
                    cmd.CommandText += " AND SALT_ID=@SALT_ID";
                    cmd.Parameters.AddWithValue("@SALT_ID", this.SALT_ID.Value);

                }

                cmd.CommandText += " ORDER BY P_NAME";
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns the three price columns plus ID for every row, with no filter or ordering.
        /// </summary>
        internal DataTable get_StRate_Trade_Mrp() {
            DataTable dt = new DataTable();
            try {
                SqlCommand cmd = new SqlCommand("SELECT F_STRATE,F_TRADE,F_MRP,ID FROM PMS", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable getProductListAll() {
            DataTable dt = new DataTable();
            try {
                // The INNER JOIN with PPT lists only products that have at least one PPT row.
                // DISTINCT keeps one row per product even when several PPT rows match, because ID
                // is in the select list.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT PMS.P_NAME, PMS.P_PACKING, PMS.ID, PMS.F_MFD, PMS.P_DIVISION AS DIV, PMS.SALT_ID FROM PMS INNER JOIN PPT ON PMS.ID = PPT.PMS_ID ORDER BY PMS.P_NAME", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable getProductListAll_By_Compnay() {
            DataTable dt = new DataTable();
            try {
                // Same as getProductListAll, restricted to one exact F_MFD.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT PMS.P_NAME, PMS.P_PACKING, PMS.ID, PMS.F_MFD, PMS.P_DIVISION AS DIV, PMS.SALT_ID FROM PMS INNER JOIN PPT ON PMS.ID = PPT.PMS_ID WHERE (PMS.F_MFD = @F_MFD) ORDER BY PMS.P_NAME", con);
                cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable getProductListAll_By_CompnayMultiple() {
            DataTable dt = new DataTable();
            try {
                SqlCommand cmd = new SqlCommand("", con);
                // F_MFD holds several values joined by the three-character separator "','". For
                // example, "A','B" splits into "A" and "B", which are bound as @F_MFD0 and
                // @F_MFD1, giving F_MFD IN (@F_MFD0,@F_MFD1). A null or empty F_MFD yields one
                // empty-string parameter, which matches only rows whose F_MFD is ''.
                string[] values = (this.F_MFD ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
                string[] names = new string[values.Length];
                for (int i = 0; i < values.Length; i++) {
                    names[i] = "@F_MFD" + i;
                    cmd.Parameters.AddWithValue(names[i], values[i]);
                }
                // Only the generated parameter names are spliced into the SQL text; the values
                // themselves travel as parameters.
                cmd.CommandText = "SELECT P_NAME,P_PACKING,ID FROM PMS WHERE F_MFD IN (" + string.Join(",", names) + ") ORDER BY P_NAME ";
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable getProductListAll_By_DivisonMultiple() {
            DataTable dt = new DataTable();
            try {
                SqlCommand cmd = new SqlCommand("", con);
                // Same split-and-bind scheme as getProductListAll_By_CompnayMultiple, applied to
                // P_DIVISION with parameters @P_DIVISION0, @P_DIVISION1 and so on.
                string[] values = (this.P_DIVISION ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
                string[] names = new string[values.Length];
                for (int i = 0; i < values.Length; i++) {
                    names[i] = "@P_DIVISION" + i;
                    cmd.Parameters.AddWithValue(names[i], values[i]);
                }
                cmd.CommandText = "SELECT P_NAME,P_PACKING,ID FROM PMS WHERE P_DIVISION IN (" + string.Join(",", names) + ") ORDER BY P_NAME ";
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Changes only the company of one row. A null F_MFD here is passed as DBNull, so the
        /// company is cleared to NULL.
        /// </summary>
        internal int ModifyMfd() {
            int result = 0;
            try {
                SqlCommand cmd = new SqlCommand("UPDATE PMS SET F_MFD=@F_MFD WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@F_MFD", this.F_MFD ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal int ModifyOrder() {
            int result = 0;
            try {
                // Changes only IS_ORD on the row with this ID and returns rows affected; all other
                // columns are untouched.
                SqlCommand cmd = new SqlCommand("UPDATE PMS SET IS_ORD=@IS_ORD WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@IS_ORD", this.IS_ORD);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal DataTable selectAllProductForBarcodeMng() {
            DataTable dt = new DataTable();
            try {
                // The aliases become the column names the caller receives. ID comes last, and rows
                // are sorted by name and then by packing.
                SqlCommand cmd = new SqlCommand("SELECT F_BARCODE AS [Barcode],P_NAME AS [Product Name], P_PACKING AS [Packing], F_MRP AS [M.R.P.],F_MFD AS [Company],ID FROM PMS ORDER BY P_NAME,P_PACKING", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal int ModifyBarcode() {
            int result = 0;
            try {
                SqlCommand cmd = new SqlCommand("UPDATE PMS SET F_BARCODE=@F_BARCODE WHERE ID=@ID", con);
                // Null clears the barcode to NULL, the same way ModifyMfd clears the company.
                cmd.Parameters.AddWithValue("@F_BARCODE", this.F_BARCODE ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal int? getIdByBarcode() {
            int? result = null;
            try {
                // ExecuteScalar returns the ID from the first row, so when several rows share a
                // barcode, which one wins is not defined. With no match it returns null, and the
                // method returns null too.
                SqlCommand cmd = new SqlCommand("SELECT ID FROM PMS WHERE F_BARCODE=@F_BARCODE", con);
                cmd.Parameters.AddWithValue("@F_BARCODE", this.F_BARCODE);
                con.Open();
                object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr != null && dr.GetType() != typeof(DBNull)) {
                    result = (int?)dr;
                }
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal int? getIdByPCODE() {
            int? result = null;
            try {
                // Same lookup by P_CODE. Because null codes are saved as '', searching with an
                // empty P_CODE can match those rows.
                SqlCommand cmd = new SqlCommand("SELECT ID FROM PMS WHERE P_CODE=@P_CODE", con);
                cmd.Parameters.AddWithValue("@P_CODE", this.P_CODE);
                con.Open();
                object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr != null && dr.GetType() != typeof(DBNull)) {
                    result = (int?)dr;
                }
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal DataTable getRowForWtoRCopy() {
            DataTable dt = new DataTable();
            try {
                // Returns the full stored row for this ID, including columns that no method here
                // saves or loads, such as F_LTEXTRA, F_COR, F_WEIGHT, F_RACKNO and F_GROUP.
                SqlCommand cmd = new SqlCommand("SELECT ID, M_ID, P_NAME, P_PACKING, F_CGST, F_SGST, F_IGST, F_CASE, F_PERBOX, F_PERUNIT, F_MINSTOCK, F_MFD, F_ORMFD, F_STRATE, F_TRADE, F_MRP, F_LTEXTRA, F_COR, F_WEIGHT, F_PDEAL, DISC_PRCNT, F_RACKNO, IS_NORCO, F_DRUGACT, F_GROUP, F_BARCODE, F_UNQCODE, F_CESSRATE, F_CESSAMT, F_PDTYPE, IS_ORD, P_CODE, DEF_SALE_OPT, P_DIVISION FROM PMS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Existence check: returns the same ID when a row has it and 0 when none does. The caller
        /// cannot tell a missing row apart from a failure that was already shown.
        /// </summary>
        internal int getIdById() {
            int result = 0;
            try {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM PMS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr != null && dr.GetType() != typeof(DBNull)) {
                    result = (int)dr;
                }
            } catch (Exception ex) {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }
    }
}
