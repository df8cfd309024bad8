/*
 * Lists cancelled sale bills for a chosen date range and firm, and can re-create a selected bill
 * after checking stock. The constructor builds overlay panels for firm choice, paper size and
 * export. Load adds the grid columns and, when a firm must be picked, disables the form until the
 * picker raises its select event, which sets BNAME_ID and F_STTYPE. Show checks the dates and
 * refills the grid from SBT rows flagged F_CANCEL=1. The Re-create button runs addFeeDealQnt,
 * IsStock, revertStockOnBillCancel and updateSptNewRecsto in that order, all keyed on objSbt.ID
 * set by the click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.UcCommon;
using GstBilling.CustomControl;
using GstBilling.Printing.DayBook;

namespace GstBilling.DatabaseTools
{
    public class fmListOfCancelBillNoStock : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;

        /// <summary>
        /// These three objects are reused for every re-create; objSbt.ID, set in the cell click, is
        /// the bill id the helpers read back, so it must be assigned before any of them run.
        /// </summary>
        SBT objSbt = new SBT();
        SPT objSpt = new SPT();
        PPT objPpt = new PPT();

        /// <summary>
        /// Null when no firm filter applies (BNAME_ID 0); otherwise the value from the firm picker
        /// or the single-firm lookup.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Zero means all firms: fillGrid then adds no BNAME_ID condition.
        /// </summary>
        int BNAME_ID;

        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private customDtTmPick dtEndDt;
        private Label label4;
        private customDtTmPick dtStdt;
        private Label label5;
        private ucReportButton pnlReportBtn;

        public fmListOfCancelBillNoStock()
        {
            InitializeComponent();
            //Title
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "List Of Cancel Bill(Recsto Shift)";

            // With more than one firm row the user must pick a firm first; with one row its id and
            // type are read at once and no picker exists, so pnlFirmList stays null.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                //=============Firm Panel List Show===========//
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centred using the form size set by InitializeComponent, which must run first;
                // the same centring is used for the other overlays.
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

            //Paper Size
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();

            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            //Export
            pnlExport = new ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();

            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            // pnlReportBtn is created in InitializeComponent, so these handlers can only be
            // attached after that call.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        /// <summary>
        /// Shows the export overlay on top with the Excel button focused; Escape in the KeyDown
        /// handler hides it again.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "PDF File (.PDF)|*.PDF";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                clsListOfCancelBillPrint billPrint = new clsListOfCancelBillPrint();

                billPrint.STDT = dtStdt.Value;
                billPrint.ENDDT = dtEndDt.Value;
                billPrint.BNAME_ID = BNAME_ID;
                // PDF output always uses the 12-inch layout, while printing asks for a size.
                billPrint.PAPER_SIZE = 12;
                // The rows come from the grid as last filled, while the dates are read from the
                // pickers at click time.
                billPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                clsSaveFiles.savePdf(billPrint.genratePrn(), saveFileDialog1.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the paper size chooser; each size button hides it, prints and returns focus to the
        /// start date.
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
        /// Builds the print object from the date pickers, the current firm id, the given width (6,
        /// 8 or 12) and a table copied from the grid, then sends it to the printer.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsListOfCancelBillPrint billPrint = new clsListOfCancelBillPrint();

            billPrint.STDT = dtStdt.Value;
            billPrint.ENDDT = dtEndDt.Value;
            billPrint.BNAME_ID = BNAME_ID;
            billPrint.PAPER_SIZE = paperSize;
            billPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            billPrint.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Compares dates only, so equal start and end dates are accepted as a one-day range.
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
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A picker result of 0 means all firms, so the type is cleared to match.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            dtStdt.Focus();
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
        }

        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Party Name/Address");
            // The button column is inserted at position 4, after the party column, ahead of the
            // hidden id column added next.
            clsGridAddColumn.ButtonColumnInsert(gridMain, 4,  "Re-create");
            gridMain.Columns.Add("id", "");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;

            gridMain.Columns["sl"].Width = 40;
            gridMain.Columns["billNo"].Width = 100;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["pname"].Width = 630;

            // Hidden but required: the re-create click reads the bill's SBT.ID from this cell.
            gridMain.Columns["id"].Visible = false;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.DefaultCellStyle.BackColor = Color.FromArgb(242, 255, 240);
        }

        private void fmListOfCancelBill_Load(object sender, EventArgs e)
        {
            gridColumn();

            // While the firm picker is showing, the form is disabled and the picker re-enabled
            // after it so only the picker stays usable; focus moves to the dates after a firm is
            // chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
                return;
            }

            dtStdt.Focus();
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            StringBuilder sb = new StringBuilder();
            // Joins each bill to its party, formats the date as dd/mm/yyyy (style 103) and joins
            // party name and address with a comma into ADR.
            sb.Append("SELECT SBT.ID,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR FROM   SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID AND SBT.AMS_ID = AMS.ID ");
            sb.Append(" WHERE ");
            // BETWEEN is inclusive at both ends; the dates are written into the SQL text as their
            // DateTime strings.
            sb.Append(" SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            sb.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                sb.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // Only cancelled bills, newest id first, so the serial number 1 is the most recent
            // one.
            sb.Append(" AND SBT.F_CANCEL=1 ORDER BY SBT.ID DESC");

            DataTable dtPartyWise = clsQueryClass.getDataTable(sb.ToString());

            if (dtPartyWise.Rows.Count > 0)
            {
                for (int index = 0; index < dtPartyWise.Rows.Count; index++)
                {
                    DataRow row = dtPartyWise.Rows[index];

                    gridMain.Rows.Add();
                    DataGridViewRow R1 = gridMain.Rows[gridMain.Rows.Count - 1];

                    // Serial numbers are 1-based, following the query order.
                    R1.Cells["sl"].Value = index + 1;
                    R1.Cells["billNo"].Value = row["BILL_NO"];
                    R1.Cells["date"].Value = row["F_DATE"];
                    R1.Cells["pname"].Value = row["ADR"];
                    R1.Cells["id"].Value = row["ID"];

                }
                gridMain.Focus();
            }
            else
            {
                this.ShowMessage("There Are No Cancel Bill Found Between Date.");
            }
        }

        private void fmListOfCancelBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    return;
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    return;
                }
                this.Close();
            }
        }

        private void fmListOfCancelBill_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }

        //Recreate Selected Bill
        private void gridMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers give a negative index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string columnName = gridMain.Columns[e.ColumnIndex].Name;
            if (columnName == "Re-create")
            {
                // Stored before the confirm box; if the user answers No, nothing else runs.
                objSbt.ID = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["id"].Value);
                DialogResult dialogResult = MessageBox.Show("Are You Sure Want To Re-Create This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    objSpt.SBT_ID = objSbt.ID;
                    DataTable dt = objSpt.getSqntRecstoBySbtId();
                    // Quantities from F_QNT rows are added to S_QNT before the stock check, so
                    // stock must cover both.
                    dt = addFeeDealQnt(dt);

                    // IsStock adds and fills NEW_RECSTO, which the two following calls read, so it
                    // must run first; on failure no stock or SPT row is changed.
                    if (IsStock(dt))
                    {
                        revertStockOnBillCancel(dt);
                        updateSptNewRecsto(dt);
                        // After stock and SPT rows are updated, the sale entry is added back for
                        // this bill and the cancel flag is cleared, then the grid is refilled so
                        // the bill drops off the list.
                        clsSaleFatEntry.addBySbtId(objSbt.ID);
                        objSbt.F_CANCEL = false;
                        objSbt.CancelBill();
                        MessageBox.Show("Selected Bill Re-created Successfully.", "List Of Cancel Bill", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        fillGrid();
                    }
                    else
                    {
                        this.ShowMessage("Insufficient Stock,Unable To Re-create.");
                    }
              }
            }
        }

        /// <summary>
        /// For each line, compares current stock on its receipt with S_QNT: if enough, NEW_RECSTO
        /// keeps F_RECSTO; if short, asks for another receipt holding the full quantity. Example:
        /// S_QNT 5, stock 3, lookup returns 42, so NEW_RECSTO is 42. A result of 0 shows the
        /// product id and name, sets the result false and leaves NEW_RECSTO empty, but the loop
        /// goes on so every short item is reported. The column is added to the table passed in,
        /// which is freshly read on each click.
        /// </summary>
        private bool IsStock(DataTable dt)
        {
            dt.Columns.Add("NEW_RECSTO", typeof(int));
            DataRow row;
            Boolean isOK = true;
            for (int index = 0; index < dt.Rows.Count; index++)
            {
                row = dt.Rows[index];
                objPpt.F_RECSTO = Convert.ToInt32(row["F_RECSTO"]);
                objPpt.GetPPTDetailBy_Recsto();
                decimal qnt = objPpt.getCurrentStcokByRecsto();
                if (qnt < Convert.ToDecimal(row["S_QNT"]))
                {
                    objPpt.P_QNT = Convert.ToDecimal(row["S_QNT"]);
                    int recsto = objPpt.getRecstoOfGivenStockQnt();
                    if (recsto == 0)
                    {
                        MessageBox.Show(objPpt.PMS_ID + " : " + objPpt.P_NAME);
                        isOK = false;
                    }
                    else
                    {
                        row["NEW_RECSTO"] = recsto;
                    }
                }
                else
                {
                    row["NEW_RECSTO"] = row["F_RECSTO"];
                }
            }
            return isOK;
        }

        /// <summary>
        /// For each line, passes the chosen receipt (NEW_RECSTO) and the line quantity to
        /// updateStockNF, one call per row.
        /// </summary>
        private void revertStockOnBillCancel(DataTable dt)
        {
            for (int index = 0; index < dt.Rows.Count; index++)
            {
                objPpt.F_RECSTO = Convert.ToInt32(dt.Rows[index]["NEW_RECSTO"]);
                objPpt.F_QNT13 = Convert.ToDecimal(dt.Rows[index]["S_QNT"]);
                objPpt.updateStockNF();
            }
        }

        /// <summary>
        /// For each line, records on the bill's SPT row the move from its old receipt to
        /// NEW_RECSTO; rows whose receipt did not change are written too, with both values equal.
        /// </summary>
        private void updateSptNewRecsto(DataTable dt)
        {
            for (int index = 0; index < dt.Rows.Count; index++)
            {
                objSpt.SBT_ID = objSbt.ID;
                objSpt.F_RECSTO = Convert.ToInt32(dt.Rows[index]["F_RECSTO"]);
                objSpt.NEW_RECSTO = Convert.ToInt32(dt.Rows[index]["NEW_RECSTO"]);
                objSpt.updateNewRecsto();
            }
        }

        /// <summary>
        /// Reads the bill's F_QNT rows and adds each whole-number quantity to every S_QNT row with
        /// the same receipt. Example: S_QNT 10 and F_QNT "2" on that receipt give 12. Values that
        /// do not parse as int, such as "1.5", are skipped. The same table is returned after
        /// AcceptChanges.
        /// </summary>
        private DataTable addFeeDealQnt(DataTable dt)
        {
            objSpt.SBT_ID = objSbt.ID;
            DataTable dtFqnt = objSpt.getFqntRecstoBySbtId();
            DataRow row;
            for (int index = 0; index < dtFqnt.Rows.Count; index++)
            {
                // DBNull becomes an empty string so TryParse fails and the row is skipped.
                string s = dtFqnt.Rows[index]["F_QNT"] == DBNull.Value ? "" : dtFqnt.Rows[index]["F_QNT"].ToString();
                int qnt;
                Boolean isQnt = int.TryParse(s, out qnt);
                if (isQnt)
                {
                    int fRecsto = Convert.ToInt32(dtFqnt.Rows[index]["F_RECSTO"]);
                    for (int index2 = 0; index2 < dt.Rows.Count; index2++)
                    {
                        row = dt.Rows[index2];
                        if (Convert.ToInt32(row["F_RECSTO"]) == fRecsto)
                        {
                            row["S_QNT"] = Convert.ToDecimal(row["S_QNT"]) + qnt;
                        }
                    }
                }
            }
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Standard designer disposal of the components container.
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
        /// Designer layout: both pickers are limited from 2020 to 2050, and KeyPreview lets the
        /// form's KeyDown handler see Escape before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.dtEndDt = new customDtTmPick();
            this.dtStdt = new customDtTmPick();
            this.pnlReportBtn = new ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            //
            // gridMain
            //
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(4, 99);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1008, 538);
            this.gridMain.TabIndex = 5;
            this.gridMain.CellClick += new DataGridViewCellEventHandler(this.gridMain_CellClick);
            //
            // pnlHead2
            //
            this.pnlHead2.BackColor = SystemColors.Info;
            this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new Font("Verdana", 10.5F);
            this.pnlHead2.Location = new Point(103, 45);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(810, 48);
            this.pnlHead2.TabIndex = 4;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(269, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(24, 15);
            this.label5.Name = "label5";
            this.label5.Size = new Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            //
            // dtEndDt
            //
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Format = DateTimePickerFormat.Custom;
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new Point(348, 11);
            this.dtEndDt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new Size(115, 25);
            this.dtEndDt.TabIndex = 3;
            //
            // dtStdt
            //
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Format = DateTimePickerFormat.Custom;
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new Point(123, 11);
            this.dtStdt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new Size(115, 25);
            this.dtStdt.TabIndex = 2;
            //
            // pnlReportBtn
            //
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new Point(471, 6);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(313, 34);
            this.pnlReportBtn.TabIndex = 8;
            //
            // fmListOfCancelBillNoStock
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmListOfCancelBill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "List Of Cancel Bill";
            this.Load += new EventHandler(this.fmListOfCancelBill_Load);
            this.Shown += new EventHandler(this.fmListOfCancelBill_Shown);
            this.KeyDown += new KeyEventHandler(this.fmListOfCancelBill_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
