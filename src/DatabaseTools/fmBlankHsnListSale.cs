/*
 * Lists sale rows with an empty HSN inside a chosen date range and lets the user type HSN values
 * into the grid and write them back. The report panel's Show button checks the dates and then
 * fills the grid from SPT joined to PPT. The grid, the checkbox and the Update button stay hidden
 * until a search returns rows. Update walks the grid and writes each non-blank HSN to SPT, keyed
 * on the hidden F_RECSTO column, and also to PPT when the checkbox is ticked.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System.Data.SqlClient;
using GstBilling.DbClass;
using GstBilling.AppClass;
namespace GstBilling.DatabaseTools
{
    public partial class fmBlankHsnListSale : Form
    {
        #region -- Variable Decalration --

        #endregion

        #region -- Constructor --
        public fmBlankHsnListSale()
        {
            InitializeComponent();

            // Show and Close sit inside the report-button user control, so their clicks are wired
            // here instead of in the designer.
            this.pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;

            // The designer declares this header panel but never creates it, so it is built and
            // added here.
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sale Blank HSN List/Update";
        }
        #endregion
        #region -- Form Events --

        /// <summary>
        /// The update controls are hidden until a search returns rows, so Update cannot run on an
        /// empty grid.
        /// </summary>
        private void fmDeleteBill_Load(object sender, EventArgs e)
        {
            chkAlosePms.Hide();
            btnUpdate.Hide();
            gridDeleteBill.Hide();
        }
        #endregion

        #region -- Event For Controls --
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so equal From and To dates are accepted and cover
            // a single day.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }
        #endregion

        #region -- Function For Fill --
        private void fillGrid()
        {
            // The dates are sent as yyyyMMdd strings, which SQL Server reads the same under any
            // language setting. BETWEEN includes both ends, and only rows whose HSN is exactly an
            // empty string match.
            DataTable dt = clsQueryClass.getDataTable("SELECT SPT.F_RECSTO," +
                "CONVERT(VARCHAR(10), SPT.F_DATE, 103) AS Date, SPT.BILL_NO AS [Bill No.]" +
                ",PPT.P_NAME AS [Product Name],PPT.P_PACKING AS [Packing]" +
                ", SPT.F_HSN AS HSN FROM SPT INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO WHERE (SPT.F_HSN = '') AND SPT.F_DATE  BETWEEN '" + dtStdt.Value.Date.ToString("yyyyMMdd") + "'" +
                " AND '" + dtEndDt.Value.Date.ToString("yyyyMMdd") + "'");
            if (dt.Rows.Count > 0)
            {
                gridDeleteBill.DataSource = dt;
                clsGridDesign.GridDesign_Purchase_FillColumn(gridDeleteBill, true);
                gridDeleteBill.AllowUserToAddRows = false;
                gridDeleteBill.AllowUserToDeleteRows = false;
                // F_RECSTO stays in the grid but is hidden, because Update reads it as the key for
                // each row.
                gridDeleteBill.Columns["F_RECSTO"].Visible = false;
                gridDeleteBill.Show();
                gridDeleteBill.Focus();
                chkAlosePms.Show();
                btnUpdate.Show();
            }
            else
            {
                // After an empty search the controls are hidden again, so rows from an earlier
                // search cannot be updated.
                chkAlosePms.Hide();
                btnUpdate.Hide();
                gridDeleteBill.Hide();
                this.ShowMessage("There Are No Item Found Between Date.");
            }
        }
        private void btnPptMfd_Click(object sender, EventArgs e)
        {
            int count = 0;
            foreach (DataGridViewRow r in gridDeleteBill.Rows)
            {

                // Null or whitespace-only HSN cells are skipped and not counted. For example,
                // three rows with two filled give a count of 2.
                if (r.Cells["HSN"].Value != null && r.Cells["HSN"].Value.ToString().Trim() != "")
                {
                    // Single quotes are doubled, so 12'3 becomes 12''3 inside the SQL literal.
                    clsQueryClass.ExcuteQuery("UPDATE SPT SET F_HSN='" + r.Cells["HSN"].Value.ToString().Replace("'", "''") + "' WHERE F_RECSTO='" + Convert.ToString(r.Cells["F_RECSTO"].Value).Replace("'", "''") + "'");
                    if (chkAlosePms.Checked)
                    {
                        clsQueryClass.ExcuteQuery("UPDATE PPT SET F_HSN='" + r.Cells["HSN"].Value.ToString().Replace("'", "''") + "' WHERE F_RECSTO='" + Convert.ToString(r.Cells["F_RECSTO"].Value).Replace("'", "''") + "'");
                    }
                    count++;
                }
            }
            // The count is the number of grid rows sent to the database, not the number of rows
            // the database reports as changed.
            MessageBox.Show(count + " Record Updated Successfully.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

    }
}
