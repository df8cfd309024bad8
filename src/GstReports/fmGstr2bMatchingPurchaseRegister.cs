/*
 * Shows a GST purchase register for a chosen firm and tax period in a grid, and can export that
 * grid to an Excel file. When more than one firm exists, the form stays disabled until a firm is
 * picked, which sets BNAME_ID and F_STTYPE. Choosing a tax period refills the month list, and
 * choosing a month sets year and fills the two date pickers. Show passes those dates and F_STTYPE
 * to objPit, binds the returned table to gridMain, and formats its tax columns. The Excel button
 * copies the grid's headers and cell values into a new workbook through Excel interop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using Excel = Microsoft.Office.Interop.Excel;

namespace GstBilling.GstReports
{
    public class fmGstr2bMatchingPurchaseRegister : Form
    {
        private IContainer components;
        private Panel panel1;
        private Button btnShow;
        private ComboBox cmbMoth;
        private Label label2;
        private Label label3;
        private ComboBox cmbTaxPeriod;
        private Label label35;
        private Label label36;
        private CustomControl.MaskedDate picker1;
        private Panel pnlFoot;
        private Button btnExcel;
        private Button btnClose;
        private CustomControl.MaskedDate picker2;
        private SaveFileDialog saveFileDialog1;
        private DataGridView gridMain;
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private UcDisplay.ucWaitPanel pnlWait;
        /// <summary>
        /// Stays null until a firm is chosen, and is set back to null when the chosen firm id is 0.
        /// fillGrid reads its Value, so Show needs a non-null state type.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID;
        /// <summary>
        /// Set by cmbMoth_SelectedIndexChanged and used in the same call to build the start and end
        /// dates in picker1 and picker2.
        /// </summary>
        private int year;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnShow = new Button();
            this.cmbMoth = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmbTaxPeriod = new ComboBox();
            this.label35 = new Label();
            this.label36 = new Label();
            this.pnlFoot = new Panel();
            this.btnExcel = new Button();
            this.btnClose = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.gridMain = new DataGridView();
            this.picker2 = new CustomControl.MaskedDate();
            this.picker1 = new CustomControl.MaskedDate();
            this.panel1.SuspendLayout();
            this.pnlFoot.SuspendLayout();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(192, 255, 255);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.picker2);
            this.panel1.Controls.Add(this.picker1);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.cmbMoth);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbTaxPeriod);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Location = new Point(10, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(997, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = Color.Gold;
            this.btnShow.FlatStyle = FlatStyle.Flat;
            this.btnShow.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.ForeColor = Color.Black;
            this.btnShow.Location = new Point(891, 5);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(83, 33);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // cmbMoth
            // 
            this.cmbMoth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMoth.DropDownWidth = 150;
            this.cmbMoth.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbMoth.FormattingEnabled = true;
            this.cmbMoth.Location = new Point(293, 8);
            this.cmbMoth.Name = "cmbMoth";
            this.cmbMoth.Size = new Size(125, 27);
            this.cmbMoth.TabIndex = 1;
            this.cmbMoth.SelectedIndexChanged += new EventHandler(this.cmbMoth_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(439, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "St. Date :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(659, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(76, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "End Date :";
            // 
            // cmbTaxPeriod
            // 
            this.cmbTaxPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTaxPeriod.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTaxPeriod.FormattingEnabled = true;
            this.cmbTaxPeriod.Items.AddRange(new object[] {
            "Monthly",
            "Quarterly"});
            this.cmbTaxPeriod.Location = new Point(107, 8);
            this.cmbTaxPeriod.Name = "cmbTaxPeriod";
            this.cmbTaxPeriod.Size = new Size(113, 27);
            this.cmbTaxPeriod.TabIndex = 0;
            this.cmbTaxPeriod.SelectedIndexChanged += new EventHandler(this.cmbTaxPeriod_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = Color.Transparent;
            this.label35.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = Color.Black;
            this.label35.Location = new Point(232, 12);
            this.label35.Margin = new Padding(5, 0, 5, 0);
            this.label35.Name = "label35";
            this.label35.Size = new Size(59, 19);
            this.label35.TabIndex = 70;
            this.label35.Text = "Month :";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = Color.Transparent;
            this.label36.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = Color.Black;
            this.label36.Location = new Point(21, 12);
            this.label36.Margin = new Padding(5, 0, 5, 0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(84, 19);
            this.label36.TabIndex = 69;
            this.label36.Text = "Tax Period :";
            // 
            // pnlFoot
            // 
            this.pnlFoot.BackColor = Color.FromArgb(192, 255, 255);
            this.pnlFoot.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFoot.Controls.Add(this.btnExcel);
            this.pnlFoot.Controls.Add(this.btnClose);
            this.pnlFoot.Location = new Point(367, 592);
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new Size(282, 42);
            this.pnlFoot.TabIndex = 2;
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = Color.Gold;
            this.btnExcel.FlatStyle = FlatStyle.Flat;
            this.btnExcel.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel.ForeColor = Color.Black;
            this.btnExcel.Location = new Point(27, 4);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(117, 32);
            this.btnExcel.TabIndex = 0;
            this.btnExcel.Text = "Make Excel Fill";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Gold;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.Location = new Point(166, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(87, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(10, 78);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(997, 508);
            this.gridMain.TabIndex = 1;
            // 
            // picker2
            // 
            this.picker2.CustomFormat = "dd/MM/yyyy";
            this.picker2.IsMaxMin = true;
            this.picker2.Location = new Point(736, 8);
            this.picker2.MaxDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.picker2.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.picker2.Name = "picker2";
            this.picker2.Size = new Size(130, 26);
            this.picker2.TabIndex = 3;
            this.picker2.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // picker1
            // 
            this.picker1.CustomFormat = "dd/MM/yyyy";
            this.picker1.IsMaxMin = true;
            this.picker1.Location = new Point(511, 8);
            this.picker1.MaxDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.picker1.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.picker1.Name = "picker1";
            this.picker1.Size = new Size(130, 26);
            this.picker1.TabIndex = 2;
            this.picker1.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // fmGstr2bMatchingPurchaseRegister
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlFoot);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmGstr2bMatchingPurchaseRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GSTR-2B Matching Purchase Register";
            this.Load += new EventHandler(this.fmGstr1_Load);
            this.Paint += new PaintEventHandler(this.fmGstr1_Paint);
            this.Shown += new EventHandler(this.fmGstr1_Shown);
            this.KeyDown += new KeyEventHandler(this.fmHsnSaleSummary_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlFoot.ResumeLayout(false);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One instance is reused for every Show; fillGrid overwrites its M_ID, date and state-type
        /// fields before each query.
        /// </summary>
        DbClass.PIT objPit = new DbClass.PIT();
        public fmGstr2bMatchingPurchaseRegister()
        {
            InitializeComponent();

            gridMain.Hide();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "GSTR-2B Matching Purchase Register";

            // With more than one firm, a selection panel is placed at the centre of the form and
            // the choice arrives through onItemSelect. With a single firm, its id and state type
            // are read directly, so no panel is created and pnlFirmList stays null.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((Width - pnlWait.Width) / 2, (Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm id of 0 clears the state type, so fillGrid cannot run until a real firm is
            // chosen.
            if (BNAME_ID == 0)
                F_STTYPE = null;
            // Re-enables the form that fmGstr1_Load disabled while the firm panel was open.
            this.Enable();
            cmbTaxPeriod.Focus();
        }

        private void fmGstr1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.Silver, 2), this.DisplayRectangle);
        }


        private void fmGstr1_Load(object sender, EventArgs e)
        {
            //### For Auto Complete TextBox
            cmbTaxPeriod.DropDownStyle = ComboBoxStyle.DropDown;
            // The style change makes both boxes editable. Typed text that matches no item leaves
            // SelectedItem null, which btnShow_Click checks for.
            cmbTaxPeriod.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbTaxPeriod.AutoCompleteSource = AutoCompleteSource.ListItems;

            cmbMoth.DropDownStyle = ComboBoxStyle.DropDown;
            cmbMoth.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbMoth.AutoCompleteSource = AutoCompleteSource.ListItems;

            // While the firm panel is visible, the rest of the form is disabled so that a firm
            // must be picked first.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable();
            }
            else
            {
                cmbTaxPeriod.Focus();
            }
            // Setting the index starts a chain of events: the tax-period handler fills cmbMoth and
            // selects its first entry, and the month handler then fills both pickers.
            cmbTaxPeriod.SelectedIndex = 0;
        }

        private void cmbTaxPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Monthly" and index 1 is "Quarterly", following the item order in
            // InitializeComponent. Selecting index 0 afterwards fires
            // cmbMoth_SelectedIndexChanged.
            if (cmbTaxPeriod.SelectedIndex == 0)
            {
                clsDate dt = new clsDate();
                dt.fillMonthListToComboBox(cmbMoth);
            }
            else
            {
                clsDate dt = new clsDate();
                dt.quatrlyBind(cmbMoth);
            }
            cmbMoth.SelectedIndex = 0;
        }

        private void cmbMoth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int month1 = 0, month2 = 0;

                if (cmbTaxPeriod.SelectedIndex == 0)
                {
                    // Item text must be a full month name in the current culture. Quarterly items
                    // take the form "First-Last" and are split on '-'.
                    month1 = DateTime.ParseExact(cmbMoth.SelectedItem.ToString(), "MMMM", System.Globalization.CultureInfo.CurrentCulture).Month;
                    // ASSESMENT_YEAR is read as "X-Y". January to March take Y and the other
                    // months take X. For example, May gives X and February gives Y. A part that is
                    // not numeric throws, and the catch below shows the error.
                    if (month1 > 0 && month1 < 4)
                    {
                        year = Convert.ToInt32(clsStaticMember.ASSESMENT_YEAR.Split('-')[1]);
                    }
                    else
                    {
                        year = Convert.ToInt32(clsStaticMember.ASSESMENT_YEAR.Split('-')[0]);
                    }
                }
                else
                {
                    month1 = DateTime.ParseExact(cmbMoth.SelectedItem.ToString().Split('-')[0], "MMMM", System.Globalization.CultureInfo.CurrentCulture).Month;
                    month2 = DateTime.ParseExact(cmbMoth.SelectedItem.ToString().Split('-')[1], "MMMM", System.Globalization.CultureInfo.CurrentCulture).Month;

                    // After a successful parse month1 is always above 0, so the last month alone
                    // decides the year. A quarter that ends in March uses Y.
                    if (month1 > 0 && month2 < 4)
                    {
                        year = Convert.ToInt32(clsStaticMember.ASSESMENT_YEAR.Split('-')[1]);
                    }
                    else
                    {
                        year = Convert.ToInt32(clsStaticMember.ASSESMENT_YEAR.Split('-')[0]);
                    }
                }

                if (cmbTaxPeriod.SelectedIndex == 0)
                {
                    var firstMonth = DateTime.ParseExact(cmbMoth.SelectedItem.ToString(), "MMMM", System.Globalization.CultureInfo.CurrentCulture);
                    month1 = firstMonth.Month;
                    picker1.Value = clsDate.getDateFormStr_British("01/" + month1.ToString("00") + "/" + year.ToString("0000"));
                    // The dates are built as dd/MM/yyyy strings. The end day comes from
                    // DaysInMonth, so February of a leap year gives 29/02.
                    picker2.Value = clsDate.getDateFormStr_British(DateTime.DaysInMonth(year, month1).ToString("00") + "/" + month1.ToString("00") + "/" + year.ToString("0000"));
                }
                else
                {
                    var firstMonth = DateTime.ParseExact(cmbMoth.SelectedItem.ToString().Split('-')[0], "MMMM", System.Globalization.CultureInfo.CurrentCulture);
                    month1 = firstMonth.Month;

                    var lastMonth = DateTime.ParseExact(cmbMoth.SelectedItem.ToString().Split('-')[1], "MMMM", System.Globalization.CultureInfo.CurrentCulture);
                    month2 = lastMonth.Month;

                    picker1.Value = clsDate.getDateFormStr_British("01/" + month1.ToString("00") + "/" + year.ToString("0000"));
                    // Both ends of a quarter use the same year, taken from its last month.
                    picker2.Value = clsDate.getDateFormStr_British(DateTime.DaysInMonth(year, month2).ToString("00") + "/" + month2.ToString("00") + "/" + year.ToString("0000"));
                }

            }
            catch (Exception ex)
            {
                // If parsing fails, the pickers keep whatever values they held before.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (cmbTaxPeriod.SelectedItem == null)
            {
                MessageBox.Show("Please Select Tax Period.");
                cmbTaxPeriod.Focus();
                return;
            }
            if (cmbMoth.SelectedItem == null)
            {
                MessageBox.Show("Please Select Month.");
                cmbMoth.Focus();
                return;
            }
            fillGrid();
        }

        private void fillGrid()
        {
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.F_RECDT = picker1.Value.Date;
            objPit.F_ENDDT = picker2.Value.Date;
            // The query runs on the picker dates, not the combo text, so any dates entered by hand
            // are used as they stand.
            objPit.F_STTYPE = F_STTYPE.Value;
            DataTable dt = objPit.get2bPurchaseRegister();
            if (dt.Rows.Count > 0)
            {
                gridMain.Show();
                gridMain.DataSource = dt;
                // The returned table must contain these exact column names. "0.00##" shows two to
                // four decimals, so 12.5 shows as 12.50 and 1.23456 as 1.2346.
                gridMain.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
                gridMain.Columns["Integrated Tax"].DefaultCellStyle.Format = "0.00##";
                gridMain.Columns["Central Tax"].DefaultCellStyle.Format = "0.00##";
                gridMain.Columns["Stat/UT Tax"].DefaultCellStyle.Format = "0.00##";
                GridClass.clsGridDesign.GridDesign_Purchase_FillColumn(gridMain, true);
            }
            else
            {
                gridMain.Hide();
                this.ShowMessage("No Record Found...");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void bckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Asks whether to open the file and then opens the path held in
            // clsGstReportStaticMember.destExclFileName_GSTR1.
            DialogResult dlgRes = MessageBox.Show("Excel Created Successfully. Want To See?", "Gov Excel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(clsGstReportStaticMember.destExclFileName_GSTR1);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridMain.Rows.Count > 0)
                {
                    SaveFileDialog saveFileDlg = new SaveFileDialog();
                    saveFileDlg.Filter = clsFileFilter.ExcelFile;
                    if (saveFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        Excel.Application xlApp = new Excel.ApplicationClass();
                        // Adds a new workbook and takes its first sheet. Row 1 receives the grid's
                        // header texts.
                        Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlApp.Workbooks.Add(Type.Missing).Worksheets.get_Item(1);
                        for (int col = 0; col < gridMain.Columns.Count; col++)
                        {
                            xlWorkSheet.Cells[1, col + 1].Value2 = gridMain.Columns[col].HeaderText;
                        }
                        // All values are written in one range assignment instead of cell by cell.
                        // For example, 10 rows and 5 columns fill Cells[2,1] to Cells[11,5], just
                        // below the headers.
                        xlWorkSheet.get_Range(xlWorkSheet.Cells[2, 1], xlWorkSheet.Cells[gridMain.Rows.Count + 1, gridMain.Columns.Count]).Value2 = clsDataTableWork.getObjectArrayFromGrid(gridMain);
                        // Saves a copy to the chosen path and then closes Excel, so the workbook
                        // itself is never saved under its own name.
                        xlApp.ActiveWorkbook.SaveCopyAs(saveFileDlg.FileName);
                        xlApp.Quit();
                        DialogResult dlgRes = MessageBox.Show("Excel Created Successfully. Want To See?", "Gov Excel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dlgRes == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(saveFileDlg.FileName);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // ToString shows the full exception, including the stack trace, and not only the
                // message.
                MessageBox.Show(Ex.ToString());
            }
        }

        private void bckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the wait panel when the background work completes.
            pnlWait.Hide();
        }


        private void fmGstr1_Shown(object sender, EventArgs e)
        {
            cmbTaxPeriod.Focus();
        }

        private void fmHsnSaleSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches this handler even while a child control has
            // focus. Declining the prompt returns focus to the tax-period box.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlgResult = MessageBox.Show("Want To Close?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    this.Close();
                }
                else
                {
                    cmbTaxPeriod.Focus();
                }
            }
        }
    }
}
