/*
 * Lists credit-note rows (F_CRNOTE not null) for a date range, optionally narrowed to one party
 * and one firm, with either an IGST column or CGST and SGST columns. The constructor adds overlay
 * panels for firm choice (only with several firms), party lookup, paper size and export, and wires
 * the report buttons to them. Show checks the dates, getDataFromDb builds and runs a grouped
 * query, and fillGrid writes the result into the grid. Print, PDF and Excel all read their data
 * back from the grid, so they output whatever the last Show left there. IsIgst decides which
 * column names gridColumn creates, which the query selects and which cells fillGrid writes, so all
 * three must see the same value.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.DayBook;
using GstBilling.UserCustomControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using GstBilling.CSV.DayBook;
using GstBilling;

namespace GstBilling.DayBook
{
    public partial class fmCreditNoteDetail2 : Form
    {
        /// <summary>
        /// False gives CGST and SGST columns and true gives one IGST column; only
        /// cmbLocalExup_SelectedIndexChanged sets it, with index 0 giving false.
        /// </summary>
        private bool IsIgst;
        /// <summary>
        /// Taken from the firm that is chosen, and set back to null when the firm picker returns
        /// BNAME_ID 0.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Zero adds no firm filter to the query; any other value limits rows to RPT.BNAME_ID equal
        /// to it.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// Holds the party picked from pnlPartyList; its ID filters the query only while the party
        /// text box is also non-empty.
        /// </summary>
        private AMS objAms = new AMS();
        /// <summary>
        /// Reused for every print and PDF; setDataToPrintClass loads fresh grid data into it before
        /// each use.
        /// </summary>
        private clsCreditNoteDetail2Print objPrint = new clsCreditNoteDetail2Print();

        public fmCreditNoteDetail2()
        {
            this.InitializeComponent();
            // The header panel is built here rather than in InitializeComponent, so it is added
            // after the designer controls.
            this.pnlTitle = new ucFormHeaderPanel();
            base.Controls.Add(this.pnlTitle);
            this.pnlTitle.LblTitle.Text = "Credit Note Detail";
            // With more than one firm row, the firm picker opens at once and Load keeps the rest
            // of the form disabled until a firm is chosen.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlFirmList = new ucFirmSelectSingle();
                this.pnlFirmList.IsMultiFirm = true;
                // Centres the overlay on the form; for a form 1016 wide and a panel 400 wide, x =
                // (1016 - 400) / 2 = 308.
                this.pnlFirmList.Location = new Point((base.Width - this.pnlFirmList.Width) / 2, (base.Height - this.pnlFirmList.Height) / 2);
                base.Controls.Add(this.pnlFirmList);
                this.pnlFirmList.Show();
                this.pnlFirmList.BringToFront();
                this.pnlFirmList.onItemSelect += new EventHandler(this.pnlFirmList_onItemSelect);
            }
            else
            {
                // With a single firm there is nothing to choose, so the firm id and its state type
                // are read directly.
                this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                this.F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
            }
            this.pnlPartyList = new ucPartyListSimple();
            this.pnlPartyList.Location = new Point((base.Width - this.pnlPartyList.Width) / 2, (base.Height - this.pnlPartyList.Height) / 2);
            base.Controls.Add(this.pnlPartyList);
            // Links the picker to the party text box.
            this.pnlPartyList.ctr = this.txtPartyName;
            this.pnlPartyList.Hide();
            this.pnlPartyList.onItemSelect += new EventHandler(this.pnlPartyList_onItemSelect);
            this.pnlPaperSize = new UcCommon.ucPaperSize();
            this.pnlPaperSize.Location = new Point((base.Width - this.pnlPaperSize.Width) / 2, (base.Height - this.pnlPaperSize.Height) / 2);
            base.Controls.Add(this.pnlPaperSize);
            this.pnlPaperSize.Hide();
            this.pnlPaperSize.Btn6Inch.Click += new EventHandler(this.Btn6Inch_Click);
            this.pnlPaperSize.Btn8Inch.Click += new EventHandler(this.Btn8Inch_Click);
            this.pnlPaperSize.Btn12Inch.Click += new EventHandler(this.Btn12Inch_Click);
            this.pnlExport = new UcCommon.ucExport();
            this.pnlExport.Location = new Point((base.Width - this.pnlExport.Width) / 2, (base.Height - this.pnlExport.Height) / 2);
            base.Controls.Add(this.pnlExport);
            this.pnlExport.Hide();
            this.pnlExport.BtnExcel.Click += new EventHandler(this.BtnExcel_Click);
            this.pnlExport.BtnPdf.Click += new EventHandler(this.BtnPdf_Click);
            this.pnlReportBtn.BtnShow.Click += new EventHandler(this.BtnShow_Click);
            this.pnlReportBtn.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            this.pnlReportBtn.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            this.pnlReportBtn.BtnExport.Click += new EventHandler(this.BtnExport_Click);
        }

        /// <summary>
        /// Opens the export chooser on top, with Excel focused so Enter picks it.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            this.pnlExport.Show();
            this.pnlExport.BringToFront();
            this.pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// Asks for a target file; the PDF is rendered with the 12-inch layout of the print class.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF File (.PDF)|*.PDF";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Refreshes the print class from the grid before rendering, so the PDF matches
                // what is on screen.
                this.setDataToPrintClass();
                clsSaveFiles.savePdf(this.objPrint.genratePrn(12), saveFileDialog.FileName);
                this.pnlExport.Hide();
                this.dtStdt.Focus();
            }
        }

        /// <summary>
        /// Builds the Excel file from a copy of the grid, taking the same IsIgst and firm values
        /// that shaped the grid.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel File (.xlsx)|*.xlsx";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                clsCreditNoteDetail2Csv csv = new clsCreditNoteDetail2Csv
                {
                    IsIgst = this.IsIgst,
                    BNAME_ID = this.BNAME_ID,
                    dtData = clsDataTableWork.GetDataTableFromGrid(this.gridMain)
                };
                clsSaveFiles.saveExcel(csv.genrateCsv(), saveFileDialog.FileName);
                this.pnlExport.Hide();
                this.dtStdt.Focus();
            }

        }

        /// <summary>
        /// Opens the paper size chooser; the chosen button then prints through printBill.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Show();
            this.pnlPaperSize.BringToFront();
            this.pnlPaperSize.Btn6Inch.Focus();
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(12);
            this.dtStdt.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(8);
            this.dtStdt.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(6);
            this.dtStdt.Focus();
        }

        /// <summary>
        /// paperSize is 6, 8 or 12, one value per paper size button.
        /// </summary>
        private void printBill(int paperSize)
        {
            this.setDataToPrintClass();
            this.objPrint.printToPrinter(paperSize);
        }

        /// <summary>
        /// Copies the current grid rows, firm id and tax mode into the print class; it must run
        /// before any print or PDF output.
        /// </summary>
        private void setDataToPrintClass()
        {
            this.objPrint.dt = clsDataTableWork.GetDataTableFromGrid(this.gridMain);
            this.objPrint.BNAME_ID = this.BNAME_ID;
            this.objPrint.IS_IGST = this.IsIgst;
        }


        private void BtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Compares date parts only, so a range of one day with equal start and end dates is
        /// accepted.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime date = this.dtEndDt.Value;
            if (date.Date < this.dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                this.dtEndDt.Focus();
            }
            else
            {
                this.getDataFromDb();
            }
        }


        /// <summary>
        /// Loads the party by ID and shows name and address joined by a comma, then moves focus to
        /// Show.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            this.objAms.ID = this.pnlPartyList.objAms.ID;
            this.objAms.GetAMSDetailByID();
            this.txtPartyName.Text = this.objAms.A_NAME + "," + this.objAms.A_ADR;
            this.pnlReportBtn.BtnShow.Focus();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the chosen firm name in brackets to the title.
            this.pnlTitle.LblTitle.Text = this.pnlTitle.LblTitle.Text + " (" + this.pnlFirmList.FIRM_NAME + ")";
            this.F_STTYPE = this.pnlFirmList.F_STTYPE;
            this.BNAME_ID = this.pnlFirmList.BNAME_ID;
            if (this.BNAME_ID == 0)
            {
                this.F_STTYPE = null;
            }
            // Re-enables the controls that Load disabled while the firm picker was open.
            this.Enable(true);
            this.dtStdt.Focus();
        }

        /// <summary>
        /// Rebuilds every column for the current tax mode; it must run whenever IsIgst changes,
        /// because fillGrid writes cells by these column names.
        /// </summary>
        private void gridColumn()
        {
            this.gridMain.Columns.Clear();
            this.gridMain.Columns.Add("sl", "Sr.No.");
            this.gridMain.Columns.Add("pname", "Party Name");
            this.gridMain.Columns.Add("gstin", "GSTIN");
            this.gridMain.Columns.Add("cn", "CN NO.");
            this.gridMain.Columns.Add("cndt", "CN DATE");
            this.gridMain.Columns.Add("billno", "BILL NO.");
            this.gridMain.Columns.Add("billdt", "BILL DATE");
            this.gridMain.Columns.Add("taxval", "TAXABLE VALUE");
            this.gridMain.Columns.Add("gstrate", "GST RATE");
            // The tax mode decides whether one IGST column or two CGST and SGST columns follow the
            // rate.
            if (this.IsIgst)
            {
                this.gridMain.Columns.Add("igst", "IGST");
            }
            else
            {
                this.gridMain.Columns.Add("cgst", "CGST");
                this.gridMain.Columns.Add("sgst", "SGST");
            }

            clsGridDesign.GridDesign_Purchase_FillColumn(this.gridMain, false);
            this.gridMain.ReadOnly = true;
            this.gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["taxval"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["gstrate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (this.IsIgst)
            {
                this.gridMain.Columns["igst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                this.gridMain.Columns["cgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMain.Columns["sgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Non-blank text refills the party list, limited to ALL_DEBTOR parties; blank text hides
        /// the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPartyName.Text.Trim() != "")
            {
                this.pnlPartyList.fillList(this.txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
            }
            else
            {
                this.pnlPartyList.Hide();
            }
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the open party list so a party can be picked by keyboard.
            if (e.KeyCode == Keys.Down)
            {
                this.pnlPartyList.Focus();
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.pnlPartyList.Hide();
                }
            }
        }

        /// <summary>
        /// Starts the range at clsStaticMember.STDT; the end picker keeps its own value.
        /// </summary>
        private void fmCreditNoteDetail_Load(object sender, EventArgs e)
        {
            this.dtStdt.Value = clsStaticMember.STDT;
            // Index 0 is Intra State; setting it fires the change handler, which sets IsIgst to
            // false and builds the columns.
            this.cmbLocalExup.SelectedIndex = 0;
            this.gridColumn();
            // While the firm picker is still showing, only it stays usable until a firm is picked.
            if ((this.pnlFirmList != null) && this.pnlFirmList.Visible)
            {
                this.Enable(false);
                this.pnlFirmList.Enable(true);
            }
            else
            {
                this.dtStdt.Focus();
            }
        }

        /// <summary>
        /// Clears the grid, then builds one query whose SELECT list and tail depend on the tax mode
        /// and the filters set on the form.
        /// </summary>
        private void getDataFromDb()
        {
            this.gridMain.Rows.Clear();
            StringBuilder sb = new StringBuilder();
            // Rows are grouped per party, GSTIN, invoice and credit note; taxable values and tax
            // amounts are summed and the rate is the largest in the group. Two lines on one credit
            // note with taxable 100 and 200 at CGST 9 plus SGST 9 give one row with TAXVAL 300 and
            // TAXRATE 18.
            if (this.IsIgst)
            {
                // Dates come back as text in style 103, which is dd/mm/yyyy, so the grid shows
                // them without any further formatting.
                sb.Append("SELECT AMS.A_NAME, AMS.A_GSTIN, RPT.F_CRNOTE,CONVERT(VARCHAR(10),RPT.F_CRDATE,103) AS F_CRDATE, RPT.F_INVNO,CONVERT(VARCHAR(10),RPT.F_INVDT,103) AS F_INVDT, SUM(RPT.F_GSTAMT) AS TAXVAL, MAX(RPT.F_IGSTRATE) AS TAXRATE, SUM(RPT.F_IGST) AS F_IGST FROM AMS INNER JOIN RPT ON AMS.ID = RPT.AMS_ID ");
            }
            else
            {
                sb.Append("SELECT AMS.A_NAME, AMS.A_GSTIN, RPT.F_CRNOTE,CONVERT(VARCHAR(10),RPT.F_CRDATE,103) AS F_CRDATE, RPT.F_INVNO,CONVERT(VARCHAR(10),RPT.F_INVDT,103) AS F_INVDT, SUM(RPT.F_GSTAMT) AS TAXVAL, MAX(RPT.F_SGSTRATE + RPT.F_CGSTRATE) AS TAXRATE, SUM(RPT.F_CGST) AS F_CGST,SUM(RPT.F_SGST) AS F_SGST FROM AMS INNER JOIN RPT ON AMS.ID = RPT.AMS_ID ");
            }
            sb.Append(" WHERE F_CRNOTE IS NOT NULL AND ");
            // BETWEEN includes both ends, so notes dated on the start or end day are listed.
            sb.Append(" RPT.F_CRDATE BETWEEN '" + this.dtStdt.Value.Date + "' AND '" + this.dtEndDt.Value.Date + "'");
            if ((this.objAms.ID != 0) && !string.IsNullOrEmpty(this.txtPartyName.Text))
            {
                sb.Append(" AND RPT.AMS_ID='" + this.objAms.ID + "'");
            }
            // Rows are always limited to clsStaticMember.M_ID, whatever other filters apply.
            sb.Append(" AND RPT.M_ID='" + clsStaticMember.M_ID + "'");
            if (this.BNAME_ID != 0)
            {
                sb.Append(" AND RPT.BNAME_ID='" + this.BNAME_ID + "'");
            }

            if (this.IsIgst)
            {
                // Keeps only rows not cancelled and of the given entry type, sorted by GSTIN and
                // then credit note number.
                sb.Append(" AND RPT.F_CANCEL=0 AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE + "' GROUP BY AMS.A_NAME, AMS.A_GSTIN, RPT.F_INVNO, RPT.F_INVDT, RPT.F_CRNOTE, RPT.F_CRDATE ORDER BY A_GSTIN,F_CRNOTE");
            }
            else
            {
                sb.Append(" AND RPT.F_CANCEL=0 AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE + "' GROUP BY AMS.A_NAME, AMS.A_GSTIN, RPT.F_INVNO, RPT.F_INVDT, RPT.F_CRNOTE, RPT.F_CRDATE ORDER BY A_GSTIN,F_CRNOTE");
            }
            DataTable table = clsQueryClass.getDataTable(sb.ToString());
            // With no rows, a message is shown and the grid stays empty after the earlier clear.
            if (table.Rows.Count > 0)
            {
                this.fillGrid(table);
            }
            else
            {
                this.ShowMessage("No Data Found.");
            }
        }

        /// <summary>
        /// Copies each result row into a new grid row numbered from 1, reading the tax columns that
        /// the current IsIgst mode selected in the query.
        /// </summary>
        private void fillGrid(DataTable dt)
        {
            int index = 0;
            while (index < dt.Rows.Count)
            {
                DataRow row = dt.Rows[index];
                this.gridMain.Rows.Add();
                // The new row is the last in the grid, since the grid has AllowUserToAddRows off
                // and no blank entry row.
                DataGridViewRow row2 = this.gridMain.Rows[this.gridMain.Rows.Count - 1];
                row2.Cells["sl"].Value = index + 1;
                row2.Cells["pname"].Value = row["A_NAME"];
                row2.Cells["gstin"].Value = row["A_GSTIN"];
                row2.Cells["cn"].Value = row["F_CRNOTE"];
                row2.Cells["cndt"].Value = row["F_CRDATE"];
                row2.Cells["billno"].Value = row["F_INVNO"];
                row2.Cells["billdt"].Value = row["F_INVDT"];
                row2.Cells["taxval"].Value = row["TAXVAL"];
                row2.Cells["gstrate"].Value = row["TAXRATE"];
                if (this.IsIgst)
                {
                    row2.Cells["igst"].Value = row["F_IGST"];
                }
                else
                {
                    row2.Cells["cgst"].Value = row["F_CGST"];
                    row2.Cells["sgst"].Value = row["F_SGST"];
                }
                index++;
            }
            this.gridMain.PerformLayout();
        }


        /// <summary>
        /// KeyPreview lets the form see keys first; Escape hides the party list, then the paper
        /// panel, then the export panel, one per press, and closes the form only when none is open.
        /// </summary>
        private void fmCreditNoteDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.pnlPartyList.Visible)
                {
                    this.pnlPartyList.Hide();
                }
                else
                {
                    if (this.pnlPaperSize.Visible)
                    {
                        this.pnlPaperSize.Hide();
                    }
                    else
                    {
                        if (this.pnlExport.Visible)
                        {
                            this.pnlExport.Hide();
                        }
                        else
                        {
                            base.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While suggestions are showing, leaving the text box moves focus into the list instead of
        /// the next control.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (this.pnlPartyList.Visible)
            {
                this.pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Focus is set again after the form is shown, because focus set during Load may not take
        /// effect.
        /// </summary>
        private void fmCreditNoteDetail_Shown(object sender, EventArgs e)
        {
            this.dtStdt.Focus();
        }

        /// <summary>
        /// Index 0 gives intra-state and any other index gives inter-state; the columns are then
        /// rebuilt, which empties the grid until Show runs again.
        /// </summary>
        private void cmbLocalExup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbLocalExup.SelectedIndex == 0)
            {
                this.IsIgst = false;
            }
            else
            {
                this.IsIgst = true;
            }
            this.gridColumn();
        }
    }
}
