/*
 * Builds the credit-note table shown in a grid. fillCdnr calls getCDNR, which creates the shared
 * dt with its thirteen display columns and then has CreditNoteRegisterd load credit notes through
 * objRbt for the dates held in clsGstReportStaticMember. makeFinal turns each loaded note into one
 * output row per tax-rate bucket that has a positive amount, and uses makeRow for the fields every
 * bucket shares. fillCdnr then binds the table, cleans the receiver names and sets the column
 * formats. dt is the state these methods share, so makeFinal and makeRow only work after getCDNR
 * has replaced it.
 */
using System;
using System.Data;
using GstBilling.AppClass;

namespace GstBilling.GstReports
{
    class clsCDNRData
    {
        /// <summary>
        /// Query object whose properties act as the filter inputs for the load; CreditNoteRegisterd
        /// sets all six of them before every load.
        /// </summary>
        GstBilling.DbClass.RBT objRbt = new GstBilling.DbClass.RBT();
        /// <summary>
        /// Output table, recreated by each getCDNR call and filled in makeFinal through makeRow; it
        /// stays null until getCDNR has run once.
        /// </summary>
        DataTable dt;
        internal void fillCdnr(System.Windows.Forms.DataGridView gridCDNR)
        {
            DataTable D1 = getCDNR();
            gridCDNR.DataSource = D1;

            // Names are cleaned in the bound table after binding, so the grid shows what
            // removeOldCode returns rather than the stored A_NAME.
            for (int iRowCtr = 0; iRowCtr < D1.Rows.Count; iRowCtr++)
                D1.Rows[iRowCtr]["Receiver Name"] = clsStringFormating.removeOldCode(D1.Rows[iRowCtr]["Receiver Name"].ToString());

            gridCDNR.Columns["Note Date"].DefaultCellStyle.Format = "dd-MMM-yyyy";
            // "0.00##" always shows two decimals and at most four: 12.5 shows as "12.50" and
            // 3.14159 as "3.1416".
            gridCDNR.Columns["Note Value"].DefaultCellStyle.Format = "0.00##";
            gridCDNR.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
            gridCDNR.Columns["Rate"].DefaultCellStyle.Format = "0.00##";
            gridCDNR.Columns["Note Value"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            gridCDNR.Columns["Taxable Value"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            gridCDNR.Columns["Cess Amount"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        }
        DataTable getCDNR()
        {
            //================ table format =================
            dt = new DataTable();
            dt.Columns.Add("GSTIN/UIN of Recipient", typeof(string));
            dt.Columns.Add("Receiver Name", typeof(string));
            dt.Columns.Add("Note Number", typeof(string));
            dt.Columns.Add("Note Date", typeof(DateTime));
            dt.Columns.Add("Note Type", typeof(string));
            dt.Columns.Add("Place Of Supply", typeof(string));
            dt.Columns.Add("Reverse Charge", typeof(string));
            dt.Columns.Add("Note Supply Type", typeof(string));
            dt.Columns.Add("Note Value", typeof(double));
            dt.Columns.Add("Applicable % of Tax Rate", typeof(string));
            dt.Columns.Add("Rate", typeof(double));
            dt.Columns.Add("Taxable Value", typeof(double));
            dt.Columns.Add("Cess Amount", typeof(double));

            // Runs only after the columns exist, because dt.NewRow in makeRow takes its schema
            // from them and every assignment there is by column name.
            CreditNoteRegisterd();
            //======== end ============
            return dt;
        }
        private void CreditNoteRegisterd()
        {
            objRbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objRbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            // Two entry codes are passed, so the load can cover both credit-note entry kinds in a
            // single result.
            objRbt.F_ENTRY = GstBilling.EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;
            objRbt.F_ENTRY2 = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN;
            objRbt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
            objRbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            DataTable dtTemp = objRbt.getAllCreditNoteGstr1(true);
            makeFinal(dtTemp);
        }
        void makeFinal(DataTable dtTemp)
        {
            DataRow r = null;
            string strF_EXUP = "";

            for (int iRowCtr = 0; iRowCtr < dtTemp.Rows.Count; iRowCtr++)
            {
                // F_EXUP picks the amount columns. The value "U" reads the F_TCSG columns, and any
                // other value, including an empty one, reads the F_IGSTAM columns. The zero-rate
                // bucket comes from F_SGSTAM0 in both branches. Convert.ToDecimal needs each of
                // these columns to be non-null.
                strF_EXUP = dtTemp.Rows[iRowCtr]["F_EXUP"].ToString();

                //======== IGST, CGST, SGST , CAPITAL GOODS
                if (strF_EXUP != "U")
                {
                    // Each bucket with a positive amount adds its own row. For example, F_IGSTAM5
                    // = 100 and F_IGSTAM18 = 200 give two rows, Rate 5 with Taxable Value 100 and
                    // Rate 18 with Taxable Value 200. A bucket that is zero or negative adds
                    // nothing.
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_SGSTAM0"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        // The string is converted to the double column type when it is stored, so
                        // "0" becomes 0.0.
                        r["Rate"] = "0";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_SGSTAM0"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_IGSTAM5"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "5";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_IGSTAM5"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_IGSTAM12"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "12";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_IGSTAM12"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_IGSTAM18"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "18";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_IGSTAM18"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_IGSTAM28"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "28";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_IGSTAM28"];
                        dt.Rows.Add(r);
                    }
                }
                else
                {
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_SGSTAM0"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "0";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_SGSTAM0"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_TCSG5"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "5";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_TCSG5"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_TCSG12"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "12";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_TCSG12"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_TCSG18"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "18";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_TCSG18"];
                        dt.Rows.Add(r);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[iRowCtr]["F_TCSG28"]) > 0)
                    {
                        r = makeRow(dtTemp, iRowCtr);

                        r["Rate"] = "28";
                        r["Taxable Value"] = dtTemp.Rows[iRowCtr]["F_TCSG28"];
                        dt.Rows.Add(r);
                    }
                }
            } //for
        } //makeFinal

