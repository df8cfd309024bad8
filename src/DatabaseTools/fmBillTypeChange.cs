/*
 * Lists sale bills from SBT joined to their party in AMS for a chosen date range and lets the user
 * flip each bill between the Sale and Tax types. The Show button validates the range and calls
 * fillGrid, which rebuilds the grid rows from the query. The Change button in a row writes the
 * opposite BIL_TAXABL value for that row's hidden id, then calls fillGrid again so the grid shows
 * the new type. Columns are created once on Load, and fillGrid relies on them already existing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.DbClass;
using GstBilling.Entry;

namespace GstBilling.DatabaseTools
{
    public partial class fmBillTypeChange : Form
    {
        clsSaleExtension objSaleExt = new clsSaleExtension();
        SBT objSbt = new SBT();

        /// <summary>
        /// The Show and Close handlers are attached here because those buttons live inside the
        /// ucReportButton control that InitializeComponent creates.
        /// </summary>
        public fmBillTypeChange()
        {
            InitializeComponent();
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmDeleteBill_Load(object sender, EventArgs e)
        {
            // Runs once per form instance; calling it again would add a second set of columns with
            // the same names.
            gridColumnDeleteBill();
        }

        private void gridColumnDeleteBill()
        {
            gridDeleteBill.Columns.Add("sl", "Sl.");
            gridDeleteBill.Columns.Add("billNo", "Bill No.");
            gridDeleteBill.Columns.Add("date", "Date");
            gridDeleteBill.Columns.Add("pname", "Party Name/Address");
            gridDeleteBill.Columns.Add("billtype", "Sale/Tax");
            // The button column goes at index 5, after the five text columns and before the hidden
            // id. It is named "change", the name the click handler tests for.
            GridClass.clsGridAddColumn.ButtonColumnInsert(gridDeleteBill, 5, "change");
            gridDeleteBill.Columns.Add("id", "");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridDeleteBill, false);
            gridDeleteBill.ReadOnly = true;
            gridDeleteBill.Columns["sl"].Width = 40;
            gridDeleteBill.Columns["billNo"].Width = 100;
            gridDeleteBill.Columns["date"].Width = 110;
            gridDeleteBill.Columns["pname"].Width = 500;
            gridDeleteBill.Columns["id"].Visible = false;
            gridDeleteBill.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridDeleteBill.DefaultCellStyle.BackColor = Color.FromArgb(242, 255, 240);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime chkDate = dtEndDt.Value;
            // Only the date parts are compared, so an equal start and end is accepted; for
            // example, 05/03 to 04/03 shows the message and puts focus back on the end date.
            if (chkDate.Date < dtStdt.Value.Date)
            {
                this.ShowMessage(@"Please Fill Valid Date.");
                this.dtEndDt.Focus();
                return;
            }

            fillGrid();

        }

        private void fillGrid()
        {
            gridDeleteBill.Rows.Clear();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Style 103 makes SQL Server return the date as dd/mm/yyyy text, which is put into the
            // grid as is.
            sb.Append("SELECT SBT.ID,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,SBT.BIL_TAXABL FROM   SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID ");
            sb.Append(" WHERE ");
            sb.Append(" SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            sb.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            sb.Append(" ORDER BY SBT.ID DESC");



            DataTable tgroup = clsQueryClass.getDataTable(sb.ToString());
            if (tgroup.Rows.Count > 0)
            {
                for (int i = 0; i < tgroup.Rows.Count; i++)
                {
                    var dr = tgroup.Rows[i];
                    gridDeleteBill.Rows.Add();
                    var drow = gridDeleteBill.Rows[gridDeleteBill.Rows.Count - 1];
                    drow.Cells["sl"].Value = i + 1;
                    drow.Cells["billNo"].Value = dr["BILL_NO"];
                    drow.Cells["date"].Value = dr["F_DATE"];
                    drow.Cells["pname"].Value = dr["ADR"];
                    drow.Cells["id"].Value = dr["ID"];
                    // Only the first character of BIL_TAXABL is compared with the sale marker, and
                    // any other value is shown as Tax.
                    if (dr["BIL_TAXABL"].ToString()[0] == clsSbtEntryMember.BIL_TAXABL_SALE_INV)
                    {
                        drow.Cells["billtype"].Value = "Sale";
                    }
                    else
                    {
                        drow.Cells["billtype"].Value = "Tax";
                    }
                }
                gridDeleteBill.Focus();
            }
            else
            {
                this.ShowMessage(@"There Are No Bill Found Between Date.");

            }
        }

        private void gridDeleteBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string colname = gridDeleteBill.Columns[e.ColumnIndex].Name;
            // RowIndex is -1 for a header click, so that case is ignored.
            if (colname == "change" && e.RowIndex >= 0)
            {
                objSbt.ID = Convert.ToInt32(gridDeleteBill.Rows[e.RowIndex].Cells["id"].Value);

                DialogResult dr = MessageBox.Show("Are You Sure Want To Change Bill Type?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    // The direction comes from the text shown in the row: a row shown as Sale is
                    // written '0', and any other row is written '1'.
                    if (gridDeleteBill.Rows[e.RowIndex].Cells["billType"].Value.ToString() == "Sale")
                    {
                        clsQueryClass.ExcuteQuery("UPDATE SBT SET BIL_TAXABL='0'  WHERE ID='" + objSbt.ID + "'");
                    }
                    else
                    {
                        clsQueryClass.ExcuteQuery("UPDATE SBT SET BIL_TAXABL='1'  WHERE ID='" + objSbt.ID + "'");
                    }

                    // The query has no filter on BIL_TAXABL, so the bill stays listed and
                    // reappears with its new type.
                    fillGrid();
                }
            }
        }
    }
}
