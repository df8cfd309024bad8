/*
 * Finds RPT rows dated on or after clsStaticMember.STDT whose stored AMOUNT is more than 0.9 away
 * from a recomputed line value. It shows those rows in a grid with a Select checkbox and lets the
 * user rewrite the checked ones. fillGrid recomputes every row and keeps only the mismatches, with
 * the gap in a DIFF column. btnCorrect_Click recomputes the checked rows the same way and writes
 * the amount and tax columns back through UPDATE statements. Show has to run before Correct,
 * because the grid rows and the Select column both come from fillGrid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
    public partial class fmRptWrongCalculation : Form
    {
        #region Constructor
        public fmRptWrongCalculation()
        {
            InitializeComponent();

            pnlWait = new UcDisplay.ucWaitPanel();
            // The wait panel is centred on the form's size at construction, which is 1016 by 640
            // as set in the designer.
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }
        #endregion

        #region User Define Function
        private void fillGrid()
        {
            pnlWait.Show();
            pnlWait.BringToFront();
            // Refresh paints the wait panel before the long query and loop run on the UI thread.
            this.Refresh();

            System.Data.DataTable dt = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT * FROM RPT WHERE F_DATE>='" + AppClass.clsStaticMember.STDT + "'");
            dt.Columns.Add("DIFF", typeof(decimal));
            dt.Columns["DIFF"].ReadOnly = false;
            List<System.Data.DataRow> deleteList=new List<System.Data.DataRow>();
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // The line value is taxable value from quantity, free quantity text, discount and
                // F_REATE. Tax is added only when F_TAX is true.
                decimal taxableVal = Calculations.clsTaxableValCalByQntRateDealDisc.getTaxableVal(Convert.ToDecimal(dr["S_QNT"]), dr["F_QNT"].ToString(), Convert.ToDecimal(dr["F_DISC"]), Convert.ToDecimal(dr["F_REATE"]));
                // The comparison rate is CGST plus SGST for local rows and IGST for the others.
                decimal rate = dr["F_STHCHAR"].ToString()[0] == AppClass.clsRptEntryMember.F_STHCHAR_LOCAL ? Convert.ToDecimal(dr["F_CGSTRATE"]) + Convert.ToDecimal(dr["F_SGSTRATE"]) : Convert.ToDecimal(dr["F_IGSTRATE"]);
                decimal finalVal = Convert.ToBoolean(dr["F_TAX"]) ? Calculations.clsTaxableValCalByQntRateDealDisc.getFinalValAfterGst(rate, taxableVal) : taxableVal;
                decimal diff = finalVal - Convert.ToDecimal(dr["AMOUNT"]);
                // The gap is made absolute and rounded to 2 places. For example, a final value of
                // 1180.00 against an AMOUNT of 1179.50 gives 0.50, so the row is dropped. Against
                // 1170.00 it gives 10.00, so the row stays with that DIFF.
                if (diff < 0) diff *= -1;
                diff=Math.Round(diff,2);
                if (diff <= (decimal)0.9 || diff==0)
                {
                    deleteList.Add(dr);
                }
                else
                {
                    dr["DIFF"] = diff;
                }
            }
            // Rows are deleted only after the loop, so enumeration over dt.Rows is not disturbed.
            // AcceptChanges then removes them before the grid binds.
            foreach (System.Data.DataRow dr in deleteList)
            {
                dr.Delete();
            }
            dt.AcceptChanges();
            gridMain.DataSource = dt;
            MessageBox.Show("Total Rows : " + dt.Rows.Count);
            // The Select column is inserted after binding; btnCorrect_Click reads its value to
            // pick rows.
            GridClass.clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "Select", true);

            pnlWait.Hide();
        }
        #endregion
        
        #region Event Function
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        #endregion

        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            gridColumn();
        }

        private void gridColumn()
        {
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.AllowUserToDeleteRows = false;
            gridMain.AllowUserToAddRows = false;
        }

        /// <summary>
        /// For each checked row, this recomputes the taxable and final values as fillGrid does. It
        /// stores the taxable value in F_GSTAMT and the tax in F_CGST/F_SGST or F_IGST. The grid is
        /// not reloaded afterwards.
        /// </summary>
        private void btnCorrect_Click(object sender, EventArgs e)
        {
            decimal finalVal = 0;
            bool isGstIncl = false;
            int id = 0;
            decimal taxableVal=0;
            foreach (System.Windows.Forms.DataGridViewRow dr in gridMain.Rows)
            {
                if (Convert.ToBoolean(dr.Cells["select"].Value))
                {
                    string qnt = dr.Cells["F_QNT"].Value == DBNull.Value ? "" : dr.Cells["F_QNT"].Value.ToString();
                    taxableVal = Calculations.clsTaxableValCalByQntRateDealDisc.getTaxableVal(Convert.ToDecimal(dr.Cells["S_QNT"].Value), qnt, Convert.ToDecimal(dr.Cells["F_DISC"].Value), Convert.ToDecimal(dr.Cells["F_REATE"].Value));
                    isGstIncl = Convert.ToBoolean(dr.Cells["F_TAX"].Value);
                    id = Convert.ToInt32(dr.Cells["ID"].Value);
                    if (dr.Cells["F_STHCHAR"].Value.ToString()[0] == AppClass.clsRptEntryMember.F_STHCHAR_LOCAL)
                    {
                        decimal rate = Convert.ToDecimal(dr.Cells["F_CGSTRATE"].Value) + Convert.ToDecimal(dr.Cells["F_SGSTRATE"].Value);
                        if (isGstIncl)
                        {
                            finalVal = Calculations.clsTaxableValCalByQntRateDealDisc.getFinalValAfterGst(rate, taxableVal);
                        }
                        else
                        {
                            finalVal = taxableVal;
                        }
                        // Local tax is split evenly. For example, a taxable value of 1000 with
                        // CGST 9 and SGST 9 gives 180, so F_CGST and F_SGST are each set to 90.
                        decimal TaxAmt = taxableVal * (decimal).01 * rate;
                        TaxAmt /= 2;
                        GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE RPT SET AMOUNT='" + finalVal + "',F_GSTAMT='" + taxableVal + "',F_CGST='" + TaxAmt + "',F_SGST='" + TaxAmt + "' WHERE ID='" + id + "'");

                    }
                    else
                    {
                        decimal rate = Convert.ToDecimal(dr.Cells["F_IGSTRATE"].Value);
                        if (isGstIncl)
                        {
                            finalVal = Calculations.clsTaxableValCalByQntRateDealDisc.getFinalValAfterGst(rate, taxableVal);
                        }
                        else
                        {
                            finalVal = taxableVal;
                        }
                        // For non-local rows the whole tax goes to IGST; for example, 1000 at 12
                        // gives an F_IGST of 120.
                        decimal TaxAmt = taxableVal * (decimal).01 * rate;
                        GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE RPT SET AMOUNT='" + finalVal + "',F_GSTAMT='" + taxableVal + "',F_IGST='" + TaxAmt + "' WHERE ID='" + id + "'");
                    }
                    


                }
            }
        }
        
    }
}
