/*
 * Lists each distinct three-character prefix of AMS_OLD codes beginning with "D" beside the area
 * now stored on the linked AMS record, with an empty editable Area column for a new value. Update
 * writes every non-blank area entered to all AMS records reached through AMS_OLD rows sharing that
 * prefix, and Refresh reloads the table. fillGrid must run before gridColumn, because the columns
 * gridColumn configures only exist once the DataTable is bound.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.DatabaseTools
{
	public partial class fmCreditPartyAreaUpdate : Form
	{

		#region constructor
		public fmCreditPartyAreaUpdate()
		{
			InitializeComponent();
		}
		#endregion

		#region FORM EVENT
		private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
		{
            fillGrid();
            gridColumn();
        }

        private void fillGrid()
        {
			gridMain.DataSource = null;
			// DISTINCT can still give more than one row per prefix when the linked accounts hold
			// different areas, for example D01 with "North" and D01 with "South".
			DataTable dtbl = clsQueryClass.getDataTable("SELECT DISTINCT SUBSTRING(AMS_OLD.AMS_CODE, 1, 3) AS Code, AMS.A_AREA AS [Area In Master] FROM AMS_OLD INNER JOIN AMS ON AMS_OLD.AMS_ID = AMS.ID WHERE (AMS_OLD.AMS_CODE LIKE 'D%') ORDER BY CODE");
            // The Area column is added to the DataTable rather than to the grid, so it is bound
            // with the rest and starts empty on every load.
            dtbl.Columns.Add("Area",typeof(string));

            gridMain.DataSource = dtbl;

		}

        private void gridColumn()
        {
			clsGridDesign.GridDesign_Purchase(gridMain, true);
			gridMain.AllowUserToDeleteRows = false;
			gridMain.AllowUserToAddRows = false;
            this.gridMain.Columns["Code"].ReadOnly = true;
            this.gridMain.Columns["Area In Master"].ReadOnly = true;
            ((DataGridViewTextBoxColumn)gridMain.Columns["Area"]).MaxInputLength = 50;

            this.gridMain.Columns["Area In Master"].Width = 190;
            this.gridMain.Columns["Area"].Width = 190;
        }
        #endregion

        #region BUTTON EVENT
        private void btnPptMfdClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void customButton1_Click(object sender, EventArgs e)
		{
			// Any areas typed but not yet written with Update are discarded by this reload.
			this.fillGrid();
            this.gridColumn();

        }
		#endregion

        private void btnPptMfd_Click(object sender, EventArgs e)
        {
            DataGridViewRow gridRow;
            String areaName = "";

            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                gridRow = gridMain.Rows[i];

                areaName = gridRow.Cells["Area"].Value as string;

                // Cells left untouched hold DBNull, which "as string" turns into null, so those
                // rows are skipped, and whitespace-only entries are skipped too.
                if (areaName != null && areaName.Trim()!="")
                {
                updateArea(gridRow.Cells["Code"].Value.ToString(), gridRow.Cells["Area"].Value.ToString());
                }
            }
            MessageBox.Show("Updated!!!");
        }

        private void updateArea(string code, string area)
        {
            // Example: code "D01" with area "East" selects every AMS_OLD row whose code starts
            // with D01, and each linked AMS row then gets A_AREA set to East.
            DataTable dt = clsQueryClass.getDataTable("SELECT AMS_ID FROM AMS_OLD WHERE SUBSTRING(AMS_CODE,1,3)='" + code.Replace("'", "''") + "' ");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                clsQueryClass.ExcuteQuery("UPDATE AMS SET A_AREA='" + area.Replace("'", "''") + "' WHERE ID='" + dt.Rows[i]["AMS_ID"] + "'");

            }


        }

    }
}
