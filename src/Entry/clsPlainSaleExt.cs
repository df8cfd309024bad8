/*
 * Sets up the columns of a sale-bill grid and copies one stored SBT record's totals and tax
 * amounts into an inter-state or intra-state sale panel. Both setters share one SBT object. Each
 * sets its ID, calls GetSBTDetailByID, then copies fields across one by one. Only the panel type
 * and the tax fields it receives differ.
 */
using System.Windows.Forms;

namespace GstBilling.Entry
{
    class clsPlainSaleExt
    {
        /// <summary>
        /// Reused by both setters, so whichever setter ran last decides the ID this object holds.
        /// </summary>
        private DbClass.SBT objSbt = new DbClass.SBT();

        internal void mainGridColumn(DataGridView grd)
        {
            // These column names are the keys used below to size, lock and hide columns, so
            // renaming one here breaks those lookups.
            grd.Columns.Add("billNo", "Bill No.");
            grd.Columns.Add("partyName", "Party Name/Address");
            grd.Columns.Add("billAmt", "Bill Amt");
            grd.Columns.Add("amsid", "amsid");
            grd.Columns.Add("sbtid", "sbtid");

            grd.Columns["billNo"].Width = 130;
            grd.Columns["partyName"].Width = 650;
            grd.Columns["billAmt"].Width = 200;
            grd.Columns["billAmt"].ReadOnly = true;

            ((DataGridViewTextBoxColumn)grd.Columns["billNo"]).MaxInputLength = 16;
            grd.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // amsid and sbtid stay in the grid but are hidden, so each row carries its ids without
            // showing them.
            grd.Columns["sbtid"].Visible = false;
            grd.Columns["amsid"].Visible = false;
            GridClass.clsGridDesign.GridDesign_Purchase(grd, false);
        }

        internal void setSbtIgstMember(UserCustomControl.ucSaleOutwardInterState pnlOutwardIgst, int SBT_ID)
        {
            // ID must be assigned before GetSBTDetailByID so the fields read afterwards belong to
            // SBT_ID.
            objSbt.ID = SBT_ID;           
            objSbt.GetSBTDetailByID();
            pnlOutwardIgst.GrandTotal = objSbt.BIL_TOT_AM;
            pnlOutwardIgst.Adjest = objSbt.F_ROUND;
            pnlOutwardIgst.ExemputedPurchase = objSbt.F_SGSTAM0;
            // Each IGST slab (5, 12, 18, 28) takes a taxable value from F_IGSTAMn and a tax from
            // F_IGSTn.
            pnlOutwardIgst.TaxVal5 = objSbt.F_IGSTAM5;
            pnlOutwardIgst.Igst5 = objSbt.F_IGST5;
            pnlOutwardIgst.TaxVal12 = objSbt.F_IGSTAM12;
            pnlOutwardIgst.Igst12 =objSbt.F_IGST12;
            pnlOutwardIgst.TaxVal18 = objSbt.F_IGSTAM18;
            pnlOutwardIgst.Igst18 =objSbt.F_IGST18;
            pnlOutwardIgst.TaxVal28 = objSbt.F_IGSTAM28;
            pnlOutwardIgst.Igst28 = objSbt.F_IGST28;
            pnlOutwardIgst.Qantity = objSbt.F_TQTY;
            pnlOutwardIgst.Company = objSbt.F_COMPANY;
            pnlOutwardIgst.HSN = objSbt.F_HSN;
            pnlOutwardIgst.Remark = objSbt.F_REMARK;
        }

        internal void setSbtLocalMember(UserCustomControl.ucSaleOutwardIntraState pnlLocalSale, int SBT_ID)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            pnlLocalSale.GrandTotal = objSbt.BIL_TOT_AM;
            pnlLocalSale.Adjest = objSbt.F_ROUND;
            pnlLocalSale.ExemputedPurchase = objSbt.F_SGSTAM0;
            // Properties named by half rate take the full-slab fields; for example, Cgst9 gets
            // F_CGST18 and Sgst9 gets F_SGST18.
            pnlLocalSale.Cgst2 = objSbt.F_CGST5;
            pnlLocalSale.Cgst6 = objSbt.F_CGST12;
            pnlLocalSale.Cgst9 = objSbt.F_CGST18;
            pnlLocalSale.Cgst14 =objSbt.F_CGST28;
            pnlLocalSale.Sgst2 = objSbt.F_SGST5;
            pnlLocalSale.Sgst6 = objSbt.F_SGST12;
            pnlLocalSale.Sgst9 = objSbt.F_SGST18;
            pnlLocalSale.Sgst14 = objSbt.F_SGST28;
            // Taxable values here come from the F_TCSGn fields, not the F_IGSTAMn fields used by
            // the inter-state panel.
            pnlLocalSale.TaxVal5 = objSbt.F_TCSG5;
            pnlLocalSale.TaxVal12 = objSbt.F_TCSG12;
            pnlLocalSale.TaxVal18 = objSbt.F_TCSG18;
            pnlLocalSale.TaxVal28 = objSbt.F_TCSG28;
            pnlLocalSale.Qantity =objSbt.F_TQTY;
            pnlLocalSale.Company = objSbt.F_COMPANY;
            pnlLocalSale.HSN =objSbt.F_HSN;
            pnlLocalSale.Remark = objSbt.F_REMARK;
        }

        
    }
}
