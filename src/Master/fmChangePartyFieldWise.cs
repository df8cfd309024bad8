/*
 * Lets the user tick party fields in a pop-up checklist, lists the parties of one type with those
 * fields in an editable grid, and writes the edited values back one party at a time. fillGrid
 * builds the SELECT column list from the checked rows of ucFields.dt and passes it to one of four
 * AMS query methods, chosen by cmbType. It also refills lstFields, which later decides which grid
 * columns are editable and which fields BtnSave_Click copies. Because of this, a save always
 * follows the field choice of the last fillGrid, not the ticks currently shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Master
{
    /// <summary>
    /// Change Party Field Wise: the fields ticked in the field list (ucPrartyMasterFieldList) are
    /// shown for every party of the chosen type whose name starts with the text typed; the values
    /// changed in the grid are saved to each party through AMS.
    /// </summary>
    public partial class fmChangePartyFieldWise : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Built in code rather than the designer; its dt rows give each field's column name (ID)
        /// and caption (TXT).
        /// </summary>
        ucPrartyMasterFieldList ucFields;
        AMS objAms = new AMS();
        /// <summary>
        /// Column names ticked at the last fillGrid; BtnSave_Click copies exactly these into each
        /// party.
        /// </summary>
        List<string> lstFields = new List<string>();

        public fmChangePartyFieldWise()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Change Party Field Wise";

            ucFields = new ucPrartyMasterFieldList();
            ucFields.Location = new System.Drawing.Point(730, 100);
            ucFields.ctr = btnShow;
            this.Controls.Add(ucFields);

            btnFields.Click += new EventHandler(btnFields_Click);
            btnShow.Click += new EventHandler(btnShow_Click);
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmChangePartyFieldWise_Load(object sender, EventArgs e)
        {
            cmbType.Items.AddRange(new object[] { "All", "General", "Creditor", "Debtor" });
            cmbType.SelectedIndex = 0;
        }

        private void btnFields_Click(object sender, EventArgs e)
        {
            // The list lies over the grid until btnShow hides it again.
            ucFields.Show();
            ucFields.BringToFront();
            ucFields.chkListCtrl.Focus();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ucFields.Hide();
            fillGrid();
        }

        private void fillGrid()
        {
            lstFields.Clear();
            // Each checked index is used as a row index into ucFields.dt, so the checklist items
            // must keep the same order as that table's rows.
            foreach (int i in ucFields.chkListCtrl.CheckedIndices)
            {
                lstFields.Add(ucFields.dt.Rows[i]["ID"].ToString());
            }
            // ID is always selected because the save looks parties up by it. A_NAME is added
            // unless it was ticked, so it is never listed twice; the sort and column width below
            // need it. For example, ticking only a field F gives "SELECT ID,A_NAME,F FROM AMS".
            string qry = "SELECT ID";
            if (!lstFields.Contains("A_NAME"))
            {
                qry += ",A_NAME";
            }
            foreach (string f in lstFields)
            {
                qry += "," + f;
            }
            qry += " FROM AMS";
            // The shared objAms carries the trimmed name text into whichever query method runs
            // next.
            objAms.A_NAME = txtName.Text.Trim();
            DataTable dt;
            // The index follows the order of the four items: All, General, Creditor, Debtor.
            if (cmbType.SelectedIndex == 1)
            {
                dt = objAms.getAmsAll_Fr_ChngFldWise_GnrlAc_Like_Name(qry);
            }
            else if (cmbType.SelectedIndex == 2)
            {
                // Creditors and debtors use the same query method; only the BAL_ID looked up from
                // the GL code differs.
                objAms.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS);
                dt = objAms.getAmsAll_Fr_ChngFldWise_DbrOrCdr_Like_Name(qry);
            }
            else if (cmbType.SelectedIndex == 3)
            {
                objAms.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                dt = objAms.getAmsAll_Fr_ChngFldWise_DbrOrCdr_Like_Name(qry);
            }
            else
            {
                // Index 0 ("All") and any other index fall through to here.
                dt = objAms.getAmsAll_Fr_ChngFldWise_Like_Name(qry);
            }
            // The grid binds to the table's default view, so rows appear ordered by A_NAME.
            dt.DefaultView.Sort = "A_NAME";
            gridMain.DataSource = dt;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            foreach (DataGridViewColumn col in gridMain.Columns)
            {
                // Only ticked columns can be edited, so ID and an unticked A_NAME stay read-only.
                // A column with no matching row in ucFields.dt keeps its column name as header.
                col.ReadOnly = !lstFields.Contains(col.Name);
                DataRow[] caption = ucFields.dt.Select("ID='" + col.Name + "'");
                if (caption.Length > 0)
                {
                    col.HeaderText = caption[0]["TXT"].ToString();
                }
            }
            // ID is hidden but stays in each row, because the save needs it.
            gridMain.Columns["ID"].Visible = false;
            gridMain.Columns["A_NAME"].Width = 300;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            gridMain.EndEdit();
            // The row being edited is committed to its table before the changes are read.
            if (gridMain.DataSource != null)
            {
                this.BindingContext[gridMain.DataSource].EndCurrentEdit();
            }
            DataTable dt = gridMain.DataSource as DataTable;
            // GetChanges returns null when no row is modified, so the save then ends without any
            // message.
            DataTable changed = dt == null ? null : dt.GetChanges(DataRowState.Modified);
            if (changed == null)
            {
                return;
            }
            int count = 0;
            foreach (DataRow r in changed.Rows)
            {
                // Each modified row gets a fresh AMS loaded by ID. Only the lstFields values are
                // then overwritten, so other fields keep what GetAMSDetailByID loaded.
                AMS objParty = new AMS();
                objParty.ID = Convert.ToInt32(r["ID"]);
                objParty.GetAMSDetailByID();
                foreach (string f in lstFields)
                {
                    setField(objParty, f, r[f]);
                }
                // The message shows the sum of ModifyAMS results, not a row count.
                count += objParty.ModifyAMS();
            }
            fillGrid();
            MessageBox.Show(count + " : Changed Successfully", "Change Party Field Wise", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Copies one grid value into the AMS field of the same name, in that field's type.
        /// </summary>
        internal static void setField(AMS objParty, string field, object value)
        {
            // Each column name must match a public field of AMS.
            FieldInfo fi = typeof(AMS).GetField(field);
            // t is non-null only when the field is a Nullable<T>.
            Type t = Nullable.GetUnderlyingType(fi.FieldType);
            // An empty value means DBNull, null, or empty text for a non-string field. A string
            // field gets "", a nullable field gets null, and other value types get their default,
            // so "" into a decimal field gives 0.
            if (value == DBNull.Value || value == null || (value.ToString() == "" && fi.FieldType != typeof(string)))
            {
                fi.SetValue(objParty, fi.FieldType == typeof(string) ? "" : (t != null ? null : Activator.CreateInstance(fi.FieldType)));
            }
            else
            {
                // Nullable fields convert to their underlying type, so the text "5" written to an
                // int? field becomes 5.
                fi.SetValue(objParty, Convert.ChangeType(value, t ?? fi.FieldType));
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads all names, keeping the fields currently ticked.
            txtName.Clear();
            fillGrid();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmChangePartyFieldWise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == clsShortKeys.SaveKey)
            {
                this.BtnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                this.BtnRefresh_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape && !ucFields.Visible)
            {
                this.BtnClose_Click(sender, e);
            }
        }
    }
}
