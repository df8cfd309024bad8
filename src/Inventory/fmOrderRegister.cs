/*
 * Lists non-cancelled orders in a date range, one grid row per order line, with a shaded total row
 * after each order, and lets the user print or export what is shown. The constructor builds
 * hidden, centred popup panels (firm, supplier, paper size, export, company list, division list)
 * and wires their events. Load adds the grid columns. Show checks the dates and calls fillGrid,
 * which filters by firm and supplier in SQL and by company or division text in memory. Print and
 * export read their rows back from the grid, so they reflect the last Show. The field amt is
 * shared by fillGrid and detailViewDayTotal to build each order total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using GstBilling.GridClass;
using GstBilling.AppClass;
using GstBilling.Printing.Inventory;
using GstBilling.CSV.Inventory;
using GstBilling.UserCustomControl;
using GstBilling.UcCommon;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.CustomControl;

namespace GstBilling.Inventory
{
    public partial class fmOrderRegister : Form
    {
        #region "General Declaration"

        /// <summary>
        /// Popup panels used as pickers. All are created in the constructor except pnlFirmList,
        /// which stays null when only one firm exists, so code that touches it checks for null
        /// first.
        /// </summary>
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        ucProductCompanyListChk pnlCompanyLst;
        ucProductDivisionListChk pnlDevisionLst;

        /// <summary>
        /// objAms holds the supplier picked in pnlPartyList_onItemSelect; fillGrid reads its ID to
        /// filter orders by AMS_ID.
        /// </summary>
        DbClass.PMS objPms = new DbClass.PMS();
        DbClass.AMS objAms = new DbClass.AMS();

        /// <summary>
        /// BNAME_ID 0 means no firm filter in fillGrid, and pnlFirmList_onItemSelect sets F_STTYPE
        /// to null in that case.
        /// </summary>
        Char? F_STTYPE;
        int BNAME_ID;

        /// <summary>
        /// Running value of the current order: fillGrid resets it and adds each line's value, and
        /// detailViewDayTotal writes it to a total row and sets it back to zero.
        /// </summary>
        decimal amt;
        
        #endregion

        #region "Constructor"

        public fmOrderRegister()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sold Deal Detail";

            // With more than one firm the user must pick one from a popup; Load disables the rest
            // of the form until pnlFirmList_onItemSelect enables it again. With a single firm, the
            // id and type are read at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;

                // Centres the panel on the form. For example, a 400-pixel-wide panel on the
                // 1016-wide form gets x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2,   (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();

                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                txtMfd.Focus();
            }

            // For Account Master
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2,   (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            // For Paper Size
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();

            // Each paper size button hides the panel and prints the current grid at 6, 8 or 12.
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);


            // For Export
            pnlExport = new GstBilling.UcCommon.ucExport();
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();

            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            //For Company List
            pnlCompanyLst = new ucProductCompanyListChk();
            pnlCompanyLst.Location = new System.Drawing.Point((this.Width - pnlCompanyLst.Width) / 2,   (this.Height - pnlCompanyLst.Height) / 2);
            this.Controls.Add(pnlCompanyLst);
            pnlCompanyLst.ctr = this.txtMfd;
            pnlCompanyLst.Hide();
            pnlCompanyLst.onItemSelect += new EventHandler(pnlCompanyLst_onItemSelect);

            //For Deivson List
            pnlDevisionLst = new ucProductDivisionListChk();
            pnlDevisionLst.Location = new System.Drawing.Point((this.Width - pnlDevisionLst.Width) / 2,   (this.Height - pnlDevisionLst.Height) / 2);
            this.Controls.Add(pnlDevisionLst);
            pnlDevisionLst.ctr = txtDivison;
            pnlDevisionLst.Hide();
            pnlDevisionLst.onItemSelect += new EventHandler(pnlDivisonLst_onItemSelect);



            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
            // Autocomplete on the company and division boxes, alongside the "?" popup lists opened
            // in their Validating handlers.
            clsAutoComplete objAutoComplete = new clsAutoComplete();
            objAutoComplete.ProductCompany(this.txtMfd);
            objAutoComplete.ProductDivision(this.txtDivison);
        }
       
        #endregion

        #region  "All Control Event"
        private void pnlDivisonLst_onItemSelect(object sender, EventArgs e)
        {
            this.Enable(true);
            dtStdt.Focus();

            DataTable dtDivison = null;

            // Picks the rows ticked in the division list. CopyToDataTable throws on an empty
            // sequence, so it runs only when Any finds a row; with nothing ticked, txtDivison
            // keeps its old text.
            var query1 = from r in pnlDevisionLst.dt.AsEnumerable() where r.Field<bool>("CHK") select r;

            if (query1.Any())
            {
                dtDivison = query1.CopyToDataTable();
            }
            if (dtDivison != null)
            {
                String strDivison = "";
                for (int i = 0; i < dtDivison.Rows.Count; i++)
                {
                    // Keeps the text before the first '(' of each DEV value, trimmed: "Ortho (12)"
                    // becomes "Ortho". Each name is added with a leading comma, which is then
                    // removed, so ",A,B" becomes "A,B", the form fillGrid splits on.
                    strDivison += "," + dtDivison.Rows[i]["DEV"].ToString().Split('(')[0].Trim();
                }
                if (strDivison.Length > 0)
                {
                    strDivison = strDivison.Remove(0, 1);
                }
                txtDivison.Text = strDivison;
            }
        }

        void pnlCompanyLst_onItemSelect(object sender, EventArgs e)
        {
            this.Enable(true);
            dtStdt.Focus();

            DataTable dtCompany = null;

            var query1 = from r in pnlCompanyLst.dt.AsEnumerable() where r.Field<bool>("CHK") select r;

            if (query1.Any())
            {
                dtCompany = query1.CopyToDataTable();
            }
            if (dtCompany != null)
            {
                String strCompany = "";

                for (int i = 0; i < dtCompany.Rows.Count; i++)
                {
                    // F_MFD values are joined as they are, with no trimming, because fillGrid
                    // compares them exactly against the query's F_MFD column.
                    strCompany += "," + dtCompany.Rows[i]["F_MFD"].ToString();
                }
                if (strCompany.Length > 0)
                {
                    strCompany = strCompany.Remove(0, 1);
                }
                txtMfd.Text = strCompany;
            }
        }

        void BtnExcel_Click(object sender, EventArgs e)
        {
            // Excel export runs only when the grid has rows; the PDF path below has no such check.
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.Filter = clsFileFilter.ExcelFile;
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    // The export gets the grid's rows and the company text. The division and
                    // supplier filters reach it only through which rows the grid holds.
                    clsOrderRegisterCsv objcls = new clsOrderRegisterCsv()
                    {
                        STDT = dtStdt.Value,
                        ENDDT = dtEndDt.Value,
                        COMPANY = txtMfd.Text,
                        BNAME_ID = BNAME_ID,
                        dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                    };
                    clsSaveFiles.saveExcel(objcls.genrateCsv(), saveFile.FileName);
                    pnlExport.Hide();
                    txtMfd.Focus();
                }
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = clsFileFilter.PdfFile;

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // PDF output is always laid out for paper size 12, the same value the 12-inch
                // print button passes.
                clsOrderRegisterPrint objPrn = new clsOrderRegisterPrint()
                {
                    STDT = dtStdt.Value,
                    ENDDT = dtEndDt.Value,
                    COMPANY = txtMfd.Text,
                    BNAME_ID = BNAME_ID,
                    PAPER_SIZE = 12,
                    dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                };

                clsSaveFiles.savePdf(objPrn.genratePrn(), saveFile.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            txtMfd.Focus();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtMfd.Focus();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtMfd.Focus();
        }

        /// <summary>
        /// Builds the print job from the date boxes, the company text and a table copied from the
        /// grid, then sends it to the printer.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsOrderRegisterPrint objPrn = new clsOrderRegisterPrint()
            {
                STDT = dtStdt.Value,
                ENDDT = dtEndDt.Value,
                COMPANY = txtMfd.Text,
                BNAME_ID = BNAME_ID,
                PAPER_SIZE = paperSize,
                dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
            };
            objPrn.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Compares dates only, so equal From and To dates are accepted as a single-day range.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the chosen firm name to the title. BNAME_ID 0 clears F_STTYPE, and fillGrid
            // then adds no firm condition.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            txtMfd.Focus();
        }

        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Loads the full supplier record by ID and shows it as "name,address" in txtPartyName;
            // fillGrid uses objAms.ID, not this text.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }

        #endregion

        #region "All Logic Section"
        /// <summary>
        /// Must run before fillGrid, which addresses cells by these column names. Cell formats
        /// apply only to numeric values; detail rows store val as a string already formatted
        /// "0.00", so "0.00##" affects only the decimal amt written into total rows.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("ordNo", "Ord.No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("qnt", "Qty");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("val", "Value");

            clsGridDesign.GridDesign_Purchase(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.ReadOnly = true;

            gridMain.Columns["ordNo"].Width = 90;
            gridMain.Columns["date"].Width = 130;
            gridMain.Columns["pname"].Width = 340;
            gridMain.Columns["pck"].Width = 100;
            gridMain.Columns["qnt"].Width = 100;
            gridMain.Columns["free"].Width = 100;
            gridMain.Columns["val"].Width = 120;

            gridMain.Columns["qnt"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["val"].DefaultCellStyle.Format = "0.00##";

            gridMain.Columns["ordNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["val"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Runs gridColumn once. When the firm picker is showing, the form is disabled except that
        /// panel, and pnlFirmList_onItemSelect enables it again.
        /// </summary>
        void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            gridColumn();

            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                txtMfd.Focus();
            }
        }

        private void fillGrid()
        {
            // amt is reset so a total left from an earlier run cannot carry into the first order.
            amt = 0;
            gridMain.Rows.Clear();
            StringBuilder strBuild = new StringBuilder();
            // BETWEEN makes both dates inclusive. The dates are put into the SQL as text from
            // DateTime.ToString, so their form follows the current culture.
            strBuild.Append("SELECT ORD.F_ORNO,CONVERT(VARCHAR(10),ORD.F_ORDATE,103) AS F_ORDATE, PMS.P_NAME, PMS.P_PACKING, ORD.F_QTY, ORD.F_FREE, ORD.F_RATE ,F_MFD,P_DIVISION FROM ORD INNER JOIN PMS ON ORD.PMS_ID = PMS.ID WHERE (ORD.F_ORDATE BETWEEN '" + dtStdt.Value.Date + "'  AND '" + dtEndDt.Value.Date + "' ) ");
            // BNAME_ID 0 stands for all firms, so no firm condition is added.
            if (BNAME_ID != 0)
            {
                strBuild.Append(" AND ORD.BNAME_ID='" + BNAME_ID + "'");
            }

            // The supplier filter needs both a picked ID and non-empty text; clearing txtPartyName
            // drops the filter even though objAms.ID keeps its value.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                strBuild.Append(" AND ORD.AMS_ID='" + objAms.ID + "'");
            }
            // Sorting by F_ORNO keeps each order's lines together, which the order-change check in
            // the loop relies on to place one total row per order.
            strBuild.Append(" AND ORD.F_CANCEL=0 ORDER BY ORD.F_ORNO");
           

            DataTable dt = clsQueryClass.getDataTable(strBuild.ToString());
            // Split does not trim, so "A, B" gives " B", which matches no F_MFD value. Empty text
            // gives a list holding one empty string, but the Trim checks below skip filtering
            // then.
            List<String> CompanyLst = txtMfd.Text.Split(',').ToList();
            List<String> DevisionLst = txtDivison.Text.Split(',').ToList();

            int ordNo = 0;

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // Company filter: a row is kept only if its F_MFD equals one list entry
                    // exactly, case included.
                    if (txtMfd.Text.Trim() != "")
                    {
                        bool bFlg = false;
                        for (int j = 0; j < CompanyLst.Count; j++)
                        {
                            if (dr["F_MFD"].ToString() == CompanyLst[j])
                            {
                                bFlg = true;
                                break;
                            }
                        }
                        if (!bFlg)
                        { continue; }
                    }
                    // Divisions are filtered the same way (List.Contains is an exact, ordinal match).
                    if (txtDivison.Text.Trim() != "" && !DevisionLst.Contains(dr["P_DIVISION"].ToString()))
                    { continue; }
                    // A new order number first flushes the previous order's total. On the first
                    // row ordNo is 0 and amt is 0, so no total row is added. Orders 5, 5, 7 give
                    // rows: line, line, total, line, and the final total after the loop.
                    if (Convert.ToInt32(dr["F_ORNO"]) != ordNo)
                    {
                        detailViewDayTotal();
                        ordNo = Convert.ToInt32(dr["F_ORNO"]);
                    }
                    gridMain.Rows.Add();
                    DataGridViewRow dgvr = gridMain.Rows[gridMain.Rows.Count - 1];
                    dgvr.Cells["ordNo"].Value = dr["F_ORNO"];
                    dgvr.Cells["date"].Value = dr["F_ORDATE"];
                    dgvr.Cells["pname"].Value = dr["P_NAME"];
                    dgvr.Cells["pck"].Value = dr["P_PACKING"];
                    dgvr.Cells["qnt"].Value = dr["F_QTY"];
                    dgvr.Cells["free"].Value = dr["F_FREE"];
                    // Value is quantity times rate, e.g. 3 × 12.50 = 37.50; the free quantity is
                    // not valued.
                    decimal val = Convert.ToDecimal(dr["F_QTY"]) * Convert.ToDecimal(dr["F_RATE"]);
                    dgvr.Cells["val"].Value = val.ToString("0.00");
                    amt += val;
                }
                // Writes the total for the last order, which no later order-number change would
                // flush.
                detailViewDayTotal();
            }
            else
            {
                // Shown only when the query returns nothing; if the company or division filters
                // drop every row, the grid stays empty with no message.
                this.ShowMessage("No Record Found On Given Search Option.");
            }
        }

        void detailViewDayTotal()
        {
            // A total row is added only for a non-zero amount, so an order whose values sum to
            // zero gets none.
            if (amt != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow dgvr = gridMain.Rows[gridMain.Rows.Count - 1];

                dgvr.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);

                dgvr.Cells["pname"].Value = "Order Total";
                // Right-aligns the "Order Total" label in the product name column of this row
                // only.
                DataGridViewCell dvc = gridMain["pname", dgvr.Index];
                dvc.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvr.Cells["val"].Value = amt;
                amt = 0;
            }
        }


        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                // Refills the supplier popup on each text change, searching creditor-type accounts
                // by the typed text; clearing the box hides it.
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            // Moves focus into the supplier list when it is open.
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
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

        /// <summary>
        /// KeyPreview is set, so the form sees Escape before the focused box. It hides one open
        /// panel at a time in this fixed order. The supplier and firm panels are not in the chain,
        /// so Escape closes the form while they are open.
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
                else if (pnlCompanyLst.Visible)
                {
                    pnlCompanyLst.Hide();
                }
                else if (this.pnlDevisionLst.Visible)
                {
                    this.pnlDevisionLst.Hide();
                }
                else
                {
                    Close();
                }
            }
        }

        private void fmSoldDealDetail_Shown(object sender, EventArgs e)
        {
            txtMfd.Focus();
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void txtMfd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void txtMfd_Enter(object sender, EventArgs e)
        {
            // The hint is shown each time the empty box gains focus.
            if (string.IsNullOrEmpty(txtMfd.Text))
            {
                this.ShowMessage("Please Enter ? To Show Product Compnay List.");
            }
        }

        private void txtMfd_Validating(object sender, CancelEventArgs e)
        {
            // Typing "?" and leaving the box opens the company list and disables the form;
            // pnlCompanyLst_onItemSelect enables it again and fills in the chosen names.
            if (txtMfd.Text == "?")
            {
                // For Company List
                this.Enable(false);
                this.pnlCompanyLst.fillFieldList();
                this.pnlCompanyLst.Enable(true);
                this.pnlCompanyLst.Show();
                this.pnlCompanyLst.BringToFront();
                this.pnlCompanyLst.ChkBoxLst.Focus();
            }
            // Any company text, "?" included, disables the division box, so a company filter and a
            // division filter are not both entered here.
            if (txtMfd.Text.Trim() != "")
            {
                this.txtDivison.Enabled = false;
            }
        }
        #endregion

        private void txtDivison_Enter(object sender, EventArgs e)
        {
            // The hint is shown each time the empty box gains focus.
            if (string.IsNullOrEmpty(this.txtDivison.Text))
            {
                this.ShowMessage("Please Enter ? To Show Product Divison List.");
            }
        }

        private void txtDivison_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.txtMfd.Focus();
            }
        }

        private void txtDivison_Validating(object sender, CancelEventArgs e)
        {
            // Typing "?" and leaving the box opens the division list and disables the form;
            // pnlDivisonLst_onItemSelect enables it again and fills in the chosen names.
            if (txtDivison.Text == "?")
            {
                // For Divison List
                this.Enable(false);
                this.pnlDevisionLst.fillFieldList();
                this.pnlDevisionLst.Enable(true);
                this.pnlDevisionLst.Show();
                this.pnlDevisionLst.BringToFront();
                this.pnlDevisionLst.ChkBoxLst.Focus();
            }
            // Any division text, "?" included, disables the company box, the mirror of
            // txtMfd_Validating.
            if (txtDivison.Text.Trim() != "")
            {
                this.txtMfd.Enabled = false;
            }
        }

    }
}
