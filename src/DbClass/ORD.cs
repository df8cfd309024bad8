/*
 * Reads and writes rows of the ORD table, where one order is a set of rows sharing an order number
 * within an M_ID, F_TYP and BNAME_ID scope. Callers set the public fields first; each method turns
 * those fields into SQL parameters, opens the single connection held in con, runs one command and
 * closes it again, both on success and in the catch path. A BNAME_ID of 0 is written as NULL, and
 * every lookup switches to an IS NULL filter for it so that both forms match. Failures are caught
 * inside each method: most show the exception text in a message box and fall through to a default
 * result, while getNextOrderNo and IsOrderExits return quietly.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class ORD
    {
        /// <summary>
        /// Created once per instance and reused by every method; each method opens it just before
        /// executing and closes it afterwards. The catch blocks close it too, so that a later Open
        /// on the same object does not find it still open.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Row key, used only by the WHERE clause in ModifyORD; GetORDDetailByOrderNo selects the
        /// ID column but does not copy it into this field.
        /// </summary>
        public int ID;
        public int AMS_ID;
        public DateTime F_ORDATE;
        public int PMS_ID;
        public decimal F_QTY;
        /// <summary>
        /// Order number shared by all lines of one order; together with M_ID, F_TYP and BNAME_ID it
        /// picks the rows that the order-level methods read, count or delete.
        /// </summary>
        public int F_ORNO;
        public int F_ORPART;
        public int F_DAYS;
        public bool F_CANCEL;
        public string F_FREE;
        /// <summary>
        /// Zero stands for no value: it is written as NULL and read back from NULL as 0. In that
        /// case each query uses BNAME_ID IS NULL instead of an equality test, because in SQL a NULL
        /// column never equals a parameter.
        /// </summary>
        public int BNAME_ID;
        public int M_ID;
        public string F_REMARK;
        public decimal F_RATE;
        /// <summary>
        /// Part of every filter except the one in ModifyORD, so rows saved with one F_TYP are not
        /// seen by lookups run with another.
        /// </summary>
        public string F_TYP;

        /// <summary>
        /// Inserts one line from the current field values and returns the affected-row count, which
        /// is 1 on success; on any exception it shows the error and returns 0. Parameters are bound
        /// by name, so the order of the AddWithValue calls need not follow the column list.
        /// </summary>
        internal int SaveORD()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO ORD" +
                    "(F_RATE,F_TYP,AMS_ID,F_ORDATE,PMS_ID,F_QTY,F_ORNO,F_ORPART,F_DAYS,F_CANCEL,F_FREE,BNAME_ID,M_ID,F_REMARK) " +
                    "VALUES" +
                    "(@F_RATE,@F_TYP,@AMS_ID,@F_ORDATE,@PMS_ID,@F_QTY,@F_ORNO,@F_ORPART,@F_DAYS,@F_CANCEL,@F_FREE,@BNAME_ID,@M_ID,@F_REMARK)", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ORDATE", F_ORDATE);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@F_QTY", F_QTY);
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                cmd.Parameters.AddWithValue("@F_ORPART", F_ORPART);
                cmd.Parameters.AddWithValue("@F_DAYS", F_DAYS);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_FREE", F_FREE);
                if (BNAME_ID == 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_RATE", F_RATE);
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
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
        /// Overwrites every column of the row whose ID matches, so all fields must hold the row's
        /// full values and not just the changed ones. Returns 0 when no row has that ID or when the
        /// update fails.
        /// </summary>
        internal int ModifyORD()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE ORD SET" +
                    " F_RATE=@F_RATE,F_TYP=@F_TYP,AMS_ID=@AMS_ID,F_ORDATE=@F_ORDATE,PMS_ID=@PMS_ID,F_QTY=@F_QTY,F_ORNO=@F_ORNO,F_ORPART=@F_ORPART,F_DAYS=@F_DAYS,F_CANCEL=@F_CANCEL,F_FREE=@F_FREE,BNAME_ID=@BNAME_ID,M_ID=@M_ID,F_REMARK=@F_REMARK WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ORDATE", F_ORDATE);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@F_QTY", F_QTY);
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                cmd.Parameters.AddWithValue("@F_ORPART", F_ORPART);
                cmd.Parameters.AddWithValue("@F_DAYS", F_DAYS);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_FREE", F_FREE);
                // Uses the same zero-to-NULL mapping as SaveORD, so an update can move a row
                // between the NULL and non-NULL BNAME_ID scopes.
                if (BNAME_ID == 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_RATE", F_RATE);
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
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
        /// Returns all lines of one order together with the product name, packing and F_MFD from
        /// PMS; because of the inner join, a line whose PMS_ID has no PMS row is left out. F_ORNO,
        /// M_ID, F_TYP and BNAME_ID must be set before the call. On failure the returned table
        /// holds whatever was loaded before the error.
        /// </summary>
        internal DataTable SelectAllORD_ByOrderNO()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    cmd = new SqlCommand("SELECT ORD.ID, ORD.AMS_ID, ORD.F_ORDATE, ORD.PMS_ID, ORD.F_QTY, ORD.F_ORNO, ORD.F_ORPART, ORD.F_DAYS, ORD.F_CANCEL, ORD.F_FREE, ORD.BNAME_ID, ORD.M_ID, ORD.F_REMARK,ORD.F_RATE, PMS.P_NAME, PMS.P_PACKING, PMS.F_MFD FROM ORD " +
                        "INNER JOIN PMS ON ORD.PMS_ID = PMS.ID WHERE F_ORNO=@F_ORNO AND BNAME_ID=@BNAME_ID AND ORD.M_ID=@M_ID AND ORD.F_TYP=@F_TYP", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT ORD.ID, ORD.AMS_ID, ORD.F_ORDATE, ORD.PMS_ID, ORD.F_QTY, ORD.F_ORNO, ORD.F_ORPART, ORD.F_DAYS, ORD.F_CANCEL, ORD.F_FREE, ORD.BNAME_ID, ORD.M_ID, ORD.F_REMARK,ORD.F_RATE, PMS.P_NAME, PMS.P_PACKING, PMS.F_MFD FROM ORD " +
                        "INNER JOIN PMS ON ORD.PMS_ID = PMS.ID WHERE F_ORNO=@F_ORNO AND BNAME_ID IS NULL AND ORD.M_ID=@M_ID AND ORD.F_TYP=@F_TYP", con);
                }
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                // @BNAME_ID is bound only for the equality branch, because the IS NULL query text
                // has no such placeholder.
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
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
        /// Loads the header values of an order into this instance from its first line. This query
        /// also filters by M_ID.
        /// </summary>
        internal void GetORDDetailByOrderNo()
        {
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    // TOP(1) without ORDER BY lets the server choose which matching line is read,
                    // and the header fields are taken from that line.
                    cmd = new SqlCommand("SELECT TOP(1) ID,AMS_ID,F_ORDATE,PMS_ID,F_QTY,F_ORNO,F_ORPART,F_DAYS,F_CANCEL,F_FREE,BNAME_ID,M_ID,F_REMARK,F_RATE,F_TYP FROM ORD WHERE F_ORNO=@F_ORNO AND F_TYP=@F_TYP AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT TOP(1) ID,AMS_ID,F_ORDATE,PMS_ID,F_QTY,F_ORNO,F_ORPART,F_DAYS,F_CANCEL,F_FREE,BNAME_ID,M_ID,F_REMARK,F_RATE,F_TYP FROM ORD WHERE F_ORNO=@F_ORNO AND F_TYP=@F_TYP AND BNAME_ID IS NULL AND M_ID=@M_ID", con);
                }
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // With no matching row, the first column access below throws and the catch path
                // reports it, leaving every field as it was.
                dr.Read();
                // Columns are read by position, so these indexes must follow the order of the
                // SELECT list; index 0 (ID) is skipped.
                AMS_ID = (int)dr[1];
                F_ORDATE = (DateTime)dr[2];
                PMS_ID = (int)dr[3];
                F_QTY = (decimal)dr[4];
                F_ORNO = (int)dr[5];
                F_ORPART = (int)dr[6];
                F_DAYS = (int)dr[7];
                F_CANCEL = (bool)dr[8];
                // A NULL F_FREE becomes an empty string and a NULL BNAME_ID becomes 0, matching
                // the mapping used when saving.
                F_FREE = dr[9] == DBNull.Value ? "" : (string)dr[9];
                BNAME_ID = dr[10] == DBNull.Value ? 0 : (int)dr[10];
                M_ID = (int)dr[11];
                // ToString turns a DBNull remark or type into an empty string instead of throwing
                // as a direct cast would.
                F_REMARK = dr[12].ToString();
                F_RATE = (decimal)dr[13];
                F_TYP = dr[14].ToString();
                con.Close();
            }catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Lists one row per distinct combination of order number, date, party, remark, type and
        /// cancel flag, ordered by F_ORNO, so an order whose lines differ in remark or cancel flag
        /// appears more than once. The date is formatted with SQL Server style 103 (dd/mm/yyyy).
        /// ADR joins A_NAME and A_ADR with a comma and space, and the inner join drops lines
        /// without a matching AMS row.
        /// </summary>
        internal DataTable SelectAllORDList()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    cmd = new SqlCommand("SELECT DISTINCT ORD.F_ORNO,CONVERT(VARCHAR(10),ORD.F_ORDATE,103) AS DT , (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, ORD.F_REMARK,ORD.F_TYP,ORD.F_CANCEL FROM AMS INNER JOIN ORD ON AMS.ID = ORD.AMS_ID WHERE ORD.M_ID=@M_ID AND ORD.F_TYP=@F_TYP AND BNAME_ID=@BNAME_ID ORDER BY F_ORNO", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT DISTINCT ORD.F_ORNO,CONVERT(VARCHAR(10),ORD.F_ORDATE,103) AS DT , (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, ORD.F_REMARK,ORD.F_TYP,ORD.F_CANCEL FROM AMS INNER JOIN ORD ON AMS.ID = ORD.AMS_ID WHERE ORD.M_ID=@M_ID AND ORD.F_TYP=@F_TYP AND BNAME_ID IS NULL ORDER BY F_ORNO", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns one more than the highest F_ORNO in the current M_ID, F_TYP and BNAME_ID scope;
        /// for example, a highest number of 41 gives 42. When no rows exist, MAX yields NULL,
        /// orderNo stays 0 and the result is 1. Any exception is swallowed without a message, and
        /// the method then returns 0.
        /// </summary>
        internal int getNextOrderNo()
        {
            int orderNo = 0;
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    cmd = new SqlCommand("SELECT MAX(F_ORNO) FROM ORD WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_TYP=@F_TYP", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT MAX(F_ORNO) FROM ORD WHERE M_ID=@M_ID AND BNAME_ID IS NULL AND F_TYP=@F_TYP", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                con.Open();
                object obj = cmd.ExecuteScalar();
                // Closing before the DBNull check keeps the connection closed even if the cast
                // below throws; the second Close in the catch then does nothing on an already
                // closed connection.
                con.Close();
                // MAX over no rows still returns one row holding NULL, which ExecuteScalar hands
                // back as DBNull rather than null.
                if (obj.GetType() != typeof(DBNull))
                {
                    orderNo = (int)obj;
                }
                orderNo = orderNo + 1;
            }
            catch
            {
                con.Close();
            }
            return orderNo;
        }

        /// <summary>
        /// Reads F_CANCEL from one line of the order, and that value stands for the whole order. If
        /// no line matches, ExecuteScalar returns null, the bool cast throws, the error is shown
        /// and false is returned.
        /// </summary>
        internal bool IsOrdCancelled()
        {
            bool cancel=false;
            try
            {
                SqlCommand cmd;
                if(BNAME_ID != 0)
                {
                    cmd = new SqlCommand("SELECT TOP(1) F_CANCEL AS F_CANCEL FROM ORD WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_TYP=@F_TYP AND F_ORNO=@F_ORNO", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT TOP(1) F_CANCEL AS F_CANCEL FROM ORD WHERE M_ID=@M_ID AND BNAME_ID IS NULL AND F_TYP=@F_TYP AND F_ORNO=@F_ORNO", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                con.Open();
                cancel = (bool)cmd.ExecuteScalar();
                con.Close();
            }catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return cancel;
        }

        /// <summary>
        /// Removes every line of the order in the current scope with a single statement, so no
        /// partial order remains when it succeeds.
        /// </summary>
        internal int deleteOrder()
        {
            int i = 0;
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    cmd = new SqlCommand("DELETE FROM ORD WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_TYP=@F_TYP AND F_ORNO=@F_ORNO", con);
                }
                else
                {
                    cmd = new SqlCommand("DELETE FROM ORD WHERE M_ID=@M_ID AND BNAME_ID IS NULL AND F_TYP=@F_TYP AND F_ORNO=@F_ORNO", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                con.Open();
                cmd.ExecuteNonQuery();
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
        /// Runs the same DELETE as deleteOrder, removing every line of the order in the current
        /// scope; it does not change F_CANCEL.
        /// </summary>
        internal int cancelOrder()
        {
            int i = 0;
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    cmd = new SqlCommand("DELETE FROM ORD WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_TYP=@F_TYP AND F_ORNO=@F_ORNO", con);
                }
                else
                {
                    cmd = new SqlCommand("DELETE FROM ORD WHERE M_ID=@M_ID AND BNAME_ID IS NULL AND F_TYP=@F_TYP AND F_ORNO=@F_ORNO", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                con.Open();
                cmd.ExecuteNonQuery();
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
        /// Returns a comma-separated list of the distinct manufacturers of the products in one
        /// order. M_ID is part of this filter.
        /// </summary>
        internal string getMfdOfOrder()
        {
            string orderValues = "";
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    // The inner query collects the distinct F_MFD values, FOR XML PATH('')
                    // concatenates them with a comma before each one, and STUFF(...,1,1,'')
                    // removes the leading comma: the values A and B give ',A,B' and then 'A,B'.
                    cmd = new SqlCommand("SELECT STUFF((SELECT  ',' + F_MFD FROM(SELECT DISTINCT PMS.F_MFD FROM PMS INNER JOIN ORD ON PMS.ID = ORD.PMS_ID WHERE F_ORNO=@F_ORNO AND BNAME_ID=@BNAME_ID AND F_TYP=@F_TYP AND ORD.M_ID=@M_ID) AS T FOR XML PATH('')),1,1,'') AS [F_MFD]", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT STUFF((SELECT  ',' + F_MFD FROM(SELECT DISTINCT PMS.F_MFD FROM PMS INNER JOIN ORD ON PMS.ID = ORD.PMS_ID WHERE F_ORNO=@F_ORNO AND BNAME_ID IS NULL AND F_TYP=@F_TYP AND ORD.M_ID=@M_ID) AS T FOR XML PATH('')),1,1,'') AS [F_MFD]", con);
                }
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                // With no matching lines the concatenation is NULL and arrives as DBNull, so the
                // method returns an empty string.
                if (obj.GetType() != typeof(DBNull))
                {
                    orderValues = (string)obj;
                }
            }catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return orderValues;
        }

        /// <summary>
        /// Builds the same comma-joined list as getMfdOfOrder from the distinct P_DIVISION values
        /// of one order. The column alias F_MFD is reused, which has no effect here because only
        /// the scalar value is read.
        /// </summary>
        internal string getDivisonOfOrder()
        {
            string orderValues = "";
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    cmd = new SqlCommand("SELECT STUFF((SELECT  ',' + P_DIVISION FROM(SELECT DISTINCT PMS.P_DIVISION FROM PMS INNER JOIN ORD ON PMS.ID = ORD.PMS_ID WHERE F_ORNO=@F_ORNO AND BNAME_ID=@BNAME_ID AND F_TYP=@F_TYP AND ORD.M_ID=@M_ID) AS T FOR XML PATH('')),1,1,'') AS [F_MFD]", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT STUFF((SELECT  ',' + P_DIVISION FROM(SELECT DISTINCT PMS.P_DIVISION FROM PMS INNER JOIN ORD ON PMS.ID = ORD.PMS_ID WHERE F_ORNO=@F_ORNO AND BNAME_ID IS NULL AND F_TYP=@F_TYP AND ORD.M_ID=@M_ID) AS T FOR XML PATH('')),1,1,'') AS [F_MFD]", con);
                }
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                if (obj.GetType() != typeof(DBNull))
                {
                    orderValues = (string)obj;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return orderValues;
        }

        /// <summary>
        /// Counts the lines of one order in the current scope and returns true when there is at
        /// least one. COUNT returns 0 rather than NULL when nothing matches, so the int cast needs
        /// no DBNull check. Exceptions are swallowed without a message and give false.
        /// </summary>
        internal bool IsOrderExits()
        {
            bool IsOrderExits = false ;
            try
            {
                SqlCommand cmd;
                if (BNAME_ID != 0)
                {
                    cmd = new SqlCommand("SELECT COUNT(ID) FROM ORD WHERE F_ORNO=@F_ORNO AND M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_TYP=@F_TYP", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT COUNT(ID) FROM ORD WHERE F_ORNO=@F_ORNO AND M_ID=@M_ID AND BNAME_ID IS NULL AND F_TYP=@F_TYP", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@F_ORNO", F_ORNO);
                cmd.Parameters.AddWithValue("@F_TYP", F_TYP);
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                if ((int)obj>0)
                {
                    IsOrderExits = true;
                }
            }   
            catch
            {
                con.Close();
            }
            return IsOrderExits;
        }

    }

}
