/*
 * Lists cancelled sale bills between two dates and lets the user re-create one of them once stock
 * allows it. The constructor builds the header, a firm picker (only when several firms exist), and
 * hidden paper-size and export overlays. It also wires the report buttons. Load adds the grid
 * columns and locks the form until a firm is picked. Show checks the dates and fills the grid. A
 * click on the Re-create button merges the F_QNT quantities into the bill lines and checks stock
 * for every line before changing anything, then adjusts stock, clears the cancel flag and reloads.
 * BNAME_ID and F_STTYPE are shared by the query and the print code, and objSbt.ID links the cell
 * click to addFeeDealQnt.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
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
    public partial class fmListOfCancelBill : Form
    {
        /// <summary>
        /// These panels are created in code in the constructor, not by the designer, so they are
        /// added to Controls there.
        /// </summary>
        GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        GstBilling.UcCommon.ucExport pnlExport;
        
        /// <summary>
        /// objSbt carries the id of the bill being re-created, and objSpt and objPpt are reused for
        /// every query, with SBT_ID or F_RECSTO set before each call.
        /// </summary>
        GstBilling.DbClass.SBT objSbt = new GstBilling.DbClass.SBT();
        GstBilling.DbClass.SPT objSpt = new SPT();
        GstBilling.DbClass.PPT objPpt = new PPT();

        /// <summary>
        /// BNAME_ID 0 means no firm filter in fillGrid, and F_STTYPE null means no firm type is
        /// known.
        /// </summary>
        private char? F_STTYPE = null;
        private int BNAME_ID = 0;
        
        public fmListOfCancelBill()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "List Of Cancel Bill";

            // The picker appears only when more than one firm row exists; with one firm its id and
            // type are taken at once and the form never locks.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;

                // The picker is centred on the form, e.g. a 400-wide panel on this 1016-wide
                // borderless form gets x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // The paper-size and export overlays stay hidden until Print or Export opens them, and
            // the Escape handler hides them again.
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;
        }

        /// <summary>
        /// Focus goes to the first export button so the keyboard can pick a format at once.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// PDF output always uses paper size 12 and prints the rows in the grid as last filled, not
        /// a fresh query, so changing the dates without pressing Show leaves the old rows.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveReport = new SaveFileDialog();
            saveReport.Filter = "PDF File (.PDF)|*.PDF";
            if (saveReport.ShowDialog() == DialogResult.OK)
            {
                Printing.DayBook.clsListOfCancelBillPrint objPrint = new Printing.DayBook.clsListOfCancelBillPrint();
                objPrint.STDT = dtStdt.Value;
                objPrint.ENDDT = dtEndDt.Value;
                objPrint.BNAME_ID = BNAME_ID;
                objPrint.PAPER_SIZE = 12;
                objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.savePdf(objPrint.genratePrn(), saveReport.FileName);

                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Print only opens the size choice; printing happens in the 6, 8 or 12 inch handlers
        /// through printBill.
        /// </summary>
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
            dtStdt.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtStdt.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            dtStdt.Focus();
        }

        /// <summary>
        /// Builds the same print object as the PDF export, but with the chosen size (6, 8 or 12)
        /// and sends it to the printer.
        /// </summary>
        private void printBill(int paperSize)
        {
            Printing.DayBook.clsListOfCancelBillPrint objPrint = new Printing.DayBook.clsListOfCancelBillPrint();
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            objPrint.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dates are compared without their time, so the same start and end day passes, while an
        /// end date one day before the start is rejected.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        /// <summary>
        /// The firm name is appended to the title, the chosen firm's type and id are stored, and a
        /// firm id of 0 clears the type. The form that Load disabled is then enabled again.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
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

        /// <summary>
        /// CellClick finds the button by the column name "Re-create" and reads the hidden id and
        /// typ cells, so these names must stay in step with it. The button goes in at index 4,
        /// right after pname.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Party Name/Address");

            GridClass.clsGridAddColumn.ButtonColumnInsert(gridMain, 4, "Re-create");
            gridMain.Columns.Add("id", "");
            gridMain.Columns.Add("typ", "");
            
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;

            gridMain.Columns["sl"].Width = 40;
            gridMain.Columns["billNo"].Width = 100; 
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["pname"].Width = 630;
            gridMain.Columns["id"].Visible = false;
            gridMain.Columns["typ"].Visible = false;


            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.DefaultCellStyle.BackColor = Color.FromArgb(242, 255, 240);
            
        }

        private void fmListOfCancelBill_Load(object sender, EventArgs e)
        {
            // Only the start date gets a default here; the end date keeps the value it already
            // has.
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            // pnlFirmList is non-null only in the multi-firm case, so a single-firm form goes
            // straight to the date field.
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

        /// <summary>
        /// Clears the grid first, so an empty result leaves no stale rows behind the message.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            StringBuilder strSql = new StringBuilder();
            // The date is turned into dd/mm/yyyy text by CONVERT style 103, and party name and
            // address are joined with a comma.
            strSql.Append("SELECT SBT.F_BILLTYPE,SBT.ID,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR FROM SBT LEFT OUTER JOIN AMS ON SBT.AMS_ID = AMS.ID ");
            strSql.Append(" WHERE ");
            strSql.Append(" SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");

            strSql.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                strSql.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // Only the six whole-sale, distribution and retail bill types are listed; together
            // with F_CANCEL=1, a bill drops off the list once it is re-created.
            strSql.Append(" AND (SBT.F_BILLTYPE='" +
                          clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" +
                          clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" +
                          clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "' OR SBT.F_BILLTYPE='" +
                          clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "' OR SBT.F_BILLTYPE='" +
                          clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" +
                          clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "' ) ");
            strSql.Append(" AND SBT.F_CANCEL=1 ORDER BY SBT.ID DESC");

            DataTable dtList = DbClass.clsQueryClass.getDataTable(strSql.ToString());

            if (dtList.Rows.Count > 0)
            {
                for (int i = 0; i < dtList.Rows.Count; i++)
                {
                    DataRow dr = dtList.Rows[i];
                    gridMain.Rows.Add();
                    DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The serial number is the 1-based position in the result, e.g. the third row
                    // shows 3; because of ORDER BY ID DESC, 1 is the newest bill.
                    row.Cells["sl"].Value = (i + 1);
                    row.Cells["billNo"].Value = dr["BILL_NO"];
                    row.Cells["date"].Value = dr["F_DATE"];
                    row.Cells["pname"].Value = dr["ADR"];
                    row.Cells["id"].Value = dr["ID"];
                    row.Cells["typ"].Value = dr["F_BILLTYPE"];
                }
                gridMain.PerformLayout();
                gridMain.Focus();
            }
            else
            {
                this.ShowMessage("There Are No Cancel Bill Found Between Date...");
            }
        }

        /// <summary>
        /// Escape closes the export overlay first, then the paper-size overlay, and closes the form
        /// only when neither is open. KeyPreview lets the form see the key even while a child
        /// control has focus.
        /// </summary>
        private void fmListOfCancelBill_KeyDown(object sender, KeyEventArgs e)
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

        private void fmListOfCancelBill_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }

        private void gridMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header row or header column gives an index of -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            string ColName = gridMain.Columns[e.ColumnIndex].Name;
            if (ColName == "Re-create")
            {
                objSbt.ID = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["id"].Value);
                // The bill type is the first character of the hidden typ text.
                char F_BILLTYPE = gridMain.Rows[e.RowIndex].Cells["typ"].Value.ToString()[0];
                DialogResult dr;
                dr = System.Windows.Forms.MessageBox.Show("Are You Sure Want To Re-Create This Bill?",
                                "Confirm", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // The stock check covers every line before any stock is changed, so a shortage
                    // leaves stock and bill untouched. After that, stock is adjusted, addBySbtId
                    // runs, the cancel flag is cleared and the grid reloads.
                    objSpt.SBT_ID = objSbt.ID;
                    DataTable dt = objSpt.getSqntRecstoBySbtId();
                    dt = addFeeDealQnt(dt);
                    if (IsStock(dt, F_BILLTYPE))
                    {
                        revertStockOnBillCancel(dt, F_BILLTYPE);
                        clsSaleFatEntry.addBySbtId(objSbt.ID);
                        objSbt.F_CANCEL = false;
                        objSbt.CancelBill();

                        MessageBox.Show("Selected Bill Re-created Successfully.", "List Of Cancel Bill",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fillGrid();
                    }
                    else
                    {
                        this.ShowMessage("Insufficient Stock, Unable To Re-create.");
                    }
                }
            }
        }

        /// <summary>
        /// Returns false at the first line whose current stock is below S_QNT, e.g. stock 5 against
        /// S_QNT 6. Retail bill types use the retail stock query, and an empty table returns true.
        /// </summary>
        private bool IsStock(DataTable dt, char billType)
        {
            bool isStock = true;
            foreach (DataRow dr in dt.Rows)
            {
                objPpt.F_RECSTO = Convert.ToInt32(dr["F_RECSTO"]);
                decimal currentStock = 0;
                if (billType == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL || billType == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST)
                {
                    currentStock = objPpt.getCurrentStcokByRecsto_Retail();
                }
                else
                {
                    currentStock = objPpt.getCurrentStcokByRecsto();
                }
                if (currentStock < Convert.ToDecimal(dr["S_QNT"]))
                {
                    isStock = false;
                    break;
                }
            }
            return isStock;
        }

        /// <summary>
        /// For retail types, S_QNT is divided by the F_UNIT that GetPPTDetailBy_Recsto loads, e.g.
        /// 24 / 12 = 2. Other types pass S_QNT unchanged to updateStockNF.
        /// </summary>
        private void revertStockOnBillCancel(DataTable dt, char billType)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objPpt.F_RECSTO = Convert.ToInt32(dt.Rows[i]["F_RECSTO"]);
                if (billType == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL ||
                    billType == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST)
                {
                    objPpt.GetPPTDetailBy_Recsto();
                    objPpt.F_QNT13 = Convert.ToDecimal(dt.Rows[i]["S_QNT"]) / objPpt.F_UNIT;
                }
                else
                {
                    objPpt.F_QNT13 = Convert.ToDecimal(dt.Rows[i]["S_QNT"]);
                }
                objPpt.updateStockNF();
            }
        }

        /// <summary>
        /// Adds each whole-number F_QNT to S_QNT on every row with the same F_RECSTO, e.g. 10 + 2 =
        /// 12. Null values, and values such as "2.5" that int.TryParse rejects, are skipped.
        /// </summary>
        private DataTable addFeeDealQnt(DataTable dt)
        {
            // The ReadOnly flag on the column is cleared so that S_QNT can be written.
            dt.Columns["S_QNT"].ReadOnly = false;
            // This reads objSbt.ID, so it only works after CellClick has set the id.
            objSpt.SBT_ID = objSbt.ID;
            DataTable dtFeeQnt = objSpt.getFqntRecstoBySbtId();

            foreach (DataRow dr in dtFeeQnt.Rows)
            {
                string feeQnt = "";
                if (dr["F_QNT"] != DBNull.Value)
                    feeQnt = dr["F_QNT"].ToString();

                int fee_qnt;
                bool isFeeQnt = int.TryParse(feeQnt, out fee_qnt);
                if (isFeeQnt)
                {
                    int FRECSTO = Convert.ToInt32(dr["F_RECSTO"]);
                    foreach (DataRow wdr in dt.Rows)
                    {
                        if (Convert.ToInt32(wdr["F_RECSTO"]) == FRECSTO)
                        {
                            wdr["S_QNT"] = Convert.ToDecimal(wdr["S_QNT"]) + fee_qnt;
                        }
                    }
                }
            }
            // Commits the edited rows so the table passes on plain current values to IsStock and
            // revertStockOnBillCancel.
            dt.AcceptChanges();
            return dt;
        }
    }
}
