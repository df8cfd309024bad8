/*
 * Sets up a bill-list grid and copies an SBT object's totals into one of two summary panel
 * controls. Both copy methods reuse the single objSbt instance, so each call overwrites the key
 * and loaded values left by the previous call.
 */
using GstBilling.DbClass;
using System.Windows.Forms;
using GstBilling.GridClass;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using System.ServiceProcess;
using Newtonsoft.Json.Linq;
using System.Management;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium;

namespace GstBilling.Entry
{
    class clsOutwardExtension
    {
        SBT objSbt = new SBT();

        /// <summary>
        /// Columns must be added first, because the width, read-only and visibility settings below
        /// look them up by name. Columns.Add with a name and header creates text box columns, which
        /// is what lets billNo be cast to DataGridViewTextBoxColumn to cap input at 16 characters.
        /// </summary>
        internal void mainGridColumn(DataGridView grd)
        { 
            grd.Columns.Add("billNo", "Bill No.");
            grd.Columns.Add("partyName", "Party Name/Address");
            grd.Columns.Add("accountOf", "Account Of");
            grd.Columns.Add("billAmt", "Bill Amt");
            grd.Columns.Add("amsid", "amsid");
            grd.Columns.Add("acid", "acid");
            grd.Columns.Add("sbtid", "sbtid"); grd.Columns["billNo"].Width = 150;
            grd.Columns["partyName"].Width = 340;
            grd.Columns["accountOf"].Width = 340;
            grd.Columns["billAmt"].Width = 150;
            grd.Columns["billNo"].ReadOnly = true;
            grd.Columns["billAmt"].ReadOnly = true;
            ((DataGridViewTextBoxColumn)grd.Columns["billNo"]).MaxInputLength = 16;
            grd.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The amsid, acid and sbtid values travel with each row but are not shown. Rows appear
            // only when code adds them, because AllowUserToAddRows is off.
            grd.Columns["sbtid"].Visible = false;
            grd.Columns["amsid"].Visible = false;
            grd.Columns["acid"].Visible = false;
            grd.AllowUserToAddRows = false;

            clsGridDesign.GridDesign_Purchase(grd, false);
        }

        /// <summary>
        /// The key is set on objSbt before the argument-less GetSBTDetailByID call. The panel's
        /// total, adjustment, exempt amount and per-bucket values are then copied from objSbt's
        /// fields.
        /// </summary>
        internal void setSbtIgstMember(UserCustomControl.ucSaleOutwardInterState pnlOutwardIgst, int SBT_ID)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            pnlOutwardIgst.GrandTotal = objSbt.BIL_TOT_AM;
            pnlOutwardIgst.Adjest = objSbt.F_ROUND;
            pnlOutwardIgst.ExemputedPurchase = objSbt.F_SGSTAM0;
            pnlOutwardIgst.TaxVal5 = objSbt.F_IGSTAM5;
            pnlOutwardIgst.Igst5 = objSbt.F_IGST5;
            pnlOutwardIgst.TaxVal12 = objSbt.F_IGSTAM12;
            pnlOutwardIgst.Igst12 = objSbt.F_IGST12;
            pnlOutwardIgst.TaxVal18 = objSbt.F_IGSTAM18;
            pnlOutwardIgst.Igst18 = objSbt.F_IGST18;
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
            // The control's property suffixes differ from the record's: Cgst2 takes F_CGST5, Cgst6
            // takes F_CGST12, Cgst9 takes F_CGST18 and Cgst14 takes F_CGST28. The Sgst properties
            // follow the same pattern.
            pnlLocalSale.Cgst2 = objSbt.F_CGST5;
            pnlLocalSale.Cgst6 = objSbt.F_CGST12;
            pnlLocalSale.Cgst9 = objSbt.F_CGST18;
            pnlLocalSale.Cgst14 = objSbt.F_CGST28;
            pnlLocalSale.Sgst2 = objSbt.F_SGST5;
            pnlLocalSale.Sgst6 = objSbt.F_SGST12;
            pnlLocalSale.Sgst9 = objSbt.F_SGST18;
            pnlLocalSale.Sgst14 = objSbt.F_SGST28;
            // The intra-state taxable values come from the F_TCSG fields, not from the F_IGSTAM
            // fields that the inter-state panel uses.
            pnlLocalSale.TaxVal5 = objSbt.F_TCSG5;
            pnlLocalSale.TaxVal12 = objSbt.F_TCSG12;
            pnlLocalSale.TaxVal18 = objSbt.F_TCSG18;
            pnlLocalSale.TaxVal28 = objSbt.F_TCSG28;
            pnlLocalSale.Qantity = objSbt.F_TQTY;
            pnlLocalSale.Company = objSbt.F_COMPANY;
            pnlLocalSale.HSN = objSbt.F_HSN;
            pnlLocalSale.Remark = objSbt.F_REMARK;
        }

    }
}
