/*
 * Builds a contingent bill from credit retail sale invoices in a chosen date range, totals the
 * checked ones and saves them under one voucher and bill header, then prints the bill or exports
 * it to PDF. Show fills gridMain through objSbt. Save writes one objCgb record per checked row,
 * then opens the print prompt, whose buttons call printBill and then clearTxt. Typing "?" in the
 * voucher field lists saved bills in gridQuestion. Picking one reloads its header and bills and
 * clears IsSave, so the next Save deletes the old record before writing again. BNAME_ID, objCgb
 * and IsSave are the state these handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.UserCustomControl;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.MemoryTable;
using GstBilling.DbClass;
using System.Data;

namespace GstBilling.Entry
{
    public partial class fmContingentBill : Form
    {
        /// <summary>
        /// Firm id used both to filter invoices and to look up the firm name on the printout. It is
        /// set in the constructor when there is one firm, otherwise by the firm picker.
        /// </summary>
        private int BNAME_ID;
        private char F_STTYPE;

        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle ucFirmList;
        private UcCommon.ucWantPrintPdf pnlWantPrint;

        /// <summary>
        /// True for a new bill. onQuestionGridSelec sets it false so that Save deletes the loaded
        /// record first, and clearTxt sets it back to true.
        /// </summary>
        bool IsSave = true;

        /// <summary>
        /// Holds the header of the bill last saved or loaded. printBill reads it after Save, and
        /// DeleteCGB relies on the values onQuestionGridSelec put into it.
        /// </summary>
        CGB objCgb = new CGB();
        SBT objSbt = new SBT();


        public fmContingentBill()
        {
            InitializeComponent();
            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Contingent Bill";
            // With more than one firm row, a centred picker overlay asks for the firm. Its
            // VisibleChanged event later supplies BNAME_ID. With a single firm, the id and state
            // type are read at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                ucFirmList = new ucFirmSelectSingle();
                ucFirmList.Location = new System.Drawing.Point((Width - ucFirmList.Width) / 2, (Height - ucFirmList.Height) / 2);
                Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.VisibleChanged += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }
            // The print prompt is created hidden and centred. Save shows it after writing the
            // data, so the bill is already stored whichever choice is made.
            pnlWantPrint = new UcCommon.ucWantPrintPdf();
            pnlWantPrint.Location = new System.Drawing.Point((Width - pnlWantPrint.Width) / 2, (Height - pnlWantPrint.Height) / 2);
            Controls.Add(pnlWantPrint);
            pnlWantPrint.Hide();
            pnlWantPrint.BtnNotPrint.Click += BtnPrintNo_Click;
            pnlWantPrint.BtnPrint.Click += BtnPrint_Click;
            pnlWantPrint.BtnPdf.Click += BtnPdf_Click;

            pnlQuestion.Hide();
        }



        /// <summary>
        /// Every completed print choice hides the prompt and clears the form for the next entry.
        /// </summary>
        void BtnPrintNo_Click(object sender, EventArgs e) { pnlWantPrint.Hide(); clearTxt(); }
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = clsFileFilter.PdfFile;
            // If the file dialog is cancelled, nothing happens and the prompt stays open.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                pnlWantPrint.Hide();
                printBill(false, saveFileDialog.FileName);
                clearTxt();
            }
        }
        void BtnPrint_Click(object sender, EventArgs e) { pnlWantPrint.Hide(); printBill(true, ""); clearTxt(); }

        #region WhenFirmList Search

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // VisibleChanged fires whenever the picker shows or hides. A BNAME_ID of 0 means no
            // firm has been chosen, so the title and ids are left unchanged.
            if (ucFirmList.BNAME_ID != 0)
            {
                ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";
                F_STTYPE = ucFirmList.F_STTYPE;
                BNAME_ID = ucFirmList.BNAME_ID;
            }
        }

        #endregion

        private void gridColBillLst()
        {
            // Check column at index 0 named "Select". showGrandTotal, gridMain_CellValueChanged
            // and memberValSetCGB all read it.
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "Select", false);

            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Patient Name");
            gridMain.Columns.Add("cardNo", "Smart Card No");
            gridMain.Columns.Add("digno", "Diagnosis");
            gridMain.Columns.Add("amt", "Amount");
            // Hidden invoice row id. It is saved as SBT_ID and used as the key when a diagnosis
            // edit is written back.
            gridMain.Columns.Add("ID", "ID");

            gridMain.Columns["Select"].Width = 40;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["billNo"].Width = 90;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["pname"].Width = 260;
            gridMain.Columns["cardNo"].Width = 160;
            gridMain.Columns["digno"].Width = 150;
            gridMain.Columns["amt"].Width = 100;
            gridMain.Columns["ID"].Visible = false;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            clsGridDesign.GridDesign_Purchase(gridMain, true);
            // With no blank new row, Rows.Count equals the number of invoices shown in the
            // total-item panel.
            gridMain.AllowUserToAddRows = false;

        }
        private void gridColQuestion()
        {
            gridQuestion.Columns.Add("vno", "Voucher No.");
            gridQuestion.Columns.Add("vdate", "Vou. Date");
            gridQuestion.Columns.Add("bno", "Bill No.");
            gridQuestion.Columns.Add("bdate", "Bill Date");
            gridQuestion.Columns.Add("amt", "Amount");
            gridQuestion.Columns.Add("station", "Station");
            gridQuestion.Columns.Add("stdt", "From");
            gridQuestion.Columns.Add("enddt", "To");


            gridQuestion.Columns["vno"].Width = 300;
            gridQuestion.Columns["vdate"].Width = 110;
            gridQuestion.Columns["bno"].Width = 300;
            gridQuestion.Columns["bdate"].Width = 110;
            gridQuestion.Columns["amt"].Width = 110;
            // Hidden columns carry station and period so onQuestionGridSelec can restore them to
            // the form.
            gridQuestion.Columns["station"].Visible = false;
            gridQuestion.Columns["stdt"].Visible = false;
            gridQuestion.Columns["enddt"].Visible = false;


            gridQuestion.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            clsGridDesign.GridDesign_Purchase(gridQuestion, true);
            gridQuestion.AllowUserToAddRows = false;
            gridQuestion.ReadOnly = true;

        }

        /// <summary>
        /// Columns must exist before any fill method runs, because rows are filled by column name.
        /// </summary>
        private void fmSale_Load(object sender, EventArgs e)
        {
            gridColBillLst();
            gridColQuestion();
        }

        private void fmSale_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            fillRetailGrid();
        }

        private void showGrandTotal()
        {
            // Sums amt over checked rows only, then rounds to a whole number before formatting.
            // For example, 1234.56 shows as "1235.00". Item count covers all rows, and the
            // selected count covers checked rows.
            decimal retAmt = clsGridCalculation.ColumnValue_IsCheckedColumn(gridMain, "amt", "Select");
            pnlTotalAmount.LblTotalAmount.Text = Math.Round(retAmt).ToString("0.00");
            pnlTotalItem.LblTotalItem.Text = gridMain.Rows.Count.ToString();
            pnlTotalSelectedItem.LblTotalItem.Text = clsGridCalculation.getCheckedRowCount(gridMain, "Select").ToString();

            pnlTotalItem.Enable(true);
            pnlTotalAmount.Enable(true);
        }

        /// <summary>
        /// Fires for edits to any cell, and also while fill methods set values. The row is shaded
        /// by its Select state and the totals are recalculated each time.
        /// </summary>
        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = gridMain.Rows[e.RowIndex];


            if (Convert.ToBoolean(gridMain.Rows[e.RowIndex].Cells["Select"].Value))
            {
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Lavender;
            }
            else
            {
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }

            showGrandTotal();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both numbers are required. The date and station fields are not checked.
            if (txtVoucherNo.Text.Trim() == "")
            {
                this.ShowMessage("Please Fill Voucher No."); txtVoucherNo.Focus();
                return;
            }
            if (txtContigentBill.Text.Trim() == "")
            {
                this.ShowMessage("Please Fill Conti. Bill No."); txtContigentBill.Focus();
                return;
            }
            // For a bill loaded from the search list, the old stored record is removed before it
            // is written again.
            if (!IsSave)
            {
                this.objCgb.DeleteCGB();
            }
            memberValSetCGB();

            pnlWantPrint.Show();
            pnlWantPrint.BringToFront();
            pnlWantPrint.Enable(true);
            pnlWantPrint.BtnNotPrint.Focus();
        }

        private void printBill(bool IsPrint, string pdfFullFileName)
        {
            // Prints only when the saved total is above zero. A zero or negative total gives a
            // warning instead.
            if (objCgb.AMOUNT > 0)
            {
                Rpt.Entry.rptContingentBill objPrn = new Rpt.Entry.rptContingentBill();
                // Report rows come from objCgb.getSelected. The header parameters are taken from
                // objCgb's fields.
                DataTable dt = objCgb.getSelected();

                objPrn.Database.Tables["dtCGB"].SetDataSource(dt);

                objPrn.SetParameterValue("VOUCHER_NO", objCgb.VOUCHER_NO);
                objPrn.SetParameterValue("VOUCHER_DATE", objCgb.VOUCHER_DATE.Value.ToString("dd-MMM-yyyy"));
                objPrn.SetParameterValue("BILL_NO", objCgb.BILL_NO);
                objPrn.SetParameterValue("BILL_DATE", objCgb.BILL_DATE.Value.ToString("dd-MMM-yyyy"));
                objPrn.SetParameterValue("AMOUNT", objCgb.AMOUNT.ToString());
                // The period shows objCgb.ST_DT as its start, and the end date is read from the
                // dtEnd control on the form.
                objPrn.SetParameterValue("PERIOD_FROM_TO", objCgb.ST_DT.Value.ToString("dd-MMM-yyyy") + " to " + dtEnd.Value.ToString("dd-MMM-yyyy"));
                objPrn.SetParameterValue("STATION", objCgb.STATION);

                // Loads the firm's details into clsBnameMemory before N_NAME and N_DIST are read.
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
                objPrn.SetParameterValue("FIRM_NAME", clsBnameMemory.N_NAME);
                objPrn.SetParameterValue("DISTRICT", clsBnameMemory.N_DIST);

                // Amount in words is built from the same AMOUNT value, with " Only." appended.
                objPrn.SetParameterValue("AMT_WORD", AppClass.clsAmountInWord.GetNumberAsWords(objCgb.AMOUNT) + " Only.");

                if (IsPrint)
                {
                    // Crystal Reports call: one copy, not collated, and a page range of 0 to 0,
                    // which prints all pages.
                    objPrn.PrintToPrinter(1, false, 0, 0);
                }
                else
                {
                    objPrn.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, pdfFullFileName);
                }
            }
            else
            {
                MessageBox.Show("Total Amount Is Zero/Negative.", "Contingent Bill", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        private void btnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }
        /// <summary>
        /// Resets the form to a new-bill state. IsSave returns to true, all four dates go to the
        /// current date and the bill rows are removed.
        /// </summary>
        private void clearTxt()
        {
            IsSave = true;
            txtVoucherNo.Clear();
            clsDate.setCurrentMasked(dtVoucherDate);
            txtContigentBill.Clear();
            clsDate.setCurrentMasked(dtContigentDate);
            txtStation.Clear();
            clsDate.setCurrentMasked(dtSt);
            clsDate.setCurrentMasked(dtEnd);
            gridMain.Rows.Clear();
            txtVoucherNo.Focus();
        }

        private void txtVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the voucher field closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
        }

        private void txtVoucherNo_Validating(object sender, CancelEventArgs e)
        {
            // Only the exact text "?" opens the saved-bill list. Any other text passes validation
            // without a check.
            if (txtVoucherNo.Text == "?")
            {
                fillQuestionMark();
                return;
            }
        }





        private void memberValSetCGB()
        {
            // SaveCGB is called once per checked row. Each call carries the same header and the
            // same grand total as AMOUNT, and only SBT_ID changes. For example, three checked rows
            // of 100, 200 and 300 give three saves, each with AMOUNT 600.00 and its own row id.
            foreach (DataGridViewRow dr in gridMain.Rows)
            {
                if (Convert.ToBoolean(dr.Cells["select"].Value))
                {
                    objCgb.VOUCHER_NO = txtVoucherNo.Text;
                    objCgb.VOUCHER_DATE = dtVoucherDate.Value.Date;
                    objCgb.BILL_NO = txtContigentBill.Text;
                    objCgb.BILL_DATE = dtContigentDate.Value.Date;
                    objCgb.ST_DT = dtSt.Value.Date;
                    objCgb.ENDDT = dtEnd.Value.Date;
                    // The total is parsed back from the label text, so it is the rounded figure
                    // from showGrandTotal.
                    objCgb.AMOUNT = Convert.ToDecimal(pnlTotalAmount.LblTotalAmount.Text);
                    objCgb.SBT_ID = Convert.ToInt32(dr.Cells["ID"].Value);
                    objCgb.AMS_ID = null;
                    objCgb.STATION = txtStation.Text;
                    objCgb.SaveCGB();
                }
            }
        }

        private void fillRetailGrid()
        {
            // Clearing first means pressing Show again replaces the list instead of appending to
            // it.
            gridMain.Rows.Clear();

            // Query filter: current M_ID, credit sales only, local retail bill type, the From/To
            // dates and the selected firm.
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.CASH_CRDT = clsSbtEntryMember.CASH_CRDT_CREDIT;
            objSbt.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL;
            objSbt.F_DATE = dtSt.Value.Date;
            objSbt.ENDDT = dtEnd.Value.Date;
            objSbt.BNAME_ID = BNAME_ID;

            DataTable dt = objSbt.getAllInvoiceCreditRetail_Contiengent();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0, j = dt.Rows.Count; i < j; i++)
                {
                    DataRow dRow = dt.Rows[i];
                    gridMain.Rows.Add();

                    DataGridViewRow dgvRow = gridMain.Rows[gridMain.Rows.Count - 1];

                    dgvRow.Cells["sl"].Value = i + 1;
                    dgvRow.Cells["billNo"].Value = dRow["BILL_NO"];
                    dgvRow.Cells["date"].Value = dRow["F_DATE"];
                    dgvRow.Cells["pname"].Value = dRow["A_NAME"];
                    dgvRow.Cells["cardNo"].Value = dRow["A_OTHRID"];
                    dgvRow.Cells["digno"].Value = dRow["F_DIAGNOSIS"];
                    dgvRow.Cells["amt"].Value = dRow["BIL_TOT_AM"];
                    dgvRow.Cells["ID"].Value = dRow["ID"];
                    // Every fetched bill starts checked. Setting the cell fires
                    // gridMain_CellValueChanged, which shades the row and recalculates totals.
                    dgvRow.Cells["select"].Value = true;
                }

                // Totals are refreshed again once the loop ends, so the panels match the final
                // grid.
                showGrandTotal();
                gridMain.PerformLayout();
                gridMain.Focus();
            }
            else
            {
                // With no rows, the grid stays empty after the clear above.
                MessageBox.Show("Sorry No Bill Found, In Given Between Date.", "Contingent Bill", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void fillQuestionMark()
        {
            gridQuestion.Rows.Clear();

            // The saved contingent bills are shown in the overlay list for "?" search.
            DataTable dt = objCgb.getQuestionMark();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0, j = dt.Rows.Count; i < j; i++)
                {
                    DataRow dRow = dt.Rows[i];
                    gridQuestion.Rows.Add();
                    DataGridViewRow dgvRow = gridQuestion.Rows[gridQuestion.Rows.Count - 1];

                    dgvRow.Cells["vno"].Value = dRow["VOUCHER_NO"];
                    dgvRow.Cells["vdate"].Value = dRow["VOUCHER_DATE"];
                    dgvRow.Cells["bno"].Value = dRow["BILL_NO"];
                    dgvRow.Cells["bdate"].Value = dRow["BILL_DATE"];
                    dgvRow.Cells["amt"].Value = dRow["AMOUNT"];
                    dgvRow.Cells["station"].Value = dRow["STATION"];
                    dgvRow.Cells["stdt"].Value = dRow["ST_DT"];
                    dgvRow.Cells["enddt"].Value = dRow["ENDDT"];
                }

                gridQuestion.PerformLayout();

                // The overlay opens only when there are rows. An empty result shows a message and
                // leaves the form as it was.
                pnlQuestion.Enable(true);
                pnlQuestion.Show();
                pnlQuestion.BringToFront();
                gridQuestion.Focus();
            }
            else
            {
                MessageBox.Show("No Recrod Found.", "Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void onQuestionGridSelec()
        {
            DataGridViewRow dRow = gridQuestion.CurrentRow;
            // CurrentRow is null when the list is empty, so nothing is loaded.
            if (dRow == null) { return; }
            // Marks the form as editing a stored bill before its values are copied.
            IsSave = false;

            objCgb.VOUCHER_NO = dRow.Cells["vno"].Value.ToString();
            // Dates come back from the grid as text and are parsed day first with the British
            // format.
            objCgb.VOUCHER_DATE = clsDate.getDateFormStr_British(dRow.Cells["vdate"].Value.ToString());
            objCgb.BILL_NO = dRow.Cells["bno"].Value.ToString();
            objCgb.BILL_DATE = clsDate.getDateFormStr_British(dRow.Cells["bdate"].Value.ToString());
            objCgb.STATION = dRow.Cells["station"].Value.ToString();
            objCgb.ST_DT = clsDate.getDateFormStr_British(dRow.Cells["stdt"].Value.ToString());
            objCgb.ENDDT = clsDate.getDateFormStr_British(dRow.Cells["enddt"].Value.ToString());

            txtVoucherNo.Text = objCgb.VOUCHER_NO;
            dtVoucherDate.Value = objCgb.VOUCHER_DATE.Value;
            txtContigentBill.Text = objCgb.BILL_NO;
            dtContigentDate.Value = objCgb.BILL_DATE.Value;
            txtStation.Text = objCgb.STATION;
            dtSt.Value = objCgb.ST_DT.Value;
            dtEnd.Value = objCgb.ENDDT.Value;

            // Rows are fetched by getBillsQuestion from the header values just put into objCgb, so
            // they must be set before this call.
            fillSaveBillFromCGB();
            pnlQuestion.Hide();
            txtVoucherNo.Focus();
        }

        /// <summary>
        /// Same row layout as fillRetailGrid, but an empty result gives no message and leaves the
        /// grid empty.
        /// </summary>
        private void fillSaveBillFromCGB()
        {
            gridMain.Rows.Clear();

            DataTable dt = objCgb.getBillsQuestion();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0, j = dt.Rows.Count; i < j; i++)
                {
                    DataRow dRow = dt.Rows[i];
                    gridMain.Rows.Add();

                    DataGridViewRow dgvRow = gridMain.Rows[gridMain.Rows.Count - 1];

                    dgvRow.Cells["sl"].Value = i + 1;
                    dgvRow.Cells["billNo"].Value = dRow["BILL_NO"];
                    dgvRow.Cells["date"].Value = dRow["F_DATE"];
                    dgvRow.Cells["pname"].Value = dRow["A_NAME"];
                    dgvRow.Cells["cardNo"].Value = dRow["A_OTHRID"];
                    dgvRow.Cells["digno"].Value = dRow["F_DIAGNOSIS"];
                    dgvRow.Cells["amt"].Value = dRow["BIL_TOT_AM"];
                    dgvRow.Cells["ID"].Value = dRow["ID"];
                    dgvRow.Cells["select"].Value = true;
                }

                showGrandTotal();
                gridMain.PerformLayout();
                gridMain.Focus();
            }
        }


        private void gridQuestion_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onQuestionGridSelec();
        }

        private void gridQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab picks the current row, the same as a double click.
            if (e.KeyCode == Keys.Tab)
            {
                onQuestionGridSelec();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only diagnosis edits are written back to the database. Edits to other cells stay in
            // the grid only.
            string culNm = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            if (culNm == "digno")
            {
                string dig = gridMain.Rows[e.RowIndex].Cells["digno"].Value.ToString();
                int ID = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["ID"].Value);
                // The edit is written straight to the invoice row by its hidden ID, with single
                // quotes doubled inside the SQL string. It does not wait for Save.
                clsQueryClass.ExcuteQuery("UPDATE SBT SET F_DIAGNOSIS='" + dig.Replace("'", "''") + "' WHERE ID='" + ID + "'");
            }
        }
    }
}
