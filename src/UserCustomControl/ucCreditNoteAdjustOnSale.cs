/*
 * Lists credit notes for the record picked by SBT_ID in a grid. The user ticks or unticks a note
 * with Tab or Space, and each change is posted at once. fillGrid builds the columns and loads
 * objSbt. It then adds candidate notes unticked and, unless IsSave is set, adds the notes tied to
 * SBT_ID as ticked rows. A message filter, added on Load and removed in Dispose, catches the keys
 * and asks for confirmation. It then calls saveClick, which updates objSbt, objRbt and objFat from
 * the grid's current row. These objects are shared fields that keep whatever the last call left in
 * them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;


namespace GstBilling.UserCustomControl
{
    public class ucCreditNoteAdjustOnSale : UserControl,IMessageFilter
    {
        /// <summary>
        /// Win32 key-down message. It is the only message the filter acts on.
        /// </summary>
        const uint WM_KEYDOWN = 0x0100;
        private System.ComponentModel.IContainer components;
        private DataGridView gridMain;

        /// <summary>
        /// When false, fillGrid also appends the notes found with F_ADJBILL equal to SBT_ID,
        /// already ticked.
        /// </summary>
        public bool IsSave { get; set; }

        /// <summary>
        /// Must be set before fillGrid or a save. Both the loading of objSbt and the note lookups
        /// use it.
        /// </summary>
        public int SBT_ID { get; set; }

        public DataGridView GridCr
        {
            get { return gridMain; }
            set { gridMain = value; }
        }

        /// <summary>
        /// Runs for every message the application loop dispatches, not just this control's, so
        /// gridMain.Focused is what limits it to this grid. Every path returns false, so the key is
        /// still dispatched normally after the prompt.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
                if (m.Msg == WM_KEYDOWN)
                {
                    // Masking with Keys.KeyCode keeps only the key-code bits before comparing
                    // against Tab and Space.
                    Keys kc = (Keys)(int)m.WParam & Keys.KeyCode;
                    if ( kc == Keys.Tab  || kc == Keys.Space)
                    {
                        if (gridMain.Focused)
                        {
                            DataGridViewRow dr = gridMain.CurrentRow;
                            // CurrentRow is null when the grid has no rows, and then nothing
                            // happens.
                            if (dr != null)
                            {
                                // The tick is flipped only after Yes. saveClick reads the new cell
                                // value, so the cell must be set before the call. No leaves both
                                // the cell and the records untouched.
                                if (Convert.ToBoolean(dr.Cells["chk"].Value))
                                {
                                    DialogResult result = MessageBox.Show("Are you sure want to Unadjust Credit Note?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (result == DialogResult.Yes)
                                    {
                                        dr.Cells["chk"].Value = false;
                                        saveClick();
                                    }
                                }
                                else
                                {
                                    DialogResult result2 = MessageBox.Show("Are you sure want to Adjust Credit Note?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (result2 == DialogResult.Yes)
                                    {
                                        dr.Cells["chk"].Value = true;
                                        saveClick();
                                    }
                                }
                            }
                            return false;
                        }
                    }
                    return false;
                }
            return false;
        }

        /// <summary>
        /// These four objects are created once per control and reused by every fill and save. Their
        /// fields carry over between calls.
        /// </summary>
        RBT objRbt = new RBT();
        SBT objSbt = new SBT();
        FAT objFat = new FAT();
        AMS objAms = new AMS();


        public ucCreditNoteAdjustOnSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns are rebuilt on every fill. The hidden "id" column holds the record ID that
        /// memberValRbt loads. Turning off AllowUserToAddRows means there is no placeholder row for
        /// CurrentRow or the last-row lookup to land on.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Clear();
            GridClass.clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("crno", "Cr.No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("id", "ID");

            gridMain.Columns["chk"].Width = 80;
            gridMain.Columns["crno"].Width = 100;
            gridMain.Columns["date"].Width = 120;
            gridMain.Columns["amt"].Width = 130;
            gridMain.Columns["id"].Visible = false;

            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            GridClass.clsGridDesign.GridDesignDark_BigFont(gridMain, false);
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.BackgroundColor = Color.MintCream;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void ucCreditNoteAdjustOnSale_Load(object sender, EventArgs e)
        {
            Application.AddMessageFilter(this);
        }


        /// <summary>
        /// objSbt is loaded first because the filter fields on objRbt (BNAME_ID, AMS_ID, F_TOTAMT)
        /// are copied from it.
        /// </summary>
        internal void fillGrid()
        {
            gridColumn();
            gridMain.Rows.Clear();
            DataTable dt = null;
            
            objSbt.ID=SBT_ID;
            objSbt.GetSBTDetailByID();
            
            objRbt.M_ID = AppClass.clsStaticMember.M_ID;
            objRbt.BNAME_ID = objSbt.BNAME_ID;
            objRbt.AMS_ID = objSbt.AMS_ID;
            objRbt.F_ENTRY = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;
            objRbt.F_TOTAMT = objSbt.BIL_TOT_AM;

            // 'R' selects the credit-bill list. Any other value, including 'C', selects the
            // cash-bill list.
            if (objSbt.CASH_CRDT == 'R')
            {
                dt = objRbt.CreditNoteList_ByPartyCreditBill();
            }
            else
            {
                dt = objRbt.CreditNoteList_ByPartyCashBill();
            }

            // Candidates are added unticked first. Notes tied to the bill are appended ticked
            // below them.
            fillGridInvoke(dt, false);

            if (!IsSave)
            {
                // F_ADJBILL is the same field memberValRbt sets to objSbt.ID when a note is
                // ticked.
                objRbt.F_ADJBILL = SBT_ID;
                fillGridInvoke(objRbt.getRbt_BySbtId(), true);
            }
        }

        /// <summary>
        /// Appends one row per DataRow after any existing rows, and an empty table adds nothing.
        /// The table must have F_CRNOTE, F_DATE, F_TOTAMT and ID columns, or the DataRow indexer
        /// throws.
        /// </summary>
        private void fillGridInvoke(DataTable dt,bool IsChecked)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dtr = dt.Rows[i];
                gridMain.Rows.Add();
                // With no placeholder row, the last row is always the one just added.
                DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
                dr.Cells["chk"].Value = IsChecked;
                dr.Cells["crno"].Value = dtr["F_CRNOTE"];
                dr.Cells["date"].Value = dtr["F_DATE"];
                dr.Cells["amt"].Value = dtr["F_TOTAMT"];
                dr.Cells["id"].Value = dtr["ID"];
            }
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Reloads objSbt on each save so the three steps work from current values. memberValRbt
        /// must run before the posting step, because that step reads objRbt.F_CRNOTE after
        /// memberValRbt has set objRbt.ID from the row and called GetRBTDetailByID.
        /// </summary>
        private void saveClick()
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            memberValSbt();
            memberValRbt();

            // Only 'C' takes memberValFat. Any other value, including 'R', goes to
            // memberValFat_Credit.
            if (objSbt.CASH_CRDT == 'C')
            {
                memberValFat();
            }
            else
            {
                memberValFat_Credit();
            }
        }

        /// <summary>
        /// The sign follows the tick. For example, an amount of 250 gives F_PDAMT 250 when ticked
        /// and -250 when unticked, so an adjust followed by an unadjust passes opposite amounts to
        /// ModifySbtPaidAmt.
        /// </summary>
        private void memberValSbt()
        {
            decimal amt = Convert.ToDecimal(gridMain.CurrentRow.Cells["amt"].Value);
            bool IsChecked = Convert.ToBoolean(gridMain.CurrentRow.Cells["chk"].Value);
            if (IsChecked)
            {
                objSbt.F_PDAMT = amt;
            }
            else
            {
                objSbt.F_PDAMT = -amt;
            }

            objSbt.ModifySbtPaidAmt();
        }

        /// <summary>
        /// Ticked, the note's adjustment fields point at objSbt.ID and its date. Unticked, they are
        /// cleared to null and zero. Either way ModifyRBT is called once.
        /// </summary>
        private void memberValRbt()
        {
            objRbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
            objRbt.GetRBTDetailByID();

            decimal amt = Convert.ToDecimal(gridMain.CurrentRow.Cells["amt"].Value);
            bool IsChecked = Convert.ToBoolean(gridMain.CurrentRow.Cells["chk"].Value);

            if (IsChecked)
            {
                objRbt.F_ACRNOTE = EntryExupStaticMember.clsRbtEntryMember.F_ACRNOTE_ADJ_FROM_SALE; ;
                objRbt.F_ADJAMT = amt;
                objRbt.F_ADJBILL = objSbt.ID;
                objRbt.F_ADJDATE = objSbt.F_DATE.Date;
                objRbt.ModifyRBT();
            }
            else
            {
                objRbt.F_ACRNOTE = null;
                objRbt.F_ADJAMT = 0;
                objRbt.F_ADJBILL = null;
                objRbt.F_ADJDATE = null;
                objRbt.ModifyRBT();
            }
        }

        /// <summary>
        /// The shared fields are set before the branch, so the delete sees the same dates, bill
        /// number, control and reference that the save used.
        /// </summary>
        private void memberValFat()
        {
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            objFat.F_DATE = objSbt.F_DATE.Date;
            objFat.F_BDATE = objSbt.F_DATE.Date;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.V_NO = EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
            objFat.F_CONTROL = objSbt.ID;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.ENTRY = clsFatStaticMember.PARTY_SETTLMENT_MEMO;
            objFat.REF_NO = objRbt.F_CRNOTE.ToString();

            decimal amt = Convert.ToDecimal(gridMain.CurrentRow.Cells["amt"].Value);
            bool IsChecked = Convert.ToBoolean(gridMain.CurrentRow.Cells["chk"].Value);

            if (IsChecked)
            {
                // AMS_ID.Value throws InvalidOperationException when AMS_ID is empty. objAms
                // supplies the name and address shown in PARTICULAR.
                objAms.ID = objSbt.AMS_ID.Value;
                objAms.GetAMSDetailByID();

                objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                objFat.DBT_CDT = 'D';
                objFat.PARTICULAR = "To Setl. Memo No. " + objRbt.F_CRNOTE.ToString() + " To " + objAms.A_NAME + ", " + objAms.A_ADR;
                objFat.AMOUNT = -amt;
                objFat.SaveFAT();
            }
            else
            {
                // Unticking passes the same -amt that ticking saved, so the delete gets the
                // matching amount.
                objFat.AMOUNT = -amt;
                objFat.DeleteFat_SettlementMemo();
            }
        }

        /// <summary>
        /// One tick posts a pair of entries. For example, an amount of 500 gives a 'C' entry of
        /// +500 to objSbt.AMS_ID and a 'D' entry of -500 to the settlement account, which net to
        /// zero.
        /// </summary>
        private void memberValFat_Credit()
        {
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            objFat.F_DATE = objSbt.F_DATE.Date;
            objFat.F_BDATE = objSbt.F_DATE.Date;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.V_NO = EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
            objFat.F_CONTROL = objSbt.ID;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.ENTRY = clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL;
            objFat.REF_NO = objRbt.F_CRNOTE.ToString();
            decimal amt = Convert.ToDecimal(gridMain.CurrentRow.Cells["amt"].Value);
            bool IsChecked = Convert.ToBoolean(gridMain.CurrentRow.Cells["chk"].Value);

            if (IsChecked)
            {
                objFat.A_CODE = objSbt.AMS_ID;
                objFat.DBT_CDT = 'C';
                objFat.PARTICULAR = "By Credit Note " + objRbt.F_CRNOTE.ToString() + " Adjuste On Bill No." + objSbt.BILL_NO;
                objFat.AMOUNT = amt;
                objFat.SaveFAT();

                objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                objFat.DBT_CDT = 'D';
                objFat.PARTICULAR = "To Credit Note " + objRbt.F_CRNOTE.ToString() + " Adjuste On Bill No." + objSbt.BILL_NO;
                objFat.AMOUNT = -amt;                
                objFat.SaveFAT();
            }
            else
            {
                // Unticking calls the delete twice, with +amt and then -amt, to match the two
                // saved amounts.
                objFat.AMOUNT = amt;
                objFat.DeleteFat_SettlementMemo();

                objFat.AMOUNT = -amt;
                objFat.DeleteFat_SettlementMemo();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the filter stops the application from routing key messages to a
                // disposed control.
                Application.RemoveMessageFilter(this);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(3, 3);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(444, 271);
            this.gridMain.TabIndex = 2;
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(249, 43, 109);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridMain);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "ucCreditNoteAdjustOnSale";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(450, 277);
            this.Load += new System.EventHandler(this.ucCreditNoteAdjustOnSale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
