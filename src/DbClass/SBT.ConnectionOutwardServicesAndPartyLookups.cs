/*
 * Runs GST summary reports, sale listings and per-party lookups against the SBT bill table. It
 * uses one shared SqlConnection, and the partial class's instance fields (company, M_ID, date
 * range, party, bill type and others) supply the query parameters. A bill-type list arrives as one
 * text value: splitBillTypes breaks it into values, billTypePlaceholders builds the same number of
 * @BILLTYPEn names for an IN clause, and the caller binds value i to name i. Every query method
 * opens the connection, runs a single command and closes it again, in the catch as well, so calls
 * on one instance must not overlap.
 */
using GstBilling.AppClass;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public partial class SBT
    {
        /// <summary>
        /// Shared by every method in this part; each opens it just before executing and closes it
        /// afterwards. modifyLastPaidAmt may swap it for a fresh connection.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Parses a comma-separated list that may be SQL-quoted, e.g. "'S1', N'S2','A''B'" gives
        /// S1, S2 and A'B. Quotes toggle quoted mode, commas split only outside quotes, and
        /// whitespace outside quotes is dropped. Null or empty input gives an empty array.
        /// </summary>
        private static string[] splitBillTypes(string billType)
        {
            var values = new System.Collections.Generic.List<string>();
            var current = new System.Text.StringBuilder();
            bool quoted = false;
            string text = billType ?? string.Empty;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'')
                {
                    // Inside quotes a doubled quote is an escaped quote, so one quote is kept and
                    // the second is skipped rather than ending the value.
                    if (quoted && i + 1 < text.Length && text[i + 1] == '\'') { current.Append(c); i++; }
                    else quoted = !quoted;
                }
                else if (!quoted && (c == 'N' || c == 'n') && i + 1 < text.Length && text[i + 1] == '\'') { }
                else if (c == ',' && !quoted) { values.Add(current.ToString()); current.Clear(); }
                else if (quoted || !char.IsWhiteSpace(c)) current.Append(c);
            }
            // Adds the last value. A trailing comma, as in "a,", yields a final empty value: the
            // result is "a" and "".
            if (values.Count > 0 || current.Length > 0) values.Add(current.ToString());
            return values.ToArray();
        }

        private static string billTypePlaceholders(int count)
        {
            if (count == 0) return "NULL";
            var names = new string[count];
            for (int i = 0; i < count; i++) names[i] = "@BILLTYPE" + i;
            return string.Join(",", names);
        }


        /// <summary>
        /// Returns one row per F_HSN with summed quantity, bill total and every rate-wise tax and
        /// cess column. Only bills of the given types, company, M_ID and date range that are not
        /// cancelled are included. enumInvType only decides the BIL_TAXABL filter.
        /// </summary>
        internal DataTable getHSNGstr1OutwardServ(string billType, clsSbtEntryMember.InvType enumInvType)
        {
            DataTable myData = new DataTable();
            try
            {
                SqlCommand myCommand;
                string[] billTypes = splitBillTypes(billType);
                string billTypeIn = billTypePlaceholders(billTypes.Length);

                // BOTH adds no BIL_TAXABL condition, so taxable and sale invoices are summed
                // together.
                if (enumInvType == clsSbtEntryMember.InvType.BOTH)
                {
                    myCommand = new SqlCommand("SELECT F_HSN,SUM(F_TQTY) AS [Total Quantity],SUM(BIL_TOT_AM)  AS [Total Value],SUM(F_SGSTAM0) AS F_SGSTAM0, SUM(F_TCSG5) AS F_TCSG5,SUM( F_TCSG12) AS F_TCSG12, SUM(F_TCSG18) AS F_TCSG18,SUM( F_TCSG28) AS  F_TCSG28,SUM(F_IGSTAM5) AS F_IGSTAM5,SUM(F_IGSTAM12) AS F_IGSTAM12, SUM(F_IGSTAM18) AS F_IGSTAM18,SUM(F_IGSTAM28) AS F_IGSTAM28, SUM(F_CGST5) AS F_CGST5, SUM(F_CGST12) AS F_CGST12, SUM(F_CGST18) AS F_CGST18, SUM(F_CGST28) AS F_CGST28, SUM(F_SGST5) AS F_SGST5, SUM(F_SGST12) AS F_SGST12, SUM(F_SGST18) AS F_SGST18, SUM(F_SGST28) AS F_SGST28, SUM(F_IGST5) AS F_IGST5, SUM(F_IGST12) AS F_IGST12, SUM(F_IGST18) AS F_IGST18,  SUM(F_IGST28) AS F_IGST28,SUM(F_CESSAMT) AS F_CESSAMT FROM SBT WHERE (SBT.F_BILLTYPE IN (" + billTypeIn + "))  AND F_COMP=@F_COMP AND M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_CANCEL=@F_CANCEL GROUP BY F_HSN", con);

                }
                else if (enumInvType == clsSbtEntryMember.InvType.TAX_INV)
                {
                    myCommand = new SqlCommand("SELECT F_HSN,SUM(F_TQTY) AS [Total Quantity],SUM(BIL_TOT_AM)  AS [Total Value],SUM(F_SGSTAM0) AS F_SGSTAM0, SUM(F_TCSG5) AS F_TCSG5,SUM( F_TCSG12) AS F_TCSG12, SUM(F_TCSG18) AS F_TCSG18,SUM( F_TCSG28) AS  F_TCSG28,SUM(F_IGSTAM5) AS F_IGSTAM5,SUM(F_IGSTAM12) AS F_IGSTAM12, SUM(F_IGSTAM18) AS F_IGSTAM18,SUM(F_IGSTAM28) AS F_IGSTAM28, SUM(F_CGST5) AS F_CGST5, SUM(F_CGST12) AS F_CGST12, SUM(F_CGST18) AS F_CGST18, SUM(F_CGST28) AS F_CGST28, SUM(F_SGST5) AS F_SGST5, SUM(F_SGST12) AS F_SGST12, SUM(F_SGST18) AS F_SGST18, SUM(F_SGST28) AS F_SGST28, SUM(F_IGST5) AS F_IGST5, SUM(F_IGST12) AS F_IGST12, SUM(F_IGST18) AS F_IGST18,  SUM(F_IGST28) AS F_IGST28,SUM(F_CESSAMT) AS F_CESSAMT FROM SBT WHERE (SBT.F_BILLTYPE IN (" + billTypeIn + "))  AND F_COMP=@F_COMP AND M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL GROUP BY F_HSN", con);
                    myCommand.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_TAX_INV.ToString());
                }
                else
                {
                    myCommand = new SqlCommand("SELECT F_HSN,SUM(F_TQTY) AS [Total Quantity],SUM(BIL_TOT_AM)  AS [Total Value],SUM(F_SGSTAM0) AS F_SGSTAM0, SUM(F_TCSG5) AS F_TCSG5,SUM( F_TCSG12) AS F_TCSG12, SUM(F_TCSG18) AS F_TCSG18,SUM( F_TCSG28) AS  F_TCSG28,SUM(F_IGSTAM5) AS F_IGSTAM5,SUM(F_IGSTAM12) AS F_IGSTAM12, SUM(F_IGSTAM18) AS F_IGSTAM18,SUM(F_IGSTAM28) AS F_IGSTAM28, SUM(F_CGST5) AS F_CGST5, SUM(F_CGST12) AS F_CGST12, SUM(F_CGST18) AS F_CGST18, SUM(F_CGST28) AS F_CGST28, SUM(F_SGST5) AS F_SGST5, SUM(F_SGST12) AS F_SGST12, SUM(F_SGST18) AS F_SGST18, SUM(F_SGST28) AS F_SGST28, SUM(F_IGST5) AS F_IGST5, SUM(F_IGST12) AS F_IGST12, SUM(F_IGST18) AS F_IGST18,  SUM(F_IGST28) AS F_IGST28,SUM(F_CESSAMT) AS F_CESSAMT FROM SBT WHERE (SBT.F_BILLTYPE IN (" + billTypeIn + "))  AND F_COMP=@F_COMP AND M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL GROUP BY F_HSN", con);
                    myCommand.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV.ToString());
                }

                // Names and values come from the same billTypes array, so index i here matches the
                // i-th placeholder in the SQL text.
                for (int i = 0; i < billTypes.Length; i++)
                {
                    myCommand.Parameters.AddWithValue("@BILLTYPE" + i, billTypes[i]);
                }

                myCommand.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                myCommand.Parameters.AddWithValue("@M_ID", M_ID);
                // F_DATE holds the start of the period. BETWEEN includes both ends.
                myCommand.Parameters.AddWithValue("@STDT", F_DATE);
                myCommand.Parameters.AddWithValue("@ENDDT", ENDDT);
                // Cancelled bills are always excluded here, whatever the F_CANCEL field holds.
                myCommand.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader myReader = myCommand.ExecuteReader();
                myData.Load(myReader);
                // Closed only after Load has consumed the reader, because the reader needs the
                // open connection.
                con.Close();
            }
            catch (Exception ex)
            {
                // On any error the message is shown and the table is returned as it stands,
                // usually with no rows.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return myData;
        }

        /// <summary>
        /// Sums the TCSG and cess columns into a single row for the given bill types, using the
        /// BIL_TAXABL field rather than an enum. With no matching bills SUM still returns one row,
        /// with NULL in every column.
        /// </summary>
        internal DataTable getB2csOutwardServics(string billType)
        {
            DataTable myData = new DataTable();
            try
            {
                string[] billTypes = splitBillTypes(billType);
                SqlCommand myCommand = new SqlCommand("SELECT SUM(F_TCSG5) AS F_TCSG5 ,SUM( F_TCSG12) AS F_TCSG12, SUM(F_TCSG18) AS F_TCSG18,SUM( F_TCSG28) AS  F_TCSG28,SUM(F_CESSAMT) AS F_CESSAMT FROM SBT  WHERE (SBT.BIL_TAXABL=@BIL_TAXABL) AND (SBT.F_BILLTYPE IN (" + billTypePlaceholders(billTypes.Length) + "))  AND F_COMP=@F_COMP AND M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_CANCEL=@F_CANCEL", con);
                for (int i = 0; i < billTypes.Length; i++)
                {
                    myCommand.Parameters.AddWithValue("@BILLTYPE" + i, billTypes[i]);
                }

                myCommand.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                myCommand.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                myCommand.Parameters.AddWithValue("@M_ID", M_ID);
                myCommand.Parameters.AddWithValue("@STDT", F_DATE);
                myCommand.Parameters.AddWithValue("@ENDDT", ENDDT);
                myCommand.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader myReader = myCommand.ExecuteReader();
                myData.Load(myReader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return myData;
        }

        /// <summary>
        /// Lists each bill in the period for branch BNAME_ID, with party name, GSTIN and state
        /// name. Bills whose F_BILLTYPE equals the field value are excluded, and the cancel flag
        /// comes from the F_CANCEL field.
        /// </summary>
        internal DataTable getSaleTally()
        {
            DataTable myData = new DataTable();
            try
            {
                // The inner joins drop bills whose party has no AMS row or whose state is missing
                // from STATLST. Date style 103 turns F_DATE into dd/mm/yyyy text.
                SqlCommand myCommand = new SqlCommand("SELECT SBT.AMS_ID, CONVERT(NVARCHAR(10), SBT.F_DATE, 103) AS F_DATE, SBT.BILL_NO, SBT.CASH_CRDT, SBT.BIL_TOT_AM, SBT.F_BILLTYPE, SBT.F_SGSTAM0, SBT.F_CGST5, SBT.F_CGST12, SBT.F_CGST18, SBT.F_CGST28, SBT.F_SGST5, SBT.F_SGST12, SBT.F_SGST18, SBT.F_SGST28, SBT.F_TCSG5, SBT.F_TCSG12, SBT.F_TCSG18, SBT.F_TCSG28, SBT.F_IGSTAM5, SBT.F_IGST5, SBT.F_IGSTAM12, SBT.F_IGST12, SBT.F_IGSTAM18, SBT.F_IGST18, SBT.F_IGSTAM28, SBT.F_IGST28, AMS.A_NAME, AMS.A_GSTIN, SBT.F_ROUND, SBT.ADD_LESS, SBT.AMS_ID3, SBT.DBTCDT_ADDLESS, STATLST.S_NAME FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID INNER JOIN STATLST ON AMS.STATE_CD = STATLST.ID WHERE SBT.M_ID=@M_ID AND (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND SBT.BNAME_ID=@BNAME_ID AND SBT.F_CANCEL=@F_CANCEL AND SBT.F_BILLTYPE<>@F_BILLTYPE", con);

                myCommand.Parameters.AddWithValue("@M_ID", M_ID);
                myCommand.Parameters.AddWithValue("@STDT", F_DATE);
                myCommand.Parameters.AddWithValue("@ENDDT", ENDDT);
                myCommand.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                myCommand.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                myCommand.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                con.Open();
                SqlDataReader myReader = myCommand.ExecuteReader();
                myData.Load(myReader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return myData;
        }

        /// <summary>
        /// Finds the newest bill (by F_DATE) for party AMS_ID that has an SBTEXT row with non-zero
        /// EWB_DISTANCE, and returns its SBT.ID, or 0 if none exists or an error occurs.
        /// </summary>
        internal int getLastIdByPartyJoinSbtExt()
        {
            int id = 0;
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT TOP (1) SBT.ID FROM SBTEXT INNER JOIN SBT ON SBTEXT.SBT_ID = SBT.ID WHERE SBT.AMS_ID=@AMS_ID AND SBTEXT.EWB_DISTANCE!=0 ORDER BY F_DATE DESC", con);

                myCommand.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                SqlDataReader myReader = myCommand.ExecuteReader();
                // If Read finds nothing, HasRows is false as well and the else branch keeps 0. The
                // reader is left open until con.Close closes it.
                myReader.Read();
                if (myReader.HasRows)
                {
                    // The cast requires ID to come back as a SQL int.
                    id = (int)myReader[0];
                }
                else
                {
                    id = 0;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return id;
        }

        /// <summary>
        /// Sums BIL_TOT_AM for party AMS_ID over bills from F_DATE onward in companies other than
        /// F_COMP. Errors are swallowed and give 0, with no message.
        /// </summary>
        internal decimal getTotalSaleByParty()
        {
            decimal bilAmt = 0;
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT SUM(BIL_TOT_AM) AS BIL_TOT_AM FROM SBT WHERE AMS_ID=@AMS_ID AND F_COMP!=@F_COMP AND M_ID=@M_ID AND F_DATE>=@F_DATE AND F_CANCEL=@F_CANCEL", con);

                myCommand.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                myCommand.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                myCommand.Parameters.AddWithValue("@M_ID", M_ID);
                myCommand.Parameters.AddWithValue("@F_DATE", F_DATE);
                myCommand.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                con.Open();
                object totalAmt = myCommand.ExecuteScalar();
                con.Close();
                // SUM over no matching rows returns DBNull, which leaves bilAmt at 0.
                if (totalAmt.GetType() != typeof(System.DBNull))
                {
                    bilAmt = (decimal)totalAmt;
                }
            }
            catch (Exception)
            {
                con.Close();
            }
            return bilAmt;
        }

        /// <summary>
        /// Returns F_DOCT of the party's most recent bill. If the party has no bills, ExecuteScalar
        /// gives null, GetType then throws, and the catch returns 0. A NULL F_DOCT also gives 0.
        /// </summary>
        internal int getLatestDoctorIdByAmsId()
        {
            int doctId = 0;
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT TOP(1) F_DOCT FROM SBT WHERE AMS_ID=@AMS_ID  ORDER BY F_DATE DESC", con);

                myCommand.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                object docId = myCommand.ExecuteScalar();
                con.Close();
                if (docId.GetType() != typeof(System.DBNull))
                {
                    doctId = (int)docId;
                }
            }
            catch
            {
                con.Close();
            }
            return doctId;
        }

        /// <summary>
        /// Sets F_LASPDAMT on bills matching all six fields (branch, date, number, party, total,
        /// type) and returns the number of rows changed. It returns 0 when nothing matches or the
        /// update fails.
        /// </summary>
        internal int modifyLastPaidAmt()
        {
            // While IS_YT_INPROCESS is set, con is replaced with a newly obtained connection.
            // Later calls on this instance then use that replacement.
            if (clsStaticMember.IS_YT_INPROCESS)
            {
                con = clsConMgr.GetConnecion();
            }

            int row = 0;
            try
            {
                SqlCommand myCommand = new SqlCommand("UPDATE SBT SET F_LASPDAMT=@F_LASPDAMT WHERE BNAME_ID=@BNAME_ID AND F_DATE=@F_DATE AND BILL_NO=@BILL_NO AND AMS_ID=@AMS_ID AND BIL_TOT_AM=@BIL_TOT_AM AND F_BILLTYPE=@F_BILLTYPE", con);

                myCommand.Parameters.AddWithValue("@F_LASPDAMT", F_LASPDAMT);
                myCommand.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                myCommand.Parameters.AddWithValue("@F_DATE", F_DATE);
                myCommand.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                myCommand.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                myCommand.Parameters.AddWithValue("@BIL_TOT_AM", BIL_TOT_AM);
                myCommand.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                con.Open();
                // More than one row can change if several bills share all six values.
                row = myCommand.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return row;
        }
    }
}
