/*
 * Builds a month-end balance sheet for one firm and lets the user drill through its linked
 * reports. With more than one firm, a picker chooses the firm first, and then a date panel asks
 * for a month-end date. Show fills five stacked report panels in a fixed order, because later
 * panels take totals from earlier ones, and leaves the balance sheet on top. Tab on certain rows
 * opens the sundry creditor, sundry debtor, profit and loss or trading panel. Escape on any grid
 * asks whether to print it and then steps back up toward the balance sheet, where Escape closes
 * the form.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using System.Drawing;
using System.Drawing.Printing;
using DGVPrinterHelper;

namespace GstBilling.Reports
{
    public class fmBalanceSheet : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlDate;
        private CustomControl.MaskedDate dtDate;
        private Label label1;
        private Button btnShow;
        private Button btnClose;
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private UserControlBalanceSheet.ucTrading pnlTrading;
        private UserControlBalanceSheet.ucProfitLoss pnlProfitLoss;
        private UserControlBalanceSheet.ucBalanceSheet pnlBalanceSheet;
        private UserControlBalanceSheet.ucSundryCreditor pnlSundryCreditor;
        private UserControlBalanceSheet.ucSundryDebitor pnlSundryDebitor;
        private UcCommon.ucWantPrint pnlWantPrint;
        private UcDisplay.ucWaitPanel pnlWait;

        /// <summary>
        /// Firm type handed to every report panel as F_COMP; it is set by the firm picker or, when
        /// there is a single firm, in the constructor.
        /// </summary>
        char F_STTYPE;
        /// <summary>
        /// Id of the selected firm; print uses it to load the firm name, address and city for the
        /// page header.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Grid on which Escape was last pressed; both print prompt buttons and print act on it, so
        /// it has to be set before either button is used.
        /// </summary>
        DataGridView currentGrid;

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
            this.pnlDate = new Panel();
            this.btnShow = new Button();
            this.btnClose = new Button();
            this.dtDate = new CustomControl.MaskedDate();
            this.label1 = new Label();
            this.pnlDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = Color.PaleTurquoise;
            this.pnlDate.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.btnShow);
            this.pnlDate.Controls.Add(this.btnClose);
            this.pnlDate.Controls.Add(this.dtDate);
            this.pnlDate.Controls.Add(this.label1);
            this.pnlDate.Location = new Point(269, 291);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new Size(479, 59);
            this.pnlDate.TabIndex = 0;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = AnchorStyles.Bottom;
            this.btnShow.BackColor = Color.Gold;
            this.btnShow.FlatStyle = FlatStyle.Popup;
            this.btnShow.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.btnShow.ForeColor = Color.Black;
            this.btnShow.Location = new Point(319, 14);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(65, 29);
            this.btnShow.TabIndex = 1;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.BackColor = Color.Gold;
            this.btnClose.FlatStyle = FlatStyle.Popup;
            this.btnClose.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.Location = new Point(401, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(65, 29);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new Point(156, 15);
            this.dtDate.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(130, 26);
            this.dtDate.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(142, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Give As On Date :";
            // 
            // fmBalanceSheet
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlDate);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmBalanceSheet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Balance Sheet";
            this.Load += new EventHandler(this.fmBalanceSheet_Load);
            this.Shown += new EventHandler(this.fmBalanceSheet_Shown);
            this.pnlDate.ResumeLayout(false);
            this.pnlDate.PerformLayout();
            this.ResumeLayout(false);
        }

        public fmBalanceSheet()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Balance Sheet";

            // More than one firm row means the user picks a firm first; the picker is centred from
            // the form size fixed in InitializeComponent, e.g. left = (1016 - picker width) / 2.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2,
                    (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                // With one firm, its id and type are known at once, so Load can go straight to
                // date entry.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // All five report panels share the spot (2, 32) just below the title and start hidden;
            // which one is on top is switched by Show, Hide and BringToFront in the key and print
            // handlers.
            pnlTrading = new UserControlBalanceSheet.ucTrading();
            pnlTrading.Location = new Point(2, 32);
            this.Controls.Add(pnlTrading);
            pnlTrading.Hide();
            // Focusing this grid retitles the form with the report name and the chosen date.
            pnlTrading.GridTrading.GotFocus += GridTrading_GotFocus;
            pnlTrading.GotFocus += pnlTrading_GotFocus;
            pnlTrading.VisibleChanged += pnlTrading_VisibleChanged;
            // Every report grid sends its keys to gridKeyDown, which drills down on Tab and opens
            // the print prompt on Escape.
            pnlTrading.GridTrading.KeyDown += GridTrading_KeyDown;

            pnlProfitLoss = new UserControlBalanceSheet.ucProfitLoss();
            pnlProfitLoss.Location = new Point(2, 32);
            this.Controls.Add(pnlProfitLoss);
            pnlProfitLoss.Hide();
            pnlProfitLoss.GridProfitLoss.GotFocus += GridProfitLoss_GotFocus;
            pnlProfitLoss.GotFocus += pnlProfitLoss_GotFocus;
            pnlProfitLoss.VisibleChanged += pnlProfitLoss_VisibleChanged;
            pnlProfitLoss.GridProfitLoss.KeyDown += GridProfitLoss_KeyDown;

            pnlBalanceSheet = new UserControlBalanceSheet.ucBalanceSheet();
            pnlBalanceSheet.Location = new Point(2, 32);
            this.Controls.Add(pnlBalanceSheet);
            pnlBalanceSheet.Hide();
            pnlBalanceSheet.GridBalanceSheet.GotFocus += GridBalanceSheet_GotFocus;
            pnlBalanceSheet.GotFocus += pnlBalanceSheet_GotFocus;
            pnlBalanceSheet.VisibleChanged += pnlBalanceSheet_VisibleChanged;
            pnlBalanceSheet.GridBalanceSheet.KeyDown += GridBalanceSheet_KeyDown;

            pnlSundryCreditor = new UserControlBalanceSheet.ucSundryCreditor();
            pnlSundryCreditor.Location = new Point(2, 32);
            this.Controls.Add(pnlSundryCreditor);
            pnlSundryCreditor.Hide();
            pnlSundryCreditor.GridSundryCreditor.KeyDown += GridSundryCreditor_KeyDown;

            pnlSundryDebitor = new UserControlBalanceSheet.ucSundryDebitor();
            pnlSundryDebitor.Location = new Point(2, 32);
            this.Controls.Add(pnlSundryDebitor);
            pnlSundryDebitor.Hide();
            pnlSundryDebitor.GridSundryDebitor.KeyDown += GridSundryDebitor_KeyDown;

            // The print prompt and the wait panel are centred the same way as the firm picker and
            // stay hidden until Escape or Show needs them.
            pnlWantPrint = new UcCommon.ucWantPrint();
            pnlWantPrint.Location = new Point((this.Width - pnlWantPrint.Width) / 2, (this.Height - pnlWantPrint.Height) / 2);
            this.Controls.Add(pnlWantPrint);
            pnlWantPrint.Hide();
            pnlWantPrint.BtnPrintYes.Click += BtnPrintYes_Click;
            pnlWantPrint.BtnPrintNo.Click += BtnPrintNo_Click;

            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }

        private void GridSundryDebitor_KeyDown(object sender, KeyEventArgs e)
        {
            gridKeyDown(sender, e);
        }

        private void GridSundryCreditor_KeyDown(object sender, KeyEventArgs e)
        {
            gridKeyDown(sender, e);
        }

        private void BtnPrintNo_Click(object sender, EventArgs e)
        {
            noPrint(currentGrid);
        }

        private void BtnPrintYes_Click(object sender, EventArgs e)
        {
            yesPrint(currentGrid);
        }

        /// <summary>
        /// Firm Selection Complete AND show Date Entry Box
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Runs once the picker reports a choice. The firm name is appended to the title, e.g.
            // "Balance Sheet (name)", and the firm id and type are copied before the date field
            // takes focus.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            this.Enable(true);
            pnlDate.Show();
            pnlDate.BringToFront();
            dtDate.Focus();
        }

        private void GridTrading_GotFocus(object sender, EventArgs e)
        {
            // The date uses dd/MM/yyyy here, matching the picker's format and the print headings.
            pnlTitle.LblTitle.Text = "Trading A/c As On " + dtDate.Value.ToString("dd/MM/yyyy");
        }

        private void GridProfitLoss_GotFocus(object sender, EventArgs e)
        {
            // A label shows "&&" as a single ampersand; the print heading for this report uses a
            // plain "&" because it is not drawn by a label.
            pnlTitle.LblTitle.Text = "Profit && Loss A/c As On " + dtDate.Value.ToString("dd/MM/yyyy");
        }

        private void GridBalanceSheet_GotFocus(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = "Balance Sheet As On " + dtDate.Value.ToString("dd/MM/yyyy");
        }

        private void pnlBalanceSheet_GotFocus(object sender, EventArgs e)
        {

        }

        private void pnlTrading_GotFocus(object sender, EventArgs e)
        {

        }

        private void pnlProfitLoss_GotFocus(object sender, EventArgs e)
        {

        }

        private void pnlTrading_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void pnlProfitLoss_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void pnlBalanceSheet_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void GridTrading_KeyDown(object sender, KeyEventArgs e)
        {
            gridKeyDown(sender, e);
        }

        private void GridProfitLoss_KeyDown(object sender, KeyEventArgs e)
        {
            gridKeyDown(sender, e);
        }

        private void GridBalanceSheet_KeyDown(object sender, KeyEventArgs e)
        {
            gridKeyDown(sender, e);
        }

        private void fmBalanceSheet_Load(object sender, EventArgs e)
        {
            // Defaulting to the last day of the current month means the value already passes the
            // month-end check in btnShow_Click.
            dtDate.Value = clsDate.getLastDateOfCurrentMonth();

            // The date panel stays hidden while the firm picker is up; pnlFirmList_onItemSelect
            // shows it later.
            pnlDate.Hide();

            // Both else branches behave the same: with no picker, or a picker that is not showing,
            // the firm is already known and date entry starts at once.
            if (pnlFirmList != null)
                if (pnlFirmList.Visible)
                {
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                }
                else
                {
                    this.Enable(true);
                    pnlDate.Show();
                    pnlDate.BringToFront();
                    dtDate.Focus();
                }
            else
            {
                this.Enable(true);
                pnlDate.Show();
                pnlDate.BringToFront();
                dtDate.Focus();
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Only a month's last day is accepted: for 30/04, DaysInMonth gives 30 and the check
            // passes, while 15/04 shows the message and keeps focus on the date.
            int DaysInMonth = DateTime.DaysInMonth(dtDate.Value.Year, dtDate.Value.Month);
            if (DaysInMonth != dtDate.Value.Day)
            {
                MessageBox.Show("Please Select Last Day of Month.", "Balance Sheet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtDate.Focus();
                return;
            }

            // The wait panel is brought to front, and Refresh makes it paint before the report
            // building below runs on this thread.
            pnlWait.Show();
            pnlWait.Enable(true);
            pnlWait.BringToFront();
            this.Refresh();

            pnlDate.Hide();

            //Report Making
            pnlSundryCreditor.F_COMP = F_STTYPE;
            // Each sundry panel gets the firm type and date and is briefly shown, then hidden,
            // before its TotCredit, TotDebit and TotOpeing are read near the end of this method.
            pnlSundryCreditor.Date = dtDate.Value.Date;
            pnlSundryCreditor.Show();
            pnlSundryCreditor.Hide();

            pnlSundryDebitor.F_COMP = F_STTYPE;
            pnlSundryDebitor.Date = dtDate.Value.Date;
            pnlSundryDebitor.Show();
            pnlSundryDebitor.Hide();

            pnlBalanceSheet.F_COMP = F_STTYPE;
            pnlBalanceSheet.Date = dtDate.Value.Date;
            // Stock valuation runs before the trading block because its per-GST-rate values are
            // copied into the trading panel next.
            pnlBalanceSheet.stockValutionValueSet();

            pnlTrading.F_COMP = F_STTYPE;
            pnlTrading.Date = dtDate.Value.Date;
            // Values flow forward: stock values go to trading, trading's GrossProfit goes to
            // profit and loss, and its NetProfit goes back to the balance sheet. Reordering these
            // blocks would read from panels before they have been given their inputs.
            pnlTrading.Gst0Value = pnlBalanceSheet.Gst0Value;
            pnlTrading.Gst5Value = pnlBalanceSheet.Gst5Value;
            pnlTrading.Gst12Value = pnlBalanceSheet.Gst12Value;
            pnlTrading.Gst18Value = pnlBalanceSheet.Gst18Value;
            pnlTrading.Gst28Value = pnlBalanceSheet.Gst28Value;
            pnlTrading.Show();
            pnlTrading.Hide();

            pnlProfitLoss.F_COMP = F_STTYPE;
            pnlProfitLoss.Date = dtDate.Value.Date;
            pnlProfitLoss.GrossProfitFromTrading = pnlTrading.GrossProfit;
            pnlProfitLoss.Show();
            pnlProfitLoss.Hide();

            // Net profit and both sets of sundry totals are assigned before the balance sheet is
            // shown, since it is the panel left on screen.
            pnlBalanceSheet.NetProfit = pnlProfitLoss.NetProfit;

            pnlBalanceSheet.Creditor_Tot_Credit = pnlSundryCreditor.TotCredit;
            pnlBalanceSheet.Creditor_Tot_Debit = pnlSundryCreditor.TotDebit;
            pnlBalanceSheet.Creditor_Tot_Opening = pnlSundryCreditor.TotOpeing;

            pnlBalanceSheet.Debitor_Tot_Credit = pnlSundryDebitor.TotCredit;
            pnlBalanceSheet.Debitor_Tot_Debit = pnlSundryDebitor.TotDebit;
            pnlBalanceSheet.Debitor_Tot_Opening = pnlSundryDebitor.TotOpeing;

            pnlBalanceSheet.Show();
            pnlBalanceSheet.BringToFront();
            // Focusing this grid also retitles the form through GridBalanceSheet_GotFocus.
            pnlBalanceSheet.GridBalanceSheet.Focus();
            pnlWait.Hide();
        }

        private void gridKeyDown(object sender, KeyEventArgs e)
        {
            // Only report grid KeyDown handlers call this, so the sender is a DataGridView.
            DataGridView grid = (DataGridView)sender;
            if (e.KeyCode == Keys.Tab)
            {
                // Tab drills down only from rows whose id cell holds a value; the row is matched
                // by its id string against the entry-member constants, and the grid by its Name.
                if (grid.CurrentRow.Cells["id"].Value != null)
                {
                    // From the balance sheet, the net profit, sundry creditor and sundry debtor
                    // rows open their detail panels; any other row does nothing.
                    if (grid.Name == "gridBalanceSheet")
                    {
                        if (grid.CurrentRow.Cells["id"].Value.ToString() == EntryStaticMember.clsBalanceSheetEntryMember.NET_PROFIT)
                        {
                            pnlProfitLoss.Show();
                            pnlProfitLoss.BringToFront();
                            pnlProfitLoss.GridProfitLoss.Focus();
                        }
                        else if (grid.CurrentRow.Cells["id"].Value.ToString() == EntryStaticMember.clsBalanceSheetEntryMember.SUNDRY_CREDITOR)
                        {
                            pnlSundryCreditor.Show();
                            pnlSundryCreditor.BringToFront();
                            pnlSundryCreditor.GridSundryCreditor.Focus();
                        }
                        else if (grid.CurrentRow.Cells["id"].Value.ToString() == EntryStaticMember.clsBalanceSheetEntryMember.SUNDRY_DEBITOR)
                        {
                            pnlSundryDebitor.Show();
                            pnlSundryDebitor.BringToFront();
                            pnlSundryDebitor.GridSundryDebitor.Focus();
                        }
                    }
                    else if (grid.Name == "gridProfitLoss")
                    {
                        // From profit and loss, only the gross profit row opens the trading
                        // account.
                        if (grid.CurrentRow.Cells["id"].Value.ToString() == EntryStaticMember.clsBalanceSheetEntryMember.GROSS_PROFIT)
                        {
                            pnlTrading.Show();
                            pnlTrading.BringToFront();
                            pnlTrading.GridTrading.Focus();
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // The grid is remembered for the prompt buttons, and No gets focus, so pressing
                // Enter skips printing.
                currentGrid = grid;
                pnlWantPrint.Show();
                pnlWantPrint.BringToFront();
                pnlWantPrint.BtnPrintNo.Focus();
            }
        }

        private void noPrint(object sender)
        {
            // Hides the current report and returns to its parent. The sundry panels and profit and
            // loss go back to the balance sheet, trading goes back to profit and loss, and the
            // balance sheet itself closes the form.
            DataGridView grid = (DataGridView)sender;
            if (grid.Name == "gridSundryCreditor")
            {
                pnlSundryCreditor.Hide();
                pnlBalanceSheet.Show();
                pnlBalanceSheet.BringToFront();
                pnlBalanceSheet.GridBalanceSheet.Focus();
            }
            else if (grid.Name == "gridSundryDebitor")
            {
                pnlSundryDebitor.Hide();
                pnlBalanceSheet.Show();
                pnlBalanceSheet.BringToFront();
                pnlBalanceSheet.GridBalanceSheet.Focus();
            }
            else if (grid.Name == "gridTrading")
            {
                pnlTrading.Hide();
                pnlProfitLoss.Show();
                pnlProfitLoss.BringToFront();
                pnlProfitLoss.GridProfitLoss.Focus();
            }
            else if (grid.Name == "gridProfitLoss")
            {
                pnlProfitLoss.Hide();
                pnlBalanceSheet.Show();
                pnlBalanceSheet.BringToFront();
                pnlBalanceSheet.GridBalanceSheet.Focus();
            }
            else if (grid.Name == "gridBalanceSheet")
            {
                this.Close();
            }
        }

        private void yesPrint(object sender)
        {
            // Printing comes first, while currentGrid still names the report being left; the
            // parent panel is then brought forward without hiding the current one.
            this.print();
            DataGridView grid = (DataGridView)sender;
            if (grid.Name == "gridSundryCreditor")
            {
                pnlBalanceSheet.BringToFront();
                pnlBalanceSheet.GridBalanceSheet.Focus();
            }
            else if (grid.Name == "gridSundryDebitor")
            {
                pnlBalanceSheet.BringToFront();
                pnlBalanceSheet.GridBalanceSheet.Focus();
            }
            else if (grid.Name == "gridTrading")
            {
                pnlProfitLoss.BringToFront();
                pnlProfitLoss.GridProfitLoss.Focus();
            }
            else if (grid.Name == "gridProfitLoss")
            {
                pnlBalanceSheet.BringToFront();
                pnlBalanceSheet.GridBalanceSheet.Focus();
            }
            else if (grid.Name == "gridBalanceSheet")
            {
                this.Close();
            }
        }

        private void print()
        {
            // The heading names the report and the date; a grid name matching no branch leaves it
            // empty.
            string heading = string.Empty;
            if (currentGrid.Name == "gridSundryCreditor")
            {
                heading = "List of Sundry Creditor As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else if (currentGrid.Name == "gridSundryDebitor")
            {
                heading = "List of Sundry Debtor As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else if (currentGrid.Name == "gridTrading")
            {
                heading = "Trading A/c As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else if (currentGrid.Name == "gridProfitLoss")
            {
                heading = "Profit & Loss A/c As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else if (currentGrid.Name == "gridBalanceSheet")
            {
                heading = "Balance Sheet As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }

            //call method to check and get the Printer Name and Alignement.
            MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());
            // The printer setting is loaded for the firm returned by getFirmIdOfFirstPakaa, not
            // for BNAME_ID; an F_PRINTER of 'D' ends here with nothing printed.
            if (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
            {
                return;
            }

            //call method to check the firm in memory and fetch its detail in memory area
            MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);

            // The call above loads the firm details into the static clsBnameMemory fields, so this
            // line and the title have to follow it; address and city become "address, city " on
            // the first subtitle line.
            string body = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY + " ";

            //making object of printer and set its property
            DGVPrinter printer = new DGVPrinter();

            printer.Title = MemoryTable.clsBnameMemory.N_NAME;
            printer.TitleFont = new Font("Arial", 14, FontStyle.Bold);
            printer.SubTitleFont = new Font("Arial", 11, FontStyle.Bold);
            // The subtitle has two lines: the firm address, then the report heading.
            string SubTitle = body + "\n" + heading;
            printer.SubTitle = SubTitle;
            printer.PrintMargins = new Margins(10, 5, 10, 10);
            printer.PageNumbers = true;
            printer.PageNumberInHeader = false;
            // Columns start from their on-screen cell widths and are spread proportionally across
            // a landscape page.
            printer.PorportionalColumns = true;
            printer.ColumnWidth = DGVPrinter.ColumnWidthSetting.CellWidth;
            printer.PageSettings.Landscape = true;
            printer.PrintDataGridView(currentGrid);
        }

        private void fmBalanceSheet_Shown(object sender, EventArgs e)
        {
            // Focus set during Load may not hold until the form is displayed, so the date field is
            // focused again here, but only when the date panel is up; otherwise the firm picker
            // keeps focus.
            if (pnlDate.Visible == true)
            {
                dtDate.Focus();
            }
        }
    }
}
