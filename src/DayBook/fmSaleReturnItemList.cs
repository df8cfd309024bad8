/*
 * Builds a report form listing sale-return items: lines of uncancelled bills flagged as
 * replacements within a date range, optionally narrowed to one firm and one party, grouped under a
 * shaded header row per party. The constructor builds the title, firm picker, party list,
 * paper-size and export popups and wires their buttons; with more than one firm the form stays
 * disabled after Load until a firm is picked. The Show button checks the dates, then getDataFromDb
 * builds and runs a SQL query whose rows fillGrid writes into gridMain. Print, PDF and Excel
 * output all read gridMain and reportTitle, so they reflect the last Show. BNAME_ID and objAms are
 * the state the firm and party pickers set and the query reads.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;


namespace GstBilling.DayBook
{
	public class fmSaleReturnItemList:Form
    {
        UserCustomControl.ucFormHeaderPanel pnlTitle;
        UserCustomControl.ucFirmSelectSingle pnlFirmList;
        UserCustomControl.ucPartyListSimple pnlPartyList;
        UcCommon.ucPaperSize pnlPaperSize;
        UcCommon.ucExport pnlExport;
        /// <summary>
        /// Holds the party chosen in the party list; its ID becomes the party filter in
        /// getDataFromDb.
        /// </summary>
        DbClass.AMS objAms = new DbClass.AMS();
        DbClass.AMS objSalesman = new DbClass.AMS();
        
        /// <summary>
        /// Set from the chosen firm, or from the single firm; reset to null when the firm picker
        /// returns ID 0.
        /// </summary>
        Char? F_STTYPE =null;
        /// <summary>
        /// Firm filter for the query; 0 adds no firm condition, so every firm's bills are listed.
        /// </summary>
        int BNAME_ID = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label5;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private System.Windows.Forms.DataGridView gridMain;
        private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label1;
        
        /// <summary>
        /// Bold font that marks the party header rows fillGrid inserts.
        /// </summary>
        System.Drawing.Font dateAndTotalFont = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// InitializeComponent must run first, because the lines after it use pnlReportBtn and
        /// txtPartyName, which it creates.
        /// </summary>
        public fmSaleReturnItemList()
        {
            InitializeComponent();
            
            pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "Sale Return Item List";
            
            // The firm picker is built only when more than one firm exists; otherwise the single
            // firm's ID and type are fixed here and no picking step happens.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Each popup is centred from the form size at this point; with the 1016-pixel
                // borderless client width, a 400-pixel-wide panel lands at x = 308.
                pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            
            }else{
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
            }
            
            // The party list starts hidden; typing in txtPartyName fills it, and picking an entry
            // calls pnlPartyList_onItemSelect.
            pnlPartyList = new GstBilling.UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new System.Drawing.Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);
            
            
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
            
            pnlExport = new GstBilling.UcCommon.ucExport();
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
            pnlExport.BtnPdf.Click+= new System.EventHandler(this.BtnPdf_Click);           

            
            pnlReportBtn.BtnShow.Click += new System.EventHandler(this.BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
        }
        
        
        void BtnExport_Click(object sender,EventArgs e)
        {
        	pnlExport.Show();
            pnlExport.BringToFront();

            this.pnlExport.BtnExcel.Focus();

        }

        /// <summary>
        /// Writes the grid's current rows under reportTitle to the chosen file; cancelling the
        /// dialog leaves the export popup open.
        /// </summary>
        void BtnPdf_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "PDF File (.PDF)|*.PDF";
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                AppClass.clsSaveFiles.savePdf(GridClass.clsGridExt.getReportPrn(gridMain, reportTitle(), ""), fd.FileName);
                this.pnlExport.Hide();
            }           
        }

        /// <summary>
        /// Same as the PDF path, but builds the grid contents through getReportCsv and saves them
        /// with saveExcel, then returns focus to the start date.
        /// </summary>
        void BtnExcel_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "Excel File (.xlsx)|*.xlsx";
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                AppClass.clsSaveFiles.saveExcel(GridClass.clsGridExt.getReportCsv(gridMain, reportTitle(), ""), fd.FileName);
                this.pnlExport.Hide();
                this.dtStdt.Focus();
            }
        }
        
        /// <summary>
        /// Printing goes through the paper-size popup; each size button hides it and calls
        /// printBill.
        /// </summary>
        void BtnPrint_Click(object sender, System.EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            this.pnlPaperSize.Btn6Inch.Focus();
      
        }

        void Btn12Inch_Click(object sender, System.EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(12);
            this.dtStdt.Focus();
        }

        void Btn8Inch_Click(object sender, System.EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(8);
            this.dtStdt.Focus();
        }

        void Btn6Inch_Click(object sender, System.EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(6);
            this.dtStdt.Focus();
        }
        
        void printBill(int paperSize)
        {
            // Prints the grid as it stands (the grid printer lays out the page whatever the size).
            DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
            printer.Title = reportTitle();
            printer.PageNumbers = true;
            printer.PorportionalColumns = true;
            printer.PrintDataGridView(gridMain);
        }

        /// <summary>
        /// The title uses the two date pickers as they are now, formatted day/month/four-digit
        /// year.
        /// </summary>
        string reportTitle()
        {
            return "Sale Return Item List From " + dtStdt.Value.ToString("dd/MM/yyyy") + " To " + dtEndDt.Value.ToString("dd/MM/yyyy");
        }
        
        void BtnClose_Click(object sender,EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the date parts are compared, so equal start and end days are accepted and give a
        /// one-day report.
        /// </summary>
        void BtnShow_Click(object sender, System.EventArgs e)
        {
            DateTime endDt = dtEndDt.Value;
            if (endDt.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                this.dtEndDt.Focus();
                return;
            }
            getDataFromDb();
        }
        
        /// <summary>
        /// Reloads the chosen party's details by ID and writes "name,address" into the text box,
        /// then moves focus to Show.
        /// </summary>
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            this.objAms.ID = pnlPartyList.objAms.ID;
            this.objAms.GetAMSDetailByID();
            this.txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            this.pnlReportBtn.BtnShow.Focus();
        }

        /// <summary>
        /// Appends the firm name to the title and re-enables the form that Load disabled while the
        /// picker was open.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            this.pnlTitle.LblTitle.Text = this.pnlTitle.LblTitle.Text + " (" + this.pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = this.pnlFirmList.F_STTYPE;

            // An ID of 0 from the picker means no single firm, so the type is cleared and the
            // query adds no firm filter.
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            
            this.Enable(true);
            this.dtStdt.Focus();
        }
               
        /// <summary>
        /// Column names set here are the keys fillGrid writes to, so this must run before any data
        /// is shown; Load calls it once.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("billDt", "Bill Date");
            gridMain.Columns.Add("productName", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("batNo", "Batch No.");
            gridMain.Columns.Add("retQnt", "Return Qnt.");
            gridMain.Columns.Add("deal", "Deal");
            
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain,false);
            gridMain.ReadOnly = true;
            // Fixed widths add up to 1060 pixels, a little over the grid's 1008-pixel width.
            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["billNo"].Width = 100;
            gridMain.Columns["billDt"].Width = 110;
            gridMain.Columns["productName"].Width = 170;
            gridMain.Columns["pck"].Width = 90;
            gridMain.Columns["batNo"].Width = 110;
            gridMain.Columns["retQnt"].Width = 110;
            gridMain.Columns["deal"].Width = 70;
            
            this.gridMain.Columns["retQnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Sets the start date from the shared STDT value; if the firm picker is showing,
        /// everything but the picker is disabled and focus stays with it.
        /// </summary>
        void fmPrintCollectionStatement_Load(object sender, System.EventArgs e)
        {
            this.dtStdt.Value = AppClass.clsStaticMember.STDT;
            this.gridColumn();
            
            if (this.pnlFirmList!=null)
            {
                if (this.pnlFirmList.Visible) {
                    this.Enable(false);
                    this.pnlFirmList.Enable(true);
                    return;
                }   
            }
            this.dtStdt.Focus();
        }        

        /// <summary>
        /// Non-blank text refills the party list with debtor parties matching it; clearing the text
        /// hides the list.
        /// </summary>
        void txtPartyName_TextChanged(object sender, System.EventArgs e)
        {
        	if (txtPartyName.Text.Trim()!="")
            {
                this.pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
            }
            else { 
            	this.pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// Down arrow moves into the party list so an entry can be picked by keyboard; Escape
        /// closes it.
        /// </summary>
        void txtPartyName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                this.pnlPartyList.Focus();
            
            if (e.KeyCode == Keys.Escape)
                this.pnlPartyList.Hide();                
        }

        /// <summary>
        /// Builds the query as one string by appending clauses in order; every filter value is
        /// concatenated directly into the SQL text.
        /// </summary>
        void getDataFromDb()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // Party name and address are joined in SQL as ADR, which is both the header text and
            // the sort key.
            sbSql.Append(" SELECT SBT.AMS_ID,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, ");
            // CONVERT style 103 returns the bill date as dd/mm/yyyy text, so the grid shows it
            // without further formatting.
            sbSql.Append(" SBT.BILL_NO,CONVERT(VARCHAR(10), SBT.F_DATE,103) AS F_DATE,");
            sbSql.Append(" PPT.P_NAME,PPT.P_PACKING, ");
            sbSql.Append(" SPT.BAT_NO, SPT.S_QNT, SPT.F_QNT, SPT.AMOUNT, SPT.F_DISC, SPT.F_RATE, SPT.F_MRP, SPT.CASH_CRDT ");
            sbSql.Append(" FROM SPT INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO ");
            sbSql.Append(" INNER JOIN SBT ON SPT.SBT_ID = SBT.ID ");
            sbSql.Append(" INNER JOIN AMS ON SBT.AMS_ID = AMS.ID ");

            // Only lines of bills not marked cancelled and whose line type equals the replacement
            // constant are returned.
            sbSql.Append(" WHERE (SBT.F_CANCEL='0') AND SPT.F_WHATTODO='" + EntryStaticMember.clsSptEntryMember.F_WHATTODO_REPLACEMENT+ "' ");
            // BETWEEN includes both bounds, which are the date parts of the two pickers.
            sbSql.Append(" AND SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            sbSql.Append(" AND SBT.M_ID='" + AppClass.clsStaticMember.M_ID + "'");
            

            if (BNAME_ID!=0)
            {
                sbSql.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }

            // Both a picked party ID and non-empty text are needed, so clearing the text box drops
            // the party filter even though objAms still holds an ID.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                sbSql.Append(" AND SBT.AMS_ID='" + objAms.ID+ "'");
            }
            
            sbSql.Append("ORDER BY ADR");
            DataTable dt = DbClass.clsQueryClass.getDataTable(sbSql.ToString());
            
            // An empty result clears any earlier rows so stale data is not left on screen with the
            // message.
            if (dt.Rows.Count>0)
            {
                fillGrid(dt);
            }else{
                gridMain.Rows.Clear();
                this.ShowMessage("No Record Found.");
            }
            
        }

        /// <summary>
        /// Rows whose AMS_ID differs from the previous row start with a shaded header holding the
        /// party name and address; the ORDER BY on ADR keeps a party's lines together. For AMS_IDs
        /// 5, 5, 7 the grid gets header, item, item, header, item: five rows.
        /// </summary>
        void fillGrid(DataTable dt)
        {
            
            this.gridMain.Rows.Clear();
            DataRow dr;
            DataGridViewRow gridRow;
            // Starts at 0, so the first data row always gets a header unless its AMS_ID is 0.
            int amsId = 0;            
            
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                
                if (amsId != Convert.ToInt32(dr["AMS_ID"]))
                {
                    gridMain.Rows.Add();
                    gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    gridRow.Cells["pname"].Value = dr["ADR"];                    
                    amsId = Convert.ToInt32(dr["AMS_ID"]);

                    gridRow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(232,255,245);
                    gridRow.DefaultCellStyle.Font = dateAndTotalFont;
                }

                // Every data row also adds its own item row, after any header row added for it.
                gridMain.Rows.Add();
                gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                
                gridRow.Cells["billNo"].Value = dr["BILL_NO"];
                gridRow.Cells["billDt"].Value = dr["F_DATE"];
                gridRow.Cells["productName"].Value = dr["P_NAME"];
                gridRow.Cells["pck"].Value = dr["P_PACKING"];
                gridRow.Cells["batNo"].Value = dr["BAT_NO"];
                gridRow.Cells["retQnt"].Value = dr["S_QNT"];
                gridRow.Cells["deal"].Value = dr["F_QNT"];
            }
            this.gridMain.PerformLayout();
        }      
		
		/// <summary>
		/// KeyPreview is on, so this sees Escape first: it closes the topmost visible popup in the
		/// order export, paper size, party list, and only when none is open closes the form.
		/// </summary>
		void fmPrintCollectionStatement_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
            	if (pnlExport.Visible) { pnlExport.Hide(); return; }
            	
            	if (pnlPaperSize.Visible){pnlPaperSize.Hide();return; }

                if (pnlPartyList.Visible){pnlPartyList.Hide();return; }
                
                this.Close();
            }
        }

		/// <summary>
		/// Leaving the party box while the list is open sends focus into the list, so a match is
		/// picked rather than skipped.
		/// </summary>
		void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();                
        }
		
		/// <summary>
		/// Runs after Load, putting focus on the start date once the form is visible.
		/// </summary>
		void fmPrintCollectionStatement_Shown(object sender, EventArgs e)
        {
			this.dtStdt.Focus();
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
        /// Creates the header panel with the date pickers, party box and report buttons above
        /// gridMain, and wires Load, Shown and KeyDown; gridMain allows no user-added or
        /// user-deleted rows, so the grid holds only what fillGrid writes.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5f);
            this.pnlHead2.Location = new System.Drawing.Point(4, 36);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 67);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(500, 4);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(499, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(442, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 17);
            this.label1.TabIndex = 40;
            this.label1.Text = "Party :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(313, 4);
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(125, 26);
            this.dtEndDt.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(234, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(103, 4);
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(125, 26);
            this.dtStdt.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5f);
            this.pnlReportBtn.Location = new System.Drawing.Point(346, 31);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(314, 34);
            this.pnlReportBtn.TabIndex = 6;
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 108);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 527);
            this.gridMain.TabIndex = 1;
            // 
            // fmSaleReturnItemList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSaleReturnItemList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale Return Item List";
            this.Load += new System.EventHandler(this.fmPrintCollectionStatement_Load);
            this.Shown += new System.EventHandler(this.fmPrintCollectionStatement_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPrintCollectionStatement_KeyDown);
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
