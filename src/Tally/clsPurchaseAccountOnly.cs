/*
 * Builds one Tally import XML document of purchase vouchers from the rows of a PIT query, filtered
 * by period, company and branch values held in static export members. PurchaseVouchor opens the
 * envelope with purchaseHeadAdd, appends one TALLYMESSAGE voucher per usable row through the three
 * ledger-entry helpers, and closes the envelope with purchaseFooterAdd, all into one shared
 * StringBuilder. For each voucher the ledger amounts are summed and compared with the invoice
 * total. Rows that don't balance are still written, and are also listed in a table exposed as
 * clsTallyExportStaticMember.dtPurchaseWrong. Rows marked "U" post CGST/SGST ledgers; all other
 * rows post IGST ledgers.
 */
using GstBilling.Tally;
using System;
using System.Data;
using System.Text;

namespace GstBilling.Tally
{
    class clsPurchaseAccountOnly
    {
       
       
        /// <summary>
        /// Returns null when the query yields no rows. Otherwise the builder holds the envelope
        /// header, the vouchers and the closing tags (purchaseFooterAdd).
        /// </summary>
        internal static StringBuilder PurchaseVouchor()
        {
            
             // Per-row amounts. TCGST* hold taxable values and SGST* the single-side tax for
             // CGST/SGST rows; IGSTAM* and IGST* hold the same for IGST rows.
             double TCGST0=0;
             double TCGST5=0;
             double TCGST12=0;
             double TCGST18=0;
             double TCGST28 = 0;
             double IGSTAM0 = 0;
            

            double IGSTAM5 = 0;
            double IGSTAM12 = 0;
            double IGSTAM18 = 0;
            double IGSTAM28 = 0;
            double CGST1 = 0;
            double CGST6 = 0;
            double CGST9 = 0;
            double CGST14 = 0;
            double SGST1 = 0;
            double SGST6 = 0;
            double SGST9 = 0;
            double SGST14 = 0;

            double IGST1 = 0;
            double IGST6 = 0;
            double IGST9 = 0;
            double IGST14 = 0;
           
            string EXUP;

            // Running sum of the ledger amounts written for the current voucher. It is checked
            // against the invoice total and set back to zero after that check.
            double TotalExpressionAmount = 0;
     
            // Every query filter is read from static members, so they must be set before this
            // method runs. The bill type and CACR filters are fixed constants.
            DbClass.PIT pit = new DbClass.PIT();
            pit.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
            pit.F_RECDT = GstBilling.Tally.clsTallyExportStaticMember.stdt;
            pit.F_ENDDT = GstBilling.Tally.clsTallyExportStaticMember.enddt;
            pit.BNAME_ID = GstBilling.Tally.clsTallyExportStaticMember.BNAME_ID;
        pit.F_BILLTYPE = AppClass.clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;
        pit.F_CACR = AppClass.clsPitEntryMember.F_CACR_RECIPT_FRM_BRNCH;

         DataTable dt = pit.getPurchaseForTally();
            // Stays null when the query returns no rows. In that case no envelope is built and
            // null is returned.
            StringBuilder data = null;

            if (dt.Rows.Count > 0)
            {
                int j = 0;
                // Empty table with the Invoice No., Rec.Date, Party Name and Inv.Amount columns,
                // filled below for vouchers whose entries don't match the invoice total.
                DataTable dtfail = clsPurchaseWrongDataTable.getTableStructure();

                data=purchaseHeadAdd(GstBilling.Tally.clsTallyExportStaticMember.companyName);

                // Character 34 is the double quote, used to wrap the XML attribute values.
                char quote = (char)34;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // An exception in a row is shown in a message box and the loop moves on to the
                    // next row. Any text already appended for that row stays in the builder.
                    try
                    {
                        // Every amount is reset here so that a null column in this row can't carry
                        // over the previous row's value.
                        TCGST5 = TCGST28 = TCGST12 = TCGST0 = TCGST18 = IGST1 = IGST6 = IGST9 = IGST14 = 0;

                        CGST1 = CGST6 = CGST9 = CGST14 = 0;

                        IGSTAM0 = IGSTAM5 = IGSTAM12 = IGSTAM18 = IGSTAM28 = 0;
                        SGST1 = SGST6 = SGST9 = SGST14 = 0;
                        IGST1 = IGST6 = IGST9 = IGST14 = 0;

                        // F_EXUP picks the tax layout. "U" reads the CGST/SGST columns; any other
                        // value, including an empty one, reads the IGST columns. Both paths read
                        // F_TGST0.
                        EXUP = dt.Rows[i]["F_EXUP"].ToString();

                        if (EXUP == "U")
                        {
                           

                            if (dt.Rows[i]["F_TGST0"] != System.DBNull.Value)
                            {
                                TCGST0 = Convert.ToDouble(dt.Rows[i]["F_TGST0"]);
                            }
                            if (dt.Rows[i]["F_TCSG5"] != System.DBNull.Value)
                            {
                                TCGST5 = Convert.ToDouble(dt.Rows[i]["F_TCSG5"]);

                                SGST1 = Convert.ToDouble(dt.Rows[i]["F_SGST5"]);
                            }
                            if (dt.Rows[i]["F_TCSG12"] != System.DBNull.Value)
                            {
                                TCGST12 = Convert.ToDouble(dt.Rows[i]["F_TCSG12"]);

                                SGST6 = Convert.ToDouble(dt.Rows[i]["F_SGST12"]);
                            }
                            if (dt.Rows[i]["F_TCSG18"] != System.DBNull.Value)
                            {
                                TCGST18 = Convert.ToDouble(dt.Rows[i]["F_TCSG18"]);

                                SGST9 = Convert.ToDouble(dt.Rows[i]["F_SGST18"]);
                            }
                            if (dt.Rows[i]["F_TCSG28"] != System.DBNull.Value)
                            {
                                TCGST28 = Convert.ToDouble(dt.Rows[i]["F_TCSG28"]);

                                SGST14 = Convert.ToDouble(dt.Rows[i]["F_SGST28"]);
                            }

                            // A row whose taxable values are all zero or null produces no voucher,
                            // no failure record and no ALTERID use.
                            if (TCGST0 == 0 && TCGST5 == 0 && TCGST12 == 0 && TCGST18 == 0 && TCGST28 == 0)
                            {
                                continue;
                            }





                        }
                        else
                        {
                            if (dt.Rows[i]["F_TGST0"] != System.DBNull.Value)
                            {
                                TCGST0 = Convert.ToDouble(dt.Rows[i]["F_TGST0"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM5"] != System.DBNull.Value)
                            {
                                IGSTAM5 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM5"]);

                                IGST1 = Convert.ToDouble(dt.Rows[i]["F_IGST5"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM12"] != System.DBNull.Value)
                            {
                                IGSTAM12 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM12"]);

                                IGST6 = Convert.ToDouble(dt.Rows[i]["F_IGST12"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM18"] != System.DBNull.Value)
                            {
                                IGSTAM18 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM18"]);

                                IGST9 = Convert.ToDouble(dt.Rows[i]["F_IGST18"]);
                            }
                            if (dt.Rows[i]["F_IGSTAM28"] != System.DBNull.Value)
                            {
                                IGSTAM28 = Convert.ToDouble(dt.Rows[i]["F_IGSTAM28"]);

                                IGST14 = Convert.ToDouble(dt.Rows[i]["F_IGST28"]);
                            }
                            // IGST rows are skipped the same way when the exempt value and all
                            // four IGST taxable values are zero.
                            if (TCGST0 == 0 && IGSTAM5 == 0 && IGSTAM12==0 && IGSTAM18==0 && IGSTAM28==0)
                            {
                                continue;
                            }




                        }
                       




                        // Keeps the text before the first space, dropping any time part. The rest
                        // must be in dd/MM/yyyy form for the ParseExact below; any other layout
                        // throws and the row ends in the catch.
                        string date = dt.Rows[i]["F_RECDT"].ToString().Split(' ')[0];
                        string invipdf = dt.Rows[i]["INVOICE_NO"].ToString();
                        // The full F_RECDT text is kept for the failure table's date column.
                        string invpdf = dt.Rows[i]["F_RECDT"].ToString();
                        string SUPPLIER_ID = dt.Rows[i]["AMS_ID"].ToString();
                        // Double quotes become underscores and & becomes &amp;, so the name can
                        // sit inside XML element text. Only these two characters are changed.
                        string PARTY = dt.Rows[i]["A_NAME"].ToString().Replace('"', '_').Replace("&", "&amp;");
                        string GSTIN = dt.Rows[i]["A_GSTIN"].ToString();
                       
                        
                        double TOTAL_AMOUNT = 0;
                        double TOT_DISC = 0;
                        double INV_ADJ_AM = 0;
                        TOT_DISC = 0;
                        string TERMS = dt.Rows[i]["S_NAME"].ToString();

                        double F_FREIGHT = 0;
                        double F_TCS = 0;
                        double F_TCS75 = 0;
                        // Unlike the tax columns, these five columns are read without a DBNull
                        // check, so a null value throws and the row ends in the catch.
                        TOT_DISC = Convert.ToDouble(dt.Rows[i]["TOT_DISC"]);
                        TOTAL_AMOUNT = Convert.ToDouble(dt.Rows[i]["INV_TOT_AM"]);

                        INV_ADJ_AM = Convert.ToDouble(dt.Rows[i]["INV_ADJ_AM"]);
                        F_FREIGHT = Convert.ToDouble(dt.Rows[i]["F_FREIGHT"]);
                        F_TCS = Convert.ToDouble(dt.Rows[i]["F_TCS"]);
                        F_TCS75 = Convert.ToDouble(dt.Rows[i]["F_TCS75"]);

                        DateTime dateTime = DateTime.ParseExact(date, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                        // Produces a yyyyMMdd string with month and day padded to two digits, so
                        // month 4 and day 5 become 04 and 05.
                        string curdt = dateTime.Year + dateTime.Month.ToString("00") + dateTime.Day.ToString("00");
                        int randaom = new Random().Next(0, 99999999);
                        string finalString = randaom.ToString("D8") +
                        new Random().Next(0, 9999999).ToString("D7");

                        // One GUID serves as both the REMOTEID attribute and the GUID element of
                        // the voucher.
                        Guid g = Guid.NewGuid();
                        string GREMOTEID = g.ToString();

                        // Derived from the row index, so row 3 gets 5003. Skipped rows leave gaps
                        // in the sequence.
                        int gstaltertid = 5000 + i;
                        data.AppendLine("<TALLYMESSAGE xmlns:UDF=" + quote + "TallyUDF" + quote + ">");
                        data.AppendLine("<VOUCHER REMOTEID=" + quote + GREMOTEID + quote + "  VCHTYPE=" + quote + "Purchase" + quote + " ACTION=" + quote + "Create" + quote + " >");
                        data.AppendLine("<DATE>" + curdt + "</DATE>");
                        data.AppendLine("<REFERENCEDATE>" + curdt + "</REFERENCEDATE>");
                        data.AppendLine("<GUID>" + GREMOTEID + "</GUID>");
                        data.AppendLine("<VOUCHERTYPENAME>Purchase</VOUCHERTYPENAME>");
                        data.AppendLine("<REFERENCE>" + invipdf + "</REFERENCE>");
                        data.AppendLine("<PARTYLEDGERNAME>" + PARTY + "</PARTYLEDGERNAME>");
                        data.AppendLine("<CSTFORMISSUETYPE/><CSTFORMRECVTYPE/>");
                        data.AppendLine("<FBTPAYMENTTYPE>Default</FBTPAYMENTTYPE>");
                        data.AppendLine("<EFFECTIVEDATE>" + curdt + "</EFFECTIVEDATE>");
                        data.AppendLine("<ALTERID>" + gstaltertid + "</ALTERID>");
                        // The party entry carries the invoice total with ISDEEMEDPOSITIVE No and a
                        // positive amount. This is the opposite sign to the expense and tax
                        // entries that follow.
                        data.AppendLine("<ALLLEDGERENTRIES.LIST>");
                        data.AppendLine("<LEDGERNAME>" + PARTY + "</LEDGERNAME>");
                        data.AppendLine("<ISDEEMEDPOSITIVE>No</ISDEEMEDPOSITIVE>");
                        data.AppendLine("<LEDGERFROMITEM>No</LEDGERFROMITEM>");
                        data.AppendLine("<REMOVEZEROENTRIES>No</REMOVEZEROENTRIES>");
                        data.AppendLine("<ISPARTYLEDGER>Yes</ISPARTYLEDGER>");
                        data.AppendLine("<AMOUNT>" + TOTAL_AMOUNT.ToString("0.00") + "</AMOUNT>");
                        data.AppendLine("</ALLLEDGERENTRIES.LIST>");

                        if (EXUP == "U")
                        {


                            // Each slab posts its taxable value plus equal CGST and SGST lines,
                            // both taken from the same SGST column, so the tax counts twice in the
                            // sum. For example, taxable 1000 with SGST1 25 adds 1050.
                            if (TCGST0 > 0)
                            {
                                TotalExpressionAmount += TCGST0;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pexcempted, TCGST0.ToString("0.00"));

                            }
                            if (TCGST5 > 0)
                            {
                                TotalExpressionAmount += TCGST5 + (SGST1 * 2);
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pgst5Taxable, TCGST5.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pcgst2, SGST1.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Psgst2, SGST1.ToString("0.00"));
                            }
                            if (TCGST12 > 0)
                            {
                                TotalExpressionAmount += TCGST12 + (SGST6 * 2);
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pgst12Taxable, TCGST12.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pcgst6, SGST6.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Psgst6, SGST6.ToString("0.00"));
                            }
                            if (TCGST18 > 0)
                            {
                                TotalExpressionAmount += TCGST18 + (SGST9 * 2);
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pgst18Taxable, TCGST18.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pcgst9, SGST9.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Psgst9, SGST9.ToString("0.00"));
                            }
                            if (TCGST28 > 0)
                            {
                                TotalExpressionAmount += TCGST28 + (SGST14 * 2);
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pgst28Taxable, TCGST28.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pcgst14, SGST14.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Psgst14, SGST14.ToString("0.00"));
                            }
                            // Positive freight is posted like an expense, as a negative amount.
                            // Negative freight is flipped positive and posted with
                            // ISDEEMEDPOSITIVE No, while the sum keeps the signed value, so -50
                            // lowers the sum by 50 and writes 50.00.
                            if (F_FREIGHT > 0)
                            {
                                TotalExpressionAmount += F_FREIGHT;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pfreight, F_FREIGHT.ToString("0.00"));
                            }
                            else if (F_FREIGHT < 0)
                            {
                                TotalExpressionAmount += F_FREIGHT;
                                F_FREIGHT = F_FREIGHT * -1;
                                addFrightNegative(data, clsStaticTaxMemberAccountOnly.Pfreight, F_FREIGHT.ToString("0.00"));

                            }
                            if (F_TCS > 0)
                            {
                                TotalExpressionAmount += F_TCS;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Ptcs1, F_TCS.ToString("0.00"));
                            }
                            if (F_TCS75 > 0)
                            {
                                TotalExpressionAmount += F_TCS75;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Ptcs75, F_TCS75.ToString("0.00"));
                            }
                            // The adjustment is added to the sum as stored, and only the written
                            // amount has its sign flipped. For example, 0.40 adds 0.40 to the sum
                            // and writes -0.40.
                            if (INV_ADJ_AM != 0)
                            {
                                TotalExpressionAmount += INV_ADJ_AM;
                                INV_ADJ_AM = INV_ADJ_AM * -1;
                                addRoundOffEnteries(data, clsStaticTaxMemberAccountOnly.roundOffAc, INV_ADJ_AM.ToString("0.00"));
                            }
                            // The discount lowers the sum and is written as a positive amount with
                            // ISDEEMEDPOSITIVE Yes. Zero or negative discounts are not posted.
                            if (TOT_DISC > 0)
                            {
                                TotalExpressionAmount -= TOT_DISC;
                                addRoundOffEnteries(data, clsStaticTaxMemberAccountOnly.purchaseDiscAc, TOT_DISC.ToString("0.00"));
                            }



                        }
                        else
                        {
                            // Mirrors the CGST/SGST branch, but each slab adds a single IGST line
                            // and exempt value goes to PigstExempted. Here TCS entries are written
                            // before freight, so the order of ledger entries differs between the
                            // two branches.
                            if (TCGST0 > 0)
                            {
                                TotalExpressionAmount += TCGST0;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.PigstExempted, TCGST0.ToString("0.00"));

                            }
                            if (IGSTAM5 > 0)
                            {
                                TotalExpressionAmount += IGSTAM5 + IGST1;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst5Taxable, IGSTAM5.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst5, IGST1.ToString("0.00"));
                            }
                            if (IGSTAM12 > 0)
                            {
                                TotalExpressionAmount += IGSTAM12 + IGST6;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst12Taxable, IGSTAM12.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst12, IGST6.ToString("0.00"));
                            }
                            if (IGSTAM18 > 0)
                            {
                                TotalExpressionAmount += IGSTAM18 + IGST9;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst18Taxable, IGSTAM18.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst18, IGST9.ToString("0.00"));
                            }
                            if (IGSTAM28 > 0)
                            {
                                TotalExpressionAmount += IGSTAM28 + IGST14;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst28Taxable, IGSTAM28.ToString("0.00"));
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pigst28, IGST14.ToString("0.00"));
                            }
                            
