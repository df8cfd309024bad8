/*
 * Maps the PHARMARACK_APPSET table to one object. The public fields mirror its columns, and each
 * method runs one SQL command over a single connection held by the instance, opening it just
 * before the command runs and closing it afterwards or in the catch. Save, Modify and Delete
 * return the affected row count, which is 0 on any failure, while the select methods fill a
 * DataTable or this object's fields. ID must be set before calling Modify, Delete or
 * GetPHARMARACK_APPSETDetailByID, and getFirstId can supply it. Most failures show the exception
 * text in a message box.
 */
using System.Data.SqlClient;

using System.Windows.Forms;
using System;

namespace GstBilling.DbClass
{
    /// <summary>
    /// Used as a data holder: set the fields and then call Save or Modify. After
    /// GetPHARMARACK_APPSETDetailByID runs, the fields hold the loaded row.
    /// </summary>
    public class PHARMARACK_APPSET
    {
        /// <summary>
        /// Created with the instance and shared by every method. Each method opens it and closes it
        /// before returning, so calls on one instance must not overlap, or Open throws on an
        /// already open connection.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        
        /// <summary>
        /// The row key is used only in WHERE clauses. The insert never sends it, and
        /// SavePHARMARACK_APPSET does not refresh it.
        /// </summary>
        public int ID;
        
        /// <summary>
        /// Both key strings are written as given and read back with ToString, so a DBNull column
        /// loads as an empty string.
        /// </summary>
        public string DIST_API_KEY;
        
        public string SOFT_API_KEY;
        
        /// <summary>
        /// Sent as a parameter and read back with a direct bool cast, so the column must hold a
        /// non-null value for the load to succeed.
        /// </summary>
        public bool IS_OUTSTNDING;
        
        /// <summary>
        /// Each LST_ timestamp is nullable. Null is written as DBNull.Value and DBNull is read back
        /// as null, so an unset time stays unset across a save and a load.
        /// </summary>
        public DateTime? LST_FIRM;
        
        public DateTime? LST_PARTY;
        
        public DateTime? LST_PRODUCT;
        
        public DateTime? LST_STOCK;
        
        public DateTime? LST_SCHEME;
        
        public DateTime? LST_ORD_STATUS;
        
        public DateTime? LST_ORD;
        
        public DateTime? LST_PROCESED_STATUS;
        
        public DateTime? LST_SALESMAN;
        
        public DateTime? LST_OUTSTANDING;
        
        public DateTime? LST_BATCH;
        
        public DateTime? LST_CN;
        
        public DateTime? LST_INV;
        
        public DateTime? LST_INV_DETAIL;
        
