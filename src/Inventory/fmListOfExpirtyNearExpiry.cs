/*
 * Builds a report form that lists product batches whose expiry month falls between two chosen
 * dates and that still have stock left, grouped under supplier heading rows, with a total value at
 * the foot. The constructor places popup panels for picking a firm, a party, a paper size and an
 * export format; their events feed the firm id, tax type and party id into fields that fillGrid
 * reads when Show is pressed. fillGrid builds the SQL from the filter controls and fills gridMain,
 * and the total label is then set from the grid. Print and PDF copy the displayed grid and filters
 * into objPrint, so they reflect the last Show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.Printing.Inventory;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
namespace GstBilling.Inventory
{
    public class fmListOfExpirtyNearExpiry : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// Kept for the life of the form; setValueToPrintClass refills it before every print or
        /// PDF.
        /// </summary>
        private clsListOfExpiryPrint objPrint = new clsListOfExpiryPrint();
        /// <summary>
        /// Bold font used only for the supplier heading rows that fillGrid puts between groups.
        /// </summary>
        private Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        /// <summary>
        /// Holds the party picked from pnlPartyList; fillGrid filters on its ID only while the
        /// party box also has text.
        /// </summary>
        DbClass.AMS objAms = new DbClass.AMS();
        /// <summary>
        /// Firm tax type sent to the F_STTYPE filter; left null when no specific firm is chosen.
        /// </summary>
        private char? F_STTYPE = null;
        /// <summary>
        /// Chosen firm id; 0 turns off the F_STTYPE filter in fillGrid.
        /// </summary>
        private int BNAME_ID = 0;

        private IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private AlfaCharTxtBox txtPartyName;
        private Label label3;
        private AlfaCharTxtBox txtMfd;
        private Label label1;
        private CustomComboBox cmbSorting;
        private Label label7;
        private MaskedDate dtEndDt;
        private Label label4;
        private MaskedDate dtStdt;
        private Label label5;
        private ucReportButton pnlReportBtn;
        private Label lblTotalAmt;
        private Label label9;

        public fmListOfExpirtyNearExpiry()
        {
            InitializeComponent();
            // The header and popup panels are built after InitializeComponent so they can be
            // centred using the form's designed size.
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(this.pnlTitle);
            pnlTitle.LblTitle.Text = "List of Expiry/Near Expiry Products";
            // The firm picker appears only when more than one firm row exists; otherwise the
            // single firm's id and tax type are taken directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(this.pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                this.F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                dtStdt.Focus();
            }



            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(this.pnlPartyList);
            // Tells the party list which text box it serves.
            pnlPartyList.ctr = this.txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(this.pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
            pnlExport = new ucExport();
            //IT CONTAINS PDF & EXCEL BUTTON
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(this.pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new System.EventHandler(BtnPdf_Click);
            pnlExport.BtnExcel.Click += new System.EventHandler(BtnExcel_Click);
            // The Show, Close, Print and Export buttons live inside the ucReportButton panel, so
            // their events are wired here rather than in the designer code.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            // Gives the company box suggestions from the product company list.
            new clsAutoComplete().ProductCompany(this.txtMfd);
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (this.gridMain.Rows.Count > 0)
            {

                new System.Windows.Forms.SaveFileDialog() { Filter = "Excel File (.xlsx)|*.xlsx" }.ShowDialog();
            }
        }
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            // PDF output always uses paper size 12, the same value the 12 inch print button
            // passes.
            SaveFileDialog Sfd = new System.Windows.Forms.SaveFileDialog();
            Sfd.Filter = "PDF File (.PDF)|*.PDF";
            if (Sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), Sfd.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            txtMfd.Focus();
        }
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtMfd.Focus();
        }
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtMfd.Focus();
        }
        /// <summary>
        /// paperSize is 6, 8 or 12, as set by the three paper size buttons.
        /// </summary>
        private void printBill(int paperSize)
        {
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
        }
        /// <summary>
        /// Copies the current filters, total label and grid rows into objPrint; the grid is turned
        /// into a DataTable, so supplier heading rows are printed as they appear on screen.
        /// </summary>
        private void setValueToPrintClass(int paperSize)
        {
            objPrint.STDT = this.dtStdt.Value;
            objPrint.ENDDT = this.dtEndDt.Value;
            objPrint.COMPANY = this.txtMfd.Text;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.TOTAL_VAL = this.lblTotalAmt.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(this.gridMain);
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Rejects an end date earlier than the start date, comparing dates only, and leaves the
        /// grid unchanged in that case.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime dt = dtEndDt.Value;
            if (dt.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }
        /// <summary>
        /// When the picked firm id is 0, the tax type is cleared so fillGrid applies no firm
        /// filter.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text += " (" + pnlFirmList.FIRM_NAME + ")";
            this.F_STTYPE = pnlFirmList.F_STTYPE;
            this.BNAME_ID = pnlFirmList.BNAME_ID;
            if (this.BNAME_ID == 0)
            {
                this.F_STTYPE = null;
            }
            this.Enable(true);
            dtStdt.Focus();
        }
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Loads the full party record into the form's objAms; fillGrid later uses its ID, so
            // this must run before Show for the party filter to apply.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }


        /// <summary>
        /// Builds the grid columns by name; fillGrid writes cells by these names, so it must run
        /// first, which the Load handler ensures.
        /// </summary>
        private void gridColumn()
        {

            gridMain.Columns.Add("sNo", "S.No");

            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("invNo", "Invoice No.");
            gridMain.Columns.Add("invDt", "Inv.Date");
            gridMain.Columns.Add("batch", "Batch");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("purQnt", "Pur-Qnt.");
            gridMain.Columns.Add("stock", "CL-Stock");
            gridMain.Columns.Add("value", "Value");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.ReadOnly = true;

            gridMain.Columns["sNo"].Width = 50;

            gridMain.Columns["pname"].Width = 330;
            gridMain.Columns["pck"].Width = 80;
            gridMain.Columns["invNo"].Width = 130;
            gridMain.Columns["invDt"].Width = 110;
            gridMain.Columns["batch"].Width = 100;
            gridMain.Columns["exp"].Width = 60;
            gridMain.Columns["stock"].Width = 90;

            // Quantities show one to three decimals (12.5 shows as 12.5, 12 as 12.0), and value
            // shows two.
            gridMain.Columns["stock"].DefaultCellStyle.Format = "0.0##";
            gridMain.Columns["value"].DefaultCellStyle.Format = "0.00";
            gridMain.Columns["purQnt"].DefaultCellStyle.Format = "0.0##";
            gridMain.Columns["stock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["sNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["purQnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
        /// <summary>
        /// Rebuilds the grid from the database on every Show, clearing old rows first, then sets
        /// the total label or shows a message when nothing matches.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.P_NAME, PPT.P_PACKING, PPT.INVOICE_NO,");
            // Style 103 formats the invoice date as dd/mm/yyyy text.
            strSql.Append("CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE, PPT.F_EXPDT,");
            // Remaining stock is P_QNT - F_QNT13 + F_BQNT13, for example 100 - 30 + 5 = 75; VALUE
            // multiplies that stock by F_QNT.
            strSql.Append("(PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13) AS STK,PPT.AMS_ID,PPT.BAT_NO ,(PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13)*F_QNT AS VALUE,PPT.P_QNT ");
            strSql.Append(" FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID ");
            // Only rows with positive stock and an expiry stored as exactly five characters in the
            // two-digit/two-digit shape are kept, so the cast on the next line always gets a
            // string it can build a date from.
            strSql.Append(" WHERE (PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13)>0 AND (PPT.F_EXPDT IS NOT NULL) AND ( LEN(PPT.F_EXPDT)=5) ");
            strSql.Append(" AND (PPT.F_EXPDT LIKE '%[0-9][0-9]/[0-9][0-9]%') ");
            // Turns an expiry such as 03/25 into the string 03/01/2025, the first of that month,
            // casts it to DATETIME and keeps it only if it falls within the chosen date range.
            strSql.Append(" AND (CAST(LEFT(F_EXPDT,2)+'/01/20'+RIGHT(F_EXPDT,2) AS DATETIME) BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "')");
            strSql.Append(" AND PPT.M_ID='" + clsStaticMember.M_ID + "'");
            // Firm filter applies only when a firm id is set.
            if (BNAME_ID != 00)
            {
                strSql.Append(" AND PPT.F_STTYPE='" + this.F_STTYPE + "'");
            }
            // Clearing the party box removes the party filter even though objAms still holds the
            // last picked ID.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(this.txtPartyName.Text))
            {
                strSql.Append(" AND PPT.AMS_ID='" + objAms.ID + "'");
            }
            if (!string.IsNullOrEmpty(this.txtMfd.Text))
            {
                // Single quotes in the company text are doubled so the text stays inside the SQL
                // string literal.
                strSql.Append(" AND PPT.F_MFD='" + this.txtMfd.Text.Replace("'", "''") + "'");
            }
            // Index 0 sorts by product, 1 by company, 2 by supplier; any other index adds no ORDER
            // BY.
            if (cmbSorting.SelectedIndex == 0)
            {
                strSql.Append(" ORDER BY PPT.P_NAME,AMS.A_NAME");
            }
            else if (cmbSorting.SelectedIndex == 1)
            {
                strSql.Append(" ORDER BY PPT.F_MFD,AMS.A_NAME");
            }
            else if (cmbSorting.SelectedIndex == 2)
            {
                strSql.Append(" ORDER BY AMS.A_NAME");
            }
            DataTable dt = clsQueryClass.getDataTable(strSql.ToString());
            if (dt.Rows.Count > 0)
            {
                // Tracks the previous row's AMS_ID; starting at 0 puts a heading before the first
                // record unless its AMS_ID is 0.
                int ams = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // A supplier heading row is inserted each time AMS_ID differs from the row
                    // before, so with product ordering the same supplier can head several separate
                    // groups.
                    if (Convert.ToInt32(dr["AMS_ID"]) != ams)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                        row.Cells["pname"].Value = dr["ADR"];
                        ams = Convert.ToInt32(dr["AMS_ID"]);
                        row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        row.DefaultCellStyle.Font = dateAndTotalFont;
                    }
                    gridMain.Rows.Add();
                    DataGridViewRow dgvRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    // Serial numbers count query rows only, so heading rows take no number and the
                    // numbers stay continuous across groups.
                    dgvRow.Cells["sNo"].Value = i + 1;
                    dgvRow.Cells["pname"].Value = dr["P_NAME"];
                    dgvRow.Cells["pck"].Value = dr["P_PACKING"];
                    dgvRow.Cells["invNo"].Value = dr["INVOICE_NO"];
                    dgvRow.Cells["invDt"].Value = dr["F_DATE"];
                    dgvRow.Cells["exp"].Value = dr["F_EXPDT"];
                    dgvRow.Cells["stock"].Value = dr["STK"];
                    dgvRow.Cells["batch"].Value = dr["BAT_NO"];
                    dgvRow.Cells["value"].Value = dr["VALUE"];
                    dgvRow.Cells["purQnt"].Value = dr["P_QNT"];

                }
                // The total is the sum of the value column shown in the grid, formatted to two
                // decimals.
                this.lblTotalAmt.Text = clsGridCalculation.ColumnValue(gridMain, "value").ToString("0.00");
            }
            else
            {
                this.lblTotalAmt.Text = "0.00";
                this.ShowMessage("No Record Found On Given Search Option.");
            }
        }
        /// <summary>
        /// Typing in the party box refreshes the matching party list across all party types; a
        /// blank box hides the list.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, GstBilling.EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// If the list is open when the box loses focus, focus moves into the list so a party can
        /// be picked.
        /// </summary>
        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Down arrow moves into the party list and Escape closes it.
        /// </summary>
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

        private void txtMfd_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Receives keys before child controls because the form has KeyPreview on. Escape closes
        /// the export panel first, then the paper size panel, and closes the form only when neither
        /// is open.
        /// </summary>
        private void fmSoldDealDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                }
                else
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Columns are created before the sort index is set so the grid is ready before any Show;
        /// index 0 makes product name the default order.
        /// </summary>
        private void fmListOfExpirtyNearExpiry_Load(object sender, EventArgs e)
        {
            gridColumn();
            cmbSorting.SelectedIndex = 0;
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// With several firms the picker takes focus first; otherwise focus starts at the From
        /// date.
        /// </summary>
        private void fmListOfExpirtyNearExpiry_Shown(object sender, EventArgs e)
        {
            if (pnlFirmList != null)
            {
                if (pnlFirmList.Visible)
                {
                    pnlFirmList.Focus();
                }
                else
                {
                    dtStdt.Focus();
                }
            }
            else
            {
                dtStdt.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the filter panel, grid and total labels, and wires the party box
        /// events and the form's Load, Shown and KeyDown handlers. Both date boxes use dd/MM/yyyy
        /// and share the same minimum and maximum.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSorting = new GstBilling.CustomControl.CustomComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 115);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 500);
            this.gridMain.TabIndex = 1;
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtMfd);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.cmbSorting);
            this.pnlHead2.Controls.Add(this.label7);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 36);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 78);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(587, 5);
            this.txtPartyName.MaxLength = 50;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(397, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtParty_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(530, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 39;
            this.label3.Text = "Party :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new System.Drawing.Point(116, 43);
            this.txtMfd.MaxLength = 50;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(115, 26);
            this.txtMfd.TabIndex = 3;
            this.txtMfd.TextChanged += new System.EventHandler(this.txtMfd_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Company :";
            // 
            // cmbSorting
            // 
            this.cmbSorting.BackColor = System.Drawing.Color.Yellow;
            this.cmbSorting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSorting.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbSorting.FormattingEnabled = true;
            this.cmbSorting.Items.AddRange(new object[] {
            "Product Name",
            "Company Wise",
            "Supplier Wise"});
            this.cmbSorting.Location = new System.Drawing.Point(380, 40);
            this.cmbSorting.Name = "cmbSorting";
            this.cmbSorting.Size = new System.Drawing.Size(157, 26);
            this.cmbSorting.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(261, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 17);
            this.label7.TabIndex = 33;
            this.label7.Text = "Sorting Order :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = false;
            this.dtEndDt.Location = new System.Drawing.Point(380, 5);
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(125, 26);
            this.dtEndDt.TabIndex = 1;
            this.dtEndDt.Value = new System.DateTime(2022, 1, 4, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(302, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = false;
            this.dtStdt.Location = new System.Drawing.Point(116, 7);
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(125, 26);
            this.dtStdt.TabIndex = 0;
            this.dtStdt.Value = new System.DateTime(2022, 1, 4, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(585, 37);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(304, 34);
            this.pnlReportBtn.TabIndex = 5;
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.AutoSize = true;
            this.lblTotalAmt.Font = new System.Drawing.Font("Lucida Fax", 12.25F);
            this.lblTotalAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotalAmt.Location = new System.Drawing.Point(857, 618);
            this.lblTotalAmt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTotalAmt.Name = "lblTotalAmt";
            this.lblTotalAmt.Size = new System.Drawing.Size(47, 20);
            this.lblTotalAmt.TabIndex = 19;
            this.lblTotalAmt.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Lucida Fax", 12.25F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(738, 618);
            this.label9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 20);
            this.label9.TabIndex = 18;
            this.label9.Text = "Total Value :";
            // 
            // fmListOfExpirtyNearExpiry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblTotalAmt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmListOfExpirtyNearExpiry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List of Expiry/Near Expiry Products";
            this.Load += new System.EventHandler(this.fmListOfExpirtyNearExpiry_Load);
            this.Shown += new System.EventHandler(this.fmListOfExpirtyNearExpiry_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSoldDealDetail_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
