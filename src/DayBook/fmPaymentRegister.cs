/*
 * Builds a payment register that lists supplier payments, cash and cheque, between two dates,
 * optionally limited to one firm and one creditor party. When more than one firm exists, the form
 * stays disabled until a firm is picked, which sets BNAME_ID and F_STTYPE. The Show button checks
 * the date range, then getDataFromDb queries FAT joined to AMS and passes the rows to fillGrid.
 * fillGrid adds a header row per date, a row per payment and, through dayTotal, a subtotal row per
 * date. The day and grand total fields are shared between fillGrid and dayTotal and are reset
 * before each query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DayBook
{
    public class fmPaymentRegister : Form
    {
        private ucFormHeaderPanel pnlTitle;
        private ucFirmSelectSingle pnlFirmList;
        private ucPartyListSimple pnlPartyList;
        /// <summary>
        /// Firm code written into the F_COMP filter; set back to null when the chosen firm has
        /// BNAME_ID 0.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Zero means no firm filter in getDataFromDb.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// Holds the party picked from the list; its ID filters the query only while the party text
        /// box is not empty.
        /// </summary>
        private AMS objAms = new AMS();
        private Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        /// <summary>
        /// Running totals for the current date; dayTotal writes them to a row and then zeroes them.
        /// </summary>
        private decimal cashAmtDayTotal;
        private decimal chqAmtDayTotal;
        /// <summary>
        /// Totals for the whole result, shown in the footer labels.
        /// </summary>
        private decimal cashGrandTotal;
        private decimal chqGrandTotal;

        private IContainer components;
        private Label lblGrandTotal;
        private Label label11;
        private Label lblTotalCheque;
        private Label lblTotalCash;
        private Label label9;
        private Label label70;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private AlfaCharTxtBox txtPartyName;
        private Label label3;
        private MaskedDate dtEndDt;
        private Label label4;
        private MaskedDate dtStdt;
        private Label label5;
        private ucReportButton pnlReportBtn;

        public fmPaymentRegister()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);

            pnlTitle.LblTitle.Text = "Payment Register";

            // With several firms a picker is shown and the Load handler disables the rest of the
            // form; with one firm the ID and type are read directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // Gives the party list the text box it works with.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);

        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Compares the date parts only, so a range of a single day is accepted.
            if (this.dtEndDt.Value.Date < this.dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus(); return;
            }
            getDataFromDb();
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Reloads the party by ID so the box can show its name and address.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            this.pnlReportBtn.BtnShow.Focus();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text += " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm ID of 0 clears the type, and getDataFromDb then adds no firm filter.
            if (BNAME_ID == 0)
            {
                F_STTYPE = default(char?);
            }
            // Re-enables the form that the Load handler disabled while the picker was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        /// <summary>
        /// Runs once from Load; the column names set here are the keys used by fillGrid and
        /// dayTotal.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("cashAmt", "Cash Paid");
            gridMain.Columns.Add("chqAmt", "Cheque Paid");
            gridMain.Columns.Add("chqNo", "Cheque No.");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["billNo"].Width = 120;
            gridMain.Columns["pname"].Width = 480;
            gridMain.Columns["cashAmt"].Width = 125;
            gridMain.Columns["chqAmt"].Width = 125;
            gridMain.Columns["chqNo"].Width = 135;

            gridMain.Columns["cashAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["chqAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                pnlPartyList.Hide();
            }
        }

        private void fmPaymentRegister_Load(object sender, EventArgs e)
        {
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            // Only the firm picker stays usable until a firm is chosen.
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

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Non-blank text refills the list with creditor parties; blank text hides it.
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        private void getDataFromDb()
        {
            // Clearing the grid and all totals here keeps a second Show from adding to the first
            // result.
            gridMain.Rows.Clear();
            cashGrandTotal = chqGrandTotal = 0;
            cashAmtDayTotal = chqAmtDayTotal = 0;
            StringBuilder itemSql = new StringBuilder();
            itemSql.Append("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,");
            // CONVERT style 103 returns the date as dd/mm/yyyy text, and fillGrid compares this
            // text to find where a new date starts.
            itemSql.Append("CONVERT(VARCHAR(10),FAT.F_DATE,103) AS F_DATE, FAT.F_BILLNO, FAT.AMOUNT, FAT.ENTRY,");
            itemSql.Append("FAT.PARTICULAR FROM  AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE");
            itemSql.Append(" WHERE FAT.M_ID='" + clsStaticMember.M_ID + "' AND ");
            // Cash payment entries match on either side, while cheque issue entries match only on
            // the debit side.
            itemSql.Append("((FAT.ENTRY='" + clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT + "') OR ");
            itemSql.Append("(FAT.ENTRY='" + clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT + "' AND FAT.DBT_CDT='D'))");
            // BETWEEN includes both the start and the end date.
            itemSql.Append(" AND (FAT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' )");

            if (BNAME_ID != 0)
            {
                itemSql.Append(" AND FAT.F_COMP='" + F_STTYPE + "'");
            }
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                itemSql.Append(" AND FAT.A_CODE='" + objAms.ID + "'");
            }
            // Sorting by date puts each date's rows next to each other, which fillGrid's grouping
            // depends on.
            itemSql.Append(" ORDER BY FAT.F_DATE,FAT.F_BILLNO");

            DataTable dt = clsQueryClass.getDataTable(itemSql.ToString());
            if (dt.Rows.Count > 0)
            {
                fillGrid(dt);
            }
            else
            {
                // With no rows, the grid is already empty and the footer labels are set back to
                // zero.
                lblTotalCash.Text = "0.00";
                lblTotalCheque.Text = "0.00";
                lblGrandTotal.Text = "0.00";
                this.ShowMessage("No Record Found."); return;
            }
        }

        private void fillGrid(DataTable dt)
        {
            DataRow drow;
            DataGridViewRow rws;
            string d1 = "";
            decimal amount = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                drow = dt.Rows[i];

                // A new date text first closes the previous date with a subtotal row. On the first
                // row that call adds nothing because both day totals are zero. It then adds a
                // shaded header row holding the date.
                if (drow["F_DATE"].ToString() != d1)
                {
                    dayTotal();

                    gridMain.Rows.Add();
                    rws = gridMain.Rows[gridMain.Rows.Count - 1];
                    rws.Cells["billNo"].Value = drow["F_DATE"];
                    d1 = drow["F_DATE"].ToString();
                    rws.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                    rws.DefaultCellStyle.Font = dateAndTotalFont;
                }

                gridMain.Rows.Add();
                rws = gridMain.Rows[gridMain.Rows.Count - 1];
                rws.Cells["billNo"].Value = drow["F_BILLNO"];
                rws.Cells["pname"].Value = drow["ADR"];
                amount = Convert.ToDecimal(drow["AMOUNT"]);
                // The stored amount may be negative; it is shown and summed as a positive value,
                // so -750 becomes 750.
                amount = amount < 0 ? -amount : amount;
                // The query returns only two entry types, so any row that is not a cash payment is
                // treated as a cheque.
                if (drow["ENTRY"].ToString() == clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT)
                {
                    cashGrandTotal += amount;
                    cashAmtDayTotal += amount;
                    rws.Cells["cashAmt"].Value = amount;
                }
                else
                {
                    rws.Cells["chqAmt"].Value = amount;
                    string chqNo = drow["PARTICULAR"].ToString();
                    // The cheque number is the second space-separated word of PARTICULAR, e.g.
                    // "CHQ 004512 dated" gives "004512".
                    rws.Cells["chqNo"].Value = chqNo.Split(' ')[1];
                    chqAmtDayTotal += amount;
                    chqGrandTotal += amount;
                }
            }

            // Adds the subtotal row for the last date, which no later date change triggers.
            dayTotal();

            gridMain.PerformLayout();
            lblTotalCash.Text = cashGrandTotal.ToString();
            lblTotalCheque.Text = chqGrandTotal.ToString();
            lblGrandTotal.Text = (cashGrandTotal + chqGrandTotal).ToString();
        }

        private void dayTotal()
        {
            // Adds a row only when the day has some amount. For a date with cash 500 and cheque
            // 1200, the row shows 500 under Cash Paid and 1200 under Cheque Paid, and both totals
            // then reset to 0.
            if (cashAmtDayTotal + chqAmtDayTotal != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow drw = gridMain.Rows[gridMain.Rows.Count - 1];
                drw.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                drw.DefaultCellStyle.Font = dateAndTotalFont;
                drw.Cells["pname"].Value = "Day Total";
                DataGridViewCell cell = gridMain["pname", drw.Index];
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // A zero part stays blank instead of showing 0.
                if (cashAmtDayTotal != 0)
                {
                    drw.Cells["cashAmt"].Value = cashAmtDayTotal;
                }
                if (chqAmtDayTotal != 0)
                {
                    drw.Cells["chqAmt"].Value = chqAmtDayTotal;
                }
                cashAmtDayTotal = chqAmtDayTotal = 0;
            }
        }

        private void fmPaymentRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // With KeyPreview on, the form sees Escape first; it closes only when the party
                // list is hidden, so Escape in the text box just hides the list.
                if (!pnlPartyList.Visible)
                {
                    this.Close();
                }
            }
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the box while the list is open moves focus into the list instead of skipping
            // past it.
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Puts focus on the start date once the form is visible.
        /// </summary>
        private void fmPaymentRegister_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, when there is one, before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both date boxes accept dates from 2020 to 2050 in dd/MM/yyyy form, the
        /// footer labels start at 0.00, and the Load, Shown and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGrandTotal = new Label();
            this.label11 = new Label();
            this.lblTotalCheque = new Label();
            this.lblTotalCash = new Label();
            this.label9 = new Label();
            this.label70 = new Label();
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.txtPartyName = new AlfaCharTxtBox();
            this.label3 = new Label();
            this.dtEndDt = new MaskedDate();
            this.label4 = new Label();
            this.dtStdt = new MaskedDate();
            this.label5 = new Label();
            this.pnlReportBtn = new ucReportButton();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Font = new Font("Lucida Fax", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblGrandTotal.Location = new Point(847, 618);
            this.lblGrandTotal.Margin = new Padding(5, 0, 5, 0);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new Size(43, 18);
            this.lblGrandTotal.TabIndex = 21;
            this.lblGrandTotal.Text = "0.00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Lucida Fax", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.FromArgb(192, 0, 0);
            this.label11.Location = new Point(731, 618);
            this.label11.Margin = new Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(114, 18);
            this.label11.TabIndex = 20;
            this.label11.Text = "Grand Total :";
            // 
            // lblTotalCheque
            // 
            this.lblTotalCheque.AutoSize = true;
            this.lblTotalCheque.Font = new Font("Lucida Fax", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCheque.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblTotalCheque.Location = new Point(573, 619);
            this.lblTotalCheque.Margin = new Padding(5, 0, 5, 0);
            this.lblTotalCheque.Name = "lblTotalCheque";
            this.lblTotalCheque.Size = new Size(43, 18);
            this.lblTotalCheque.TabIndex = 19;
            this.lblTotalCheque.Text = "0.00";
            // 
            // lblTotalCash
            // 
            this.lblTotalCash.AutoSize = true;
            this.lblTotalCash.Font = new Font("Lucida Fax", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCash.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblTotalCash.Location = new Point(189, 618);
            this.lblTotalCash.Margin = new Padding(5, 0, 5, 0);
            this.lblTotalCash.Name = "lblTotalCash";
            this.lblTotalCash.Size = new Size(43, 18);
            this.lblTotalCash.TabIndex = 18;
            this.lblTotalCash.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Lucida Fax", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.FromArgb(192, 0, 0);
            this.label9.Location = new Point(370, 619);
            this.label9.Margin = new Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(195, 18);
            this.label9.TabIndex = 17;
            this.label9.Text = "Total Cheque Amount :";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new Font("Lucida Fax", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label70.ForeColor = Color.FromArgb(192, 0, 0);
            this.label70.Location = new Point(6, 618);
            this.label70.Margin = new Padding(5, 0, 5, 0);
            this.label70.Name = "label70";
            this.label70.Size = new Size(173, 18);
            this.label70.TabIndex = 16;
            this.label70.Text = "Total Cash Amount :";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(4, 105);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1008, 508);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = SystemColors.Info;
            this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new Font("Verdana", 10.5F);
            this.pnlHead2.Location = new Point(4, 31);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(1008, 70);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPartyName.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new Point(559, 7);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new Size(425, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(498, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 17);
            this.label3.TabIndex = 38;
            this.label3.Text = "Party :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new Point(337, 5);
            this.dtEndDt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new Size(125, 26);
            this.dtEndDt.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(258, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new Point(112, 5);
            this.dtStdt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new Size(125, 26);
            this.dtStdt.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(13, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new Point(302, 33);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(403, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // fmPaymentRegister
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblTotalCheque);
            this.Controls.Add(this.lblTotalCash);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label70);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPaymentRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Payment Register";
            this.Load += new EventHandler(this.fmPaymentRegister_Load);
            this.Shown += new EventHandler(this.fmPaymentRegister_Shown);
            this.KeyDown += new KeyEventHandler(this.fmPaymentRegister_KeyDown);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
