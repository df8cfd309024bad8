/*
 * Maps rows of the EORDER table to an object whose public fields serve as both input and output
 * for SQL Server commands: a caller fills the fields a method needs, then calls it, and each
 * method builds one parameterized command, opens con, runs the command and closes con again.
 * Orders are stored one row per product, so several rows share an ORD_NO and AMS_ID, and most
 * queries use DISTINCT or match on that pair. updateStatus sets STATUS and SBT_ID for a whole
 * order, and billDeleteRack sends linked rows back to Pending. The getOrderStatus queries list
 * rows whose IS_FAIL_ONL, IS_DISP_ONL or IS_DELV_ONL flag is still 0, and the matching upd methods
 * write those flags. Every method catches its own errors, closes the connection and returns 0 or
 * the DataTable as it stands, most of them after showing the exception text in a message box.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class EORDER
    {
        /// <summary>
        /// Obtained once per instance when the object is created. Every method opens it just before
        /// executing and closes it right after, so it is closed between calls.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public string ORD_NO;
        /// <summary>
        /// Order date. getOrderListByProviderBetweenDate also reads it as the start of its date
        /// range.
        /// </summary>
        public DateTime F_DATE;
        public string STATUS;
        /// <summary>
        /// Together with ORD_NO, identifies one order across its product rows in updateStatus,
        /// updateStatusWithoutSbtId and getProductListInOrd.
        /// </summary>
        public int? AMS_ID;
        public string PRD_NAME;
        /// <summary>
        /// Product of this row. IsOrderAlreadyExits counts rows that match ORD_NO, AMS_ID and this
        /// value, so each product is checked per order.
        /// </summary>
        public int PMS_ID;
        public decimal QNT;
        /// <summary>
        /// Link to an SBT row, whose BILL_NO getOrderStatusOffNet reports. getOrderStatusProcessed
        /// and getOrderStatusFailed list only rows where it is NULL.
        /// </summary>
        public int? SBT_ID;
        /// <summary>
        /// getOrderStatusOffNet lists only rows where this is false. updateOrderIsOnline,
        /// updOnlinePharmarack and billDeleteRack write it.
        /// </summary>
        public bool IS_ONLINE;
        public int? ERP_REFID;
        public int? SMAN_ID;
        public string PROVIDER;
        public string REMARK;
        /// <summary>
        /// Each of these three per-row flags pairs a getOrderStatus query, which lists rows where
        /// the flag is 0, with an upd method that writes it. Once a row's flag is 1, that query
        /// stops listing the row.
        /// </summary>
        public bool IS_FAIL_ONL;
        public bool IS_DISP_ONL;
        public bool IS_DELV_ONL;
        public string F_COMP;
        public string DEAL;
        /// <summary>
        /// End of the date range. Only getOrderListByProviderBetweenDate uses it, and no method
        /// stores it.
        /// </summary>
        public DateTime ENDDT;


        /// <summary>
        /// Inserts one row from the current field values and returns the number of rows affected,
        /// which is 1 on success. On any error it closes the connection, shows the exception and
        /// returns 0. ID and ENDDT are not written.
        /// </summary>
        internal int SaveEORDER()
        {
            // Stays 0 when the command throws, so callers can read 0 as failure.
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO EORDER(F_COMP,DEAL,IS_FAIL_ONL,IS_DISP_ONL,IS_DELV_ONL,REMARK,ORD_NO,F_DATE,STATUS,AMS_ID,PRD_NAME,PMS_ID,QNT,SBT_ID,IS_ONLINE,ERP_REFID,SMAN_ID,PROVIDER) VALUES(@F_COMP,@DEAL,@IS_FAIL_ONL,@IS_DISP_ONL,@IS_DELV_ONL,@REMARK,@ORD_NO,@F_DATE,@STATUS,@AMS_ID,@PRD_NAME,@PMS_ID,@QNT,@SBT_ID,@IS_ONLINE,@ERP_REFID,@SMAN_ID,@PROVIDER)",con);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@PRD_NAME", PRD_NAME);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@QNT", QNT);
                // The cast to object gives the conditional one common type for both branches,
                // because DBNull and int? have none. A null value goes to the database as SQL
                // NULL.
                cmd.Parameters.AddWithValue("@SBT_ID", (SBT_ID==null?  DBNull.Value : (object)SBT_ID));
                cmd.Parameters.AddWithValue("@IS_ONLINE", IS_ONLINE);
                cmd.Parameters.AddWithValue("@ERP_REFID", (ERP_REFID==null? DBNull.Value : (object) ERP_REFID));
                cmd.Parameters.AddWithValue("@SMAN_ID", (SMAN_ID==null? DBNull.Value : (object) SMAN_ID));
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                cmd.Parameters.AddWithValue("@REMARK", REMARK);
                cmd.Parameters.AddWithValue("@IS_FAIL_ONL", IS_FAIL_ONL);
                cmd.Parameters.AddWithValue("@IS_DISP_ONL", IS_DISP_ONL);
                cmd.Parameters.AddWithValue("@IS_DELV_ONL", IS_DELV_ONL);
                // Here the cast sits on DBNull.Value because the other branch is a string. A null
                // F_COMP is stored as SQL NULL.
                cmd.Parameters.AddWithValue("@F_COMP", (F_COMP == null ? (object)DBNull.Value : F_COMP));
                cmd.Parameters.AddWithValue("@DEAL", DEAL);

                // The connection is opened only after every parameter is added, so it stays open
                // just for the execute.
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch(Exception ee)
            {
                // The exception may come after Open, which would leave con open. Closing an
                // already closed connection does nothing, so this call is harmless on the other
                // paths.
                con.Close();
                MessageBox.Show(ee.ToString());
            }

            return res;
        }

        /// <summary>
        /// Rewrites the row with key ID from the current fields. It returns 1 when that row exists,
        /// and 0 when no row has that ID or the command fails. Errors are not shown, so a 0 can
        /// mean either case. F_COMP, DEAL and the three *_ONL flags keep their stored values.
        /// </summary>
        internal int ModifyEORDER()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET REMARK=@REMARK,ORD_NO=@ORD_NO,F_DATE=@F_DATE,STATUS=@STATUS,AMS_ID=@AMS_ID,PRD_NAME=@PRD_NAME,PMS_ID=@PMS_ID,QNT=@QNT,SBT_ID=@SBT_ID,IS_ONLINE=@IS_ONLINE,ERP_REFID=@ERP_REFID,SMAN_ID=@SMAN_ID,PROVIDER=@PROVIDER WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@PRD_NAME", PRD_NAME);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@QNT", QNT);
                cmd.Parameters.AddWithValue("@SBT_ID", (SBT_ID == null? DBNull.Value : (object)SBT_ID));
                cmd.Parameters.AddWithValue("@IS_ONLINE", IS_ONLINE);
                cmd.Parameters.AddWithValue("@ERP_REFID", (ERP_REFID==null? DBNull.Value : (object)ERP_REFID));
                cmd.Parameters.AddWithValue("@SMAN_ID", (SMAN_ID == null? DBNull.Value : (object)SMAN_ID));
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                cmd.Parameters.AddWithValue("@REMARK", REMARK);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
            }
            return res;
        }

        /// <summary>
        /// Removes the single row with key ID. It returns 1, or 0 when the ID is absent or the
        /// command fails, with no message in either case.
        /// </summary>
        internal int DeleteEORDER()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM EORDER WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
            }
            return res;
        }

        /// <summary>
        /// Loads every row of EORDER into a DataTable with thirteen columns. REMARK, the three
        /// *_ONL flags, F_COMP and DEAL are not selected. On error it returns whatever dt holds,
        /// with no message.
        /// </summary>
        internal DataTable SelectAllEORDER()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,ORD_NO,F_DATE,STATUS,AMS_ID,PRD_NAME,PMS_ID,QNT,SBT_ID,IS_ONLINE,ERP_REFID,SMAN_ID,PROVIDER FROM EORDER", con);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Lists one line per order for PROVIDER between F_DATE and ENDDT, with the party's name,
        /// address, city, GSTIN and mobile from AMS. DISTINCT runs over columns that exclude
        /// PMS_ID, so an order's product rows collapse into one line as long as STATUS and REMARK
        /// agree across them.
        /// </summary>
        internal DataTable getOrderListByProviderBetweenDate()
        {
            DataTable dt = new DataTable();
            try
            {
                // Casting to float, flooring and casting back strips the time of day. For example,
                // an order at 15:30 becomes midnight of its own day, so it still falls inside a
                // range whose end is that day at midnight.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT EORDER.AMS_ID,EORDER.ORD_NO, EORDER.F_DATE, EORDER.STATUS,EORDER.REMARK, AMS.A_NAME, AMS.A_ADR, AMS.A_CITY, AMS.A_GSTIN, AMS.A_MOBILE FROM EORDER INNER JOIN AMS ON EORDER.AMS_ID = AMS.ID WHERE PROVIDER=@PROVIDER AND (CAST(FLOOR(CAST(EORDER.F_DATE as float)) as datetime) BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                // STDT comes from F_DATE, so callers set F_DATE to the range start first. A start
                // later than midnight excludes orders on the first day, because each truncated
                // order date is midnight.
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
        /// Selects the row with key ID and reads its first record before closing the connection.
        /// Any error only closes the connection.
        /// </summary>
        internal void GetEORDERDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,ORD_NO,F_DATE,STATUS,AMS_ID,PRD_NAME,PMS_ID,QNT,SBT_ID,IS_ONLINE,ERP_REFID,SMAN_ID,PROVIDER FROM EORDER WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns true when at least one row already has this ORD_NO, AMS_ID and PMS_ID, which
        /// lets a caller avoid inserting the same product twice for one order. On error res stays
        /// 0, so the result is false after the message box.
        /// </summary>
        internal bool IsOrderAlreadyExits()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM EORDER WHERE ORD_NO=@ORD_NO AND AMS_ID=@AMS_ID AND PMS_ID=@PMS_ID", con);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                con.Open();
                // COUNT comes back boxed from ExecuteScalar and Convert.ToInt32 turns it into an
                // int. For example, two matching rows give res 2 and a result of true.
                res = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            if (res == 0) return false;
            else return true;
        }

        /// <summary>
        /// Lists each product row of the order ORD_NO/AMS_ID, with the PMS name and packing and the
        /// ordered quantity under display headers such as [Product Name]. PMS_ID keeps its column
        /// name, so a caller can still read the key.
        /// </summary>
        internal DataTable getProductListInOrd()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT  EORDER.PMS_ID,PMS.P_NAME AS [Product Name], PMS.P_PACKING AS [Packing], EORDER.QNT AS [Quantity] FROM PMS INNER JOIN EORDER ON PMS.ID = EORDER.PMS_ID WHERE EORDER.ORD_NO=@ORD_NO AND EORDER.AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
        /// Lists every order whose STATUS is exactly 'Pending', one line per order. The party's
        /// name and address are joined into one ADR text, which becomes NULL if either part is NULL
        /// under SQL Server's default null concatenation.
        /// </summary>
        internal DataTable getAllPendingOrder()
        {
            DataTable dt = new DataTable();
            try
            {
                // CONVERT with style 0 turns F_DATE into text (month name, day, year and 12-hour
                // time). The column is therefore a string, not a DateTime, and it sorts as text.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT EORDER.PROVIDER,EORDER.AMS_ID,EORDER.ORD_NO, CONVERT(VARCHAR,EORDER.F_DATE,0) AS F_DATE, EORDER.STATUS, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, AMS.A_MOBILE FROM EORDER INNER JOIN AMS ON EORDER.AMS_ID = AMS.ID WHERE STATUS=@STATUS", con);
                cmd.Parameters.AddWithValue("@STATUS", "Pending");
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
        /// Sets SBT_ID and STATUS on all product rows of the order ORD_NO/AMS_ID and returns how
        /// many changed, for example 3 for an order of three products.
        /// </summary>
        internal int updateStatus()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET SBT_ID=@SBT_ID, STATUS=@STATUS WHERE ORD_NO=@ORD_NO AND AMS_ID=@AMS_ID ", con);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Uses the same match as updateStatus but writes STATUS, REMARK and the three *_ONL flags,
        /// leaving SBT_ID as it is. All five fields are written, so callers set each of them first.
        /// </summary>
        internal int updateStatusWithoutSbtId()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_DELV_ONL=@IS_DELV_ONL,IS_DISP_ONL=@IS_DISP_ONL,IS_FAIL_ONL=@IS_FAIL_ONL,REMARK=@REMARK,STATUS=@STATUS WHERE ORD_NO=@ORD_NO AND AMS_ID=@AMS_ID ", con);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                cmd.Parameters.AddWithValue("@REMARK", REMARK);
                cmd.Parameters.AddWithValue("@IS_FAIL_ONL", IS_FAIL_ONL);
                cmd.Parameters.AddWithValue("@IS_DISP_ONL", IS_DISP_ONL);
                cmd.Parameters.AddWithValue("@IS_DELV_ONL", IS_DELV_ONL);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Reports billed orders that are not online. The inner join keeps only rows whose SBT_ID
        /// points to an existing SBT row, IS_ONLINE is fixed to false and STATUS comes from the
        /// field. Each row carries the bill number as invoiceNumber and a fixed text in
        /// bouncedItems.
        /// </summary>
        internal DataTable getOrderStatusOffNet()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT EORDER.ORD_NO AS [uniqueId], EORDER.ERP_REFID AS [erpReferenceId], EORDER.STATUS AS [orderStatus] , SBT.BILL_NO AS [invoiceNumber],'[SUD1991]' AS bouncedItems FROM SBT INNER JOIN EORDER ON SBT.ID = EORDER.SBT_ID WHERE IS_ONLINE=@IS_ONLINE AND STATUS=@STATUS", con);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                cmd.Parameters.AddWithValue("@IS_ONLINE", false);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
        /// Lists unbilled orders (SBT_ID NULL) with the given STATUS, always labelled 'Processed'
        /// whatever STATUS holds. For example, STATUS 'Pending' lists the pending unbilled orders
        /// with orderStatus 'Processed'.
        /// </summary>
        internal DataTable getOrderStatusProcessed()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT ORD_NO AS uniqueId, ERP_REFID AS erpReferenceId, 'Processed' AS orderStatus FROM EORDER WHERE SBT_ID IS NULL AND STATUS=@STATUS", con);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
        /// Lists unbilled orders with the given STATUS whose IS_FAIL_ONL is still 0, giving REMARK
        /// as the reason. erpReferenceId is always NULL here.
        /// </summary>
        internal DataTable getOrderStatusFailed()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT ORD_NO AS uniqueId, NULL AS erpReferenceId, STATUS AS orderStatus,REMARK AS reason FROM EORDER WHERE SBT_ID IS NULL AND STATUS=@STATUS AND IS_FAIL_ONL=0", con);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
        /// Unlike the two queries above, this one does not require SBT_ID to be NULL, so billed
        /// orders are included. A row drops out once IS_DISP_ONL is set to 1.
        /// </summary>
        internal DataTable getOrderStatusDispached()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT ORD_NO AS uniqueId, ERP_REFID AS erpReferenceId, STATUS AS orderStatus FROM EORDER WHERE STATUS=@STATUS AND IS_DISP_ONL=0", con);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
        /// Works like getOrderStatusDispached but filters on IS_DELV_ONL, so a row drops out once
        /// that flag is 1.
        /// </summary>
        internal DataTable getOrderStatusDeliverd()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT ORD_NO AS uniqueId, ERP_REFID AS erpReferenceId, STATUS AS orderStatus FROM EORDER WHERE STATUS=@STATUS AND IS_DELV_ONL=0", con);
                cmd.Parameters.AddWithValue("@STATUS", STATUS);
                con.Open();
                SqlDataReader da = cmd.ExecuteReader();
                dt.Load(da);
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
                /// Sets IS_ONLINE on rows that match ORD_NO, ERP_REFID and PROVIDER and returns how
                /// many changed. updOnlinePharmarack does the same while matching only ORD_NO and
                /// PROVIDER.
                /// </summary>
                internal int updateOrderIsOnline()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_ONLINE=@IS_ONLINE WHERE ORD_NO=@ORD_NO AND ERP_REFID=@ERP_REFID AND PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@IS_ONLINE", IS_ONLINE);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@ERP_REFID", ERP_REFID);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Sets IS_FAIL_ONL on all rows of ORD_NO for PROVIDER without matching ERP_REFID, in line
        /// with getOrderStatusFailed reporting that column as NULL.
        /// </summary>
        internal int updFaildOnline()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_FAIL_ONL=@IS_FAIL_ONL WHERE ORD_NO=@ORD_NO AND PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@IS_FAIL_ONL", IS_FAIL_ONL);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Sets IS_DISP_ONL on rows that match ORD_NO, ERP_REFID and PROVIDER and returns the
        /// count. A result of 0 means no row matched or the command failed.
        /// </summary>
        internal int updDispachedOnline()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_DISP_ONL=@IS_DISP_ONL WHERE ORD_NO=@ORD_NO AND ERP_REFID=@ERP_REFID AND PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@IS_DISP_ONL", IS_DISP_ONL);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@ERP_REFID", ERP_REFID);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Sets IS_DELV_ONL on rows that match ORD_NO, ERP_REFID and PROVIDER. This is the
        /// counterpart of getOrderStatusDeliverd.
        /// </summary>
        internal int updDeleverdOnline()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_DELV_ONL=@IS_DELV_ONL WHERE ORD_NO=@ORD_NO AND ERP_REFID=@ERP_REFID AND PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@IS_DELV_ONL", IS_DELV_ONL);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@ERP_REFID", ERP_REFID);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Works like updDeleverdOnline but matches only ORD_NO and PROVIDER, so it reaches the
        /// order's rows whatever their ERP_REFID.
        /// </summary>
        internal int updDeleverdOnlinePharmarack()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_DELV_ONL=@IS_DELV_ONL WHERE ORD_NO=@ORD_NO AND PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@IS_DELV_ONL", IS_DELV_ONL);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Works like updateOrderIsOnline but matches only ORD_NO and PROVIDER, leaving ERP_REFID
        /// out of the match.
        /// </summary>
        internal int updOnlinePharmarack()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_ONLINE=@IS_ONLINE WHERE ORD_NO=@ORD_NO AND PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@IS_ONLINE", IS_ONLINE);
                cmd.Parameters.AddWithValue("@ORD_NO", ORD_NO);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

        /// <summary>
        /// Undoes billing for every row linked to SBT_ID: it clears the link, writes IS_ONLINE and
        /// sets STATUS back to 'Pending', so getAllPendingOrder lists the order again. The WHERE
        /// clause is tested against the stored values, so rows are matched on SBT_ID before it
        /// becomes NULL.
        /// </summary>
        internal int billDeleteRack()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE EORDER SET IS_ONLINE=@IS_ONLINE,SBT_ID=NULL,STATUS='Pending' WHERE SBT_ID=@SBT_ID", con);
                cmd.Parameters.AddWithValue("@IS_ONLINE", IS_ONLINE);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return res;
        }

    }
}
