/*
 * Builds the HSN-wise summary shown in a grid for the stDt_Gstr1 to endDt_Gstr1 range. It loads
 * sale rows grouped by HSN and Rate for normal and replacement entries and subtracts the
 * replacements, and when IsCN_Gstr1 is set it subtracts goods returns too. It then folds in
 * outward service amounts one rate bucket at a time. Every query reads its period, M_ID and type
 * filters from static report members, which are copied onto three shared data-access fields just
 * before the call. The merge helpers edit the first table in place, matching on HSN and Rate, and
 * append a row when nothing matches; Description and UQC are added only after all merging, just
 * before binding.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.EntryStaticMember;
using GstBilling.AppClass;

namespace GstBilling.GstReports
{
    class clsHSNData
    {
        /// <summary>
        /// Data-access objects kept for the life of this instance; each query method overwrites the
        /// filter properties it needs right before calling, so values set by an earlier call carry
        /// over only where a method does not reset them.
        /// </summary>
        DbClass.SPT objSpt = new DbClass.SPT();
        DbClass.RPT objRpt = new DbClass.RPT();
        DbClass.SBT objSbt = new DbClass.SBT();
        /// <summary>
        /// Entry point: assembles the merged table, binds it to gridHsn and formats it. Any
        /// exception, including a missing column or a DBNull fed to Convert.ToDecimal, is caught
        /// and its full text shown in a message box.
        /// </summary>
        internal void fillHSN(DataGridView gridHsn, clsSbtEntryMember.InvType enumInvType)
        {
            try
            {
                // Unbinding first means that if anything below throws, the grid is left empty
                // rather than still showing the previous result.
                gridHsn.DataSource = null;
                DataTable dtp = getHSN(clsSptEntryMember.F_WHATTODO_NORMAL, enumInvType);

                DataTable dtr = getHSN(clsSptEntryMember.F_WHATTODO_REPLACEMENT, enumInvType);
                DataTable dtMG = null;
                // The subtraction runs only when both tables have rows; otherwise the normal table
                // is used as is, so with no normal rows any replacement rows are not shown.
                if (dtp.Rows.Count > 0 && dtr.Rows.Count > 0)
                {
                    dtMG = hsnNormalMinusReplace(dtp, dtr);
                }
                else
                {
                    dtMG = dtp;
                }
               
                // Goods returns go through the same subtraction as replacements, so a return with
                // no matching HSN and Rate shows up as a row of negative amounts.
                if (clsGstReportStaticMember.IsCN_Gstr1)
                {
                    DataTable dtGr = getHsnReturn(enumInvType);
                    if (dtGr.Rows.Count > 0)
                    {
                        dtMG=hsnNormalMinusReplace(dtMG, dtGr);
                    }
                }
                
                // Every column is unlocked here because outwardAdd and updateHsnDesctiption both
                // write into this table, and the subtraction helper unlocks only nine named
                // columns, and only when it runs.
                for (int j = 0; j < dtMG.Columns.Count; j++)
                {
                    dtMG.Columns[j].ReadOnly = false;
                }


                DataTable dt2= getOutwardServiceHsn(enumInvType);

                if (dt2.Rows.Count > 0)
                {
                    DataRow drx2;
                    String hsn1 = "";
                    decimal qnt = 0;
                    decimal taxableVal = 0;
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        drx2 = dt2.Rows[i];
                        // A DBNull HSN becomes an empty string, so such service rows are matched
                        // against, or create, rows keyed on "".
                        hsn1 = drx2["F_HSN"] == DBNull.Value ? "" : drx2["F_HSN"].ToString();
                        qnt = Convert.ToDecimal(drx2["Total Quantity"]);
                        taxableVal = Convert.ToDecimal(drx2["Total Value"]);

                        // Each rate bucket with an amount above zero is merged on its own. The
                        // quantity and total of one service row go only with the first bucket
                        // merged; later buckets of the same row add zero for them.
                        if (Convert.ToDecimal(drx2["F_SGSTAM0"]) > 0)
                        {
                            // The zero-rate bucket carries no tax amounts, so CGST, SGST and IGST
                            // are all passed as 0.
                            outwardAdd(dtMG, hsn1, qnt, 0, taxableVal, Convert.ToDecimal(drx2["F_SGSTAM0"]), 0, 0, 0);
                            qnt = 0; taxableVal = 0;
                        }
                        if (Convert.ToDecimal(drx2["F_TCSG5"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 5, taxableVal, Convert.ToDecimal(drx2["F_TCSG5"]), Convert.ToDecimal(drx2["F_CGST5"]), Convert.ToDecimal(drx2["F_SGST5"]), 0);
                            qnt = 0; taxableVal = 0;
                        }
                        if (Convert.ToDecimal(drx2["F_TCSG12"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 12, taxableVal, Convert.ToDecimal(drx2["F_TCSG12"]), Convert.ToDecimal(drx2["F_CGST12"]), Convert.ToDecimal(drx2["F_SGST12"]), 0);
                            qnt = 0; taxableVal = 0;
                        }
                        if (Convert.ToDecimal(drx2["F_TCSG18"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 18, taxableVal, Convert.ToDecimal(drx2["F_TCSG18"]), Convert.ToDecimal(drx2["F_CGST18"]), Convert.ToDecimal(drx2["F_SGST18"]), 0);
                            qnt = 0; taxableVal = 0;
                        }
                        if (Convert.ToDecimal(drx2["F_TCSG28"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 28, taxableVal, Convert.ToDecimal(drx2["F_TCSG28"]), Convert.ToDecimal(drx2["F_CGST28"]), Convert.ToDecimal(drx2["F_SGST28"]), 0);
                            qnt = 0; taxableVal = 0;
                        }

                        // The IGST buckets pass zero CGST and SGST and put the IGST amount last; a
                        // service row with both local and IGST amounts at the same rate lands in
                        // the same HSN and Rate row.
                        if (Convert.ToDecimal(drx2["F_IGSTAM5"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 5, taxableVal, Convert.ToDecimal(drx2["F_IGSTAM5"]), 0, 0, Convert.ToDecimal(drx2["F_IGST5"]));
                            qnt = 0; taxableVal = 0;
                        }
                        if (Convert.ToDecimal(drx2["F_IGSTAM12"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 12, taxableVal, Convert.ToDecimal(drx2["F_IGSTAM12"]), 0, 0, Convert.ToDecimal(drx2["F_IGST12"]));
                            qnt = 0; taxableVal = 0;
                        }
                        if (Convert.ToDecimal(drx2["F_IGSTAM18"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 18, taxableVal, Convert.ToDecimal(drx2["F_IGSTAM18"]), 0, 0, Convert.ToDecimal(drx2["F_IGST18"]));
                            qnt = 0; taxableVal = 0;
                        }
                        if (Convert.ToDecimal(drx2["F_IGSTAM28"]) > 0)
                        {
                            outwardAdd(dtMG, hsn1, qnt, 28, taxableVal, Convert.ToDecimal(drx2["F_IGSTAM28"]), 0, 0, Convert.ToDecimal(drx2["F_IGST28"]));
                            qnt = 0; taxableVal = 0;
                        }
                    }
                }

                // These columns are added after all merging, so every row, including ones appended
                // by outwardAdd, starts with DBNull here. SetOrdinal(1) and SetOrdinal(2) move
                // them to positions 1 and 2 and shift the columns after them one place to the
                // right.
                dtMG.Columns.Add("Description", typeof(string)).SetOrdinal(1);
                dtMG.Columns.Add("UQC", typeof(string)).SetOrdinal(2);

                gridHsn.DataSource = dtMG;
                // This must follow binding, because it writes through grid cells into the bound
                // table.
                updateHsnDesctiption(gridHsn);

                // "0" shows quantities rounded with no decimals. "0.00##" shows two to four
                // decimals, for example 12.5 as "12.50" and 1.23456 as "1.2346".
                gridHsn.Columns["Total Quantity"].DefaultCellStyle.Format = "0";
                gridHsn.Columns["Total Value"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Rate"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Integrated Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Central Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["State/UT Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Cess Amount"].DefaultCellStyle.Format = "0.00##";

                gridHsn.Columns["Total Quantity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Taxable Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Total Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Integrated Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Central Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["State/UT Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Cess Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Fills Description and UQC for every grid row whose HSN cell is not empty. The text
        /// depends only on clsStaticMember.APP_TYPE, not on the HSN itself, so every filled row in
        /// one run gets the same pair.
        /// </summary>
        private void updateHsnDesctiption(DataGridView gridHsn)
        {
            for (int i = 0; i < gridHsn.Rows.Count; i++)
            {
                String hsn = gridHsn.Rows[i].Cells["HSN"].Value.ToString();
                if (!String.IsNullOrEmpty(hsn))
                {
                    if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
                    {
                        gridHsn.Rows[i].Cells["Description"].Value = "PAINTS";
                        gridHsn.Rows[i].Cells["UQC"].Value = "PCS";

                    }
                    else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_FMCG)
                    {

                        gridHsn.Rows[i].Cells["Description"].Value = "FMCG";

                        gridHsn.Rows[i].Cells["UQC"].Value = "PCS";

                    }
                    else
                    {
                        gridHsn.Rows[i].Cells["Description"].Value = "MEDICAL";
                        gridHsn.Rows[i].Cells["UQC"].Value = "PCS";

                    }



                }

            }
        }


        private DataTable getOutwardServiceHsn(clsSbtEntryMember.InvType enumInvType)
        {
            // F_COMP is filled from the same static F_STTYPE value that getHSN puts into
            // objSpt.F_STTYPE.
            objSbt.F_COMP = clsGstReportStaticMember.F_STTYPE;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;


            // Builds a comma-separated list of single-quoted bill-type codes, one each for local
            // and IGST outward services, which is passed to the query helper as text.
            String INQ = "'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "'" + "," + "'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";

            return objSbt.getHSNGstr1OutwardServ(INQ, enumInvType);
        }

        /// <summary>
        /// WHAT_TODO is copied onto objSpt.F_WHATTODO. fillHSN calls this twice, once with the
        /// normal flag and once with the replacement flag, and gets back two tables with the same
        /// column layout.
        /// </summary>
        private DataTable getHSN(Char WHAT_TODO, clsSbtEntryMember.InvType enumInvType)
        {
            objSpt.F_STTYPE = clsGstReportStaticMember.F_STTYPE;
            objSpt.M_ID = clsStaticMember.M_ID;
            objSpt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSpt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            objSpt.F_WHATTODO = WHAT_TODO;
            // The same quoted-list form as in getOutwardServiceHsn, here covering six bill types:
            // wholesale, retail and distribution, each local and IGST.
            String INQ = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "'"
                           + "," + "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'"
                           + "," + "'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "'"
                           + "," + "'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "'"
                           + "," + "'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "'"
                           + "," + "'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "'";

            return objSpt.getHSNGstr1(INQ, enumInvType);
        }

        /// <summary>
        /// Unlike the other two queries, this one filters by BNAME_ID rather than a type value, and
        /// it lists a single entry code.
        /// </summary>
        private DataTable getHsnReturn(clsSbtEntryMember.InvType enumInvType)
        {
            objRpt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            objRpt.M_ID = clsStaticMember.M_ID;
            objRpt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objRpt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            String INQ = "'" + clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE + "'";
            return objRpt.getHSNGstr1(INQ, enumInvType);
        }


        /// <summary>
        /// Subtracts dtR from dtN in place and returns dtN itself. For each dtR row, only the first
        /// dtN row with the same trimmed HSN and an equal Rate is reduced. For example, dtN row (A,
        /// 18, qty 10, taxable 1000) less dtR row (A, 18, qty 2, taxable 200) leaves qty 8, taxable
        /// 800.
        /// </summary>
        private DataTable hsnNormalMinusReplace(DataTable dtN, DataTable dtR)
        {
            dtN.Columns["HSN"].ReadOnly = false;
            dtN.Columns["Total Quantity"].ReadOnly = false;
            dtN.Columns["Total Value"].ReadOnly = false;
            dtN.Columns["Rate"].ReadOnly = false;
            dtN.Columns["Taxable Value"].ReadOnly = false;
            dtN.Columns["Integrated Tax Amount"].ReadOnly = false;
            dtN.Columns["Central Tax Amount"].ReadOnly = false;
            dtN.Columns["State/UT Tax Amount"].ReadOnly = false;
            dtN.Columns["Cess Amount"].ReadOnly = false;
           
            DataRow dr, drx;
            Boolean matched = false;
            for (int i = 0; i < dtR.Rows.Count; i++)
            {
                matched = false;
                dr = dtR.Rows[i];
                for (int j = 0; j < dtN.Rows.Count; j++)
                {
                    drx = dtN.Rows[j];
                    // Rate is compared as a decimal, so 18 and 18.00 match. A DBNull Rate makes
                    // Convert.ToDecimal throw, and the exception ends up in fillHSN's catch.
                    if (drx["HSN"] != null && dr["HSN"] != null && drx["HSN"].ToString().Trim() == dr["HSN"].ToString().Trim() && Convert.ToDecimal(drx["Rate"]) == Convert.ToDecimal(dr["Rate"]))
                    {
                        drx["Total Quantity"] = Convert.ToDecimal(drx["Total Quantity"]) - Convert.ToDecimal(dr["Total Quantity"]);
                        drx["Total Value"] = Convert.ToDecimal(drx["Total Value"]) - Convert.ToDecimal(dr["Total Value"]);
                        drx["Taxable Value"] = Convert.ToDecimal(drx["Taxable Value"]) - Convert.ToDecimal(dr["Taxable Value"]);
                        drx["Integrated Tax Amount"] = Convert.ToDecimal(drx["Integrated Tax Amount"]) - Convert.ToDecimal(dr["Integrated Tax Amount"]);
                        drx["Central Tax Amount"] = Convert.ToDecimal(drx["Central Tax Amount"]) - Convert.ToDecimal(dr["Central Tax Amount"]);
                        drx["State/UT Tax Amount"] = Convert.ToDecimal(drx["State/UT Tax Amount"]) - Convert.ToDecimal(dr["State/UT Tax Amount"]);
                        drx["Cess Amount"] = Convert.ToDecimal(drx["Cess Amount"]) - Convert.ToDecimal(dr["Cess Amount"]);
                        // Commits the edit so the row state goes back to Unchanged; rows appended
                        // in the no-match branch below stay Added.
                        dtN.AcceptChanges();
                        matched = true;
                        break;
                    }
                }
                // A dtR row with no counterpart is appended as a new row with negated amounts. For
                // example, replacement (B, 12, qty 3) becomes (B, 12, qty -3), so a later sum over
                // the table still drops by 3.
                if (!matched)
                {
                    drx = dtN.NewRow();
                    drx["HSN"] = dr["HSN"];
                    drx["Total Quantity"] =-Convert.ToDecimal(dr["Total Quantity"]);
                    drx["Total Value"] = -Convert.ToDecimal(dr["Total Value"]);
                    drx["Rate"] = dr["Rate"];
                    drx["Taxable Value"] = -Convert.ToDecimal(dr["Taxable Value"]);
                    drx["Integrated Tax Amount"] = -Convert.ToDecimal(dr["Integrated Tax Amount"]);
                    drx["Central Tax Amount"] = -Convert.ToDecimal(dr["Central Tax Amount"]);
                    drx["State/UT Tax Amount"] = -Convert.ToDecimal(dr["State/UT Tax Amount"]);
                    drx["Cess Amount"] = dr["Cess Amount"];
                    dtN.Rows.Add(drx);
                }
            }
            return dtN;
        }



        /// <summary>
        /// Adds dtR amounts into dtN in place and returns dtN. When the first pass finds no row,
        /// the dtR row is folded into the first dtN row with the same Rate, whatever its HSN. When
        /// no rate matches either, a warning is shown and that row is not added at all.
        /// </summary>
        private DataTable retunHsnAdd(DataTable dtN, DataTable dtR)
        {
            dtN.Columns["HSN"].ReadOnly = false;
            dtN.Columns["Total Quantity"].ReadOnly = false;
            dtN.Columns["Total Value"].ReadOnly = false;
            dtN.Columns["Rate"].ReadOnly = false;
            dtN.Columns["Taxable Value"].ReadOnly = false;
            dtN.Columns["Integrated Tax Amount"].ReadOnly = false;
            dtN.Columns["Central Tax Amount"].ReadOnly = false;
            dtN.Columns["State/UT Tax Amount"].ReadOnly = false;
             dtN.Columns["Cess Amount"].ReadOnly = false;
            DataRow dr, drx;
            Boolean matched = false;
            for (int i = 0; i < dtR.Rows.Count; i++)
            {
                matched = false;
                dr = dtR.Rows[i];
                for (int j = 0; j < dtN.Rows.Count; j++)
                {
                    drx = dtN.Rows[j];
                    if (drx["HSN"] == dr["HSN"] && Convert.ToDecimal(drx["Rate"]) == Convert.ToDecimal(dr["Rate"]))
                    {
                        drx["Total Quantity"] = Convert.ToDecimal(drx["Total Quantity"]) + Convert.ToDecimal(dr["Total Quantity"]);
                        drx["Total Value"] = Convert.ToDecimal(drx["Total Value"]) + Convert.ToDecimal(dr["Total Value"]);
                        drx["Taxable Value"] = Convert.ToDecimal(drx["Taxable Value"]) + Convert.ToDecimal(dr["Taxable Value"]);
                        drx["Integrated Tax Amount"] = Convert.ToDecimal(drx["Integrated Tax Amount"]) + Convert.ToDecimal(dr["Integrated Tax Amount"]);
                        drx["Central Tax Amount"] = Convert.ToDecimal(drx["Central Tax Amount"]) + Convert.ToDecimal(dr["Central Tax Amount"]);
                        drx["State/UT Tax Amount"] = Convert.ToDecimal(drx["State/UT Tax Amount"]) + Convert.ToDecimal(dr["State/UT Tax Amount"]);
                        drx["Cess Amount"] = Convert.ToDecimal(drx["Cess Amount"]) + Convert.ToDecimal(dr["Cess Amount"]);
                        dtN.AcceptChanges();
                        matched = true;
                        break;
                    }

                }
                if (!matched)
                {
                    for (int j = 0; j < dtN.Rows.Count; j++)
                    {
                        drx = dtN.Rows[j];

                        if (Convert.ToDecimal(drx["Rate"]) == Convert.ToDecimal(dr["Rate"]))
                        {
                            drx["Total Quantity"] = Convert.ToDecimal(drx["Total Quantity"]) + Convert.ToDecimal(dr["Total Quantity"]);
                            drx["Total Value"] = Convert.ToDecimal(drx["Total Value"]) + Convert.ToDecimal(dr["Total Value"]);
                            drx["Taxable Value"] = Convert.ToDecimal(drx["Taxable Value"]) + Convert.ToDecimal(dr["Taxable Value"]);
                            drx["Integrated Tax Amount"] = Convert.ToDecimal(drx["Integrated Tax Amount"]) + Convert.ToDecimal(dr["Integrated Tax Amount"]);
                            drx["Central Tax Amount"] = Convert.ToDecimal(drx["Central Tax Amount"]) + Convert.ToDecimal(dr["Central Tax Amount"]);
                            drx["State/UT Tax Amount"] = Convert.ToDecimal(drx["State/UT Tax Amount"]) + Convert.ToDecimal(dr["State/UT Tax Amount"]);
                            drx["Cess Amount"] = Convert.ToDecimal(drx["Cess Amount"]) + Convert.ToDecimal(dr["Cess Amount"]);
                            dtN.AcceptChanges();
                            matched = true;
                            break;
                        }

                    }
                }
                if (!matched)
                {
                    MessageBox.Show("Wrong Goods Return(HSN Code/Rate) Item Found In RPT.", "HSN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return dtN;
        }



        /// <summary>
        /// Sets the filter on dt's shared DefaultView, so it stays in force on dt after the call.
        /// ToTable then copies only the passing rows into a new table; the rate goes into the
        /// filter text as a quoted string.
        /// </summary>
        private DataTable getFilterTableHsnIgstJoin(DataTable dt, String hsn, decimal rate)
        {
            DataView dv = dt.DefaultView;
            dv.RowFilter = " HSN = '" + hsn + "' AND Rate ='" + rate + "'";
            return dv.ToTable();
        }

        /// <summary>
        /// Adds one service amount set into dt. It updates the first row whose HSN text equals _hsn
        /// exactly (no trimming) and whose Rate equals gstRate, and appends a new row when none
        /// does.
        /// </summary>
        private void outwardAdd(DataTable dt, String _hsn, decimal qnt, decimal gstRate, decimal totValue, decimal taxableVal, decimal cgstAmt, decimal sgstAmt, decimal igstAmt)
        {
            DataRow dr;
            String _hsn1 = "";
            decimal gstRate1 = 0;
            Boolean matched = false;



            for (int j = 0; j < dt.Rows.Count; j++)
            {
                dr = dt.Rows[j];
                if (dr["HSN"] != null && dr["HSN"] != DBNull.Value)
                {
                    _hsn1 = dr["HSN"].ToString();
                }

                // A DBNull Rate makes Convert.ToDecimal throw here, which aborts the whole fill
                // through fillHSN's catch.
                gstRate1 = Convert.ToDecimal(dr["Rate"]);

                if (_hsn1 == _hsn && gstRate1 == gstRate)
                {
                    matched = true;

                    dr["Total Quantity"] = Convert.ToDecimal(dr["Total Quantity"]) + qnt;
                    dr["Total Value"]=Convert.ToDecimal(dr["Total Value"]) + totValue;
                    dr["Taxable Value"] = Convert.ToDecimal(dr["Taxable Value"]) + taxableVal;
                    dr["Integrated Tax Amount"] = Convert.ToDecimal(dr["Integrated Tax Amount"]) + igstAmt;
                    dr["Central Tax Amount"] = Convert.ToDecimal(dr["Central Tax Amount"]) + cgstAmt;
                    dr["State/UT Tax Amount"] = Convert.ToDecimal(dr["State/UT Tax Amount"]) + sgstAmt;

                    // Cess keeps its existing value, so outward services never change a row's
                    // cess.
                    dr["Cess Amount"] = Convert.ToDecimal(dr["Cess Amount"]);
                    dt.AcceptChanges();
                    break;
                }
            }

            if (!matched)
            {
                dr = dt.NewRow();
                dr["HSN"] = _hsn;
                dr["Rate"] = gstRate;

                // A quantity of zero is stored as 1. For example, a service row with buckets at 5
                // and 18 calls first with qnt 4, making a row with qty 4; the 18 call gets qnt 0
                // and, if it finds no match, makes a new row with qty 1.
                dr["Total Quantity"] = qnt == 0 ? 1 : qnt;
                dr["Total Value"] = totValue;
                dr["Taxable Value"] = taxableVal;
                dr["Integrated Tax Amount"] = igstAmt;
                dr["Central Tax Amount"] = cgstAmt;
                dr["State/UT Tax Amount"] = sgstAmt;
                // New service rows start with zero cess, matching the way cess is left untouched
                // on matched rows above.
                dr["Cess Amount"] = 0;
                dt.Rows.Add(dr);
            }
        }


    }
}
