/*
 * Reads bill rows from SBT into a DataTable, joining each row to the AMS row that supplies its
 * party name, address and city, and naming the columns by the display aliases in the SQL. The
 * single method chooses one of eighteen fixed query texts using its three flags, the static
 * IsSaleQuestoinMarkAscendingOrder setting and billFormat. The texts differ only in the date test,
 * the firm filter, the party filter and the sort. Filter values come from instance fields of SBT
 * (M_ID, CASH_CRDT, F_BILLTYPE, F_DATE, AMS_ID) and the query runs on the shared connection con,
 * so callers set those fields first. Errors are shown in a message box, not thrown.
 */
using System;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Data;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.DbClass
{
    public partial class SBT
    {
        internal DataTable getAllInvoiceCashOrCredit(bool IsDateOrder, int billFormat, bool IsThisDateOnly, bool IsPartyOnly)
        {
            // Created before the try so the catch path can still return it. If the query fails
            // before Load, callers get an empty table with no columns, so code that indexes
            // columns by alias has to allow for that.
            DataTable dt = new DataTable();
            // Building the command, opening the connection and loading the rows all sit in one
            // try, so a bad parameter, a failed Open and a SQL error all end in the same catch.
            try
            {
                // Declared without a value; exactly one of the eighteen branches below assigns it
                // and may add its own parameters before the shared ones are bound.
                SqlCommand cmd;


                // Dated listing path. The WHERE clause tests F_DATE against @F_DATE, and the
                // static sort flag decides between ID order and date/bill-number order.
                // IsPartyOnly has no effect here, so @AMS_ID is never bound on this path and no
                // text here mentions it.
                if (IsDateOrder)
                {
                    // With IsThisDateOnly the WHERE clause uses F_DATE=@F_DATE, one exact day.
                    if (IsThisDateOnly)
                    {
                        // IsSaleQuestoinMarkAscendingOrder is a static setting read at call time,
                        // so changing it elsewhere changes the sort of the next call. When it is
                        // true, all three queries below sort by ID DESC, largest ID first,
                        // whatever billFormat is.
                        if (clsStaticMember.IsSaleQuestoinMarkAscendingOrder)
                        {
                            //question mark order ascending
                            if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                            {
                                // Bill-only, single day, ID order. BNAME_ID!=@BNAME_ID drops the
                                // rows of the firm that getFirmIdOfEstimate returns. Rows whose
                                // BNAME_ID is NULL are dropped too, because a comparison with NULL
                                // is never true. The Date column is text built with CONVERT style
                                // 103 (day/month/year), so callers receive a string, not a date
                                // value.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%],SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY ID DESC", con);

                                // @BNAME_ID is bound only in the bill-only and challan-only
                                // branches, because only their texts contain that placeholder; the
                                // third text has no firm test.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                            {
                                // Challan-only, single day, ID order. The text matches the
                                // bill-only one except for BNAME_ID=@BNAME_ID, so it keeps exactly
                                // that firm's rows, and with the same other filters the two lists
                                // never share a row. The tax column yields 'T' only when
                                // BIL_TAXABL is 0; any other value, NULL included, gives 'S'.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE=@F_DATE AND SBT.BNAME_ID=@BNAME_ID ORDER BY ID DESC", con);

                                // The same firm id as in the bill-only branch, fetched again on
                                // each call, so whatever getFirmIdOfEstimate returns at this
                                // moment decides the split.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else
                            {
                                // Any other billFormat value: no firm test. With the same other
                                // filters, this list is the bill-only list plus the challan-only
                                // list plus rows whose BNAME_ID is NULL. The Time column takes the
                                // last seven characters of CONVERT style 100. So 9:05 in the
                                // morning gives ' 9:05AM' with a leading space, and 10:05 gives
                                // '10:05AM'.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE=@F_DATE ORDER BY ID DESC", con);
                            }
                        }
                        else
                        {
                            //question mark order descending
                            if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                            {
                                // Static flag false, bill-only, single day. ORDER BY
                                // SBT.F_DATE,SBT.BILL_NO ASC sorts by date, then bill number, both
                                // ascending. Every row here has the same F_DATE, so bill number
                                // alone decides the order. The Party Name/Address column joins
                                // name, address and city with ', '. Under SQL Server's default
                                // concatenation setting, a NULL in any of the three makes the
                                // whole value NULL.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%],SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY SBT.F_DATE,SBT.BILL_NO ASC", con);

                                // Firm id for the != test in the text above; the four shared
                                // parameters are still added after the branches.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                            {
                                // Challan-only version of the same single-day, bill-number order,
                                // keeping only the getFirmIdOfEstimate firm. The INNER JOIN drops
                                // any SBT row whose AMS_ID has no matching AMS.ID, so such a bill
                                // appears in none of these lists.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE=@F_DATE AND SBT.BNAME_ID=@BNAME_ID ORDER BY SBT.F_DATE,SBT.BILL_NO ASC", con);

                                // Bound for BNAME_ID=@BNAME_ID in the text above.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else
                            {
                                // No firm filter, single day, static flag false. The trailing DESC
                                // applies only to BILL_NO, while F_DATE keeps the default
                                // ascending order. So bill numbers run highest first within the
                                // day, the reverse of the two texts above.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE=@F_DATE ORDER BY SBT.F_DATE,SBT.BILL_NO DESC", con);
                            }
                        }
                    }
                    else
                    {
                        // Dated listing from @F_DATE onward. All six texts below use
                        // F_DATE>=@F_DATE with no upper bound, so every later bill is included.
                        // The same flag and billFormat split as on the single-day path applies.
                        if (clsStaticMember.IsSaleQuestoinMarkAscendingOrder)
                        {
                            //question mark order ascending
                            if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                            {
                                // Bill-only, from the date onward, ID order. Rows of many days are
                                // mixed and ordered by ID DESC alone, not by date.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%],SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY ID DESC", con);

                                // Only the firm id is added here. Adding @F_DATE as well would put
                                // two parameters with the same name on the command, because the
                                // shared step always adds it.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                            {
                                // Challan-only, from the date onward, ID order: only the
                                // getFirmIdOfEstimate firm's rows.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID ORDER BY ID DESC", con);

                                // Bound for the = firm test; the party choice plays no part on
                                // this path.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else
                            {
                                // No firm filter, from the date onward, ID order. The result holds
                                // every bill with this M_ID, CASH_CRDT and F_BILLTYPE on or after
                                // @F_DATE that has a matching AMS row.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE ORDER BY ID DESC", con);
                            }
                        }
                        else
                        {
                            //question mark  order descending
                            if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                            {
                                // Static flag false, bill-only, from the date onward. Rows are
                                // sorted by F_DATE, then BILL_NO, both ascending, so earlier days
                                // come first. Example: bills 3 and 1 on day one and bill 2 on day
                                // two come out as 1, 3, 2.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%],SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY SBT.F_DATE,SBT.BILL_NO ASC", con);

                                // Firm id for the != test above.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                            {
                                // Challan-only counterpart of the text above, with the same
                                // ascending date and bill-number order.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID ORDER BY SBT.F_DATE,SBT.BILL_NO ASC", con);

                                // The same firm id, bound for BNAME_ID=@BNAME_ID.
                                cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            }
                            else
                            {
                                // No firm filter. F_DATE is ascending but BILL_NO is descending
                                // within each day, because DESC binds only to the last sort key.
                                // With bills 3 and 1 on day one and bill 2 on day two, the order
                                // is 3, 1, 2.
                                cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                                " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                                " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                                " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                                " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                                " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                                " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                                " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                                " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE ORDER BY SBT.F_DATE,SBT.BILL_NO DESC", con);
                            }
                        }
                    }
                }
                else
                {
                    
                    // Non-dated path. All its texts use F_DATE>=@F_DATE and sort by AMS_ID, then
                    // newest date first, so bills are grouped per party. IsThisDateOnly and the
                    // static sort flag have no effect here. IsPartyOnly adds AMS_ID=@AMS_ID, taken
                    // from the instance field AMS_ID, so that field must hold the wanted party
                    // before the call.
                    if (IsPartyOnly)
                    {
                        //GST REPORT FOR ONE PARTY
                        if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                        {
                            // One party, bill-only. ORDER BY CONVERT(DATETIME,SBT.F_DATE) DESC
                            // puts the newest date first. The leading AMS_ID sort key is constant
                            // here because of the AMS_ID filter. Among rows with equal F_DATE
                            // values, no sort key remains, so their order is up to the server.
                            cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                            " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                            " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                            " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                            " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                            " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%],SBT.F_IGST18 AS [IGST 18%]," +
                            " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                            " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                            " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID AND SBT.AMS_ID=@AMS_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                            // Bound for the != firm test.
                            cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            // This AMS_ID is the instance field, not the AMS_ID column of the
                            // result; it decides which party's bills come back.
                            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                        }
                        else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                        {
                            // One party, challan-only: only rows that belong to both this party
                            // and the getFirmIdOfEstimate firm.
                            cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                            " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                            " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                            " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                            " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                            " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                            " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                            " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                            " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID AND SBT.AMS_ID=@AMS_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                            // Firm id for BNAME_ID=@BNAME_ID.
                            cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                            // The party filter value, bound in each of the three party branches
                            // because each of their texts contains @AMS_ID.
                            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                        }
                        else
                        {
                            // One party, any other billFormat: no firm filter. Only the party,
                            // M_ID, CASH_CRDT, F_BILLTYPE and date tests apply.
                            cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                            " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                            " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                            " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                            " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                            " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                            " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                            " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                            " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.AMS_ID=@AMS_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                            // Only @AMS_ID is bound here, since this text has no @BNAME_ID
                            // placeholder.
                            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                        }
                    }
                    else
                    {
                        // All parties, split into the same three firm variants. Results are
                        // grouped by AMS_ID ascending, with the newest dates first within each
                        // party. Example: party 4 with bills on day 2 and day 1, and party 7 with
                        // a bill on day 3, gives 4/day 2, 4/day 1, 7/day 3.
                        if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                        {
                            // All parties, bill-only, excluding the getFirmIdOfEstimate firm and
                            // any row whose BNAME_ID is NULL.
                            cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                            " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                            " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                            " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                            " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                            " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%], SBT.F_IGSTAM18 AS [IGST AMT.18%],SBT.F_IGST18 AS [IGST 18%]," +
                            " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                            " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                            " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                            // Bound for the != test; @AMS_ID is not needed because this text does
                            // not mention it.
                            cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                        }
                        else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                        {
                            // All parties, challan-only: just the getFirmIdOfEstimate firm.
                            cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                            " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                            " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                            " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                            " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                            " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                            " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                            " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                            " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                            // Bound for the = firm test.
                            cmd.Parameters.AddWithValue("@BNAME_ID", clsStaticMember.getFirmIdOfEstimate());
                        }
                        else
                        {
                            // All parties, no firm filter: the widest list on the non-dated path.
                            cmd = new SqlCommand("SELECT SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date]," +
                            " SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL=0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S],SBT.F_NOPR AS [No.of.Print]," +
                            " SBT.F_SGSTAM0 AS [GST 0%], SBT.F_TCSG5 AS [CGST/SGST AMT.5%], SBT.F_TCSG12 AS [CGST/SGST AMT.12%], SBT.F_TCSG18 AS [CGST/SGST AMT.18%], SBT.F_TCSG28 AS [CGST/SGST AMT.28%]," +
                            " SBT.F_CGST5 AS [CGST 5%], SBT.F_CGST12 AS [CGST 12%], SBT.F_CGST18 AS [CGST 18%], SBT.F_CGST28 AS [CGST 28%]," +
                            " SBT.F_SGST5 AS [SGST 5%], SBT.F_SGST12 AS [SGST 12%], SBT.F_SGST18 AS [SGST 18%], SBT.F_SGST28 AS [SGST 28%]," +
                            " SBT.F_IGSTAM5 AS [IGST AMT.5%], SBT.F_IGST5 AS [IGST 5%], SBT.F_IGSTAM12 AS [IGST AMT.12%], SBT.F_IGST12 AS [IGST 12%],SBT.F_IGSTAM18 AS [IGST AMT.18%], SBT.F_IGST18 AS [IGST 18%]," +
                            " SBT.F_IGSTAM28 AS [IGST AMT.28%], SBT.F_IGST28 AS [IGST 28%],SBT.SHIP_VAL AS [SHIP.VAL],SBT.SHIP_CGST AS [SHIP.CGST],SBT.SHIP_SGST AS [SHIP.SGST] ,SBT.SHIP_IGST AS [SHIP.IGST],SBT.ID,SBT.F_BILLTYPE AS [Bill Type]," +
                            " RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel]" +
                            " FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);
                        }
                    }
                }

                // These four parameters appear in every query text, so they are added once here
                // after the branch has built the command. Every branch assigns cmd, so it is
                // always set by this point.
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                // CASH_CRDT is sent as the text from ToString(), so the database compares the
                // column against that string form. AddWithValue gives a .NET string an nvarchar
                // parameter type.
                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                // F_BILLTYPE is likewise passed as its ToString() text. It is compared with the
                // F_BILLTYPE column in all eighteen texts, and that column is also returned as
                // Bill Type.
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                // F_DATE is the exact day (=) or the lower bound (>=), depending on the branch.
                // Its parameter type follows the field's .NET type through AddWithValue.
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                
                // Opens the shared connection con. SqlConnection.Open throws if con is already
                // open, so it must be closed on entry; that failure lands in the catch, which
                // closes it.
                con.Open();
                // Runs the chosen SELECT. Every placeholder in the chosen text must have been
                // bound by now; a branch that named one without binding it would fail here with a
                // SqlException.
                SqlDataReader sdr = cmd.ExecuteReader();
                // Load builds the table's columns from the reader's schema. Column names are the
                // SQL aliases, such as 'Bill No.' and 'Tax Inv.=T/Sale Inv.=S', plus AMS_ID and
                // ID, which have no alias. Renaming an alias renames the column that callers read.
                dt.Load(sdr);
                // Closed on success so that the next call's Open on the same connection does not
                // throw.
                con.Close();
            }
            catch (Exception ex)
            {
                // Closes con on any failure, including one raised before Open; Close on an already
                // closed SqlConnection does nothing.
                con.Close();
                // The full exception text, stack trace included, is shown to the user in a message
                // box. The exception is not rethrown, so a caller can tell a failure from an empty
                // result only by the missing columns.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            // Returns the filled table on success. After a failure it returns whatever the table
            // held, which is empty when the error came before Load.
            return dt;
        }
    }
}
