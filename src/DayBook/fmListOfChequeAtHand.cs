/*
 * A WinForms report that lists cheques dated on or before a chosen date, joined with the party
 * that gave them, grouped per cheque, and shown with a grand total. The constructor picks the firm
 * filter. With more than one firm row it overlays a firm picker, and Load keeps the form disabled
 * until the picker raises onItemSelect. With a single firm it reads that firm's id directly. The
 * Show button then runs getDataFromDb, which builds the SQL, runs it and passes any rows to
 * fillGrid.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DayBook;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace GstBilling.DayBook
{
    public class fmListOfChequeAtHand : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// Set from the chosen firm, or from the single firm; cleared to null when the picker
        /// yields firm id 0.
        /// </summary>
        char? F_STTYPE = null;
        /// <summary>
        /// Zero means getDataFromDb adds no CHQ.BNAME_ID condition, so rows are not limited to one
        /// firm.
        /// </summary>
        int BNAME_ID;

        private IContainer components = null;
        private Label lblGrandTotal;
        private Label label11;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private MaskedDate dtDate;
        private Label label5;
        private ucReportButton pnlReportBtn;

        public fmListOfChequeAtHand()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "List Of Cheques At Hand";

            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the picker on the form; for example, a 400-pixel-wide picker on the
                // 1016-pixel-wide form gets x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, ((this.Height - pnlFirmList.Height) / 2));
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // Wired after InitializeComponent because pnlReportBtn is only created there.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            getDataFromDb();
        }


        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;

            // A picker result of 0 carries no firm type, so F_STTYPE is cleared to match.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }

            // Undoes the form-wide disable applied in Load so the date and report buttons accept
            // input again.
            this.Enable(true);
            dtDate.Focus();
        }

        private void gridColumn()
        {
            // The column names are the keys fillGrid writes to, so both methods must use the same
            // names.
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("chqNo", "Cheque No./Bank");
            gridMain.Columns.Add("chqDt", "Cheque Date");
            gridMain.Columns.Add("recDt", "Rec.Date");
            gridMain.Columns.Add("pname", "Received From Party");
            gridMain.Columns.Add("amt", "Amount");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;

            gridMain.Columns["sl"].Width = 40;
            gridMain.Columns["chqNo"].Width = 190;
            gridMain.Columns["chqDt"].Width = 130;
            gridMain.Columns["recDt"].Width = 120;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["amt"].Width = 110;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.CellBorderStyle = DataGridViewCellBorderStyle.Single;
        }

        private void fmListOfChequeAtHand_Load(object sender, EventArgs e)
        {
            gridColumn();

            // Disables the whole form, then re-enables only the picker, so a firm must be chosen
            // before anything else can be used.
            if (pnlFirmList != null && pnlFirmList.Visible == true)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
                return;
            }

            dtDate.Focus();
        }

        private void getDataFromDb()
        {
            StringBuilder str = new StringBuilder();
            // Amounts are summed per party, cheque number, cheque date, bank and receipt date, so
            // several CHQ rows for one cheque collapse into one line; CONVERT style 103 returns
            // the dates as dd/mm/yyyy text.
            str.Append("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, CHQ.F_CHQNO,CONVERT(VARCHAR(10),CHQ.F_CHQDT,103) AS F_CHQDT, CHQ.F_BANK,SUM(CHQ.AMOUNT) AS AMOUNT,CONVERT(VARCHAR(10),CHQ.DATE,103) AS REC_DT FROM SBT INNER JOIN CHQ ON SBT.ID = CHQ.SBT_ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID");
            str.Append(" WHERE ");
            str.Append(" CHQ.F_CHQDT<='" + dtDate.Value.Date + "'");
            str.Append(" AND CHQ.M_ID='" + clsStaticMember.M_ID + "'");

            if (BNAME_ID != 0)
            {
                str.Append(" AND CHQ.BNAME_ID='" + BNAME_ID + "'");
            }

            // Keeps only rows of the cheque entry type whose F_BCODE is still NULL.
            str.Append(" AND CHQ.ENTRY='" + clsChqEntryMember.CHEQUE_ENTRY + "'" + " AND (F_BCODE IS NULL)" + " GROUP BY AMS.A_NAME,AMS.A_ADR,CHQ.F_CHQNO,CHQ.F_CHQDT,CHQ.F_BANK,CHQ.DATE ORDER BY CHQ.F_CHQDT");

            DataTable dt = clsQueryClass.getDataTable(str.ToString());
            // On an empty result fillGrid is not called, so the grid and total from the previous
            // Show stay on screen under the message.
            if (dt.Rows.Count > 0)
            {
                fillGrid(dt);
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        private void fillGrid(DataTable dt)
        {
            // Clearing first lets repeated Show clicks replace the rows instead of appending to
            // them.
            gridMain.Rows.Clear();
            DataRow drTmp;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                drTmp = dt.Rows[i];

                gridMain.Rows.Add();
                // AllowUserToAddRows is false, so there is no placeholder row and the last row is
                // the one just added.
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];

                row.Cells["sl"].Value = i + 1;
                // For example, cheque 000123 drawn on XYZ Bank displays as "000123/XYZ Bank".
                row.Cells["chqNo"].Value = drTmp["F_CHQNO"] + "/" + drTmp["F_BANK"];
                row.Cells["chqDt"].Value = drTmp["F_CHQDT"];
                row.Cells["recDt"].Value = drTmp["REC_DT"];
                row.Cells["pname"].Value = drTmp["ADR"];
                row.Cells["amt"].Value = drTmp["AMOUNT"];
            }

            gridMain.PerformLayout();
            // The total is summed from the DataTable rather than the grid cells; for example, 1500
            // and 250.5 display as "1750.50".
            lblGrandTotal.Text = clsDataTableWork.getSumOfColumnValue(dt, "AMOUNT").ToString("0.00");
        }

        private void fmListOfChequeAtHand_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so Escape closes the form even while a child control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void fmListOfChequeAtHand_Shown(object sender, EventArgs e)
        {
            // Focusing again once the form is visible, because a focus request made during Load
            // may not take effect before the form is shown.
            dtDate.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is borderless with no control box, so only the Close button or Escape closes
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGrandTotal = new Label();
            this.label11 = new Label();
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.dtDate = new MaskedDate();
            this.label5 = new Label();
            this.pnlReportBtn = new ucReportButton();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Font = new Font("Lucida Fax", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.ForeColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblGrandTotal.Location = new Point(857, 615);
            this.lblGrandTotal.Margin = new Padding(5, 0, 5, 0);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new Size(52, 22);
            this.lblGrandTotal.TabIndex = 17;
            this.lblGrandTotal.Text = "0.00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Lucida Fax", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label11.Location = new Point(720, 615);
            this.label11.Margin = new Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(137, 22);
            this.label11.TabIndex = 16;
            this.label11.Text = "Grand Total :";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(4, 94);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1008, 516);
            this.gridMain.TabIndex = 15;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = SystemColors.Info;
            this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new Font("Verdana", 10.5F);
            this.pnlHead2.Location = new Point(182, 39);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(653, 49);
            this.pnlHead2.TabIndex = 14;
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new Point(85, 11);
            this.dtDate.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(125, 26);
            this.dtDate.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(27, 15);
            this.label5.Name = "label5";
            this.label5.Size = new Size(52, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new Point(220, 6);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(403, 34);
            this.pnlReportBtn.TabIndex = 8;
            // 
            // fmListOfChequeAtHand
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmListOfChequeAtHand";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "List Of Cheque At Hand";
            this.Load += new EventHandler(this.fmListOfChequeAtHand_Load);
            this.Shown += new EventHandler(this.fmListOfChequeAtHand_Shown);
            this.KeyDown += new KeyEventHandler(this.fmListOfChequeAtHand_KeyDown);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
