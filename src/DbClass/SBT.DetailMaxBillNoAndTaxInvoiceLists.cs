/*
 * Reads sales bills from the SBT table over the shared connection con, either into this object's
 * own fields or as query results. GetSBTDetailByID fills the fields from the row whose key is ID.
 * The other methods use fields the caller has already set (BILL_NO, M_ID, F_COMP, BIL_TAXABL,
 * CASH_CRDT, F_DATE, BNAME_ID, F_CANCEL, ENDDT) as query filters. The two max-bill-number methods
 * return the highest matching bill number as text, and the two DataTable methods return rows
 * joined with AMS for listing. Each method opens con and closes it on both the success and the
 * error path, so con must be closed when a method is called.
 */
using GstBilling.AppClass;
using System;
using System.Data;
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    public partial class SBT
    {
        /// <summary>
        /// Fills this object from the SBT row whose key is ID. Errors are reported in a message box
        /// and are not rethrown. If no row matches, dr.Read() returns false and the first column
        /// access throws, which lands in the catch block.
        /// </summary>
        internal void GetSBTDetailByID()
        {
            try
            {
                
                // The numeric indexes used below depend on the order of this column list, so
                // adding or moving a column here shifts every later dr[n]. Index 0 is ID, and it
                // is never read back.
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,F_DATE,BILL_NO,AMS_ID,CASH_CRDT,BIL_TOT_AM,F_CST,F_PDAMT,BIL_TAXABL,F_CANCEL,F_COMP,F_CRAMT,F_CBAMT,F_DBAMT,F_TNETP,F_BILLTYPE,F_SPAMT,F_LASPDAMT,F_ROUND,F_ORDNO,F_ORDDT,F_PVTMARK,F_CARRIER,F_GRNO,F_GRDT,F_NOOFCASE,F_PCODE2,F_DOCT,F_NAME1,F_WEIGHT,F_QUOT,F_FRAMT,F_COMPANY,F_DUEDT,F_ACD,F_MCD,F_RCD,F_LCD,F_CHQAMT,F_CHQNO,F_CHQDT,F_ORDTHU,F_DBNO,F_CNDATE,F_FORM31,F_TQTY,F_AREA,F_DISC,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_CESSAMT,F_HSN,F_REMARK,F_NOPR,AMS_ID3,DBTCDT_ADDLESS,ADD_LESS,F_TIME,TCS1,TCS75,F_DIVISION,TOT_DIS,TOT_DIS_AMT,F_DIAGNOSIS,SHIP_VAL,SHIP_GST_PERC,SHIP_CGST,SHIP_SGST,SHIP_IGST,PETNT_NAME FROM SBT WHERE ID=@ID",con);
                cmd.Parameters.AddWithValue("@ID",ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // The return value is ignored. An ID with no matching row fails at the next line,
                // not here.
                dr.Read();
                // Columns read with a direct cast and no DBNull check throw InvalidCastException
                // when the value is NULL. The catch then leaves every field after that point
                // unassigned, while the earlier fields already hold this row's values.
                M_ID = (int)dr[1];
                BNAME_ID = (int)dr[2];
                F_DATE= (DateTime)dr[3];
                BILL_NO= (string)dr[4];
                if (dr[5] != DBNull.Value)
                {
                    AMS_ID = (int)dr[5];
                }
                else
                {
                    AMS_ID = null;
                }
                // Keeps only the first character of the text. An empty or NULL value becomes an
                // empty string, so indexing [0] throws.
                CASH_CRDT= dr[6].ToString()[0];
                BIL_TOT_AM= (decimal)dr[7];
                F_CST= (decimal)dr[8];
                F_PDAMT = (decimal)dr[9];
                BIL_TAXABL= dr[10].ToString()[0];
                F_CANCEL= (bool)dr[11];
                F_COMP= dr[12].ToString()[0];
                F_CRAMT = (decimal)dr[13];
                F_CBAMT = (decimal)dr[14];
                F_DBAMT = (decimal)dr[15];
                F_TNETP = (decimal)dr[16]; 
                F_BILLTYPE = dr[17].ToString()[0];
                F_SPAMT = (decimal)dr[18];
                F_LASPDAMT = (decimal)dr[19]; 
                F_ROUND = (decimal)dr[20];
                // For this and the other nullable text and date columns handled the same way, a
                // NULL leaves the field at whatever value the object already held. It is not
                // cleared, so reusing one instance for several IDs can carry values over from an
                // earlier bill.
                if(dr[21]!=DBNull.Value)
                {
                    F_ORDNO = dr[21].ToString();
                }
                if (dr[22] != DBNull.Value)
                {
                    F_ORDDT = (DateTime)dr[22];
                }
                if (dr[23] != DBNull.Value)
                {
                    F_PVTMARK = dr[23].ToString();
                }
                if (dr[24] != DBNull.Value)
                {
                    F_CARRIER = dr[24].ToString();
                }
                if (dr[25] != DBNull.Value)
                {
                    F_GRNO = dr[25].ToString();
                }
                if (dr[26] != DBNull.Value)
                {
                    F_GRDT = (DateTime)dr[26];
                }
                F_NOOFCASE = (int)dr[27];            
                // Unlike the columns above, NULL here is turned into 0, so the field always gets a
                // value from this row.
                F_PCODE2 = dr[28] == DBNull.Value ? 0 : (int)dr[28];
                F_DOCT = dr[29] == DBNull.Value ? 0 : (int)dr[29];
                F_NAME1 = dr[30]!=DBNull.Value ? (int?)dr[30] : null;
                F_WEIGHT =(decimal)dr[31];
                if (dr[32] != DBNull.Value)
                {
                    F_QUOT = dr[32].ToString();
                }
                F_FRAMT = (decimal)dr[33];
                if (dr[34] != DBNull.Value)
                {
                    F_COMPANY = dr[34].ToString();
                }
                // F_DUEDT and F_DBNO are cast with no NULL check, so a NULL in either stops
                // loading at that point.
                F_DUEDT = (int)dr[35];
                F_ACD = dr[36] == DBNull.Value ? 0 : (int)dr[36];
                F_MCD = dr[37] == DBNull.Value ? 0 : (int)dr[37];
                F_RCD = dr[38] == DBNull.Value ? 0 : (int)dr[38];
                F_LCD = dr[39] == DBNull.Value ? 0 : (int)dr[39];
                F_CHQAMT = (decimal)dr[40];
                if (dr[41] != DBNull.Value)
                {
                    F_CHQNO = dr[41].ToString();
                }
                if (dr[42] != DBNull.Value)
                {
                    F_CHQDT = (DateTime)dr[42];
                }
                if (dr[43] != DBNull.Value)
                {
                    F_ORDTHU = dr[43].ToString();
                }
                F_DBNO = (int)dr[44];
                if (dr[45] != DBNull.Value)
                {
                    F_CNDATE = (DateTime)dr[45];
                }
                if (dr[46] != DBNull.Value)
                {
                    F_FORM31 = dr[46].ToString();
                }
                F_TQTY = (decimal)dr[47];
                if (dr[48] != DBNull.Value)
                {
                    F_AREA = dr[48].ToString();
                }
                F_DISC = (decimal)dr[49];
                F_SGSTAM0 = (decimal)dr[50]; 
                F_CGST5 = (decimal)dr[51];
                F_CGST12 = (decimal)dr[52];
                F_CGST18 = (decimal)dr[53];
                F_CGST28 = (decimal)dr[54];
                F_SGST5 = (decimal)dr[55];
                F_SGST12 = (decimal)dr[56];
                F_SGST18 = (decimal)dr[57];
                F_SGST28 = (decimal)dr[58];
                F_TCSG5 = (decimal)dr[59];
                F_TCSG12 = (decimal)dr[60];
                F_TCSG18 = (decimal)dr[61];
                F_TCSG28 = (decimal)dr[62]; 
                F_IGSTAM5 = (decimal)dr[63];
                F_IGST5 = (decimal)dr[64];
                F_IGSTAM12 = (decimal)dr[65];
                F_IGST12 = (decimal)dr[66];
                F_IGSTAM18 = (decimal)dr[67];
                F_IGST18 = (decimal)dr[68];
                F_IGSTAM28 = (decimal)dr[69]; 
                F_IGST28 = (decimal)dr[70];
                F_CESSAMT = (decimal)dr[71];
                if (dr[72] != DBNull.Value)
                {
                    F_HSN = dr[72].ToString();
                }
                // F_REMARK falls back to an empty string instead of keeping an earlier value,
                // which differs from the F_HSN handling just above.
                if (dr[73] != DBNull.Value)
                {
                    F_REMARK = dr[73].ToString();
                }
                else
                {
                    F_REMARK = "";
                }
                // From here on, NULLs become defaults: 0 for numbers, null for the nullable fields
                // AMS_ID3, F_NAME1 and DBTCDT_ADDLESS, and an empty string for text.
                F_NOPR = dr[74] != DBNull.Value?(int)dr[74]:0;

                AMS_ID3 = dr[75]!=DBNull.Value? (int?)dr[75]:null;
                // Keeps only the first character of the stored text, or null when the column is
                // NULL.
                DBTCDT_ADDLESS = dr[76] != DBNull.Value ? (char?)dr[76].ToString()[0] : null;
                ADD_LESS = dr[77] != DBNull.Value ? (decimal)dr[77]: (decimal)0.00;
                // A NULL time is replaced by the current local time at load, not left empty. Two
                // loads of the same bill can therefore give different F_TIME values.
                F_TIME = dr[78] != DBNull.Value ? (DateTime?)dr[78] : DateTime.Now;
                TCS1 = (decimal)dr[79];
                TCS75 = (decimal)dr[80];
                F_DIVISION = dr[81] == DBNull.Value ? "" : dr[81].ToString();

                // The columns from here on are read by name, so their position in the SELECT list
                // does not matter.
                TOT_DIS = dr["TOT_DIS"] == DBNull.Value ? 0 : (decimal)dr["TOT_DIS"];
                TOT_DIS_AMT = dr["TOT_DIS_AMT"] == DBNull.Value ? 0 : (decimal)dr["TOT_DIS_AMT"];
                F_DIAGNOSIS = dr["F_DIAGNOSIS"] == DBNull.Value ? "" : dr["F_DIAGNOSIS"].ToString();
                SHIP_VAL = dr["SHIP_VAL"] == DBNull.Value ? 0 : (decimal)dr["SHIP_VAL"];
                SHIP_GST_PERC = dr["SHIP_GST_PERC"] == DBNull.Value ? 0 : (decimal)dr["SHIP_GST_PERC"];
                SHIP_CGST = dr["SHIP_CGST"] == DBNull.Value ? 0 : (decimal)dr["SHIP_CGST"];
                SHIP_SGST = dr["SHIP_SGST"] == DBNull.Value ? 0 : (decimal)dr["SHIP_SGST"];
                SHIP_IGST = dr["SHIP_IGST"] == DBNull.Value ? 0 : (decimal)dr["SHIP_IGST"];
                PETNT_NAME = dr["PETNT_NAME"] == DBNull.Value ? "" : dr["PETNT_NAME"].ToString();
                // The reader is not closed explicitly; closing the connection ends its use.
                con.Close(); 
            }
            catch (Exception ex)
            {
                // Closes the connection opened above, so the next call's con.Open() does not fail.
                // The message shows the requested ID with the full exception text.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ID + ":" + ex.ToString());
            }
        }
        /// <summary>
        /// Returns the highest BILL_NO that starts with the current BILL_NO value, for this M_ID,
        /// F_COMP and BIL_TAXABL, within the global STDT to ENDDT period. F_BILLTYPE_IN is pasted
        /// into the SQL as is, so it must be a complete list including parentheses, such as
        /// ('A','B').
        /// </summary>
        internal string getMaxBillNo(string F_BILLTYPE_IN)
        {
            // Stays null when nothing matches or when any error occurs. The caller cannot tell
            // these two cases apart.
            string maxBillNo=null;
            try
            {
                // MAX and LIKE work on text. With the prefix "S" and the stored values "S9" and
                // "S10", MAX returns "S9", because '9' sorts after '1'. Numbers rank correctly
                // only when they all have the same width.
                SqlCommand cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM SBT WHERE BILL_NO LIKE @BILL_NO+'%' AND BIL_TAXABL=@BIL_TAXABL AND M_ID=@M_ID AND F_COMP=@F_COMP AND F_BILLTYPE IN " + F_BILLTYPE_IN + " AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@BILL_NO",this.BILL_NO);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_COMP",this.F_COMP.ToString());
                cmd.Parameters.AddWithValue("@BIL_TAXABL",this.BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT",clsStaticMember.ENDDT);
                con.Open();
                // With no matching row, MAX still returns one row holding NULL, which arrives here
                // as DBNull.Value rather than as a C# null.
                object obj= cmd.ExecuteScalar();
                con.Close();
                // Compares types so that the DBNull result from an empty match is skipped and
                // maxBillNo stays null.
                if(obj.GetType()!=typeof(DBNull))
                {
                    maxBillNo = (string)obj;
                }
            }
            catch 
            {
                // Errors are swallowed with no message. The connection is closed, and null is
                // returned.
                con.Close();
            }

            // The returned string is the stored bill number. Working out the next number from it
            // is left to the caller.
            return maxBillNo;
        }
        /// <summary>
        /// Same as getMaxBillNo, except that BIL_TAXABL is not filtered, so taxable and non-taxable
        /// bills with the same prefix share one highest number.
        /// </summary>
        internal string getMaxBillNoDistContinue(string F_BILLTYPE_IN)
        {
            string maxBillNo = null;
            try
            {
                // F_BILLTYPE_IN has the same format rule as in getMaxBillNo: a full parenthesised
                // SQL list.
                SqlCommand cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM SBT WHERE BILL_NO LIKE @BILL_NO+'%' AND M_ID=@M_ID AND F_COMP=@F_COMP AND F_BILLTYPE IN " + F_BILLTYPE_IN + " AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@BILL_NO", this.BILL_NO);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP.ToString());
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                if (obj.GetType() != typeof(DBNull))
                {
                    maxBillNo = (string)obj;
                }
            }
            catch
            {
                con.Close();
            }

            return maxBillNo;
        }

        /// <summary>
        /// Lists bills of one cash or credit kind (CASH_CRDT) dated on or after this.F_DATE, joined
        /// to their AMS party. Bills whose BNAME_ID equals the estimate firm id are left out.
        /// billType is placed inside parentheses the code already supplies, so it must be a bare
        /// list such as 'A','B', unlike the max-bill-number methods.
        /// </summary>
        internal DataTable getAllInvoiceCashOrCreditForEwayBill(bool IsDateOrder, string billType)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd;
                // The two queries differ only in ORDER BY. The date-order branch sorts by ID,
                // newest first. The other groups rows by party and puts each party's latest date
                // first.
                if (IsDateOrder)
                {
                    // The date has style 103, dd/mm/yyyy. The time takes the last 7 characters of
                    // style 100, so 2:05 PM shows as " 2:05PM" with a leading space. The T/S
                    // column reads 0 in BIL_TAXABL as 'T'. The inner join drops bills that have no
                    // matching AMS row.
                    cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date], SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print], SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%], SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%], SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%], SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%], SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.ID,SBT.F_BILLTYPE AS [Bill Type],RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel] FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND (SBT.F_BILLTYPE IN (" + billType + ")) AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY ID DESC", con);
                    cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                }
                else
                {
                    cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date], SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print], SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%], SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%], SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%], SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%], SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.ID,SBT.F_BILLTYPE AS [Bill Type],RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel] FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND (SBT.F_BILLTYPE IN (" + billType + ")) AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);
                    cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                }
                // The parameters shared by both queries are added after the branch. Only @BNAME_ID
                // is set inside it.
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@CASH_CRDT", this.CASH_CRDT.ToString());
                // This value is only a lower bound. No end date limits the list.
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // On failure this returns an empty table, or one left partly filled before the
                // error.
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Lists the bills of one firm (BNAME_ID), with the given taxable and cancelled flags,
        /// whose dates fall within an inclusive range, together with party address and GSTIN. The
        /// caller must set F_DATE as the range start and ENDDT as its end before calling.
        /// </summary>
        internal DataTable getAllTaxInvBetweenDate()
        {
            DataTable dt = new DataTable();
            try
            {
                // TAXABLEAMT adds F_SGSTAM0, the four F_TCSG columns and the four F_IGSTAM
                // columns. GSTAMT adds the CGST, SGST and IGST rate columns. If any of
                // them is NULL, the whole sum for that row is NULL. Ordering by BILL_NO is
                // textual, as in getMaxBillNo.
                SqlCommand cmd = new SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, AMS.A_GSTIN,SBT.AMS_ID,SBT.ID, SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BIL_TOT_AM,(SBT.F_SGSTAM0+ SBT.F_TCSG5+ SBT.F_TCSG12+ SBT.F_TCSG18+SBT.F_TCSG28+ SBT.F_IGSTAM5+ SBT.F_IGSTAM12+ SBT.F_IGSTAM18+ SBT.F_IGSTAM28) AS TAXABLEAMT, (SBT.F_CGST5+ SBT.F_CGST12+ SBT.F_CGST18+ SBT.F_CGST28+ SBT.F_SGST5+ SBT.F_SGST12+ SBT.F_SGST18+ SBT.F_SGST28+ SBT.F_IGST5+ SBT.F_IGST12+ SBT.F_IGST18+ SBT.F_IGST28) AS GSTAMT,SBT.AMS_ID FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE SBT.M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND SBT.BNAME_ID=@BNAME_ID AND SBT.F_CANCEL=@F_CANCEL AND (SBT.F_DATE BETWEEN @STDT AND @ENDDT) ORDER BY SBT.BILL_NO", con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", this.BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@BNAME_ID", this.BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CANCEL", this.F_CANCEL);
                // The start of the range comes from this.F_DATE, not from clsStaticMember.STDT as
                // in getMaxBillNo. Passing F_CANCEL as a parameter lets the caller list either
                // cancelled or active bills.
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT",this.ENDDT);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                // Reports the error and still returns a table, which is empty or partly filled.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return dt;
        }
    }
}
