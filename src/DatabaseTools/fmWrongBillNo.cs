/*
 * Lists SBT records of the current M_ID dated on or after STDT whose bill number starts with a
 * different character than the serial prefix expected for that bill. Load builds the grid columns
 * once. Each Show clears the rows, queries the records, and works out the expected prefix from the
 * firm, the tax/non-tax kind and the cash/credit mode. Only mismatching records are added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.DbClass;


namespace GstBilling.DatabaseTools
{
    public partial class fmWrongBillNo : Form
    {
        public fmWrongBillNo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Column names here are the keys fillGrid writes to. The id column is kept but hidden.
        /// </summary>
        private void gridCol()
        {
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Party Name");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("taxable", "BIL_TAXABL");
            gridMain.Columns.Add("cacr", "CASH_CRDT");
            gridMain.Columns.Add("cancel","F_CANCEL");
            gridMain.Columns.Add("fcomp","F_COMP");
            gridMain.Columns.Add("id", "ID");
            gridMain.Columns["id"].Visible = false;
            gridMain.AllowUserToAddRows = false;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        /// <summary>
        /// Rows.Clear keeps the columns built on Load. The INNER JOIN leaves out SBT rows without a
        /// matching AMS record, so those are never checked.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            DataTable dtblItemList = DbClass.clsQueryClass.getDataTable("SELECT SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS DT, AMS.A_NAME, AMS.A_GSTIN, SBT.CASH_CRDT, SBT.BIL_TAXABL, SBT.F_CANCEL, SBT.F_COMP,SBT.ID FROM SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.F_DATE>='" + clsStaticMember.STDT + "'");
            if (dtblItemList.Rows.Count > 0)
            {
                DataRow rw;
                DataGridViewRow r;
                char cacr = ' ';
                char billNo = ' ';
                bool istax = false;
                string firmID = "";
                for (int i = 0; i < dtblItemList.Rows.Count; i++)
                {
                    rw = dtblItemList.Rows[i];
                    firmID = rw["F_COMP"].ToString();
                    // Only the first character is used: 'C' selects the cash series and any other
                    // character selects credit. An empty CASH_CRDT, BIL_TAXABL or BILL_NO throws
                    // on [0].
                    cacr = rw["CASH_CRDT"].ToString()[0];
                    if (rw["BIL_TAXABL"].ToString()[0] == clsSbtEntryMember.BIL_TAXABL_TAX_INV)
                    {
                        istax = true;
                    }
                    else
                    {
                        istax = false;
                    }
                    // For example, a tax bill with cash mode takes the first character of
                    // getCashTaxSerial for the firm returned by getFirmId(F_COMP).
                    if (istax)
                    {
                        if (cacr == 'C')
                        {
                            billNo = clsStaticMember.getCashTaxSerial(clsStaticMember.getFirmId(firmID))[0];
                        }
                        else
                        {
                            billNo = clsStaticMember.getCreditTaxSerial(clsStaticMember.getFirmId(firmID))[0];
                        }
                    }
                    else
                    {
                        if (cacr == 'C')
                        {
                            billNo = clsStaticMember.getCashBillSerial(clsStaticMember.getFirmId(firmID))[0];
                        }
                        else
                        {
                            billNo = clsStaticMember.getCreditBillSerial(clsStaticMember.getFirmId(firmID))[0];
                        }
                    }
                    // Only first characters are compared. If the expected serial starts with 'A',
                    // a BILL_NO of "B12" is listed and "A99" is not, whatever follows.
                    if (rw["BILL_NO"].ToString()[0] != billNo)
                    {
                        gridMain.Rows.Add();
                        r = gridMain.Rows[gridMain.Rows.Count - 1];
                        r.Cells["billNo"].Value = rw["BILL_NO"];
                        r.Cells["date"].Value = rw["DT"];
                        r.Cells["pname"].Value = rw["A_NAME"];
                        r.Cells["gstin"].Value = rw["A_GSTIN"];
                        r.Cells["taxable"].Value = rw["BIL_TAXABL"];
                        r.Cells["cacr"].Value = rw["CASH_CRDT"];
                        r.Cells["cancel"].Value = rw["F_CANCEL"];
                        r.Cells["fcomp"].Value = rw["F_COMP"];
                        r.Cells["id"].Value = rw["ID"];
                    }
                }
            }
        }

        /// <summary>
        /// The columns are created once here, so repeated Show clicks do not duplicate them.
        /// </summary>
        private void fmWrongBillNo_Load(object sender, EventArgs e)
        {
            gridCol();
        }
    }
}
