/*
 * Lists credit notes (RBT rows joined to their party in AMS) for a date range, narrowed by state
 * type, adjusted status, party, area and firm, and shows them grouped by date with day totals and
 * a grand total. The constructor builds the header, a firm picker when more than one firm exists,
 * and a hidden party lookup list. The Show button checks the dates and calls getDataFromDb, which
 * builds the SQL, keeps a copy of the result in dtCn and hands it to fillGrid. Party selection
 * sets objAms.ID and firm selection sets BNAME_ID, and both are read later by the query. Alt+C on
 * the grid rebuilds account entries for every row of the last result.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.DayBook
{
    public partial class fmCreditNoteDetail : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        char? F_STTYPE;
        /// <summary>
        /// Firm filter for the query; 0 means no BNAME_ID condition is added.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Running sum for the current date group; dayTotal writes it out and resets it to 0.
        /// </summary>
        decimal amtDayTotal;
        decimal amtGrandTotal;
        /// <summary>
        /// Holds the last party chosen from the list; its ID stays set after the text box is
        /// cleared, so the query also checks the text.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// Copy of the last query result, including an empty one; Alt+C works from this table, not
        /// from the grid rows.
        /// </summary>
        DataTable dtCn = new DataTable();
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);

        public fmCreditNoteDetail()
        {
            InitializeComponent();

            clsAutoComplete objAuto = new clsAutoComplete();
            objAuto.PartyArea(txtArea);

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);

            pnlTitle.LblTitle.Text = "Credit Note Detail";

            // With several firms the picker is shown centred over the form and Load disables
            // everything else until a firm is picked; with one firm its id and state type are
            // taken directly.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }



            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            // The Show and Close buttons belong to the report button user control, so their
            // handlers are attached here rather than in the designer.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so equal From and To dates are accepted.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }

            getDataFromDb();
        }

        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Loads the full party record by the picked ID so the box can show "name,address".
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();

            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;

            txtArea.Focus();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // BNAME_ID 0 is read as all firms, so the state type is cleared to match; the rest of
            // the form, disabled in Load, is enabled again here.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }

            this.Enable(true);
            dtStdt.Focus();
        }

        void gridColumn()
        {
            // The column names are the keys fillGrid and dayTotal use to set cell values.
            gridMain.Columns.Add("crno", "Cr.No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("remark", "Remark");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["crno"].Width = 120;
            gridMain.Columns["pname"].Width = 480;
            gridMain.Columns["amt"].Width = 120;
            gridMain.Columns["remark"].Width = 270;

            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["pname"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridMain.Columns["remark"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridMain.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
            else
                pnlPartyList.Hide();
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form's KeyDown runs first; with the list visible it does
            // not close the form, and this handler then hides the list on Escape.
            if (e.KeyCode == Keys.Down)
                pnlPartyList.Focus();
            else if (e.KeyCode == Keys.Escape)
                pnlPartyList.Hide();
        }


        private void fmCreditNoteDetail_Load(object sender, EventArgs e)
        {
            // Index 0 selects "Intra State" and "Adjusted" as the starting filters.
            dtStdt.Value = AppClass.clsStaticMember.STDT;
            cmbAdjusted.SelectedIndex = 0;
            cmbLocalExup.SelectedIndex = 0;
            gridColumn();
            // The picker is visible only in the multi-firm case, where everything except it is
            // disabled until onItemSelect re-enables the form.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                dtStdt.Focus();
            }
        }

        void getDataFromDb()
        {
            gridMain.Rows.Clear();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT RBT.ID, RBT.F_RPTNO,RBT.F_CRNOTE, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RBT.F_TOTAMT, RBT.F_ACRNOTE,");
            strSql.Append("CONVERT(VARCHAR(10),RBT.F_DATE,103) AS F_DATE, RBT.F_ADJBILL, RBT.F_ADJDATE, RBT.F_CANCEL,RBT.BNAME_ID,'RBT' AS UNQ FROM AMS INNER JOIN RBT ON AMS.ID = RBT.AMS_ID ");
            strSql.Append(" WHERE ");
            strSql.Append(" RBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");


            // Index 2 ("Both") adds no F_EXUP condition; the same holds for cmbAdjusted, where
            // index 0 wants an adjusting note number and index 1 wants none.
            if (cmbLocalExup.SelectedIndex == 0)
                strSql.Append(" AND RBT.F_EXUP='" + clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL + "' ");
            else if (cmbLocalExup.SelectedIndex == 1)
                strSql.Append(" AND RBT.F_EXUP='" + clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST + "' ");

            if (cmbAdjusted.SelectedIndex == 0)
                strSql.Append(" AND RBT.F_ACRNOTE IS NOT NULL");
            else if (cmbAdjusted.SelectedIndex == 1)
                strSql.Append(" AND RBT.F_ACRNOTE IS NULL");

            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
                strSql.Append(" AND RBT.AMS_ID='" + objAms.ID + "'");

            // Single quotes in the area text are doubled so the value stays inside its SQL
            // literal.
            if (!string.IsNullOrEmpty(txtArea.Text))
                strSql.Append(" AND AMS.A_AREA='" + txtArea.Text.Replace("'", "''") + "'");

            strSql.Append(" AND RBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
                strSql.Append(" AND RBT.BNAME_ID='" + BNAME_ID + "'");

            // Rows come back ordered by note number before date, and fillGrid starts a new header
            // whenever the date differs from the previous row, so one date can head more than one
            // group.
            strSql.Append(" AND RBT.F_ENTRY='" + clsRbtEntryMember.F_ENTRY_CREDIT_NOTE + "' ORDER BY RBT.F_CRNOTE,RBT.F_DATE");
            DataTable dt = clsQueryClass.getDataTable(strSql.ToString());
            // The copy is taken before the empty check, so an empty search also empties what Alt+C
            // will process.
            dtCn = dt.Copy();
            if (dt.Rows.Count > 0)
                fillGrid(dt);
            else
                this.ShowMessage("No Data Found...");
        }

        /// <summary>
        /// Example: amounts 100 and 50 on date A then 30 on date B give header A, two rows, "Day
        /// Total 150", header B, one row, "Day Total 30", and a grand total of 180.
        /// </summary>
        void fillGrid(DataTable dt)
        {
            amtGrandTotal = 0;
            DataRow dr;
            string date = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];


                if (dr["F_DATE"].ToString() != date)
                {
                    // Closes the previous group before starting a header; on the first row the day
                    // sum is 0, so no total row appears.
                    dayTotal();
                    gridMain.Rows.Add();
                    DataGridViewRow dgrMain = gridMain.Rows[gridMain.Rows.Count - 1];
                    dgrMain.Cells["crno"].Value = dr["F_DATE"];
                    date = dr["F_DATE"].ToString();

                    dgrMain.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 255, 245);
                    dgrMain.DefaultCellStyle.Font = dateAndTotalFont;
                }

                gridMain.Rows.Add();
                DataGridViewRow dgr = gridMain.Rows[gridMain.Rows.Count - 1];
                dgr.Cells["pname"].Value = dr["ADR"];
                dgr.Cells["amt"].Value = dr["F_TOTAMT"];


                // Cancelled notes get no number in the first column, but their amounts still count
                // toward both totals below.
                if (Convert.ToBoolean(dr["F_CANCEL"]))
                {
                    dgr.Cells["remark"].Value = "Cancelled";
                    dgr.DefaultCellStyle.BackColor = Color.LightPink;
                }
                else if (dr["UNQ"].ToString() == "RBT")
                {
                    dgr.Cells["crno"].Value = dr["F_CRNOTE"];
                    if (dr["F_ACRNOTE"] != DBNull.Value)
                    {
                        // An adjusted note is looked up in FAT by its number and the state type of
                        // its own firm, not the firm chosen on screen.
                        dgr.Cells["remark"].Value = getRemarkForAdjest(Convert.ToInt32(dr["F_CRNOTE"]), clsStaticMember.getFirmSttype(Convert.ToInt32(dr["BNAME_ID"])));
                    }
                    else
                    {
                        dgr.Cells["remark"].Value = "Not Adjested";
                    }
                }
                else
                {
                    dgr.Cells["crno"].Value = dr["F_RPTNO"];
                    dgr.Cells["remark"].Value = getRemarkForAdjestPlain(Convert.ToInt32(dr["ID"]));
                }
                amtDayTotal += Convert.ToDecimal(dr["F_TOTAMT"]);
                amtGrandTotal += Convert.ToDecimal(dr["F_TOTAMT"]);
            }


            dayTotal();

            gridMain.PerformLayout();
            lblGrandTotal.Text = amtGrandTotal.ToString();

        }

        /// <summary>
        /// Adds a shaded "Day Total" row only when the running sum is non-zero, so a group summing
        /// to exactly 0 gets no total row.
        /// </summary>
        void dayTotal()
        {
            if (amtDayTotal != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow dgr = gridMain.Rows[gridMain.Rows.Count - 1];

                dgr.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 255, 245);
                dgr.DefaultCellStyle.Font = dateAndTotalFont;
                dgr.Cells["pname"].Value = "Day Total";
                DataGridViewCell cell = gridMain["pname", dgr.Index];
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgr.Cells["amt"].Value = amtDayTotal;
                amtDayTotal = 0;
            }
        }

        /// <summary>
        /// Appends " Bill No.x Date.y" for each matching debit FAT row of either adjustment entry
        /// type; with no match it returns just "Adjusted On ".
        /// </summary>
        string getRemarkForAdjest(int crNo, char sttype)
        {
            string retStr = "Adjusted On ";
            DataTable dt = clsQueryClass.getDataTable("SELECT F_BILLNO,CONVERT(VARCHAR(10),F_BDATE,103) AS F_BDATE FROM FAT WHERE DBT_CDT='D' AND M_ID='" + clsStaticMember.M_ID + "' AND (ENTRY='" + clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL + "' OR ENTRY='" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "') AND REF_NO='" + crNo + "' AND F_COMP='" + sttype + "'");
            if (dt.Rows.Count > 0)
            {
                DataRow dr;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    retStr = retStr + " Bill No." + dr["F_BILLNO"] + " Date." + dr["F_BDATE"]; ;
                }
            }

            return retStr;
        }

        /// <summary>
        /// Same remark built from ADJ rows linked to sales bills; with no linked bill it returns
        /// "Not Adjested" instead.
        /// </summary>
        string getRemarkForAdjestPlain(int DBN_ID)
        {
            string retStr = "Adjusted On ";

            DataTable dt = clsQueryClass.getDataTable("SELECT SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_BDATE FROM ADJ INNER JOIN SBT ON ADJ.BILL_ID = SBT.ID WHERE ADJ.PARENT_ID='" + DBN_ID + "' AND F_ENTRY='" + clsAdjEntryMember.F_ENTRY_PLAIN_CN_HSN + "'");
            if (dt.Rows.Count > 0)
            {
                DataRow dr;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    retStr = retStr + " Bill No." + dr["BILL_NO"] + " Date." + dr["F_BDATE"]; ;
                }
            }
            else
            {
                retStr = "Not Adjested";

            }
            return retStr;
        }
        private void fmCreditNoteDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form only while the party list is hidden, leaving the first Escape
            // to hide the list.
            if (e.KeyCode == Keys.Escape && !pnlPartyList.Visible)
            {
                this.Close();
            }
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the party box while suggestions are shown sends focus into the list instead
            // of the next field.
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }

        private void fmCreditNoteDetail_Shown(object sender, EventArgs e)
        {
            // Load runs before the form is on screen, so the start-date focus is set again once it
            // is shown.
            dtStdt.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.C)
            {
                // No is the default button, so pressing Enter does not start the rebuild.
                DialogResult dRes = MessageBox.Show("Are You Want To Create GST Account Of Current CN?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dRes == DialogResult.Yes)
                {
                    RBT objRbt = new RBT();
                    // Each credit note of the last result, cancelled ones included, is reloaded
                    // and has its account entries deleted and saved again.
                    foreach (DataRow dr in dtCn.Rows)
                    {
                        objRbt.ID = Convert.ToInt32(dr["ID"]);
                        objRbt.GetRBTDetailByID();
                        DbClass.FatEntry.clsCreditNoteFat.deleteFat(objRbt);
                        DbClass.FatEntry.clsCreditNoteFat.fatSave(objRbt);
                    }
                    MessageBox.Show("Account Entry Created Successfully.", "Credit Note", MessageBoxButtons.OK);
                }
            }
        }
    }
}
