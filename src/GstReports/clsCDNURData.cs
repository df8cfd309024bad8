/*
 * Builds a credit-note report table for unregistered parties and binds it to a grid with date and
 * number formats. The table has one row for each credit note and each tax rate that has a positive
 * taxable amount. fillCdnur calls getCDNR, which creates the columns in the shared dt field and
 * then loads credit notes through RBT for the GSTR-1 date range, M_ID and BNAME_ID. makeFinal
 * splits each note into rate rows, and makeRow fills the columns common to every rate. getCDNR
 * must set up dt before makeFinal or makeRow run, since both add rows to that field.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.GstReports
{
    class clsCDNURData
    {
        /// <summary>
        /// This is the target table shared by getCDNR, makeFinal and makeRow; it is replaced on
        /// each fill, so rows never carry over between calls.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// The same RBT instance is reused, and CreditNoteNotRegisterd overwrites its filter fields
        /// before every query.
        /// </summary>
        DbClass.RBT objRbt = new DbClass.RBT();
        internal void fillCdnur(DataGridView gridCDNUR)
        {
            // This local is the same table as the field, since getCDNR returns it.
            DataTable dt = getCDNR();

            gridCDNUR.DataSource = dt;

            // The names here must match those created in getCDNR, because a misspelt name returns
            // null and the property access then throws.
            gridCDNUR.Columns["Note Date"].DefaultCellStyle.Format = "dd-MMM-yyyy";
            gridCDNUR.Columns["Note Value"].DefaultCellStyle.Format = "0.00##";
            gridCDNUR.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
            gridCDNUR.Columns["Rate"].DefaultCellStyle.Format = "0.00##";

            gridCDNUR.Columns["Note Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridCDNUR.Columns["Taxable Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridCDNUR.Columns["Cess Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        private DataTable getCDNR()
        {
            dt = new DataTable();

            dt.Columns.Add("UR Type", typeof(string));
            dt.Columns.Add("Note Number", typeof(string));
            dt.Columns.Add("Note Date", typeof(DateTime));
            dt.Columns.Add("Note Type", typeof(string));
            dt.Columns.Add("Place Of Supply", typeof(string));
            dt.Columns.Add("Note Value", typeof(double));
            dt.Columns.Add("Applicable % of Tax Rate", typeof(string));
            dt.Columns.Add("Rate", typeof(double));
            dt.Columns.Add("Taxable Value", typeof(double));
            dt.Columns.Add("Cess Amount", typeof(double));

            CreditNoteNotRegisterd();

            return dt;
        }
        private void CreditNoteNotRegisterd()
        {
            // The date range and business name come from the GSTR-1 report settings held outside
            // this class.
            objRbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objRbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;

            // Both the normal and the plain credit-note entry kinds are requested, so the query
            // covers both.
            objRbt.F_ENTRY = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;
            objRbt.F_ENTRY2 = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN;

            objRbt.M_ID = AppClass.clsStaticMember.M_ID;
            objRbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;

            makeFinal(objRbt.getAllCreditNoteGstr1(false));

        }

        /// <summary>
        /// Splits each note into one row per rate. For example, a note with 0% and 18% amounts of
        /// 100 and 500 yields two rows: Rate 0 with Taxable Value 100, and Rate 18 with 500. Zero
        /// or negative amounts produce no row, so a note with no positive amount is left out. A
        /// DBNull amount makes Convert.ToDecimal throw.
        /// </summary>
        private void makeFinal(DataTable dtTemp)
        {
            DataRow drNew = null;
            string exup = "";

            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                exup = dtTemp.Rows[i]["F_EXUP"].ToString();

                // Notes not marked local 'U' take their rate amounts from the IGST columns, and
                // local notes take them from the F_TCSG columns. Both branches read the zero rate
                // from F_SGSTAM0.
                if (exup != "U")
                {
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_SGSTAM0"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        // Rate is a double column, so the string is converted to a number on
                        // assignment.
                        drNew["Rate"] = "0";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_SGSTAM0"];
                        dt.Rows.Add(drNew);
                    }

                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM5"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "5";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM5"];
                        dt.Rows.Add(drNew);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM12"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "12";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM12"];
                        dt.Rows.Add(drNew);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM18"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "18";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM18"];
                        dt.Rows.Add(drNew);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM28"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "28";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM28"];
                        dt.Rows.Add(drNew);
                    }
                }
                else
                {
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_SGSTAM0"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "0";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_SGSTAM0"];
                        dt.Rows.Add(drNew);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG5"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "5";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_TCSG5"];
                        dt.Rows.Add(drNew);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG12"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "12";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_TCSG12"];
                        dt.Rows.Add(drNew);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG18"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "18";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_TCSG18"];
                        dt.Rows.Add(drNew);
                    }
                    if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG28"]) > 0)
                    {
                        drNew = makeRow(dtTemp, i);
                        drNew["Rate"] = "28";
                        drNew["Taxable Value"] = dtTemp.Rows[i]["F_TCSG28"];
                        dt.Rows.Add(drNew);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the columns shared by every rate row of note i. The caller then sets Rate and
        /// Taxable Value and adds the row to dt.
        /// </summary>
        private DataRow makeRow(DataTable dtTemp, int i)
        {
            DataRow dr = dt.NewRow();
            // UR Type is the same fixed value on every row, whatever the note's amount.
            dr["UR Type"] = "B2CL";
            // The note number is F_CRNOTE when present, falling back to F_RPTNO when F_CRNOTE is
            // DBNull.
            if (dtTemp.Rows[i]["F_CRNOTE"] == DBNull.Value)
            {
                dr["Note Number"] = dtTemp.Rows[i]["F_RPTNO"];
            }
            else
            {
                dr["Note Number"] = dtTemp.Rows[i]["F_CRNOTE"];
            }
            dr["Note Date"] = dtTemp.Rows[i]["F_DATE"];
            dr["Note Type"] = "C";

            // Place of supply is the party's state; a party with none takes STATE_CODE (9 unless
            // changed), as B2CS does.
            dr["Place Of Supply"] = getStateOfSupply(dtTemp.Rows[i]["STATE_CD"] == DBNull.Value ? AppClass.clsStaticMember.STATE_CODE : AppClass.clsStaticMember.getStateCodeById(Convert.ToInt32(dtTemp.Rows[i]["STATE_CD"])));

            // Note Value is the whole note's INVVAL, repeated on each rate row, while Taxable
            // Value holds only that rate's part.
            dr["Note Value"] = dtTemp.Rows[i]["INVVAL"];

            // The applicable-percentage column is always empty, and cess is always zero.
            dr["Applicable % of Tax Rate"] = "";
            dr["Cess Amount"] = "0";

            return dr;
        }
        /// <summary>
        /// Formats a two-digit code, a hyphen and the state name; code 9 gives "09-" followed by
        /// whatever getStateNameByCode returns.
        /// </summary>
        private string getStateOfSupply(int stateCode)
        {
            return stateCode.ToString().PadLeft(2, '0') + "-" + AppClass.clsStaticMember.getStateNameByCode(stateCode);
        }
        
    }
}
