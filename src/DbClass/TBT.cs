/*
 * Reads and writes rows of the TBT bill table through one SqlConnection per instance, using the
 * public fields both as the query inputs and as the place where single-row results land. Callers
 * set the fields a method needs (ID for single-row actions, M_ID, BNAME_ID, F_DATE and F_BILLTYPE
 * for the filtered queries) and then call it. Each method opens the connection, runs one command
 * and closes it again. Most failures are shown in a MessageBox and the method returns its default
 * (0, an empty table, "" or null); getTbtIdByBillNo, getMaxBillDate and getMaxBillNo fail silently
 * instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    //=======class TBT for TBT table========
    public class TBT
    {
        /// <summary>
        /// The connection is taken once per instance. Every method opens it right before executing
        /// and closes it in both the success and the catch path, so it is closed again between
        /// calls.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// These fields carry the values bound to SQL parameters. GetTBTDetailByID and
        /// getTbtIdByBillNo also write their results back into them.
        /// </summary>
        public int ID, BNAME_ID, M_ID, AMS_ID, F_NOPR;
        public decimal BIL_TOT_AM;
        public DateTime F_DATE;
        public string BILL_NO;
        public bool F_CANCEL;
        public char F_BILLTYPE;

        public TBT()
        { }

        //=====method to save TBT======
        internal int SaveTBT()
        {
            int k = 0;
            try
            {
                // OUTPUT INSERTED.ID makes the insert return the new row's identity value as a
                // scalar. That value is the method's result; the ID field itself is left
                // unchanged.
                SqlCommand _cmd = new SqlCommand("INSERT INTO TBT(BNAME_ID,M_ID,F_DATE,BILL_NO,AMS_ID,BIL_TOT_AM,F_CANCEL,F_NOPR,F_BILLTYPE) output INSERTED.ID VALUES(@BNAME_ID,@M_ID,@F_DATE,@BILL_NO,@AMS_ID,@BIL_TOT_AM,@F_CANCEL,@F_NOPR,@F_BILLTYPE)", con);
                _cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                _cmd.Parameters.AddWithValue("@M_ID", M_ID);
                _cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                _cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                _cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                _cmd.Parameters.AddWithValue("@BIL_TOT_AM", BIL_TOT_AM);
                _cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                _cmd.Parameters.AddWithValue("@F_NOPR", F_NOPR);
                // The char is sent as a one-character string, and GetTBTDetailByID reads it back
                // by taking the first character.
                _cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                con.Open();
                // The cast assumes the identity column is int. If anything fails, k stays 0, so a
                // 0 return means nothing was saved.
                k = (int)_cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return k;
        }

        //=======method to update TBT========
        internal int ModifyTBT()
        {
            int k = 0;
            try
            {
                // Every column is overwritten from the fields, so call GetTBTDetailByID first (or
                // set all fields) to avoid blanking values you meant to keep.
                SqlCommand _cmd = new SqlCommand("UPDATE TBT SET BNAME_ID=@BNAME_ID,M_ID=@M_ID,F_DATE=@F_DATE,BILL_NO=@BILL_NO,AMS_ID=@AMS_ID,BIL_TOT_AM=@BIL_TOT_AM,F_CANCEL=@F_CANCEL,F_NOPR=@F_NOPR,F_BILLTYPE=@F_BILLTYPE WHERE ID=@ID", con);
                _cmd.Parameters.AddWithValue("@ID", ID);
                _cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                _cmd.Parameters.AddWithValue("@M_ID", M_ID);
                _cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                _cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                _cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                _cmd.Parameters.AddWithValue("@BIL_TOT_AM", BIL_TOT_AM);
                _cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                _cmd.Parameters.AddWithValue("@F_NOPR", F_NOPR);
                _cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                con.Open();
                // Rows affected: 1 when the ID exists, 0 when it does not or the command failed.
                k = _cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return k;
        }

        //========method to delete TBT=========
        internal int DeleteTBT()
        {
            int k = 0;
            try
            {
                // Deletes only this bill header row by ID. The return is the number of rows
                // removed, or 0.
                SqlCommand _cmd = new SqlCommand("DELETE FROM TBT WHERE ID=@ID", con);
                _cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                k = _cmd.ExecuteNonQuery();
                con.Close();
            }
            catch(Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return k;
        }

        //=======method to  get all TBT========
        internal DataTable SelectAllTBT()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand _cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_DATE,BILL_NO,AMS_ID,BIL_TOT_AM,F_CANCEL,F_NOPR,F_BILLTYPE FROM TBT", con);
                con.Open();
                SqlDataReader dr = _cmd.ExecuteReader();
                // Load consumes the reader into the table. On failure the empty table created
                // above is returned.
                dt.Load(dr);
                con.Close();
            }
            catch (Exception msg)                {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return dt;
        }

        //==========method to get TBT detail by ID========
        internal void GetTBTDetailByID()
        {
            try
            {
                SqlCommand _cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_DATE,BILL_NO,AMS_ID,BIL_TOT_AM,F_CANCEL,F_NOPR,F_BILLTYPE FROM TBT WHERE ID=@ID", con);
                // ID must be set before the call. The other fields are filled from the matching
                // row.
                _cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = _cmd.ExecuteReader();
                // If no row matches, Read returns false and the column access below throws, so the
                // catch shows the error and the fields keep their earlier values. A NULL in any
                // cast column also throws there.
                dr.Read();
                // Columns are read by position in the SELECT list, so reordering that list breaks
                // these casts.
                BNAME_ID = (int)dr[1];
                M_ID = (int)dr[2];
                F_DATE = (DateTime)dr[3];
                BILL_NO = dr[4].ToString();
                AMS_ID = (int)dr[5];
                BIL_TOT_AM = (decimal)dr[6];
                F_CANCEL = (bool)dr[7];
                F_NOPR = (int)dr[8];
                F_BILLTYPE = dr[9].ToString()[0];
                con.Close();
            }
            catch(Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
        }

        //======for update no of print========
        internal int updateNoOfPrint()
        {
            int k = 0;
            try
            {
                // F_NOPR is added to the stored count rather than replacing it, with NULL treated
                // as 0. For example, stored 2 plus F_NOPR 1 gives 3, so set F_NOPR to the
                // increment, not the total.
                SqlCommand _cmd = new SqlCommand("UPDATE TBT SET F_NOPR= IsNull(F_NOPR,0)+@F_NOPR WHERE ID=@ID", con);
                _cmd.Parameters.AddWithValue("@ID", ID);
                _cmd.Parameters.AddWithValue("@F_NOPR", F_NOPR);
                con.Open();
                k = _cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return k;
        }

        //=========fot cancel/uncancel a bill======
        internal int CancelBill()
        {
            int k = 0;
            try
            {
                // Only the flag changes: F_CANCEL true marks the bill cancelled and false restores
                // it.
                SqlCommand _cmd = new SqlCommand("UPDATE TBT SET F_CANCEL=@F_CANCEL WHERE ID=@ID", con);
                _cmd.Parameters.AddWithValue("@ID", ID);
                _cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                con.Open();
                k = _cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return k;
        }

        //=======method to getAllInvoice========

        internal DataTable getAllInvoice()
        {
            DataTable dt = new DataTable();
            try
            {
                // Lists bills for one M_ID, bill type and BNAME_ID dated on or after F_DATE,
                // newest ID first. Style 103 formats the date as dd/mm/yyyy, and the raw ID comes
                // last so a grid can hide it and still use it.
                SqlCommand _cmd = new SqlCommand("SELECT TBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),TBT.F_DATE,103)  AS [Date], TBT.F_CANCEL AS [Cancel], TBT.BIL_TOT_AM AS [Bill Amount],TBT.F_NOPR AS [No.of.Print], TBT.ID FROM  TBT INNER JOIN AMS ON TBT.AMS_ID = AMS.ID WHERE TBT.M_ID=@M_ID AND TBT.F_BILLTYPE=@F_BILLTYPE AND TBT.F_DATE>=@F_DATE AND TBT.BNAME_ID=@BNAME_ID ORDER BY ID DESC", con);
                _cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                _cmd.Parameters.AddWithValue("@M_ID", M_ID);
                _cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE);
                _cmd.Parameters.AddWithValue("@F_DATE", F_DATE);

                con.Open();
                SqlDataReader dr = _cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return dt;
        }

        //=====for update TBT================
        internal void getTbtIdByBillNo()
        {
            try
            {
                SqlCommand _cmd = new SqlCommand("SELECT ID FROM TBT WHERE BILL_NO=@BILL_NO AND M_ID=@M_ID", con);
                _cmd.Parameters.AddWithValue("@M_ID", M_ID);
                _cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                con.Open();
                // ExecuteScalar returns the first column of the first row, or null when no row
                // matches.
                var val = _cmd.ExecuteScalar();
                con.Close();
                // Both "no row" (null) and a NULL ID (DBNull) leave ID at 0, so callers test ID ==
                // 0 for "not found".
                if (val != null)
                {
                    if (val.GetType() != typeof(DBNull))
                    {
                        ID = (int)val;
                    }
                    else
                    {
                        ID = 0;
                    }
                }
                else
                {
                    ID = 0;
                }
            }
            catch
            {
                con.Close();
            }
        }

        //====get max date=======
        internal DateTime? getMaxBillDate()
        {
            DateTime? dtdate = null;
            try
            {
                // MAX over no rows yields a single NULL, which arrives here as DBNull.
                SqlCommand _cmd = new SqlCommand("SELECT MAX(F_DATE) FROM TBT WHERE M_ID=@M_ID", con);
                _cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                var val = _cmd.ExecuteScalar();
                con.Close();
                // dtdate stays null when this M_ID has no bills or the query failed.
                if (val.GetType() != typeof(DBNull))
                {
                    dtdate = (DateTime)val;
                }
            }
            catch
            {
                con.Close();
            }

            return dtdate;
        }

        /// <summary>
        /// Returns the highest BILL_NO for the M_ID and BNAME_ID among bills dated on or after
        /// F_DATE, or "" when none exist or on error.
        /// </summary>
        internal string getLastBillNo()
        {
            string billNo = "";
            try
            {
                SqlCommand _cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM TBT WHERE M_ID=@M_ID AND TBT.F_DATE>=@F_DATE AND TBT.BNAME_ID=@BNAME_ID ", con);
                _cmd.Parameters.AddWithValue("@M_ID", M_ID);
                _cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                _cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                var val = _cmd.ExecuteScalar();
                con.Close();
                // MAX returns DBNull when no bill passes the filters, which leaves billNo as "".
                if (val.GetType() != typeof(DBNull))
                {
                    billNo = (string)val;
                }
            }
            catch (Exception msg)
            {
                con.Close();
                MessageBox.Show(msg.ToString());
            }
            return billNo;
        }


        //========get max bill no======
        internal string getMaxBillNo()
        {
            string maxbillno = null;
            try
            {
                // BILL_NO is used as a prefix: with BILL_NO "INV", rows "INV001" and "INV002" both
                // match and "INV002" is returned. The date range comes from clsStaticMember.STDT
                // and ENDDT, and BETWEEN includes both ends.
                SqlCommand _cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM TBT WHERE BILL_NO LIKE @BILL_NO+'%' AND M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                _cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                _cmd.Parameters.AddWithValue("@M_ID", M_ID);
                _cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                _cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                _cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                con.Open();
                var val = _cmd.ExecuteScalar();
                con.Close();
                if (val.GetType() != typeof(DBNull))
                {
                    // maxbillno stays null when nothing matches or the query failed, and the
                    // BILL_NO field itself is not changed.
                    maxbillno = (string)val;
                }
            }
            catch
            {
                con.Close();
            }
            return maxbillno;
        }
    }
}
