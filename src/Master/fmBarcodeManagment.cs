/*
 * Lets the barcode of every product be edited in a grid and writes the changed ones back through
 * PMS. fillGrid binds the product table and unlocks only the Barcode column. Save commits the
 * pending cell edit, walks the modified rows, refuses any barcode that getIdByBarcode finds on a
 * different product, and reloads the grid so refused edits disappear. The save panel buttons and
 * the Ctrl shortcuts lead to the same handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Master
{
    /// <summary>
    /// Barcode Management: every product with its barcode; the barcodes typed or scanned into the
    /// grid are saved to PMS. A barcode that another product already holds is refused.
    /// </summary>
    public partial class fmBarcodeManagment : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        PMS objPms = new PMS();

        public fmBarcodeManagment()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Barcode Management";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmBarcodeManagment_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.DataSource = objPms.selectAllProductForBarcodeMng();
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            foreach (DataGridViewColumn col in gridMain.Columns)
            {
                // Only Barcode stays editable; the code also needs columns named ID and Product
                // Name in the table selectAllProductForBarcodeMng returns.
                col.ReadOnly = col.Name != "Barcode";
            }
            gridMain.Columns["ID"].Visible = false;
            gridMain.Columns["Product Name"].Width = 330;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            gridMain.EndEdit();
            // The row being edited is committed to its table before the changes are read.
            if (gridMain.DataSource != null)
            {
                this.BindingContext[gridMain.DataSource].EndCurrentEdit();
            }
            DataTable dt = (DataTable)gridMain.DataSource;
            // Only edited rows are saved; with none, GetChanges gives null and the method returns
            // without a message.
            DataTable changed = dt.GetChanges(DataRowState.Modified);
            if (changed == null)
            {
                return;
            }
            int count = 0;
            foreach (DataRow r in changed.Rows)
            {
                objPms.ID = Convert.ToInt32(r["ID"]);
                // A blank or whitespace barcode is stored as null, which clears it and skips the
                // duplicate check; other values are trimmed, so " 123 " is saved as "123".
                objPms.F_BARCODE = r["Barcode"] == DBNull.Value || r["Barcode"].ToString().Trim() == "" ? null : r["Barcode"].ToString().Trim();
                if (objPms.F_BARCODE != null)
                {
                    int? id = objPms.getIdByBarcode();
                    // For example, saving 123 on product 5 is refused if the lookup returns 7, but
                    // allowed if it returns 5 or nothing.
                    if (id.HasValue && id.Value != objPms.ID)
                    {
                        MessageBox.Show("Barcode " + objPms.F_BARCODE + " Already Given To Another Product.", "Barcode Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                }
                // count sums what ModifyBarcode returns, so refused rows add nothing to the figure
                // shown.
                count += objPms.ModifyBarcode();
            }
            fillGrid();
            MessageBox.Show(count + " : Saved Successfully", "Barcode Management", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmBarcodeManagment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == clsShortKeys.SaveKey)
            {
                this.BtnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                this.BtnRefresh_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape || (e.Control && e.KeyCode == clsShortKeys.CloseKey))
            {
                this.BtnClose_Click(sender, e);
            }
        }
    }
}
