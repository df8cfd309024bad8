/*
 * For a chosen date, lists every product whose stock on that date is lower than the quantity sold
 * over the given number of days before it, with the shortfall as the quantity to order and its
 * value at the last purchase rate. fillGrid loads clsOrderMakingExt's data for the date once and
 * then asks it, product by product, for stock, sales, rate and deal. The first print or PDF export
 * of a list saves its rows as a new ORDFTEN order through saveOrder and hands only that order
 * number to clsF10OrderPrint, so what prints is the saved order. Printing the same list again
 * reuses the number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using GstBilling.Printing.Inventory;

namespace GstBilling.Inventory
{
    /// <summary>
    /// Inventory > Order & Short List > Sort List Print (F10): the products whose stock on a date
    /// is short of what sold in the last days, with the quantity to order at the last purchase
    /// rate; printing it saves the list as an F10 order (ORDFTEN) and prints that order through
    /// clsF10OrderPrint.
    /// </summary>
    public class fmShortListF10 : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        clsF10OrderPrint objPrint = new clsF10OrderPrint();
        int BNAME_ID;
        char? F_STTYPE;
        clsOrderMakingExt objExt = new clsOrderMakingExt();
        /// <summary>
        /// 0 while the current list has not been saved as an order; fillGrid sets it back to 0 so
        /// each new list becomes a new order.
        /// </summary>
        int ORD_NO;

        public fmShortListF10()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Short List (F10)";
            // Firm selection works as on the other report screens: a panel when several firms
            // exist, the single firm's id and state type otherwise.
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

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += (s, e) => print(6);
            pnlPaperSize.Btn8Inch.Click += (s, e) => print(8);
            pnlPaperSize.Btn12Inch.Click += (s, e) => print(12);

            pnlExport = new ucExport();

            // Only the PDF button gets a handler here.
            pnlExport.IsNotExcel = true;

            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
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

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            // No input check runs first; a blank or non-numeric Days value counts as 0.
            fillGrid();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnPdf.Focus();
        }

        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = clsFileFilter.PdfFile;
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), dlg.FileName);
            }
            pnlExport.Hide();
            dtStdt.Focus();
        }

        void print(int paperSize)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
            dtStdt.Focus();
        }

        /// <summary>
        /// Saving happens here, so both printing and PDF export create the order; the print class
        /// gets only the firm, the paper size and the order number.
        /// </summary>
        void setValueToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.ORD_NO = saveOrder();
        }

        /// <summary>
        /// The products whose closing stock on the date is short of what was sold in the last days,
        /// with the shortfall as the order quantity at the rate and deal of the last purchase.
        /// </summary>
        void fillGrid()
        {
            gridMain.Rows.Clear();
            ORD_NO = 0;
            int days = 0;
            // TryParse leaves days at 0 when Days holds no number; the sales window then starts on
            // the chosen date itself.
            int.TryParse(txtDays.Text, out days);
            objExt.BNAME_ID = BNAME_ID;
            objExt.F_STTYPE = F_STTYPE;
            objExt.STDT = dtStdt.Value.Date;
            // The date's tables, the last purchase data and the sales from the start of the window
            // are all loaded before the loop, which then only changes PMS_ID.
            objExt.loadTables(dtStdt.Value.Date);
            PPT objPpt = new PPT();
            objPpt.F_RECDT = dtStdt.Value.Date;
            objExt.dtPptTopOneFqntAndDealOfAllItem = objPpt.getLastOne_FQNT_And_Deal_of_All_Product();
            SPT objSpt = new SPT();
            objSpt.M_ID = clsStaticMember.M_ID;
            objSpt.F_WHATTODO = EntryStaticMember.clsSptEntryMember.F_WHATTODO_REPLACEMENT;
            // Sales are counted from this many days before the chosen date, e.g. 30 days back with
            // the default Days value.
            objSpt.F_DATE = dtStdt.Value.Date.AddDays(-days);
            objExt.dtSptSqntNormalInDays = objSpt.getAllSQNT_NormalFree_FromDate();
            PMS objPms = new PMS();
            DataTable dtProduct;
            // An empty Company box lists all products; otherwise its text is passed as F_MFD to
            // narrow the list.
            if (string.IsNullOrEmpty(txtCompany.Text))
            {
                dtProduct = objPms.getProductListAll();
            }
            else
            {
                objPms.F_MFD = txtCompany.Text;
                dtProduct = objPms.getProductListAll_By_Compnay();
            }
            foreach (DataRow dr in dtProduct.Rows)
            {
                objExt.PMS_ID = Convert.ToInt32(dr["ID"]);
                decimal closing = ((clsValuationAsOnDateExt)objExt).getOpeingQnt();
                decimal sold = objExt.getSaleQntInDays();
                // Equal sales and stock leave nothing to order, so only a real shortfall gives a
                // row, e.g. sold 12.5 against stock 4.0.
                if (sold <= closing)
                {
                    continue;
                }
                decimal rate = objExt.getRate();
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                // Read after Add, Rows.Count gives the new row a 1-based serial number.
                row.Cells["sl"].Value = gridMain.Rows.Count;
                row.Cells["pname"].Value = dr["P_NAME"];
                row.Cells["pck"].Value = dr["P_PACKING"];
                row.Cells["sale"].Value = sold.ToString("0.0");
                row.Cells["clstock"].Value = closing.ToString("0.0");
                row.Cells["rate"].Value = rate.ToString("0.00");
                row.Cells["free"].Value = objExt.getDeal();
                // For the sold 12.5, stock 4.0 case the shortfall is 8.5. ordqnt shows it with no
                // decimals, while amt uses the unrounded 8.5, e.g. 8.5 × 40.00 = 340.00.
                row.Cells["ordqnt"].Value = (sold - closing).ToString("0");
                row.Cells["amt"].Value = ((sold - closing) * rate).ToString("0.00");
                row.Cells["pmsid"].Value = objExt.PMS_ID;
            }
            if (gridMain.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found.");
            }
        }

        void gridColumn()
        {
            objExt.gridColumn(gridMain);
        }

        /// <summary>
        /// Saves the listed products (order quantity above 0) as a new F10 order the first time it is
        /// printed or exported, and gives its number.
        /// </summary>
        internal int saveOrder()
        {
            // Only the first call after fillGrid saves; later calls just return the same number.
            if (ORD_NO == 0)
            {
                ORDFTEN objOrd = new ORDFTEN();
                // The number is taken before the loop, so it is used even if no row qualifies.
                ORD_NO = objOrd.getNextOrderNo();
                foreach (DataGridViewRow row in gridMain.Rows)
                {
                    // Values are read back from the formatted cell text, so the saved rate and
                    // amount are the two-decimal strings shown. A shortfall that formats as 0,
                    // such as 5.3 sold against 5.0 in stock, is skipped.
                    decimal ordQnt = Convert.ToDecimal(row.Cells["ordqnt"].Value);
                    if (ordQnt <= 0)
                    {
                        continue;
                    }
                    objOrd = new ORDFTEN();
                    objOrd.F_DATE = dtStdt.Value.Date;
                    objOrd.F_ORDNO = ORD_NO;
                    objOrd.PMS_ID = Convert.ToInt32(row.Cells["pmsid"].Value);
                    objOrd.CL_STK = Convert.ToDecimal(row.Cells["clstock"].Value);
                    objOrd.SALE_QNT = Convert.ToDecimal(row.Cells["sale"].Value);
                    objOrd.ORD_QNT = ordQnt;
                    objOrd.F_DEAL = Convert.ToString(row.Cells["free"].Value);
                    objOrd.F_RATE = Convert.ToDecimal(row.Cells["rate"].Value);
                    objOrd.F_AMT = Convert.ToDecimal(row.Cells["amt"].Value);
                    objOrd.SaveORDFTEN();
                }
            }
            return ORD_NO;
        }

        void fmShortListF10_Load(object sender, EventArgs e)
        {
            // dtEndDt is hidden and fillGrid never reads it; dtStdt alone is the date.
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmShortListF10_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches the form first; it closes an open paper or
            // export panel, otherwise the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPaperSize.Visible || pnlExport.Visible)
                {
                    pnlPaperSize.Hide();
                    pnlExport.Hide();
                    dtStdt.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }

        #region Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// AllowUserToAddRows is false, so Rows.Count counts only listed products, which the serial
        /// numbers and the empty-list message rely on.
        /// </summary>
        private DataGridView gridMain;
        private Panel pnlHead2;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Days starts at 30 and is read only when Show is pressed.
        /// </summary>
        private GstBilling.CustomControl.AlfaCharTxtBox txtDays;
        private ucReportButton pnlReportBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDays = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(3, 80);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1010, 557);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.txtDays);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(3, 38);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1010, 38);
            this.pnlHead2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.Location = new System.Drawing.Point(65, 6);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(120, 26);
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 10);
            this.label2.Name = "label2";
            this.label2.Text = "To :";
            this.label2.Visible = false;
            // 
            // dtEndDt
            // 
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.Location = new System.Drawing.Point(237, 6);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(120, 26);
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Visible = false;
            this.dtEndDt.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(365, 10);
            this.label3.Name = "label3";
            this.label3.Text = "Company :";
            // 
            // txtCompany
            // 
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCompany.Location = new System.Drawing.Point(454, 6);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(110, 26);
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.IsRequired = false;
            this.txtCompany.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(572, 10);
            this.label4.Name = "label4";
            this.label4.Text = "Days :";
            // 
            // txtDays
            // 
            this.txtDays.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtDays.Location = new System.Drawing.Point(634, 6);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(50, 26);
            this.txtDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDays.IsRequired = false;
            this.txtDays.Text = "30";
            this.txtDays.TabIndex = 3;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Location = new System.Drawing.Point(692, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 4;
            // 
            // fmShortListF10
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmShortListF10";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Short List (F10)";
            this.Load += new System.EventHandler(this.fmShortListF10_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmShortListF10_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