        private System.Data.DataRow makeRow(System.Data.DataTable dtTemp, int i)
        {
            // Returns a detached row; the caller fills Rate and Taxable Value and adds the row to
            // dt itself.
            DataRow r = dt.NewRow();
            r["GSTIN/UIN of Recipient"] = dtTemp.Rows[i]["A_GSTIN"];
            r["Receiver Name"] = dtTemp.Rows[i]["A_NAME"];
            // When F_CRNOTE is null, the note number falls back to F_RPTNO.
            if (dtTemp.Rows[i]["F_CRNOTE"] == DBNull.Value)
                r["Note Number"] = dtTemp.Rows[i]["F_RPTNO"];
            else
                r["Note Number"] = dtTemp.Rows[i]["F_CRNOTE"];
            r["Note Date"] = dtTemp.Rows[i]["F_DATE"];
            r["Note Type"] = "C";
            // The first two GSTIN characters are parsed as the state code, so "27…" gives 27. A
            // GSTIN shorter than two characters, or one that starts with non-digits, throws here.
            r["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i]["A_GSTIN"].ToString()[0].ToString() + dtTemp.Rows[i]["A_GSTIN"].ToString()[1].ToString()));
            // Every bucket row from the same note carries the same Note Value, while Taxable Value
            // differs by bucket.
            r["Note Value"] = dtTemp.Rows[i]["INVVAL"];
            r["Applicable % of Tax Rate"] = "";
            r["Cess Amount"] = "0";
            return r;
        }
        private string getStateOfSupply(int stateCode)
        {
            // PadLeft restores the leading zero lost when the code was parsed: 7 becomes "07-"
            // followed by the state name.
            return stateCode.ToString().PadLeft(2, '0') + "-" + clsStaticMember.getStateNameByCode(stateCode);
        }
    }
}