                            // On this path, TCS amounts are posted and counted in the balance
                            // check.
                            if (F_TCS > 0)
                            {
                                TotalExpressionAmount += F_TCS;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Ptcs1, F_TCS.ToString("0.00"));
                            }
                            if (F_TCS75 > 0)
                            {
                                TotalExpressionAmount += F_TCS75;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Ptcs75, F_TCS75.ToString("0.00"));
                            }
                            if (F_FREIGHT > 0)
                            {
                                TotalExpressionAmount += F_FREIGHT;
                                addLadgerEnteries(data, clsStaticTaxMemberAccountOnly.Pfreight, F_FREIGHT.ToString("0.00"));
                            }
                            else if (F_FREIGHT < 0)
                            {
                                TotalExpressionAmount += F_FREIGHT;
                                F_FREIGHT = F_FREIGHT * -1;
                                addFrightNegative(data, clsStaticTaxMemberAccountOnly.Pfreight, F_FREIGHT.ToString("0.00"));

                            }
                           
                            if (INV_ADJ_AM != 0)
                            {
                                TotalExpressionAmount += INV_ADJ_AM;
                                INV_ADJ_AM = INV_ADJ_AM * -1;
                                addRoundOffEnteries(data, clsStaticTaxMemberAccountOnly.roundOffAc, INV_ADJ_AM.ToString("0.00"));
                            }
                            if (TOT_DISC > 0)
                            {
                                TotalExpressionAmount -= TOT_DISC;
                                addRoundOffEnteries(data, clsStaticTaxMemberAccountOnly.purchaseDiscAc, TOT_DISC.ToString("0.00"));
                            }


                        }
                        // Absolute gap between the summed entries and the invoice total. The
                        // 0.0008 limit absorbs floating-point error only, so a sum of 1049.99
                        // against a total of 1050.00 gives 0.01 and is recorded.
                        double diff = TotalExpressionAmount - TOTAL_AMOUNT;
                        if (diff < 0)
                        {
                            diff *= -1;
                        }
                        // A failing voucher is still appended to the output; it is only also
                        // listed in the failure table.
                        if (diff > 0.0008)
                        {
                            j++;
                            DataRow r = dtfail.NewRow();
                            r["Invoice No."] = invipdf;
                            // The date comes from the full F_RECDT text converted through clsDate.
                            // ToShortDateString then formats it with the current culture.
                            r["Rec.Date"] = GstBilling.AppClass.clsDate.getDateFormStr_British(invpdf).ToShortDateString();
                            r["Party Name"] = PARTY;
                            r["Inv.Amount"] = TOTAL_AMOUNT;

                            dtfail.Rows.Add(r);
                        }
                        // The reset is needed because the sum is declared outside the loop and
                        // would otherwise add into the next voucher.
                        TotalExpressionAmount = 0;

                        // The closing tags are reached only when the row finishes without an
                        // exception.
                        data.AppendLine("</VOUCHER>");
                        data.AppendLine("</TALLYMESSAGE>");
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }

                    

                    // This runs on every pass, so the static member always points at this call's
                    // table. When the query returns no rows it is not assigned and keeps any
                    // earlier table.
                    clsTallyExportStaticMember.dtPurchaseWrong = dtfail;
                }
                // The footer is appended only when the header was, so every returned builder is a
                // closed envelope.
                data = purchaseFooterAdd(data);
            }
            return data;
        }
        /// <summary>
        /// Writes a non-party entry with ISDEEMEDPOSITIVE Yes and puts a minus sign in front of the
        /// amount text. amt must be non-negative, since a value that already starts with a minus
        /// would give text like --5.00. The helper appends to the builder it is given and returns
        /// that same builder.
        /// </summary>
        static StringBuilder addLadgerEnteries(StringBuilder sb, string LadgerName, string amt)
        {
            sb.AppendLine("<ALLLEDGERENTRIES.LIST>");
            sb.AppendLine("<LEDGERNAME>" + LadgerName + "</LEDGERNAME>");
            sb.AppendLine("<ISDEEMEDPOSITIVE>Yes</ISDEEMEDPOSITIVE>");
            sb.AppendLine("<LEDGERFROMITEM>No</LEDGERFROMITEM>");
            sb.AppendLine("<REMOVEZEROENTRIES>No</REMOVEZEROENTRIES>");
            sb.AppendLine("<ISPARTYLEDGER>No</ISPARTYLEDGER>");
            sb.AppendLine("<AMOUNT>-" + amt + "</AMOUNT>");
            sb.AppendLine("</ALLLEDGERENTRIES.LIST>");
            return sb;
        }
        /// <summary>
        /// Writes the amount unchanged with ISDEEMEDPOSITIVE No. It is used for freight after a
        /// negative value has been flipped positive by the caller.
        /// </summary>
        static StringBuilder addFrightNegative(StringBuilder sb, string LadgerName, string amt)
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
        /// Writes the amount text as given with ISDEEMEDPOSITIVE Yes, so the caller decides the
        /// sign. Round-off arrives already negated and the discount arrives positive.
        /// </summary>
        static StringBuilder addRoundOffEnteries(StringBuilder sb, string LadgerName, string amt)
        {
            sb.AppendLine("<ALLLEDGERENTRIES.LIST>");
            sb.AppendLine("<LEDGERNAME>" + LadgerName + "</LEDGERNAME>");
            sb.AppendLine("<ISDEEMEDPOSITIVE>Yes</ISDEEMEDPOSITIVE>");
            sb.AppendLine("<LEDGERFROMITEM>No</LEDGERFROMITEM>");
            sb.AppendLine("<REMOVEZEROENTRIES>No</REMOVEZEROENTRIES>");
            sb.AppendLine("<ISPARTYLEDGER>No</ISPARTYLEDGER>");
            sb.AppendLine("<AMOUNT>" + amt + "</AMOUNT>");
            sb.AppendLine("</ALLLEDGERENTRIES.LIST>");
            return sb;
        }
        /// <summary>
        /// Creates the builder and writes the envelope up to the open REQUESTDATA element, with the
        /// company name inserted unescaped. The result must be closed with purchaseFooterAdd.
        /// </summary>
        static StringBuilder purchaseHeadAdd(string companyName)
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
        /// Closes the elements opened by purchaseHeadAdd in reverse order, on the same builder.
        /// </summary>
        static StringBuilder purchaseFooterAdd(StringBuilder sb)
        {

            sb.AppendLine("</REQUESTDATA>");
            sb.AppendLine("</IMPORTDATA>");

            sb.AppendLine("</BODY>");
            sb.AppendLine("</ENVELOPE>");
            return sb;
        }



    }
}