        /// <summary>
        /// Inserts a new row from every field except ID. It returns the ExecuteNonQuery count,
        /// which is normally 1, or 0 if anything throws, after the exception text has been shown.
        /// </summary>
        internal int SavePHARMARACK_APPSET()
        {
            int IntRes = 0;
            try
            {
                SqlCommand com = new SqlCommand("INSERT INTO PHARMARACK_APPSET(DIST_API_KEY,SOFT_API_KEY,IS_OUTSTNDING,LST_FIRM,LST_PARTY,LST_PRODUCT,LST_STOCK,LST_SCHEME,LST_ORD_STATUS,LST_ORD,LST_PROCESED_STATUS,LST_SALESMAN,LST_OUTSTANDING,LST_BATCH,LST_CN,LST_INV,LST_INV_DETAIL) VALUES(@DIST_API_KEY,@SOFT_API_KEY,@IS_OUTSTNDING,@LST_FIRM,@LST_PARTY,@LST_PRODUCT,@LST_STOCK,@LST_SCHEME,@LST_ORD_STATUS,@LST_ORD,@LST_PROCESED_STATUS,@LST_SALESMAN,@LST_OUTSTANDING,@LST_BATCH,@LST_CN,@LST_INV,@LST_INV_DETAIL)", con);
                
                com.Parameters.AddWithValue("@DIST_API_KEY", this.DIST_API_KEY);
                
                com.Parameters.AddWithValue("@SOFT_API_KEY", this.SOFT_API_KEY);
                
                com.Parameters.AddWithValue("@IS_OUTSTNDING", this.IS_OUTSTNDING);
                
                // The cast to object gives both branches of the conditional one type. AddWithValue
                // then infers the parameter type from the boxed DateTime or from DBNull.
                com.Parameters.AddWithValue("@LST_FIRM", ((this.LST_FIRM == null) ? (DBNull.Value) : ((object)this.LST_FIRM)));
                
                com.Parameters.AddWithValue("@LST_PARTY", ((this.LST_PARTY == null) ? (DBNull.Value) : ((object)this.LST_PARTY)));
                
                com.Parameters.AddWithValue("@LST_PRODUCT", ((this.LST_PRODUCT == null) ? (DBNull.Value) : ((object)this.LST_PRODUCT)));
                
                com.Parameters.AddWithValue("@LST_STOCK", ((this.LST_STOCK == null) ? (DBNull.Value) : ((object)this.LST_STOCK)));
                
                com.Parameters.AddWithValue("@LST_SCHEME", ((this.LST_SCHEME == null) ? (DBNull.Value) : ((object)this.LST_SCHEME)));
                
                com.Parameters.AddWithValue("@LST_ORD_STATUS", ((this.LST_ORD_STATUS == null) ? (DBNull.Value) : ((object)this.LST_ORD_STATUS)));
                
                com.Parameters.AddWithValue("@LST_ORD", ((this.LST_ORD == null) ? (DBNull.Value) : ((object)this.LST_ORD)));
                
                com.Parameters.AddWithValue("@LST_PROCESED_STATUS", ((this.LST_PROCESED_STATUS == null) ? (DBNull.Value) : ((object)this.LST_PROCESED_STATUS)));
                
                com.Parameters.AddWithValue("@LST_SALESMAN", ((this.LST_SALESMAN == null) ? (DBNull.Value) : ((object)this.LST_SALESMAN)));
                
                com.Parameters.AddWithValue("@LST_OUTSTANDING", ((this.LST_OUTSTANDING == null) ? (DBNull.Value) : ((object)this.LST_OUTSTANDING)));
                
                com.Parameters.AddWithValue("@LST_BATCH", ((this.LST_BATCH == null) ? (DBNull.Value) : ((object)this.LST_BATCH)));
                
                com.Parameters.AddWithValue("@LST_CN", ((this.LST_CN == null) ? (DBNull.Value) : ((object)this.LST_CN)));
                
                com.Parameters.AddWithValue("@LST_INV", ((this.LST_INV == null) ? (DBNull.Value) : ((object)this.LST_INV)));
                
                com.Parameters.AddWithValue("@LST_INV_DETAIL", ((this.LST_INV_DETAIL == null) ? (DBNull.Value) : ((object)this.LST_INV_DETAIL)));
                

                // Opened only after all parameters are added, so the connection stays open just
                // for the execute.
                con.Open();
                IntRes = com.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here lets the next call on this instance open the shared connection
                // again after a failure.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return IntRes;
        }
        
        /// <summary>
        /// Overwrites every column of the row whose ID matches this.ID. It returns the number of
        /// rows changed, which is 0 when no row has that ID or when the command fails.
        /// </summary>
        internal int ModifyPHARMARACK_APPSET()
        {
            int IntRes = 0;
            try
            {
                SqlCommand com = new SqlCommand("UPDATE PHARMARACK_APPSET SET DIST_API_KEY=@DIST_API_KEY,SOFT_API_KEY=@SOFT_API_KEY,IS_OUTSTNDING=@IS_OUTSTNDING,LST_FIRM=@LST_FIRM,LST_PARTY=@LST_PARTY,LST_PRODUCT=@LST_PRODUCT,LST_STOCK=@LST_STOCK,LST_SCHEME=@LST_SCHEME,LST_ORD_STATUS=@LST_ORD_STATUS,LST_ORD=@LST_ORD,LST_PROCESED_STATUS=@LST_PROCESED_STATUS,LST_SALESMAN=@LST_SALESMAN,LST_OUTSTANDING=@LST_OUTSTANDING,LST_BATCH=@LST_BATCH,LST_CN=@LST_CN,LST_INV=@LST_INV,LST_INV_DETAIL=@LST_INV_DETAIL WHERE ID=@ID", con);
                
                // Added first although it comes last in the SQL; SqlClient binds parameters by
                // name, so their order does not matter.
                com.Parameters.AddWithValue("@ID", this.ID);
                
                com.Parameters.AddWithValue("@DIST_API_KEY", this.DIST_API_KEY);
                
                com.Parameters.AddWithValue("@SOFT_API_KEY", this.SOFT_API_KEY);
                
                com.Parameters.AddWithValue("@IS_OUTSTNDING", this.IS_OUTSTNDING);
                
                com.Parameters.AddWithValue("@LST_FIRM", ((this.LST_FIRM == null) ? (DBNull.Value) : ((object)this.LST_FIRM)));
                
                com.Parameters.AddWithValue("@LST_PARTY", ((this.LST_PARTY == null) ? (DBNull.Value) : ((object)this.LST_PARTY)));
                
                com.Parameters.AddWithValue("@LST_PRODUCT", ((this.LST_PRODUCT == null) ? (DBNull.Value) : ((object)this.LST_PRODUCT)));
                
                com.Parameters.AddWithValue("@LST_STOCK", ((this.LST_STOCK == null) ? (DBNull.Value) : ((object)this.LST_STOCK)));
                
                com.Parameters.AddWithValue("@LST_SCHEME", ((this.LST_SCHEME == null) ? (DBNull.Value) : ((object)this.LST_SCHEME)));
                
                com.Parameters.AddWithValue("@LST_ORD_STATUS", ((this.LST_ORD_STATUS == null) ? (DBNull.Value) : ((object)this.LST_ORD_STATUS)));
                
                com.Parameters.AddWithValue("@LST_ORD", ((this.LST_ORD == null) ? (DBNull.Value) : ((object)this.LST_ORD)));
                
                com.Parameters.AddWithValue("@LST_PROCESED_STATUS", ((this.LST_PROCESED_STATUS == null) ? (DBNull.Value) : ((object)this.LST_PROCESED_STATUS)));
                
                com.Parameters.AddWithValue("@LST_SALESMAN", ((this.LST_SALESMAN == null) ? (DBNull.Value) : ((object)this.LST_SALESMAN)));
                
                com.Parameters.AddWithValue("@LST_OUTSTANDING", ((this.LST_OUTSTANDING == null) ? (DBNull.Value) : ((object)this.LST_OUTSTANDING)));
                
                com.Parameters.AddWithValue("@LST_BATCH", ((this.LST_BATCH == null) ? (DBNull.Value) : ((object)this.LST_BATCH)));
                
                com.Parameters.AddWithValue("@LST_CN", ((this.LST_CN == null) ? (DBNull.Value) : ((object)this.LST_CN)));
                
                com.Parameters.AddWithValue("@LST_INV", ((this.LST_INV == null) ? (DBNull.Value) : ((object)this.LST_INV)));
                
                com.Parameters.AddWithValue("@LST_INV_DETAIL", ((this.LST_INV_DETAIL == null) ? (DBNull.Value) : ((object)this.LST_INV_DETAIL)));

                con.Open();
                IntRes = com.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return IntRes;
        }
        
        /// <summary>
        /// Removes the row with this.ID and returns the number of rows removed. Any exception is
        /// caught without a message and leaves the result at 0, the same value a missing row gives.
        /// </summary>
        internal int DeletePHARMARACK_APPSET()
        {
            int IntRes = 0;
            try
            {
                SqlCommand com = new SqlCommand("DELETE FROM PHARMARACK_APPSET WHERE ID=@ID", con);
                com.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                IntRes = com.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return IntRes;
        }
        
        /// <summary>
        /// Loads every row into a new DataTable through a reader. On failure the message is shown
        /// and the table is returned as it stands.
        /// </summary>
        internal System.Data.DataTable SelectAllPHARMARACK_APPSET()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,DIST_API_KEY,SOFT_API_KEY,IS_OUTSTNDING,LST_FIRM,LST_PARTY,LST_PRODUCT,LST_STOCK,LST_SCHEME,LST_ORD_STATUS,LST_ORD,LST_PROCESED_STATUS,LST_SALESMAN,LST_OUTSTANDING,LST_BATCH,LST_CN,LST_INV,LST_INV_DETAIL FROM PHARMARACK_APPSET", con);
                con.Open();
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                // Load reads the reader to its end, and the names in the SELECT list become the
                // DataTable's column names.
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
        /// Copies the row with this.ID into the fields by ordinal, so indexes 1 to 17 must follow
        /// the order of the SELECT list. Index 0 is ID, which is not read back.
        /// </summary>
        internal void GetPHARMARACK_APPSETDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,DIST_API_KEY,SOFT_API_KEY,IS_OUTSTNDING,LST_FIRM,LST_PARTY,LST_PRODUCT,LST_STOCK,LST_SCHEME,LST_ORD_STATUS,LST_ORD,LST_PROCESED_STATUS,LST_SALESMAN,LST_OUTSTANDING,LST_BATCH,LST_CN,LST_INV,LST_INV_DETAIL FROM PHARMARACK_APPSET WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                // If no row matches, Read returns false and the first ordinal access throws. The
                // catch then shows the error, and every field keeps its earlier value.
                dr.Read();
                this.DIST_API_KEY = dr[1].ToString();
                this.SOFT_API_KEY = dr[2].ToString();
                this.IS_OUTSTNDING = ((bool)(dr[3]));
                // DBNull becomes null; any other value is unboxed as a DateTime, which needs a
                // datetime-typed column.
                this.LST_FIRM = (((dr[4] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[4]))));
                this.LST_PARTY = (((dr[5] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[5]))));
                this.LST_PRODUCT = (((dr[6] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[6]))));
                this.LST_STOCK = (((dr[7] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[7]))));
                this.LST_SCHEME = (((dr[8] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[8]))));
                this.LST_ORD_STATUS = (((dr[9] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[9]))));
                this.LST_ORD = (((dr[10] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[10]))));
                this.LST_PROCESED_STATUS = (((dr[11] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[11]))));
                this.LST_SALESMAN = (((dr[12] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[12]))));
                this.LST_OUTSTANDING = (((dr[13] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[13]))));
                this.LST_BATCH = (((dr[14] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[14]))));
                this.LST_CN = (((dr[15] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[15]))));
                this.LST_INV = (((dr[16] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[16]))));
                this.LST_INV_DETAIL = (((dr[17] == DBNull.Value) 
                            ? null
                            : ((System.Nullable<System.DateTime>)(dr[17]))));
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// COUNT returns an int, so the direct cast holds. On failure the error is shown and 0 is
        /// returned, the same value as for an empty table.
        /// </summary>
        internal int getRecoredCount()
        {
            int count = 0;
            try
            {
                SqlCommand com = new SqlCommand("SELECT COUNT(ID) FROM PHARMARACK_APPSET", con);
                con.Open();
                count = ((int)(com.ExecuteScalar()));
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return count;
        }
        
        /// <summary>
        /// Returns the ID of whichever row the server hands back first, since TOP has no ORDER BY
        /// here, or 0 when the table is empty.
        /// </summary>
        internal int getFirstId()
        {
            int id = 0;
            try
            {
                SqlCommand com = new SqlCommand("SELECT TOP(1) ID FROM PHARMARACK_APPSET", con);
                con.Open();
                object o = com.ExecuteScalar();
                con.Close();
                // Both checks are needed: ExecuteScalar gives null when no row exists and DBNull
                // when the row's ID is null, and either case leaves id at 0.
                if ((o != null))
                {
                    if ((o != DBNull.Value))
                    {
                        id = ((int)(o));
                    }
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return id;
        }
    }
}
