/*
 * Lets the user apply a credit note's amount against pending bills of the same account and posts
 * the result to the books as each row is edited. The constructor first asks for a firm (when more
 * than one exists), then for local or IGST treatment; that choice sets F_EXUP and seeds the shared
 * objRbt, objSbt and objFat through defaultValueOfDbClass. Entering or picking a credit note loads
 * its record and fills gridMain with the pending bills; a note already adjusted here is reopened
 * through the modify path instead. Tab on a row opens its adjAmt cell with a suggested value, and
 * ending that edit writes the credit note, the bill's paid amount and a pair of FAT postings
 * straight away. The three db objects are reused across handlers, so values set by one call are
 * read by later ones and the order of calls matters.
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
using System.Windows.Forms;

namespace GstBilling.Entry
{
    /// <summary>
    /// Runs without a border or control box; Escape keys, Ctrl shortcuts and the footer buttons are
    /// the ways to close it.
    /// </summary>
    public class fmCreditNoteAdjustOnBill : Form
    {
        #region Designer Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlHead2;
        /// <summary>
        /// Holds the credit note number; several methods parse it with Convert.ToInt32, so they
        /// depend on it holding digits.
        /// </summary>
        private IntTextBox txtCrNote;
        private System.Windows.Forms.Label label1;
        private MaskedDate dtCrDate;
        private System.Windows.Forms.Label label2;
        private MaskedDate dtAdjDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblCreditNoteAmt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnReferesh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAdjustmentAmt;
        private System.Windows.Forms.Label label7;
        #endregion

        #region User Controls
        private ucAlreadyExitsCommanPnl pnlAlreadyExits;
        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle pnlFirmList;
        private ucInteraVsInterState pnlStateSelction;
        private ucCreditNoteList pnlCrNoteList;
        #endregion

        #region Db Class
        /// <summary>
        /// Shared data objects: each handler sets only the properties it needs and relies on the
        /// rest, such as M_ID, BNAME_ID or the ID found by a lookup, having been left there by
        /// earlier calls.
        /// </summary>
        private FAT objFat = new FAT();
        private AMS objAms = new AMS();
        private RBT objRbt = new RBT();
        private SBT objSbt = new SBT();
        #endregion

        #region Ext Class
        /// <summary>
        /// Builds the grid's columns (billNo, pname, billAmt, balAmt, adjAmt, sbtId and the two FAT
        /// id columns used below) in the Load handler.
        /// </summary>
        private clsCreditNoteAdjustmentOnBillExtension objExt = new clsCreditNoteAdjustmentOnBillExtension();
        #endregion
        /// <summary>
        /// Set to true by BtnExup_Click and false by BtnLocal_Click.
        /// </summary>
        bool IsIgst;
        /// <summary>
        /// Chosen by the local/IGST buttons and copied into objRbt and into the filter of the
        /// credit note list.
        /// </summary>
        char F_EXUP;
        /// <summary>
        /// Firm id, taken either from the firm list or from the single firm; passed to every db
        /// object and to the credit note list.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Firm setting passed to objFat.F_COMP for every posting.
        /// </summary>
        char F_STTYPE;
        /// <summary>
        /// The current row's adjAmt as it stood when its edit began; memberValSbt posts only the
        /// change from this value.
        /// </summary>
        decimal previousPaidAmt;
        /// <summary>
        /// Total of the loaded credit note, set by showCrAmt; it caps both the suggested and the
        /// typed adjustment.
        /// </summary>
        decimal crnAmount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the header (adjustment date, credit note number, credit note date), gridMain
        /// and the footer totals and buttons, and wires every handler below; KeyPreview lets the
        /// form's KeyDown see shortcuts before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.dtAdjDate = new MaskedDate();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCrNote = new IntTextBox();
            this.dtCrDate = new MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblAdjustmentAmt = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnReferesh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCreditNoteAmt = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlHead2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.dtAdjDate);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtCrNote);
            this.pnlHead2.Controls.Add(this.dtCrDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHead2.Location = new System.Drawing.Point(87, 33);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(843, 42);
            this.pnlHead2.TabIndex = 0;
            // 
            // dtAdjDate
            // 
            this.dtAdjDate.CustomFormat = "dd/MM/yyyy";
            this.dtAdjDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtAdjDate.IsMaxMin = true;
            this.dtAdjDate.Location = new System.Drawing.Point(173, 8);
            this.dtAdjDate.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtAdjDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtAdjDate.Name = "dtAdjDate";
            this.dtAdjDate.Size = new System.Drawing.Size(130, 26);
            this.dtAdjDate.TabIndex = 0;
            this.dtAdjDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtAdjDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtAdjDate_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 18);
            this.label3.TabIndex = 22;
            this.label3.Text = "Adjustment Date :";
            // 
            // txtCrNote
            // 
            this.txtCrNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCrNote.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCrNote.IsRequired = false;
            this.txtCrNote.Location = new System.Drawing.Point(460, 8);
            this.txtCrNote.MaxLength = 4;
            this.txtCrNote.Name = "txtCrNote";
            this.txtCrNote.Size = new System.Drawing.Size(66, 26);
            this.txtCrNote.TabIndex = 1;
            this.txtCrNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCrNote_KeyDown);
            this.txtCrNote.Validating += new System.ComponentModel.CancelEventHandler(this.txtCrNote_Validating);
            // 
            // dtCrDate
            // 
            this.dtCrDate.CustomFormat = "dd/MM/yyyy";
            this.dtCrDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtCrDate.IsMaxMin = true;
            this.dtCrDate.Location = new System.Drawing.Point(704, 8);
            this.dtCrDate.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtCrDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtCrDate.Name = "dtCrDate";
            this.dtCrDate.Size = new System.Drawing.Size(130, 26);
            this.dtCrDate.TabIndex = 2;
            this.dtCrDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtCrDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtCrDate_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(541, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Credit Note Date :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(309, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "Credit Note No. :";
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(5, 81);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1007, 498);
            this.gridMain.TabIndex = 2;
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_RowValidating);
            this.gridMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlFooter.Controls.Add(this.lblAdjustmentAmt);
            this.pnlFooter.Controls.Add(this.label7);
            this.pnlFooter.Controls.Add(this.btnReferesh);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.lblCreditNoteAmt);
            this.pnlFooter.Controls.Add(this.label4);
            this.pnlFooter.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlFooter.Location = new System.Drawing.Point(4, 585);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1008, 43);
            this.pnlFooter.TabIndex = 3;
            // 
            // lblAdjustmentAmt
            // 
            this.lblAdjustmentAmt.AutoSize = true;
            this.lblAdjustmentAmt.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.lblAdjustmentAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAdjustmentAmt.Location = new System.Drawing.Point(555, 11);
            this.lblAdjustmentAmt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAdjustmentAmt.Name = "lblAdjustmentAmt";
            this.lblAdjustmentAmt.Size = new System.Drawing.Size(48, 20);
            this.lblAdjustmentAmt.TabIndex = 36;
            this.lblAdjustmentAmt.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.Location = new System.Drawing.Point(354, 11);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(198, 20);
            this.label7.TabIndex = 35;
            this.label7.Text = "Adjustment Amount :";
            // 
            // btnReferesh
            // 
            this.btnReferesh.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReferesh.BackColor = System.Drawing.Color.Gold;
            this.btnReferesh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReferesh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReferesh.ForeColor = System.Drawing.Color.Black;
            this.btnReferesh.Location = new System.Drawing.Point(837, 6);
            this.btnReferesh.Name = "btnReferesh";
            this.btnReferesh.Size = new System.Drawing.Size(79, 29);
            this.btnReferesh.TabIndex = 0;
            this.btnReferesh.Text = "Refresh";
            this.btnReferesh.UseVisualStyleBackColor = false;
            this.btnReferesh.Click += new System.EventHandler(this.btnReferesh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.Gold;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(934, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 29);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCreditNoteAmt
            // 
            this.lblCreditNoteAmt.AutoSize = true;
            this.lblCreditNoteAmt.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.lblCreditNoteAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCreditNoteAmt.Location = new System.Drawing.Point(210, 11);
            this.lblCreditNoteAmt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCreditNoteAmt.Name = "lblCreditNoteAmt";
            this.lblCreditNoteAmt.Size = new System.Drawing.Size(48, 20);
            this.lblCreditNoteAmt.TabIndex = 3;
            this.lblCreditNoteAmt.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(10, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(195, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Credit Note Amount :";
            // 
            // fmCreditNoteAdjustOnBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmCreditNoteAdjustOnBill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Adjustment";
            this.Load += new System.EventHandler(this.fmCreditNoteAdjustOnBill_Load);
            this.Shown += new System.EventHandler(this.fmCreditNoteAdjustOnBill_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmCreditNoteAdjustOnBill_KeyDown);
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region UserDefineConstructor
        /// <summary>
        /// Adds the overlay panels at run time and centres each on the form, then decides which
        /// first step the user sees.
        /// </summary>
        public fmCreditNoteAdjustOnBill()
        {
            InitializeComponent();

            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Credit Note Adjustment On Bill";

            #region state selection panel
            // local vs interstate panel          
            pnlStateSelction = new ucInteraVsInterState();
            // Centring: with the form 1016 wide and a panel 400 wide, x = (1016 - 400) / 2 = 308;
            // y works the same way with heights.
            pnlStateSelction.Location = new System.Drawing.Point((Width - pnlStateSelction.Width) / 2, (Height - pnlStateSelction.Height) / 2);
            Controls.Add(pnlStateSelction);
            // Kept hidden until a firm is known; the firm list or the single-firm branch below
            // shows it.
            pnlStateSelction.Hide();

            #region pnlStateSelction
            pnlStateSelction.VisibleChanged += pnlStateSelction_VisibleChanged;
            pnlStateSelction.BtnLocal.Click += BtnLocal_Click;
            pnlStateSelction.BtnExup.Click += BtnExup_Click;
            #endregion
            #endregion

            #region Credit Note List
            pnlCrNoteList = new ucCreditNoteList();
            pnlCrNoteList.ctr = txtCrNote;
            pnlCrNoteList.Location = new System.Drawing.Point((Width - pnlCrNoteList.Width) / 2, (Height - pnlCrNoteList.Height) / 2);
            Controls.Add(pnlCrNoteList);
            // Fires when the user picks or leaves the credit note list.
            pnlCrNoteList.onItemSelect += pnlCrNoteList_onItemSelect;
            #endregion

            #region Modify & Delete

            pnlAlreadyExits = new ucAlreadyExitsCommanPnl();
            // Shown by txtCrNote_Validating when the note was already adjusted from this screen.
            pnlAlreadyExits.Title = "This Credit Note Already Adjusted. Do You Want to Mofidy?";
            pnlAlreadyExits.Location = new System.Drawing.Point((Width - pnlAlreadyExits.Width) / 2, (Height - pnlAlreadyExits.Height) / 2);
            Controls.Add(pnlAlreadyExits);
            // Correct reopens the existing adjustment for changes; Close goes back to the credit
            // note box.
            pnlAlreadyExits.BtnCorrect.Click += BtnCorrect_Click;
            pnlAlreadyExits.BtnClose.Click += BtnClose_Click;
            #endregion

            

            // More than one firm means the user must pick one first; with a single firm its id and
            // setting are read directly and the local/IGST choice appears at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.Location = new System.Drawing.Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;

            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                pnlStateSelction.Show();
                pnlStateSelction.BringToFront();
            }
        }

        #region panel event

        /// <summary>
        /// Declines the modify offer: unlocks the form, hides the panel and returns to the credit
        /// note number.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            GuiExtensionMethods.Enable(this, true);
            pnlAlreadyExits.Hide();
            txtCrNote.Focus();
        }

        /// <summary>
        /// Modify path. fillGridModify first loads the bills this note was already applied to, with
        /// their FAT ids and amounts; fillGrid then appends the remaining pending bills and skips
        /// those already listed. The header is locked so the note cannot change while its rows are
        /// edited.
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            objFat.REF_NO = txtCrNote.Text;
            objFat.DBT_CDT = 'C';
            DataTable dt = objFat.NoteAdjectmentModify();
            fillGridModify(dt);

            // Reads objRbt.ID as left by getID_CreditNote during txtCrNote_Validating.
            objRbt.GetRBTDetailByID();
            dtCrDate.Value = objRbt.F_DATE.Date;

            objSbt.AMS_ID = objRbt.AMS_ID;
            dt = objSbt.getPendingBillList_WithPartyName();
            fillGrid(dt);

            // Sets crnAmount and both footer totals from the rows just loaded.
            showCrAmt();

            GuiExtensionMethods.Enable(this, true);
            // With the header disabled, Escape in the grid closes the form instead of returning to
            // the date.
            GuiExtensionMethods.Enable(pnlHead2, false);
            gridMain.Focus();
            pnlAlreadyExits.Hide();
        }

      

        /// <summary>
        /// A CRNO_SELECTED of 0 means nothing was picked, so the form is simply unlocked. Otherwise
        /// the chosen note's number and date fill the header, everything but the grid and footer is
        /// locked, and the pending bills of the note's account are loaded.
        /// </summary>
        private void pnlCrNoteList_onItemSelect(object sender, EventArgs e)
        {
            if (pnlCrNoteList.CRNO_SELECTED != 0)
            {
                txtCrNote.Text = pnlCrNoteList.CRNO_SELECTED.ToString();
                dtCrDate.Value = pnlCrNoteList.CR_DATE_SELECTED.Date;

                GuiExtensionMethods.Enable(this, false);
                GuiExtensionMethods.Enable(gridMain, true);
                GuiExtensionMethods.Enable(pnlFooter, true);
                gridMain.Focus();

                objSbt.AMS_ID = pnlCrNoteList.AMS_ID_SELECTED;
                DataTable dt = objSbt.getPendingBillList_WithPartyName();
                // fillGrid appends and skips bill ids already in the grid.
                fillGrid(dt);
                showCrAmt();
            }
            else
            {
                GuiExtensionMethods.Enable(this, true);
            }
        }

        /// <summary>
        /// Chooses IGST treatment. defaultValueOfDbClass must run here, before any lookup, since it
        /// seeds the firm and entry fields the db objects need.
        /// </summary>
        private void BtnExup_Click(object sender, EventArgs e)
        {
            F_EXUP = clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST;
            IsIgst = true;
            pnlStateSelction.Hide();
            GuiExtensionMethods.Enable(this, true);
            dtAdjDate.Focus();
            defaultValueOfDbClass();

        }

        /// <summary>
        /// Chooses local treatment; otherwise the same steps as BtnExup_Click.
        /// </summary>
        private void BtnLocal_Click(object sender, EventArgs e)
        {
            F_EXUP = clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL;
            IsIgst = false;

            pnlStateSelction.Hide();
            GuiExtensionMethods.Enable(this, true);
            dtAdjDate.Focus();

            defaultValueOfDbClass();
        }

        /// <summary>
        /// Puts focus on the Local button each time the panel appears, so Enter picks local by
        /// default.
        /// </summary>
        private void pnlStateSelction_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlStateSelction.Visible)
            {
                pnlStateSelction.BtnLocal.Focus();
            }
        }

        /// <summary>
        /// Records the chosen firm, adds its name to the title, and moves on to the local/IGST
        /// choice with only that panel enabled.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            BNAME_ID = pnlFirmList.BNAME_ID;
            F_STTYPE = pnlFirmList.F_STTYPE;

            GuiExtensionMethods.Enable(this, false);
            GuiExtensionMethods.Enable(pnlStateSelction, true);
            pnlStateSelction.Show();
            pnlStateSelction.BringToFront();
            pnlStateSelction.BtnLocal.Focus();

        }
        #endregion
        #endregion

        #region Form Load
        /// <summary>
        /// Columns are built here so they exist before any row is added. The rest of the form is
        /// then disabled, leaving the header and whichever first-step panel the constructor set up.
        /// </summary>
        private void fmCreditNoteAdjustOnBill_Load(object sender, EventArgs e)
        {

            objExt.gridColumn(gridMain);

            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                GuiExtensionMethods.Enable(this, false);
                GuiExtensionMethods.Enable(ucHeader, true);
                GuiExtensionMethods.Enable(pnlFirmList, true);
            }
            else
            {
                GuiExtensionMethods.Enable(this, false);
                GuiExtensionMethods.Enable(ucHeader, true);
                GuiExtensionMethods.Enable(pnlStateSelction, true);
            }
        }
        #endregion

        #region Control Event s
        // toolbar event
        private void btnReferesh_Click(object sender, EventArgs e)
        {
            // Same action as the Ctrl shortcut in the form's KeyDown handler.
            clearTxt();
        }

        /// <summary>
        /// Resets the screen for another note. CellValidating is detached while rows are cleared
        /// and attached again afterwards. crnAmount and the db objects keep their values until the
        /// next note is loaded.
        /// </summary>
        private void clearTxt()
        {
            gridMain.CellValidating -= gridMain_CellValidating;

            GuiExtensionMethods.Enable(this, true);
            txtCrNote.Clear();

            gridMain.Rows.Clear();
            lblAdjustmentAmt.Text = "0.00";
            lblCreditNoteAmt.Text = "0.00";
            dtAdjDate.Focus();

            gridMain.CellValidating += gridMain_CellValidating;
        }

        /// <summary>
        /// Closes the form; the Escape handlers and the Ctrl shortcut use the same path.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // credit note no
        private void txtCrNote_Validating(object sender, CancelEventArgs e)
        {
            // An empty box opens the credit note list. Otherwise the note is found by number: an
            // ID of 0 means no such note; a null F_ACRNOTE means not yet adjusted, so it is loaded
            // for adjustment; F_ACRNOTE_ADJ_FROM_CR_ADJEST means it was adjusted here, so modify
            // is offered; any other value is reported as adjusted from sale. Exceptions, such as a
            // non-numeric entry, are caught by the empty catch and leave the screen as it was.
            try
            {
                if (string.IsNullOrEmpty(txtCrNote.Text))
                {
                    showCreditNoteList();
                }
                else
                {
                    objRbt.F_CRNOTE = Convert.ToInt32(txtCrNote.Text);
                    objRbt.getID_CreditNote();
                    if (objRbt.ID != 0)
                    {
                        objRbt.getF_ACRNOTE();
                        if (objRbt.F_ACRNOTE == null)
                        {
                            // Sets crnAmount before the grid is refilled; the footer labels are
                            // set again just below.
                            showCrAmt();

                            #region load columns from sbt
                            objRbt.GetRBTDetailByID();
                            txtCrNote.Text = objRbt.F_CRNOTE.ToString();
                            dtCrDate.Value = objRbt.F_DATE.Date;
                            lblCreditNoteAmt.Text = objRbt.F_TOTAMT.ToString();

                            // Clears rows from any earlier note, since fillGrid only appends.
                            gridMain.Rows.Clear();
                            lblAdjustmentAmt.Text = "0.00";
                            objSbt.AMS_ID = objRbt.AMS_ID;
                            DataTable dt = objSbt.getPendingBillList_WithPartyName();
                            fillGrid(dt);
                            #endregion
                        }
                        // Already Exits Coditon
                        else if (objRbt.F_ACRNOTE == EntryExupStaticMember.clsRbtEntryMember.F_ACRNOTE_ADJ_FROM_CR_ADJEST)
                        {
                            // Leaves objRbt.ID set for this note, which BtnCorrect_Click reads
                            // when the user chooses to modify.
                            objRbt.getID_CreditNote();

                            GuiExtensionMethods.Enable(this, false);
                            pnlAlreadyExits.Show();
                            pnlAlreadyExits.BringToFront();

                            GuiExtensionMethods.Enable(pnlAlreadyExits, true);
                            pnlAlreadyExits.BtnCorrect.Focus();
                            // Only modify is offered here, so the panel's delete button is hidden.
                            pnlAlreadyExits.BtnDelete.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Given Credit Note Adjusted From Sale.", "Credit Note Adjust", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Credit Note No. Not Exits.", "Credit Note Adjustment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Filters the list by year, firm, credit note entry and the chosen F_EXUP. The panel's
        /// Visible state after fillGrid decides the next step: if it is showing, only the list is
        /// enabled and its grid gets focus; if not, focus goes back to the number box.
        /// </summary>
        private void showCreditNoteList()
        {
            pnlCrNoteList.M_ID = clsStaticMember.M_ID;
            pnlCrNoteList.BNAME_ID = BNAME_ID;
            pnlCrNoteList.F_ENTRY = clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;
            pnlCrNoteList.F_EXUP = F_EXUP;
            pnlCrNoteList.fillGrid();
            if (pnlCrNoteList.Visible)
            {
                GuiExtensionMethods.Enable(this, false);
                GuiExtensionMethods.Enable(pnlCrNoteList, true);
                pnlCrNoteList.GridList.Focus();
            }
            else
            {
                GuiExtensionMethods.Enable(this, true);
                txtCrNote.Focus();
            }
        }

        /// <summary>
        /// Sets the fields that stay the same for every row; per-row fields such as IDs, amounts
        /// and REF_NO are set later by the handlers that post.
        /// </summary>
        private void defaultValueOfDbClass()
        {
            objRbt.F_EXUP = F_EXUP;
            objRbt.M_ID = clsStaticMember.M_ID;
            objRbt.BNAME_ID = BNAME_ID;
            objRbt.F_ENTRY = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;

            objSbt.M_ID = AppClass.clsStaticMember.M_ID;
            objSbt.BNAME_ID = BNAME_ID;

            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_COMP = F_STTYPE;

            objFat.ENTRY = clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL;
        }

        // grid event s

        private void fillGrid(DataTable dt)
        {
            // Appends one row per bill, reading dt by z from 0 while i counts from the current row
            // count; a bill whose ID is already in the grid is skipped. Example: grid holds bills
            // 11 and 12 from fillGridModify and dt has 11 and 13, so only 13 is added. New rows
            // are read-only until Tab unlocks adjAmt in ProcessCmdKey. An empty table adds
            // nothing.
            if (dt.Rows.Count > 0)
            {
                int curRecord = gridMain.Rows.Count;
                int z = 0;
                for (int i = curRecord; i < curRecord + dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[z];
                    if (IsSbtIdAlreadyExits(Convert.ToInt32(dr["ID"])) == false)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow newRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        newRow.Cells["billNo"].Value = dr["BILL_NO"];
                        newRow.Cells["pname"].Value = dr["PNAME"];
                        newRow.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
                        newRow.Cells["balAmt"].Value = dr["BAL"];
                        newRow.Cells["sbtId"].Value = dr["ID"];
                        newRow.ReadOnly = true;
                    }

                    z++;
                }
            }
            gridMain.PerformLayout();
        }

        /// <summary>
        /// Scans sbtId in every row; Convert.ToInt32 turns a null cell into 0, so a blank cell
        /// matches only an id of 0.
        /// </summary>
        private bool IsSbtIdAlreadyExits(int sbtId)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                if (Convert.ToInt32(gridMain.Rows[i].Cells["sbtId"].Value) == sbtId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the grid from the existing adjustment. For each bill it looks up the party-side
        /// ('C') and account-side ('D') FAT ids by bill id and note number, and shows the party
        /// posting's amount as adjAmt. Storing the ids lets memberValFat modify or delete these
        /// postings instead of inserting new ones.
        /// </summary>
        private void fillGridModify(DataTable dt)
        {
            gridMain.Rows.Clear();

            if (dt.Rows.Count > 0)
            {
                int curRecord = gridMain.Rows.Count;
                int z = 0;
                for (int i = curRecord; i < curRecord + dt.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    // The grid was just cleared, so i starts at 0 and equals the new row's index.
                    DataGridViewRow newRow = gridMain.Rows[i];
                    DataRow dr = dt.Rows[z];
                    newRow.Cells["billNo"].Value = dr["BILL_NO"];
                    newRow.Cells["pname"].Value = dr["PNAME"];
                    newRow.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
                    newRow.Cells["balAmt"].Value = dr["BAL"];
                    newRow.Cells["sbtId"].Value = dr["ID"];
                    // fat id from party name
                    objFat.F_CONTROL = Convert.ToInt32(dr["ID"]);
                    objFat.DBT_CDT = 'C';
                    objFat.REF_NO = txtCrNote.Text;
                    newRow.Cells["fatIdParty"].Value = objFat.getIdFromFatCreditNoteAdjustment();

                    // GetFATDetailByID loads that record into objFat, so AMOUNT now holds the
                    // party posting's amount.
                    objFat.ID = Convert.ToInt32(newRow.Cells["fatIdParty"].Value);
                    objFat.GetFATDetailByID();
                    newRow.Cells["adjAmt"].Value = objFat.AMOUNT;

                    // fat id From Account Name

                    objFat.DBT_CDT = 'D';
                    objFat.REF_NO = txtCrNote.Text;
                    newRow.Cells["fatIdAccount"].Value = objFat.getIdFromFatCreditNoteAdjustment();

                    z++;

                    newRow.ReadOnly = true;
                }

            }
            gridMain.PerformLayout();
        }
        #endregion

        #region Grid Event s
        /// <summary>
        /// The grid reuses its editing TextBox, so the handler is removed before being added to
        /// keep exactly one subscription.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txtBox = e.Control as TextBox;
            if (txtBox != null)
            {
                txtBox.KeyPress -= txtBox_KeyPress;
                txtBox.KeyPress += txtBox_KeyPress;


            }
        }

        /// <summary>
        /// Limits typing to decimal input only in the adjAmt column; other columns accept any key,
        /// and exceptions are ignored.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string strHeaderText = gridMain.CurrentCell.OwningColumn.Name;
                if (strHeaderText == "adjAmt")
                {

                    clsGridCellValidation.decimalValueKeyPress(sender, e);

                }

            }
            catch
            {
            }
        }

        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }


        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Shows adjAmt with two decimals, e.g. 1250.5 is displayed as 1250.50; a null value is
        /// left as it is.
        /// </summary>
        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == gridMain.Columns["adjAmt"].Index && e.Value != null)
            {
                double amt = double.Parse(e.Value.ToString());
                e.Value = amt.ToString("0.00");
            }
        }

        /// <summary>
        /// Saves one row's adjustment. The order matters: GetSBTDetailByID loads the bill into
        /// objSbt, memberValRbt uses objSbt.ID as the adjusted bill, and memberValFat reads the
        /// bill's date, number and AMS_ID. Example: crnAmount 1000 and an adjAmt figure of 1200
        /// shows the message, sets the row to 0 and saves 0, which removes that row's postings.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strHeaderText = gridMain.CurrentCell.OwningColumn.Name;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            if (strHeaderText == "adjAmt")
            {
                // With no note loaded there is nothing to post against.
                if (string.IsNullOrEmpty(txtCrNote.Text))
                {
                    return;
                }

                // A cleared cell is treated as 0 so the conversions below do not fail.
                if (string.IsNullOrEmpty(Convert.ToString(gridMain.CurrentRow.Cells["adjAmt"].Value)))
                {
                    gridMain.CurrentRow.Cells["adjAmt"].Value = 0;
                }

                decimal adjAmt = clsGridCalculation.ColumnValue(gridMain, "adjAmt");

                if (crnAmount < adjAmt)
                {
                    MessageBox.Show("Adjustment Value Should Be Less or Equal To Credit Note Amount.");
                    gridMain.CurrentRow.Cells["adjAmt"].Value = 0;
                    // Moves the selection back up, since committing the edit will have moved it
                    // down.
                    SendKeys.Send("{UP}");
                }

                #region load columns from sbt
                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbtId"].Value);
                objSbt.GetSBTDetailByID();
                #endregion

                #region Member Val
                memberValRbt();

                memberValSbt();

                memberValFat();
                #endregion
                // Refreshes the footer after posting, using the same column figure as the cap
                // check.
                lblAdjustmentAmt.Text = clsGridCalculation.ColumnValue(gridMain, "adjAmt").ToString("0.00");

            }
        }

        /// <summary>
        /// Colours the cell while it is being edited, records its old amount for memberValSbt, then
        /// lets setAdjustValuePreditable put in a suggested value.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;

            if (gridMain.CurrentRow.Cells["adjAmt"].Value != null)
            {
                previousPaidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["adjAmt"].Value);
            }
            else
            {
                previousPaidAmt = 0;

            }

            setAdjustValuePreditable();
        }
        #endregion

        #region Member Val
        /// <summary>
        /// Reloads the note by its number, then either marks it as adjusted from this screen with
        /// the adjAmt figure, the current bill and the adjustment date, or clears those fields when
        /// the figure is 0 or less. Both branches write through ModifyRBT.
        /// </summary>
        private void memberValRbt()
        {
            #region get ID From Credi Note
            objRbt.F_CRNOTE = Convert.ToInt32(txtCrNote.Text);
            objRbt.getID_CreditNote();
            #endregion

            #region Get RBT Detail
            objRbt.GetRBTDetailByID();
            #endregion

            if (clsGridCalculation.ColumnValue(gridMain, "adjAmt") > 0)
            {
                objRbt.F_ACRNOTE = EntryExupStaticMember.clsRbtEntryMember.F_ACRNOTE_ADJ_FROM_CR_ADJEST;

                objRbt.F_ADJAMT = clsGridCalculation.ColumnValue(gridMain, "adjAmt");
                // The bill of the row being saved, as set by CellEndEdit.
                objRbt.F_ADJBILL = objSbt.ID;
                objRbt.F_ADJDATE = dtAdjDate.Value.Date;
                objRbt.ModifyRBT();
            }
            else
            {
                // null val
                objRbt.F_ACRNOTE = null;

                objRbt.F_ADJAMT = 0;
                objRbt.F_ADJBILL = null;
                objRbt.F_ADJDATE = null;
                objRbt.ModifyRBT();
            }
        }

        /// <summary>
        /// Sends only the change in paid amount. Example: previous 300, new 500 gives F_PDAMT =
        /// 200; new 0 gives -300; an unchanged value sends nothing.
        /// </summary>
        private void memberValSbt()
        {
            if (gridMain.CurrentRow.Cells["sbtId"].Value != null)
            {
                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbtId"].Value);
                decimal paidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["adjAmt"].Value);

                if (paidAmt != previousPaidAmt)
                {
                    objSbt.F_PDAMT = -previousPaidAmt + paidAmt;
                    objSbt.ModifySbtPaidAmt();
                }
            }
        }

        /// <summary>
        /// Keeps two FAT postings per bill in step with its adjAmt: the party is credited with the
        /// amount, and the settlement account is debited with the same amount made negative.
        /// Example: 400 gives party C 400 and account D -400. An amount of 0 or less deletes both
        /// postings.
        /// </summary>
        private void memberValFat()
        {
            objFat.F_DATE = dtAdjDate.Value.Date;
            objFat.F_BDATE = objSbt.F_DATE.Date;
            objFat.F_BILLNO = objSbt.BILL_NO;

            objFat.V_NO = EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;

            objFat.F_CONTROL = objSbt.ID;
            objFat.F_COMP = F_STTYPE;

            objFat.ENTRY = clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL;
            objFat.REF_NO = txtCrNote.Text;

            if (gridMain.CurrentRow.Cells["adjAmt"].Value != null)
            {
                decimal paidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["adjAmt"].Value);
                if (paidAmt > 0)
                {

                    #region Amount Party
                    objFat.A_CODE = objSbt.AMS_ID;
                    objFat.DBT_CDT = 'C';

                    objFat.PARTICULAR = "By Credit Note " + txtCrNote.Text + " Adjuste On Bill No." + objSbt.BILL_NO;

                    objFat.AMOUNT = paidAmt;

                    // An empty fatIdParty cell means nothing has been posted for this bill yet, so
                    // both records are inserted and the ids they return are kept in the row. Rows
                    // from fillGridModify already hold ids and are modified instead.
                    if (gridMain.CurrentRow.Cells["fatIdParty"].Value == null)
                    {
                        gridMain.CurrentRow.Cells["fatIdParty"].Value = objFat.SaveFAT();

                        #region Account Name Fat
                        objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                        objFat.DBT_CDT = 'D';

                        objFat.PARTICULAR = "To Credit Note " + txtCrNote.Text + " Adjuste On Bill No." + objSbt.BILL_NO;

                        objFat.AMOUNT = -paidAmt;

                        gridMain.CurrentRow.Cells["fatIdAccount"].Value = objFat.SaveFAT();
                        #endregion

                    }
                    else
                    {
                        // The party fields set above are still in objFat, so only the ID needs
                        // setting before ModifyFAT.
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fatIdParty"].Value);
                        objFat.ModifyFAT();

                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fatIdAccount"].Value);
                        objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                        objFat.DBT_CDT = 'D';

                        objFat.PARTICULAR = "To Credit Note " + txtCrNote.Text + " Adjuste On Bill No." + objSbt.BILL_NO;

                        objFat.AMOUNT = -paidAmt;
                        objFat.ModifyFAT();
                    }
                    #endregion

                }
                else
                {
                    // Deleting is needed only when a party id is stored. Clearing both cells means
                    // a later positive amount inserts fresh postings.
                    if (gridMain.CurrentRow.Cells["fatIdParty"].Value != null)
                    {
                        // delete fat Amount Party
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fatIdParty"].Value);
                        objFat.DeleteFAT();
                        gridMain.CurrentRow.Cells["fatIdParty"].Value = null;

                        // delete fat Account Name
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fatIdAccount"].Value);
                        objFat.DeleteFAT();
                        gridMain.CurrentRow.Cells["fatIdAccount"].Value = null;
                    }
                }


            }
        }

        #endregion

        #region Show Cr Amt
        /// <summary>
        /// Looks the note up by number, keeps its total in crnAmount as the cap for adjustments,
        /// and refreshes both footer labels. Each caller runs it only after txtCrNote holds a
        /// number.
        /// </summary>
        private void showCrAmt()
        {
            objRbt.F_CRNOTE = Convert.ToInt32(txtCrNote.Text);
            objRbt.getID_CreditNote();

            #region Get RBT Detail
            objRbt.GetRBTDetailByID();
            #endregion

            crnAmount = objRbt.F_TOTAMT;
            lblCreditNoteAmt.Text = crnAmount.ToString();

            lblAdjustmentAmt.Text = clsGridCalculation.ColumnValue(gridMain, "adjAmt").ToString("0.00");
        }
        #endregion

        #region KeyBoaard Event

        /// <summary>
        /// Ctrl shortcuts from clsShortKeys for refresh and close; KeyPreview makes them work from
        /// any control.
        /// </summary>
        private void fmCreditNoteAdjustOnBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                btnReferesh_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == clsShortKeys.CloseKey)
            {
                btnClose_Click(sender, e);
            }
        }
        #endregion

        #region Other'sMethods
        /// <summary>
        /// Suggests an amount for the current row. Remaining = crnAmount minus the adjAmt figure;
        /// when it is above 0 the row gets the smaller of the bill balance and the remaining
        /// amount. Example: 1000 - 600 = 400 remaining, so a balance of 250 gives 250 and a balance
        /// of 700 gives 400. When nothing remains, the cell is left unchanged.
        /// </summary>
        private void setAdjustValuePreditable()
        {
            decimal adjAmt = clsGridCalculation.ColumnValue(gridMain, "adjAmt");
            decimal balAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["balAmt"].Value);
            decimal curCrAmt = crnAmount - adjAmt;

            if (curCrAmt > 0)
            {
                if (balAmt <= curCrAmt)
                {
                    gridMain.CurrentRow.Cells["adjAmt"].Value = balAmt;
                }
                else
                {
                    gridMain.CurrentRow.Cells["adjAmt"].Value = curCrAmt;
                }

                // Commits the suggested value to the cell.
                gridMain.EndEdit();
            }
        }
        #endregion
        #region control
        /// <summary>
        /// Escape in any header field closes the form.
        /// </summary>
        private void dtAdjDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtCrNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void dtCrDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escape in the grid goes back to the adjustment date while the header is usable; once the
        /// header is locked (a note picked from the list, or modify), it closes the form.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlHead2.Enabled)
                {
                    dtAdjDate.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }
        #endregion

        // forms event

        private void fmCreditNoteAdjustOnBill_Shown(object sender, EventArgs e)
        {
            // Starts input at the adjustment date.
            dtAdjDate.Focus();
        }
        /// <summary>
        /// Tab on a read-only row unlocks only that row's adjAmt cell and starts editing with its
        /// text selected; returning true stops the Tab there. Tab anywhere else returns false
        /// without calling base, leaving the key to normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (gridMain.CurrentRow != null && gridMain.CurrentRow.ReadOnly)
                {

                    gridMain.CurrentCell = gridMain.CurrentRow.Cells["adjAmt"];
                    gridMain.CurrentRow.ReadOnly = false;
                    gridMain.CurrentCell.ReadOnly = false;
                    gridMain.BeginEdit(true);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Locks the row again when it is left, so each row needs Tab before it can be edited
        /// again.
        /// </summary>
        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].ReadOnly = true;    
        }
    }
}
