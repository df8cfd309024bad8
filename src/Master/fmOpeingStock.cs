using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;

namespace GstBilling.Master
{
    /// <summary>
    /// Opeing Stock: the batches in stock when the year starts. Each is a PPT stock row under the
    /// opening stock account (clsAmsStaticMember.Opening_Stock_Ac), dated the day before the year
    /// start as opening stock is read, that sales take stock from like a purchased batch. Enter or
    /// double click modifies a row, Delete removes it unless a bill already uses its stock.
    /// </summary>
    public partial class fmOpeingStock : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        PPT objPpt = new PPT();
        bool IsSave = true;

        public fmOpeingStock()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Opeing Stock";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmOpeingStock_Load(object sender, EventArgs e)
        {
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("batch", "Batch");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("qnt", "Qty");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("recsto", "recsto");
            gridMain.Columns["pname"].Width = 280;
            gridMain.Columns["recsto"].Visible = false;
            gridMain.ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;

            new CustomBindControl.clsFirmComBox().fillCombo(cmbFirm);
            DataTable dtPms = new PMS().SelectAllPMS();
            dtPms.Columns.Add("NM", typeof(string), "P_NAME+' '+P_PACKING");
            dtPms.DefaultView.Sort = "NM";
            cmbProduct.DisplayMember = "NM";
            cmbProduct.ValueMember = "ID";
            cmbProduct.DataSource = dtPms.DefaultView;
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            SqlConnection con = clsConMgr.GetConnecion();
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT P_NAME,P_PACKING,BAT_NO,F_EXPDT,P_QNT,F_BQNT13,F_QNT,F_MRP,F_RECSTO FROM PPT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID AND PIT_ID IS NULL ORDER BY P_NAME", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", clsAmsStaticMember.Opening_Stock_Ac);
                con.Open();
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            foreach (DataRow r in dt.Rows)
            {
                gridMain.Rows.Add(r["P_NAME"], r["P_PACKING"], r["BAT_NO"], r["F_EXPDT"], r["P_QNT"], r["F_BQNT13"], r["F_QNT"], r["F_MRP"], r["F_RECSTO"]);
            }
        }

        private decimal getDecimal(TextBox txt)
        {
            decimal d;
            decimal.TryParse(txt.Text, out d);
            return d;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedValue == null)
            {
                cmbProduct.Focus();
                return;
            }
            if (getDecimal(txtQnt) + getDecimal(txtFree) <= 0)
            {
                txtQnt.Focus();
                return;
            }
            PMS objPms = new PMS();
            objPms.ID = Convert.ToInt32(cmbProduct.SelectedValue);
            objPms.GetPMSDetailByID();

            objPpt.M_ID = clsStaticMember.M_ID;
            objPpt.PIT_ID = null;
            objPpt.INVOICE_NO = clsFatStaticMember.OPENING_BALANCE;
            objPpt.AMS_ID = clsAmsStaticMember.Opening_Stock_Ac;
            objPpt.PMS_ID = objPms.ID;
            objPpt.P_NAME = objPms.P_NAME;
            objPpt.P_PACKING = objPms.P_PACKING;
            objPpt.F_MFD = objPms.F_MFD;
            objPpt.F_ORMFD = objPms.F_ORMFD;
            objPpt.F_DIVISION = objPms.P_DIVISION;
            objPpt.BAT_NO = txtBatch.Text.Trim();
            objPpt.F_EXPDT = txtExpiry.Text.Trim();
            objPpt.F_MRP = getDecimal(txtMrp);
            objPpt.F_QNT = getDecimal(txtRate);
            objPpt.F_STRATE = objPpt.F_QNT;
            objPpt.F_TRADE = objPms.F_TRADE;
            objPpt.F_CTRADE = objPms.F_TRADE;
            objPpt.PUR_QNT = getDecimal(txtQnt);
            objPpt.P_QNT = getDecimal(txtQnt);
            objPpt.F_BQNT13 = getDecimal(txtFree);
            objPpt.AMOUNT = objPpt.P_QNT * objPpt.F_QNT;
            objPpt.F_BOX = 1;
            objPpt.F_CASE = 1;
            objPpt.F_UNIT = 1;
            objPpt.F_DATE = clsStaticMember.STDT.AddDays(-1);
            objPpt.F_RECDT = clsStaticMember.STDT.AddDays(-1);
            objPpt.F_STTYPE = clsStaticMember.getFirmSttype(Convert.ToInt32(cmbFirm.SelectedValue));
            // As the stock import fills an opening batch.
            objPpt.F_WHATREP = ' ';
            objPpt.F_CACR = ' ';
            objPpt.F_NORMAL = clsPptEntryMember.F_NORMAL_NORMAL;
            objPpt.F_EXUP = clsPptEntryMember.F_EXUP_LOCAL;
            objPpt.F_CHALAN = "";
            objPpt.F_RACKNO = "";
            objPpt.F_REMARK = "";
            objPpt.F_SDEAL = "";
            objPpt.F_PDEAL = "";
            objPpt.F_CGSTRATE = objPms.F_CGST;
            objPpt.F_SGSTRATE = objPms.F_SGST;
            objPpt.F_IGSTRATE = objPms.F_IGST;
            if (IsSave)
            {
                objPpt.F_RECSTO = objPpt.getNextRecsto();
                objPpt.SavePPT();
            }
            else
            {
                objPpt.ModifyPPT();
            }
            clearTxt();
        }

        private void clearTxt()
        {
            IsSave = true;
            objPpt = new PPT();
            foreach (Control c in grpBoxMain.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
            }
            fillGrid();
            cmbProduct.Focus();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void modifyOnGridSelect()
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["recsto"].Value != null)
            {
                IsSave = false;
                objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
                objPpt.GetPPTDetailBy_Recsto();
                cmbProduct.SelectedValue = objPpt.PMS_ID;
                cmbFirm.SelectedValue = clsStaticMember.getFirmId(objPpt.F_STTYPE.ToString());
                txtBatch.Text = objPpt.BAT_NO;
                txtExpiry.Text = objPpt.F_EXPDT;
                txtMrp.Text = objPpt.F_MRP.ToString("0.00");
                txtQnt.Text = objPpt.P_QNT.ToString("0.##");
                txtFree.Text = objPpt.F_BQNT13.ToString("0.##");
                txtRate.Text = objPpt.F_QNT.ToString("0.00");
                txtQnt.Focus();
            }
        }

        private void deleteOnGridSelect()
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["recsto"].Value != null)
            {
                int recsto = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
                // Stock that a bill has already taken from stays.
                if (clsRecstoUseCount.getRecstoCount(recsto) > 0)
                {
                    MessageBox.Show("This Stock Is In Use, Unable To Delete.", "Opeing Stock", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (MessageBox.Show("Delete This Item?", "Opeing Stock", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    objPpt.F_RECSTO = recsto;
                    objPpt.DeletePPT_By_Recsto();
                    clearTxt();
                }
            }
        }

        private void gridMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            modifyOnGridSelect();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                modifyOnGridSelect();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                deleteOnGridSelect();
            }
        }

        private void fmOpeingStock_KeyDown(object sender, KeyEventArgs e)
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
