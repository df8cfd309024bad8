/*
 * Builds one XML import envelope of Sales vouchers for the Tally export from the sale bills in the
 * selected range. SaleVouchor opens the envelope with saleHeadAdd. For each bill it writes a party
 * line, then one line per exempt value, taxable value, tax amount and round-off through
 * addLadgerEnteries and addRoundOffEnteries. It closes the envelope with saleFooterAdd. While
 * writing, it sums each bill's posted lines against the bill total and collects mismatched bills
 * in a table stored in clsTallyExportStaticMember.dtSaleWrong.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.Tally
{
    class clsSaleAccountOnly
    {
        /// <summary>
        /// Returns null when the query yields no rows; otherwise the whole envelope, closed by
        /// saleFooterAdd after the vouchers.
        /// </summary>
        internal static StringBuilder SaleVouchor() 
        {

            char f_billType=' ';
            // Running sum of the lines posted for the current bill, compared with the bill total
            // and reset after each written voucher.
            double totalall = 0;
            StringBuilder finalStgstring = null;
            // Fetches the uncancelled sale bills for the current M_ID, the export's start and end
            // dates and its BNAME_ID.
            DataTable dt = new DbClass.SBT()
            {
                M_ID = AppClass.clsStaticMember.M_ID,
                F_DATE = clsTallyExportStaticMember.stdt,
                ENDDT = clsTallyExportStaticMember.enddt,
                BNAME_ID = clsTallyExportStaticMember.BNAME_ID,
                F_CANCEL=false,
                F_BILLTYPE=AppClass.clsSbtEntryMember.F_BILLTYPE_OPEING
            }.getSaleTally();
                        
            // With no rows, no header is built, dtSaleWrong is left as it was, and the method
            // returns null.
            if (dt.Rows.Count > 0)
            {
                DataTable dtWrong = clsSaleWrongDataTable.getTableStructure();             
                
                finalStgstring = saleHeadAdd(clsTallyExportStaticMember.companyName);

                char ch = '"';
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        // In the local branch, punami5 to punami28 hold the taxable value per rate
                        // and rPunami5 to rPunami28 the SGST amount. In the other branch the roles
                        // swap: rPunami holds the taxable value and punami the IGST amount. punami
                        // alone is the exempt amount in both.
                        double punami = 0, punami5 = 0, punami12 = 0, punami18 = 0, punami28 = 0;
                        
                        double rPunami = 0, rPunami5 = 0, rPunami12 = 0, rPunami18 = 0, rPunami28 = 0;
                        // Only the first character of F_BILLTYPE picks the branch; an empty value
                        // throws, and the catch reports it before moving to the next bill.
                        f_billType = dt.Rows[i]["F_BILLTYPE"].ToString()[0];

                        string S_NAME = dt.Rows[i]["S_NAME"].ToString();


                        // These five bill types are posted as local sales, with tax split into
                        // CGST and SGST; every other type takes the IGST columns.
                        if (f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL)
                        {


                            if (dt.Rows[i]["F_SGSTAM0"] != DBNull.Value)
                            {
                                punami = Convert.ToDouble(dt.Rows[i]["F_SGSTAM0"]);
                            }
                            // A rate's tax column is read only when its taxable column is not
                            // null; a null leaves both values at zero.
                            if (dt.Rows[i]["F_TCSG5"] != DBNull.Value)
                            {
                                punami5 = Convert.ToDouble(dt.Rows[i]["F_TCSG5"]);
                                rPunami5 = Convert.ToDouble(dt.Rows[i]["F_SGST5"]);
                            }
                            if (dt.Rows[i]["F_TCSG12"] != DBNull.Value)
                            {
                                punami12 = Convert.ToDouble(dt.Rows[i]["F_TCSG12"]);
                                rPunami12 = Convert.ToDouble(dt.Rows[i]["F_SGST12"]);
                            }
                            if (dt.Rows[i]["F_TCSG18"] != DBNull.Value)
                            {
                                punami18 = Convert.ToDouble(dt.Rows[i]["F_TCSG18"]);
                                rPunami18 = Convert.ToDouble(dt.Rows[i]["F_SGST18"]);
                            }
                            if (dt.Rows[i]["F_TCSG28"] != DBNull.Value)
                            {
                                punami28 = Convert.ToDouble(dt.Rows[i]["F_TCSG28"]);
                                rPunami28 = Convert.ToDouble(dt.Rows[i]["F_SGST28"]);
                            }
                            // A local bill with no exempt or taxable value at any rate writes no
                            // voucher.
                            if (punami == 0 && punami5 == 0 && punami12 == 0 && punami18 == 0 && punami28 == 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (dt.Rows[i]["F_SGSTAM0"] != DBNull.Value)
                            {
                                punami = Convert.ToDouble(dt.Rows[i]["F_SGSTAM0"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM5"] != DBNull.Value)
                            {
                                rPunami5 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM5"]);
                                punami5 = Convert.ToDouble(dt.Rows[i]["F_IGST5"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM12"] != DBNull.Value)
                            {
                                rPunami12 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM12"]);
                                punami12 = Convert.ToDouble(dt.Rows[i]["F_IGST12"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM18"] != DBNull.Value)
                            {
                                rPunami18 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM18"]);
                                punami18 = Convert.ToDouble(dt.Rows[i]["F_IGST18"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM28"] != DBNull.Value)
                            {
                                rPunami28 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM28"]);
                                punami28 = Convert.ToDouble(dt.Rows[i]["F_IGST28"]);
                            }
                            // Here the test uses the rPunami values, which hold the taxable
                            // amounts in this branch, so an interstate bill with nothing to post
                            // writes no voucher.
                            if (punami == 0 && rPunami5 == 0 && rPunami12 == 0 && rPunami18 == 0 && rPunami28 == 0)
                            {
                                continue;
                            }
                        }
                        
                                              
                                            

                        // The text of F_DATE is cut at the first space and parsed below as
                        // dd/MM/yyyy, so it must print day first with slashes or ParseExact throws
                        // and the bill is skipped through the catch.
                        string date1 = dt.Rows[i]["F_DATE"].ToString().Split(' ')[0];
                        string billno = dt.Rows[i]["BILL_NO"].ToString();
                        string billFormatedate = dt.Rows[i]["F_DATE"].ToString();
                        string BAC_ID = dt.Rows[i]["AMS_ID"].ToString();
                        // Double quotes become underscores and ampersands become &amp; because the
                        // name is written into element text.
                        string AC_NAME = dt.Rows[i]["A_NAME"].ToString().Replace('"', '_').Replace("&","&amp;");
                        string A_GSTIN = dt.Rows[i]["A_GSTIN"].ToString();


                        

                        double totalAmount = 0;
                        double fRound = 0;
                        totalAmount = Convert.ToDouble(dt.Rows[i]["BIL_TOT_AM"]);

                        fRound = Convert.ToDouble(dt.Rows[i]["F_ROUND"]);

                        DateTime date = DateTime.ParseExact(date1, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        // The voucher date is written as year, two-digit month and two-digit day
                        // run together, matching yyyyMMdd.
                        String dates1 = date.Year + date.Month.ToString("00") + date.Day.ToString("00");
                        Random rnd = new Random();
                        string rand1 = rnd.Next(0, 99999999).ToString("D8");
                        string rand2 = rnd.Next(0, 9999999).ToString("D7");
                        string rand = rand1 + rand2;
                        // A fresh GUID per voucher fills both the REMOTEID attribute and the GUID
                        // element.
                        Guid guid = Guid.NewGuid();
                        string guidStr = guid.ToString();
                        // Based on the row index, so skipped rows leave gaps: the third row gets
                        // 5002 even when the first two wrote nothing.
                        int ALTERID = 5000 + i;

                        finalStgstring.AppendLine("<TALLYMESSAGE xmlns:UDF="+ch+"TallyUDF"+ch+">");

                        finalStgstring.AppendLine("<VOUCHER REMOTEID=" + ch + guidStr + ch + "  VCHTYPE=" + ch + "Sales" + ch + " ACTION=" + ch + "Create" + ch + " >");

                        finalStgstring.AppendLine("<DATE>" + dates1 + "</DATE><REFERENCEDATE>" + dates1 + "</REFERENCEDATE>");
                        finalStgstring.AppendLine("<GUID>" + guidStr + "</GUID>");
                        finalStgstring.AppendLine("<VOUCHERTYPENAME>Sales</VOUCHERTYPENAME>");
                        finalStgstring.AppendLine("<REFERENCE>" + billno + "</REFERENCE>");
                        finalStgstring.AppendLine("<PARTYLEDGERNAME>" + AC_NAME + "</PARTYLEDGERNAME>");
                        finalStgstring.AppendLine("<EFFECTIVEDATE>" + dates1 + "</EFFECTIVEDATE>");
                        finalStgstring.AppendLine("<ALTERID>" + ALTERID + "</ALTERID>");
                        // The party line carries the whole bill total as a negative amount with
                        // ISDEEMEDPOSITIVE Yes. It also carries one New Ref allocation, named by
                        // the bill number, for the same amount. The lines after it are written
                        // with ISDEEMEDPOSITIVE No.
                        finalStgstring.AppendLine("<ALLLEDGERENTRIES.LIST>");
                        finalStgstring.AppendLine("<LEDGERNAME>" + AC_NAME + "</LEDGERNAME>");
                        finalStgstring.AppendLine("<ISDEEMEDPOSITIVE>Yes</ISDEEMEDPOSITIVE>");
                        finalStgstring.AppendLine("<LEDGERFROMITEM>No</LEDGERFROMITEM>");
                        finalStgstring.AppendLine("<REMOVEZEROENTRIES>No</REMOVEZEROENTRIES>");

                        finalStgstring.AppendLine("<ISPARTYLEDGER>Yes</ISPARTYLEDGER>");
                        finalStgstring.AppendLine("<AMOUNT>-" + totalAmount.ToString("0.00") + "</AMOUNT>");
                        finalStgstring.AppendLine("<BILLALLOCATIONS.LIST>");
                        finalStgstring.AppendLine("<NAME>" + billno + "</NAME>");
                        finalStgstring.AppendLine("<BILLTYPE>New Ref</BILLTYPE>");
                        finalStgstring.AppendLine("<AMOUNT>-" + totalAmount.ToString("0.00") + "</AMOUNT>");
                        finalStgstring.AppendLine("</BILLALLOCATIONS.LIST>");
                        finalStgstring.AppendLine("</ALLLEDGERENTRIES.LIST>");

                        if (f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL ||
                            f_billType == AppClass.clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL)
                        {
                            // Each local rate with a positive taxable value posts three lines: the
                            // taxable value, then CGST and SGST, both taken from the SGST column.
                            // For example, taxable 1000 at 5% with SGST 25 adds 1000 + 25 * 2 =
                            // 1050 to totalall.
                            if (punami > 0)
                            {
                                totalall += punami;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sexcempted, punami.ToString("0.00"));
                            }
                            if (punami5 > 0)
                            {
                                totalall += punami5 + rPunami5 * 2;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sgst5Taxable, punami5.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Scgst2, rPunami5.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Ssgst2, rPunami5.ToString("0.00"));
                            }
                            if (punami12 > 0)
                            {
                                totalall += punami12 + rPunami12 * 2;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sgst12Taxable, punami12.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Scgst6, rPunami12.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Ssgst6, rPunami12.ToString("0.00"));
                            }
                            if (punami18 > 0)
                            {
                                totalall += punami18 + rPunami18 * 2;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sgst18Taxable, punami18.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Scgst9, rPunami18.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Ssgst9, rPunami18.ToString("0.00"));
                            }
                            if (punami28 > 0)
                            {
                                totalall += punami28 + rPunami28 * 2;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sgst28Taxable, punami28.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Scgst14, rPunami28.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Ssgst14, rPunami28.ToString("0.00"));


                            }
                           
                            // Round-off is posted whenever it is nonzero, keeping its sign, and
                            // counts toward totalall like any other line.
                            if (fRound != 0)
                            {
                                totalall += fRound;
                                addRoundOffEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.roundOffAc, fRound.ToString("0.00"));
                            }
                        }
                        else
                        {
                            // Interstate bills post the taxable value and one IGST line per rate;
                            // taxable 1000 at 12% with IGST 120 adds 1120 to totalall.
                            if (punami > 0)
                            {
                                totalall += punami;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.SigstExempted, punami.ToString("0.00"));
                            }
                            if (rPunami5 > 0)
                            {
                                totalall += rPunami5 + punami5;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst5Taxable, rPunami5.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst5, punami5.ToString("0.00"));
                            }
                            if (rPunami12 > 0)
                            {
                                totalall += rPunami12 + punami12;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst12Taxable, rPunami12.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst12, punami12.ToString("0.00"));
                            }
                            if (rPunami18 > 0)
                            {
                                totalall += rPunami18 + punami18;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst18Taxable, rPunami18.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst18, punami18.ToString("0.00"));
                            }
                            if (rPunami28 > 0)
                            {
                                totalall += rPunami28 + punami28;
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst28Taxable, rPunami28.ToString("0.00"));
                                addLadgerEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.Sigst28, punami28.ToString("0.00"));
                            }
                            if (fRound != 0)
                            {  
                                totalall += fRound;
                                addRoundOffEnteries(finalStgstring, clsStaticTaxMemberAccountOnly.roundOffAc, fRound.ToString("0.00"));
                            }
                        }
                        
                        // The absolute gap between posted lines and bill total is compared with
                        // 0.0008, which ignores tiny floating-point noise but lists a bill off by
                        // 0.01. In the 5% example, a bill total of 1050 gives a gap of 0, so
                        // nothing is recorded.
                        double diffFound = totalall - totalAmount;
                        if (diffFound < 0)
                        {
                            diffFound *= -1;
                        }                        
                        if (diffFound > 0.0008)
                        {
                            DataRow dr = dtWrong.NewRow();
                            dr["Bill No."] = billno;
                            dr["Date"] = AppClass.clsDate.getDateFormStr_British(billFormatedate).ToShortDateString();
                            dr["Party Name"] = AC_NAME;
                            dr["Bill Amount"] = totalAmount;
                            dtWrong.Rows.Add(dr);
                        }
                        // Reached only after a bill's voucher is written; rows skipped by continue
                        // never added to the sum.
                        totalall = 0;
                        // Append rather than AppendLine, so the next TALLYMESSAGE starts on the
                        // same line as this closing tag.
                        finalStgstring.Append(" </VOUCHER>");
                        finalStgstring.Append("</TALLYMESSAGE>");
                    }
                    catch(Exception er)
                    {
                        // The failing bill is reported and the loop goes on to the next row;
                        // anything already appended for that bill stays in the builder.
                        MessageBox.Show(er.ToString());
                    }
                    // Assigned after every row, including skipped and failed ones, so dtSaleWrong
                    // is set once the first row has been processed.
                    clsTallyExportStaticMember.dtSaleWrong = dtWrong;
                }
                // Closes the REQUESTDATA section and the envelope opened by saleHeadAdd.
                finalStgstring = saleFooterAdd(finalStgstring);
            }
            return finalStgstring;
        }
               
        /// <summary>
        /// Writes one non-party ledger line with ISDEEMEDPOSITIVE No, using the amount text as
        /// given; callers pass it already formatted to two decimals.
        /// </summary>
        private static StringBuilder addLadgerEnteries(StringBuilder sb, String LadgerName, string amt) {
            sb.AppendLine("<ALLLEDGERENTRIES.LIST>");
            sb.AppendLine("<LEDGERNAME>" + LadgerName + "</LEDGERNAME>");
            sb.AppendLine("<ISDEEMEDPOSITIVE>No</ISDEEMEDPOSITIVE>");
            sb.AppendLine("<LEDGERFROMITEM>No</LEDGERFROMITEM>");
            sb.AppendLine("<REMOVEZEROENTRIES>No</REMOVEZEROENTRIES>"); 
            sb.AppendLine("<ISPARTYLEDGER>No</ISPARTYLEDGER>");
            sb.AppendLine("<AMOUNT>"+amt+"</AMOUNT>");
            sb.AppendLine("</ALLLEDGERENTRIES.LIST>");
            return sb;
        }
        /// <summary>
        /// Writes the same elements as addLadgerEnteries; a negative F_ROUND reaches Tally as a
        /// negative AMOUNT.
        /// </summary>
        private static StringBuilder addRoundOffEnteries(StringBuilder sb, String LadgerName, string amt)
        {
            sb.AppendLine("<ALLLEDGERENTRIES.LIST>");
            sb.AppendLine("<LEDGERNAME>" + LadgerName + "</LEDGERNAME>");
            sb.AppendLine("<ISDEEMEDPOSITIVE>No</ISDEEMEDPOSITIVE>");
            sb.AppendLine("<LEDGERFROMITEM>No</LEDGERFROMITEM>");
            sb.AppendLine("<REMOVEZEROENTRIES>No</REMOVEZEROENTRIES>");
            sb.AppendLine("<ISPARTYLEDGER>No</ISPARTYLEDGER>");
            sb.AppendLine("<AMOUNT>" + amt + "</AMOUNT>");
            sb.AppendLine("</ALLLEDGERENTRIES.LIST>");
            return sb;
        }
        /// <summary>
        /// Opens an Import Data request for the Vouchers report, addressed to the named company.
        /// The builder is returned open inside REQUESTDATA, so saleFooterAdd must be called after
        /// the vouchers to close it.
        /// </summary>
        private static StringBuilder saleHeadAdd(string companyName)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<ENVELOPE>");
            sb.AppendLine("<HEADER>");
            sb.AppendLine("<TALLYREQUEST>Import Data</TALLYREQUEST>");
            sb.AppendLine("</HEADER>");
            sb.AppendLine("<BODY>");
            sb.AppendLine("<IMPORTDATA>");
            sb.AppendLine("<REQUESTDESC>");
            sb.AppendLine("<REPORTNAME>Vouchers</REPORTNAME>");
            sb.AppendLine("<STATICVARIABLES>");
            sb.AppendLine("<SVCURRENTCOMPANY>" + companyName + "</SVCURRENTCOMPANY>");
            sb.AppendLine("</STATICVARIABLES>");
            sb.AppendLine("</REQUESTDESC>");
            sb.AppendLine("<REQUESTDATA>");
            return sb;
        }
        /// <summary>
        /// Appends the closing tags in reverse order of those opened by saleHeadAdd and returns the
        /// same builder.
        /// </summary>
        private static StringBuilder saleFooterAdd(StringBuilder sb)
        {
            sb.AppendLine("</REQUESTDATA>");
            sb.AppendLine("</IMPORTDATA>");
            sb.AppendLine("</BODY>");
            sb.AppendLine("</ENVELOPE>");
            return sb;
        }
    }
}
