using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.Inventory
{
    public class fmSoldDiscountDetail : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private System.Windows.Forms.Label label1;
        private CustomControl.CustomComboBox cmbSaleValue;
        private System.Windows.Forms.Label label7;
        private CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label4;
        private CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label5;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private CustomControl.AlfaCharTxtBox txtProduct;
        private System.Windows.Forms.Label label2;
        private CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label3;
        private CustomControl.CustomComboBox cmbSaleTaxInv;
        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label lblTotalDiscAmt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblDisc1Amt;
        private System.Windows.Forms.Label label10;
        private CustomControl.AlfaCharTxtBox txtMfd;
        private System.Windows.Forms.Label lblDisc2Amt;
        private System.Windows.Forms.Label label12;
        private DbClass.PMS objPms = new DbClass.PMS();
        private DbClass.AMS objAms = new DbClass.AMS();
        private System.Drawing.Font dateAndTotalFont = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Bold); 
         
        #region "============================================== RELATED TO LIST CONTROL ==============================================" 

        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private UserCustomControl.ucPartyListSimple pnlPartyList; 
        private UserCustomControl.ucProductListSimple pnlProductList; 
        private UcCommon.ucPaperSize pnlPaperSize;
        private UcCommon.ucExport pnlExport;

        private char? F_STTYPE = null;
        private int BNAME_ID = 0;

        #endregion


        public fmSoldDiscountDetail()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(this.pnlTitle);
            this.pnlTitle.LblTitle.Text = "Sold Discount Detail";

            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                this.pnlFirmList.IsMultiFirm = true;
                this.pnlFirmList.Location = new System.Drawing.Point((this.Width - this.pnlFirmList.Width) / 2, (this.Height - this.pnlFirmList.Height) / 2);
                this.Controls.Add(this.pnlFirmList);
                this.pnlFirmList.Show();
                this.pnlFirmList.BringToFront();
                this.pnlFirmList.onItemSelect += new System.EventHandler(this.pnlFirmList_onItemSelect);
            }
            else
            {
                this.BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                this.F_STTYPE = AppClass.clsStaticMember.getFirmSttype(this.BNAME_ID);
                this.txtProduct.Focus();
            }

            this.pnlPartyList = new UserCustomControl.ucPartyListSimple();
            this.pnlPartyList.Location = new System.Drawing.Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - this.pnlPartyList.Height) / 2);
            this.Controls.Add(this.pnlPartyList);
            this.pnlPartyList.ctr = this.txtPartyName;
            this.pnlPartyList.Hide();
            this.pnlPartyList.onItemSelect += new System.EventHandler(this.pnlPartyList_onItemSelect);

            this.pnlProductList = new UserCustomControl.ucProductListSimple();
            this.pnlProductList.Location = new System.Drawing.Point((this.Width - this.pnlProductList.Width) / 2, (this.Height - this.pnlProductList.Height) / 2);
            this.Controls.Add(this.pnlProductList);
            this.pnlProductList.ctr = this.txtProduct;
            this.pnlProductList.Hide();
            this.pnlProductList.onItemSelect += new System.EventHandler(this.productList_onItemSelect);

            this.pnlPaperSize = new UcCommon.ucPaperSize();
            this.pnlPaperSize.Location = new System.Drawing.Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - this.pnlPaperSize.Height) / 2);
            this.Controls.Add(this.pnlPaperSize);
            this.pnlPaperSize.Hide();
            this.pnlPaperSize.Btn6Inch.Click += new System.EventHandler(this.Btn6Inch_Click);
            this.pnlPaperSize.Btn8Inch.Click += new System.EventHandler(this.Btn8Inch_Click);
            this.pnlPaperSize.Btn12Inch.Click += new System.EventHandler(this.Btn12Inch_Click);

            this.pnlExport = new UcCommon.ucExport();
            this.pnlExport.Location = new System.Drawing.Point((this.Width - this.pnlExport.Width) / 2, (this.Height - this.pnlExport.Height) / 2);
            this.Controls.Add(this.pnlExport);
            this.pnlExport.Hide();
            this.pnlExport.BtnPdf.Click += new System.EventHandler(this.BtnPdf_Click);
            this.pnlExport.BtnExcel.Click += new System.EventHandler(this.BtnExcel_Click);


            this.pnlReportBtn.BtnShow.Click += new System.EventHandler(this.BtnShow_Click);
            this.pnlReportBtn.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.pnlReportBtn.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            this.pnlReportBtn.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);

            new AppClass.clsAutoComplete().ProductCompany(this.txtMfd);
        }

        #region "=============================================== EXPORt ==============================================="

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (this.gridMain.Rows.Count > 0)
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.Filter = AppClass.clsFileFilter.ExcelFile;

                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    CSV.Inventory.clsSoldDiscountDetailCsv csvMake = new CSV.Inventory.clsSoldDiscountDetailCsv();
                    csvMake.STDT = dtStdt.Value;
                    csvMake.ENDDT = dtEndDt.Value;
                    csvMake.COMPANY = txtMfd.Text;
                    csvMake.BNAME_ID = this.BNAME_ID;
                    csvMake.DISC1 = lblDisc1Amt.Text;
                    csvMake.DISC2 = lblDisc2Amt.Text;
                    csvMake.TOTAL = lblTotalDiscAmt.Text;

                    csvMake.dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(this.gridMain);
                    AppClass.clsSaveFiles.saveExcel(csvMake.genrateCsv(), saveFileDialog1.FileName);
                    this.pnlExport.Hide();
                    this.txtMfd.Focus();
                }
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            this.pnlExport.Show();
            this.pnlExport.BringToFront();
            this.pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = AppClass.clsFileFilter.PdfFile;

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Printing.Inventory.clsSoldDicountDetailPrint prnObj = new Printing.Inventory.clsSoldDicountDetailPrint();
                prnObj.STDT = dtStdt.Value;
                prnObj.ENDDT = dtEndDt.Value;
                prnObj.COMPANY = txtMfd.Text;
                prnObj.BNAME_ID = this.BNAME_ID;
                prnObj.PAPER_SIZE = 12;

                prnObj.dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(this.gridMain);

                AppClass.clsSaveFiles.savePdf(prnObj.genratePrn(), saveFileDialog1.FileName);
                this.pnlExport.Hide();
                this.txtMfd.Focus();
            }
        }

        #endregion

        #region "================================================ PRINTINH ==================================================="

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Show();
            this.pnlPaperSize.BringToFront();
            this.pnlPaperSize.Btn6Inch.Focus();
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(12);
            this.txtMfd.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(8);
            this.txtMfd.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(6);
            this.txtMfd.Focus();
        }

        private void printBill(int paperSize)
        {
            Printing.Inventory.clsSoldDicountDetailPrint prnObj = new Printing.Inventory.clsSoldDicountDetailPrint();
            prnObj.STDT = dtStdt.Value;
            prnObj.ENDDT = dtEndDt.Value;
            prnObj.COMPANY = txtMfd.Text;
            prnObj.BNAME_ID = this.BNAME_ID;
            prnObj.PAPER_SIZE = paperSize;

            prnObj.dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(this.gridMain);
            prnObj.printToPrinter();
        }

        #endregion

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                this.dtEndDt.Focus();
            }
            else
            {
                this.fillGrid();
            }
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            this.pnlTitle.LblTitle.Text = this.pnlTitle.LblTitle.Text + " (" + this.pnlFirmList.FIRM_NAME + ")";
            this.F_STTYPE = this.pnlFirmList.F_STTYPE;
            this.BNAME_ID = this.pnlFirmList.BNAME_ID;
            if (this.BNAME_ID == 0) { this.F_STTYPE = null; }
            this.Enable(true);
            this.txtProduct.Focus();
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            this.objAms.ID = this.pnlPartyList.objAms.ID;
            this.objAms.GetAMSDetailByID();
            this.txtPartyName.Text = this.objAms.A_NAME + "," + this.objAms.A_ADR;
            this.pnlReportBtn.BtnShow.Focus();
        }

        private void productList_onItemSelect(object sender, EventArgs e)
        {
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            this.txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            this.dtStdt.Focus();
        }

        private void gridColumn()
        {
            this.gridMain.Columns.Add("date", "Date");
            this.gridMain.Columns.Add("billNo", "Bill No.");
            this.gridMain.Columns.Add("pname", "Party Name");
            this.gridMain.Columns.Add("sale", "Sale");
            this.gridMain.Columns.Add("dis1", "Disc.1");
            this.gridMain.Columns.Add("dis2", "Disc.2");
            this.gridMain.Columns.Add("rate", "Rate");
            this.gridMain.Columns.Add("disAmt1", "Dis.Amt.1");
            this.gridMain.Columns.Add("disAmt2", "Dis.Amt.2");
            this.gridMain.Columns.Add("okSum", "okSum");

            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(this.gridMain, false); 
            
            this.gridMain.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridMain.ReadOnly = true;

            this.gridMain.Columns["okSum"].Visible = false;
            this.gridMain.Columns["date"].Width = 110;
            this.gridMain.Columns["billNo"].Width = 100;
            this.gridMain.Columns["pname"].Width = 400;
            this.gridMain.Columns["sale"].Width = 80;
            this.gridMain.Columns["dis1"].Width = 80;
            this.gridMain.Columns["dis2"].Width = 80;
            this.gridMain.Columns["rate"].DefaultCellStyle.Format = "0.00##";
            this.gridMain.Columns["sale"].DefaultCellStyle.Format = "0.0##";
            this.gridMain.Columns["dis1"].DefaultCellStyle.Format = "0.00##";
            this.gridMain.Columns["dis2"].DefaultCellStyle.Format = "0.00##";
            this.gridMain.Columns["disAmt1"].DefaultCellStyle.Format = "0.00##";
            this.gridMain.Columns["disAmt2"].DefaultCellStyle.Format = "0.00##";
            this.gridMain.Columns["sale"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["rate"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["dis1"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["dis2"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["disAmt1"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["disAmt2"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;


        }

        private void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            this.gridColumn();
            this.cmbSaleValue.SelectedIndex = 0;
            this.cmbSaleTaxInv.SelectedIndex = 2;

            if (this.pnlFirmList != null && this.pnlFirmList.Visible)
            {
                this.Enable(false);
                this.pnlFirmList.Enable(true);
            }
            else
            {
                this.txtProduct.Focus();
            }
        }

        private void fillGrid()
        {
            this.amt1 = 0;
            this.amt2 = 0;
            this.gridMain.Rows.Clear();
            System.Text.StringBuilder varQuery = new System.Text.StringBuilder();
            varQuery.Append(" SELECT SPT.PMS_ID,PPT.P_NAME, PPT.P_PACKING, SPT.F_DATE, SPT.BILL_NO, AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SPT.S_QNT, SPT.F_DISC,SPT.F_DISC2,SPT.F_QNT, SPT.AMOUNT, SPT.F_RATE, SPT.F_WHATTODO FROM  SPT INNER JOIN ");
            varQuery.Append(" AMS ON SPT.AMS_ID = AMS.ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID ");
            varQuery.Append(" AND AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID ");
            varQuery.Append(" WHERE (SPT.F_DISC!=0  OR SPT.F_DISC2!=0) AND (");
            varQuery.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");

            varQuery.Append(" AND SBT.M_ID='" + AppClass.clsStaticMember.M_ID + "'");

            // FIRM WISE
            if (this.BNAME_ID != 0)
            {
                varQuery.Append(" AND SBT.BNAME_ID='" + this.BNAME_ID + "'");
            }

            // PARTY WISE - 1
            if (this.objAms.ID != 0 && !string.IsNullOrEmpty(this.txtPartyName.Text))
            {
                varQuery.Append(" AND SPT.AMS_ID='" + objAms.ID + "'");
            }

            // Product WISE - 1
            if (this.objPms.ID != 0 && !string.IsNullOrEmpty(this.txtProduct.Text))
            {
                varQuery.Append(" AND SPT.PMS_ID='" + objPms.ID + "'");
            }

            if (cmbSaleTaxInv.SelectedIndex == 0)
            { varQuery.Append(" AND SBT.BIL_TAXABL='" + AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV + "'"); }
            else if (cmbSaleTaxInv.SelectedIndex == 1)
            { varQuery.Append(" AND SBT.BIL_TAXABL='" + AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV + "'"); }

            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                varQuery.Append(" AND PPT.F_MFD='" + this.txtMfd.Text.Replace("'", "''") + "'");
            }

            varQuery.Append(" AND SBT.F_CANCEL=0) ");
            varQuery.Append(" ORDER BY SPT.F_DATE,PPT.P_NAME");

            DataTable dtData = DbClass.clsQueryClass.getDataTable(varQuery.ToString());
            if (dtData.Rows.Count > 0)
            {
                DataRow dr;
                DataGridViewRow drow;
                int PMS_ID = 0;
                decimal newQty = 0;
                string F_QNT = "";
                decimal saleRate = 0;
                decimal freeQty;
                decimal saleAmt, dealAmt, dealPer;
                decimal discAmt;

                decimal Qnt = 0;

                decimal allDisc1Amt, allDisc2Amt;
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    dr = dtData.Rows[i];

                    if (System.Convert.ToInt32(dr["PMS_ID"]) != PMS_ID)
                    {
                        this.detailViewDayTotal();
                        this.gridMain.Rows.Add();
                        drow = this.gridMain.Rows[this.gridMain.Rows.Count - 1];

                        drow.Cells["pname"].Value = dr["P_NAME"];
                        drow.Cells["sale"].Value = dr["P_PACKING"];
                        PMS_ID = System.Convert.ToInt32(dr["PMS_ID"]);

                        drow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 255, 245);
                        drow.DefaultCellStyle.Font = dateAndTotalFont;
                    }

                    this.gridMain.Rows.Add();
                    drow = this.gridMain.Rows[this.gridMain.Rows.Count - 1];
                    drow.Cells["date"].Value = AppClass.clsDate.getDateFormStr_American(dr["F_DATE"].ToString()).ToString("dd/MM/yyyy");
                    drow.Cells["billNo"].Value = dr["BILL_NO"];
                    drow.Cells["pname"].Value = dr["ADR"];

                    drow.Cells["sale"].Value = dr["S_QNT"];

                    if (this.cmbSaleValue.SelectedIndex == 1)
                    { saleRate = System.Convert.ToDecimal(dr["S_QNT"]) != 0 ? System.Convert.ToDecimal(dr["AMOUNT"]) / System.Convert.ToDecimal(dr["S_QNT"]) : 0; }
                    else
                    { saleRate = System.Convert.ToDecimal(dr["F_RATE"]); }

                    drow.Cells["rate"].Value = saleRate;

                    allDisc1Amt = System.Convert.ToDecimal(dr["F_DISC"]);
                    allDisc2Amt = System.Convert.ToDecimal(dr["F_DISC2"]);
                    Qnt = System.Convert.ToDecimal(dr["S_QNT"]);

                    F_QNT = dr["F_QNT"].ToString();
                    if (F_QNT.Contains("%"))
                    {
                        dealPer = decimal.Parse(F_QNT.Remove(F_QNT.Length - 1));
                        dealAmt = System.Convert.ToDecimal(dr["S_QNT"]) * dealPer * 0.01M;
                        freeQty = System.Convert.ToDecimal(dr["S_QNT"]) - dealAmt;
                    }
                    else if (F_QNT.Contains("+"))
                    {
                        Qnt = System.Convert.ToDecimal(F_QNT.Split(new char[] { '+' })[0]);
                        decimal FrQnt = System.Convert.ToDecimal(F_QNT.Split(new char[] { '+' })[1]);
                        decimal FrQnts = Calculations.clsDealCalculation.pdealmethodforposstive(Qnt, FrQnt, System.Convert.ToDecimal(dr["S_QNT"]));
                        freeQty = FrQnts;
                    }
                    else if (System.Text.RegularExpressions.Regex.IsMatch(F_QNT, @"^\d+\.\d{0,2}$"))
                    {
                        decimal saleAmt1 = Qnt * saleRate;
                        decimal dealAmt1 = System.Convert.ToDecimal(F_QNT);
                        decimal dealAmtT = dealAmt1 * Qnt; //total deal
                        freeQty = saleRate != 0 ? (saleAmt1 - dealAmtT) / saleRate : 0;//decmal from
                    }
                    else
                    {
                        freeQty = System.Convert.ToDecimal(dr["S_QNT"]);
                    }

                    drow.Cells["dis1"].Value = allDisc1Amt;
                    drow.Cells["dis2"].Value = allDisc2Amt;

                    newQty = freeQty * saleRate;
                    saleAmt = 0;
                    if (allDisc1Amt > 0)
                    {
                        saleAmt = newQty * 0.01M * allDisc1Amt;
                        drow.Cells["disAmt1"].Value = saleAmt.ToString("0.00");
                        newQty = newQty - saleAmt;
                    }
                    if (allDisc2Amt > 0)
                    {
                        saleAmt = newQty * 0.01M * allDisc2Amt;
                        drow.Cells["disAmt2"].Value = saleAmt.ToString("0.00");
                    }

                    drow.Cells["okSum"].Value = "1";

                    try
                    {
                        this.amt1 = amt1 + System.Convert.ToDecimal(drow.Cells["disAmt1"].Value);
                        this.amt2 = amt2 + System.Convert.ToDecimal(drow.Cells["disAmt2"].Value);
                    }
                    catch { }

                }

                this.detailViewDayTotal();

                discAmt = GridClass.clsGridCalculation.ColumnValue_SaleRegister(this.gridMain, "disAmt1", "okSum");
                allDisc1Amt = GridClass.clsGridCalculation.ColumnValue_SaleRegister(this.gridMain, "disAmt2", "okSum");
                this.lblDisc1Amt.Text = discAmt.ToString("0.00");
                this.lblDisc2Amt.Text = allDisc1Amt.ToString("0.00");
                this.lblTotalDiscAmt.Text = (discAmt + allDisc1Amt).ToString("0.00");
            }
            else { this.ShowMessage("No Record Found On Given Search Option."); }
        }

        decimal amt1, amt2;
        private void detailViewDayTotal()
        {
            if (this.amt1 != 0 || this.amt2 != 0)
            {
                this.gridMain.Rows.Add();
                DataGridViewRow drow = this.gridMain.Rows[this.gridMain.Rows.Count - 1];
                drow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 255, 245);
                drow.DefaultCellStyle.Font = dateAndTotalFont;
                drow.Cells["rate"].Value = "Total";

                DataGridViewCell cel = this.gridMain["pname", drow.Index];
                cel.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                drow.Cells["disAmt1"].Value = this.amt1;
                drow.Cells["disAmt2"].Value = this.amt2;
                this.amt1 = this.amt2 = 0;
            }
        }

        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPartyName.Text.Trim() != "")
            {
                this.pnlPartyList.fillList(this.txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
            }
            else { this.pnlPartyList.Hide(); }
        }

        private void txtParty_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.pnlPartyList.Visible)
            {
                this.pnlPartyList.Focus();
            }
        }

        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtProduct.Text))
            {
                this.pnlProductList.fillList(this.txtProduct.Text);
                this.txtMfd.Enabled = false;
            }
            else { this.pnlProductList.Hide(); this.txtMfd.Enabled = true; }
        }

        private void txtProduct_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.pnlProductList.Visible)
            {
                this.pnlProductList.Focus();
            }

            if (this.objPms.ID != 0 && !string.IsNullOrEmpty(this.txtProduct.Text))
            {
                this.txtMfd.Enable(false);
                this.txtMfd.Clear();
            }
        }

        private void txtProduct_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                if (this.pnlProductList.Visible) { this.pnlProductList.Hide(); }
                else { this.txtProduct.IsRequired = false; this.Close(); }
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Down && this.pnlProductList.Visible)
            {
                this.pnlProductList.Focus();
                return;
            }
        }

        private void txtPartyName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                this.pnlPartyList.Focus();
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.pnlPartyList.Hide();
            }
        }

        private void txtMfd_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                this.txtProduct.Enabled = false;
            }
            else
            {
                this.txtProduct.Enabled = true;
            }
        }


        private void fmSoldDealDetail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                if (pnlExport.Visible) { pnlExport.Hide(); return; }
                if (pnlPaperSize.Visible) { pnlPaperSize.Hide(); return; }
                this.Close();
                return;
            }
        }

        private void fmSoldDealDetail_Shown(object sender, EventArgs e)
        {
            this.txtProduct.Focus();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.cmbSaleTaxInv = new GstBilling.CustomControl.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProduct = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSaleValue = new GstBilling.CustomControl.CustomComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.lblTotalDiscAmt = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblDisc1Amt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblDisc2Amt = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 133);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 480);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbSaleTaxInv);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtProduct);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.txtMfd);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.cmbSaleValue);
            this.pnlHead2.Controls.Add(this.label7);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 31);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 100);
            this.pnlHead2.TabIndex = 0;
            // 
            // cmbSaleTaxInv
            // 
            this.cmbSaleTaxInv.BackColor = System.Drawing.Color.Yellow;
            this.cmbSaleTaxInv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleTaxInv.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbSaleTaxInv.FormattingEnabled = true;
            this.cmbSaleTaxInv.Items.AddRange(new object[] {
            "Tax Invoice",
            "Sale Invoice",
            "Both"});
            this.cmbSaleTaxInv.Location = new System.Drawing.Point(676, 35);
            this.cmbSaleTaxInv.Name = "cmbSaleTaxInv";
            this.cmbSaleTaxInv.Size = new System.Drawing.Size(109, 26);
            this.cmbSaleTaxInv.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(566, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 17);
            this.label6.TabIndex = 41;
            this.label6.Text = "Invoice Type :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(84, 40);
            this.txtPartyName.MaxLength = 50;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(227, 26);
            this.txtPartyName.TabIndex = 4;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtParty_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 39;
            this.label3.Text = "Party :";
            // 
            // txtProduct
            // 
            this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtProduct.IsRequired = false;
            this.txtProduct.Location = new System.Drawing.Point(84, 6);
            this.txtProduct.MaxLength = 50;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(227, 26);
            this.txtProduct.TabIndex = 0;
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.Validating += new System.ComponentModel.CancelEventHandler(this.txtProduct_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "Product :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new System.Drawing.Point(451, 6);
            this.txtMfd.MaxLength = 50;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(110, 26);
            this.txtMfd.TabIndex = 1;
            this.txtMfd.TextChanged += new System.EventHandler(this.txtMfd_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(366, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Company :";
            // 
            // cmbSaleValue
            // 
            this.cmbSaleValue.BackColor = System.Drawing.Color.Yellow;
            this.cmbSaleValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleValue.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbSaleValue.FormattingEnabled = true;
            this.cmbSaleValue.Items.AddRange(new object[] {
            "Trade",
            "Net Rate"});
            this.cmbSaleValue.Location = new System.Drawing.Point(451, 35);
            this.cmbSaleValue.Name = "cmbSaleValue";
            this.cmbSaleValue.Size = new System.Drawing.Size(110, 26);
            this.cmbSaleValue.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(325, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 17);
            this.label7.TabIndex = 33;
            this.label7.Text = "Trade/Net Rate :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(883, 4);
            this.dtEndDt.Mask = "00/00/0000";
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(125, 26);
            this.dtEndDt.TabIndex = 3;
            this.dtEndDt.Text = "01012018";
            this.dtEndDt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(804, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(676, 6);
            this.dtStdt.Mask = "00/00/0000";
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(125, 26);
            this.dtStdt.TabIndex = 2;
            this.dtStdt.Text = "01012018";
            this.dtStdt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(579, 10);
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
            this.pnlReportBtn.Location = new System.Drawing.Point(351, 63);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(304, 34);
            this.pnlReportBtn.TabIndex = 7;
            // 
            // lblTotalDiscAmt
            // 
            this.lblTotalDiscAmt.AutoSize = true;
            this.lblTotalDiscAmt.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDiscAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotalDiscAmt.Location = new System.Drawing.Point(901, 616);
            this.lblTotalDiscAmt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTotalDiscAmt.Name = "lblTotalDiscAmt";
            this.lblTotalDiscAmt.Size = new System.Drawing.Size(52, 22);
            this.lblTotalDiscAmt.TabIndex = 17;
            this.lblTotalDiscAmt.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(728, 616);
            this.label9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 22);
            this.label9.TabIndex = 16;
            this.label9.Text = "Total Discount :";
            // 
            // lblDisc1Amt
            // 
            this.lblDisc1Amt.AutoSize = true;
            this.lblDisc1Amt.Font = new System.Drawing.Font("Lucida Fax", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisc1Amt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDisc1Amt.Location = new System.Drawing.Point(179, 620);
            this.lblDisc1Amt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDisc1Amt.Name = "lblDisc1Amt";
            this.lblDisc1Amt.Size = new System.Drawing.Size(43, 18);
            this.lblDisc1Amt.TabIndex = 19;
            this.lblDisc1Amt.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Lucida Fax", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label10.Location = new System.Drawing.Point(14, 620);
            this.label10.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(157, 18);
            this.label10.TabIndex = 18;
            this.label10.Text = "Total Disc-1 Amt. :";
            // 
            // lblDisc2Amt
            // 
            this.lblDisc2Amt.AutoSize = true;
            this.lblDisc2Amt.Font = new System.Drawing.Font("Lucida Fax", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisc2Amt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDisc2Amt.Location = new System.Drawing.Point(569, 620);
            this.lblDisc2Amt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDisc2Amt.Name = "lblDisc2Amt";
            this.lblDisc2Amt.Size = new System.Drawing.Size(43, 18);
            this.lblDisc2Amt.TabIndex = 21;
            this.lblDisc2Amt.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Lucida Fax", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label12.Location = new System.Drawing.Point(404, 620);
            this.label12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(157, 18);
            this.label12.TabIndex = 20;
            this.label12.Text = "Total Disc-2 Amt. :";
            // 
            // fmSoldDiscountDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblDisc2Amt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblDisc1Amt);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblTotalDiscAmt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSoldDiscountDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sold Discount Detail";
            this.Load += new System.EventHandler(this.fmProductPartyWiseSaleWithValue_Load);
            this.Shown += new System.EventHandler(this.fmSoldDealDetail_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSoldDealDetail_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
