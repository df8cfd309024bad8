/*
 * Main MDI window logic for keyboard navigation, two global shortcuts, the tab strip that mirrors
 * open child forms, saving this machine's details, and background notices of online purchases.
 * PreFilterMessage, when the form is used as a message filter, sees key-downs before the focused
 * control and turns Enter and Up into Tab moves, using FindFocusedControl to find the real target.
 * ProcessCmdKey opens the shared calculator form, and that form's Disposed handler writes its
 * result into whatever control then has native focus. MdiChildActivate links each child to a
 * TabPage in both directions through their Tag properties; tab selection, activation and closing
 * all rely on that link. A timer starts a background worker that marks unimported purchases as
 * notified and shows each one on a label through Invoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using System.ComponentModel;
using GstBilling.Tools;
using System.Reflection;

namespace GstBilling
{
    public partial class fmMdi : Form, IMessageFilter
    {
        #region Filter Key Enter

        /// <summary>
        /// Follows ActiveControl down through nested container controls until it reaches one that
        /// is not a container, so a form whose active control is a UserControl holding a focused
        /// TextBox yields the TextBox. A non-container argument is returned as is, and a container
        /// with no active control ends the loop with null.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            var container = control as IContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as IContainerControl;
            }
            return control;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Only WM_KEYDOWN is handled, so key-up and character messages always pass through
            // untouched.
            if (m.Msg == WM_KEYDOWN)
            {
                // Masking with Keys.KeyCode keeps only the key part of WParam, so the checks below
                // compare plain keys.
                Keys keyCode = (Keys)(int)m.WParam & Keys.KeyCode;
                // Any key-down hides the message shown by this helper, whether or not the key is
                // then handled here.
                GuiExtensionMethods.HideMessage(this);
                if (keyCode == Keys.Enter)
                {
                    // Enter is rewritten only when the calculator is hidden and no top-level menu
                    // is open, so Enter still picks items from an open menu.
                    if (!fmCal.Visible && !masterToolStripMenuItem.Pressed && !entryToolStripMenuItem.Pressed && !dayBookToolStripMenuItem.Pressed && !reportsToolStripMenuItem.Pressed && !listingToolStripMenuItem.Pressed &&
                        !inventoryToolStripMenuItem.Pressed && !specialManagementToolStripMenuItem.Pressed && !gSTReportsToolStripMenuItem.Pressed && !listToolStripMenuItem.Pressed && !helpToolStripMenuItem.Pressed)
                    {
                        Control ctl = FindFocusedControl(this.ActiveControl);
                        // Returning false passes Enter on, so lists and rich text boxes keep their
                        // own Enter behaviour.
                        if (ctl is ListView || ctl is ListBox || ctl is RichTextBox)
                            return false;
                        else
                        {
                            // A button gets a Space, which clicks it. Every other control, grids
                            // included, gets a Tab that moves focus forward. Returning true
                            // swallows the original Enter.
                            if (ctl is Button)
                            {
                                SendKeys.Send(" ");
                            }
                            else
                            {
                                SendKeys.Send("{TAB}");
                            }
                            return true;
                        }
                    }
                }
                else if (keyCode == Keys.Up)
                {
                    // Up is left alone in controls that use it to move within themselves, such as
                    // lists, grids and their editing cells, combo boxes, date pickers and rich
                    // text. Elsewhere it becomes Shift+Tab. Unlike Enter, this does not check the
                    // calculator or the menus.
                    Control ctl = FindFocusedControl(this.ActiveControl);
                    if (ctl is ListView || ctl is ListBox || ctl is DataGridViewTextBoxEditingControl || ctl is DataGridView || ctl is ComboBox || ctl is DateTimePicker || ctl is RichTextBox)
                        return false;
                    else
                    {
                        SendKeys.Send("+{TAB}");
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Returning true marks the shortcut as handled, so the child form never sees the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A disposed form cannot be shown again, so fmCal is rebuilt after the calculator has
            // been closed. While it is visible, pressing the key again only returns true.
            if (keyData == clsShortKeys.CalculatorKey || keyData == (Keys.Control | Keys.Left))
            {
                if (fmCal.IsDisposed)
                    fmCal = new Calculator.fmCalculator();
                if (!fmCal.Visible)
                {
                    fmCal.Disposed += new EventHandler(fmCal_Disposed);
                    fmCal.TopMost = true;
                    fmCal.Show();
                }
                return true;
            }
            // Switching the working year is allowed only after login and while exactly one MDI
            // child is open. The dialog is modal, and it is rebuilt the same way as the calculator
            // once it has been disposed.
            if (keyData == clsShortKeys.SwitchWorkingYear && GstBilling.AppClass.clsStaticMember.IsLogin && MdiChildren.Length == 1)
            {
                if (objSwitchAssment.IsDisposed)
                    objSwitchAssment = new fmAssesmentYearSwitch();
                if (!objSwitchAssment.Visible)
                    objSwitchAssment.ShowDialog(this);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs when the calculator form is disposed. A non-empty CAL_RESULT goes into the control
        /// that has native focus. A TextBox must have a non-empty Name. A grid takes the value in
        /// its current cell, except for the listed columns on the two sale forms. A grid with no
        /// current cell throws inside the try, and the exception ends up in the message box.
        /// </summary>
        private void fmCal_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (GstBilling.AppClass.clsStaticMember.CAL_RESULT != "")
                {
                    Control ctl = GetFocusedControl();
                    if (ctl is TextBox && ctl.Name != "")
                    {
                        ctl.Text = GstBilling.AppClass.clsStaticMember.CAL_RESULT;
                    }
                    else if (ctl is DataGridView)
                    {
                        DataGridView dgv = (DataGridView)ctl;
                        string formName = dgv.FindForm().Name;
                        string columnName = dgv.CurrentCell.OwningColumn.Name;
                        if (formName == "fmSale" || formName == "fmRetailSale")
                        {
                            if (columnName != "nrf" && columnName != "pname" && columnName != "qnt" && columnName != "pck")
                                dgv.CurrentCell.Value = GstBilling.AppClass.clsStaticMember.CAL_RESULT;
                        }
                        else
                        {
                            dgv.CurrentCell.Value = GstBilling.AppClass.clsStaticMember.CAL_RESULT;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Asks the OS which window has focus and maps that handle back to a control. The result is
        /// null when nothing has focus or the handle is not a control of this application.
        /// </summary>
        private Control GetFocusedControl()
        {
            Control focusedControl = null;
            IntPtr focusedHandle = GetFocus();
            if (focusedHandle != IntPtr.Zero)
                focusedControl = Control.FromHandle(focusedHandle);
            return focusedControl;
        }

        #region "Properties"
        public MenuStrip MdiMenuStrip
        {
            get
            {
                return mainMenuStrip;
            }
        }
        #endregion

        #region "Methods"

        private void OnlineFirmEntry()
        {
        }

        /// <summary>
        /// Does nothing when dtFirmMain is null, and it needs at least one row, because the firm
        /// details come from Rows[0]. Null address, city, district, mobile and GSTIN values are
        /// stored as a single space.
        /// </summary>
        private void memberValSet_Sysinfo()
        {
            if (GstBilling.AppClass.clsStaticMember.dtFirmMain != null)
            {
                objSysInfo.F_DATE = DateTime.Now;
                objSysInfo.OS_NAME = clsHardwareInfo.GetOSInformation();
                objSysInfo.MAC = clsHardwareInfo.GetMACAddress();
                objSysInfo.COMP_NAME = clsHardwareInfo.GetComputerName();
                DataRow r = clsStaticMember.dtFirmMain.Rows[0];
                objSysInfo.BNAME = r["N_NAME"].ToString();
                objSysInfo.ADR = r["N_ADD"] == DBNull.Value ? " " : r["N_ADD"].ToString();
                objSysInfo.CITY = r["N_CITY"] == DBNull.Value ? " " : r["N_CITY"].ToString();
                objSysInfo.DIST = r["N_DIST"] == DBNull.Value ? " " : r["N_DIST"].ToString();
                objSysInfo.MOBILE = r["N_MOBILE"] == DBNull.Value ? " " : r["N_MOBILE"].ToString();
                objSysInfo.F_GSTIN = r["N_GSTIN"] == DBNull.Value ? " " : r["N_GSTIN"].ToString();
                objSysInfo.IS_ONNET = false;
                objSysInfo.ONNET_ID = null;
                // The last write time of the running executable is recorded as the build time of
                // the program.
                System.IO.FileInfo fi = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location);
                objSysInfo.LAST_EXE_DT = fi.LastWriteTime;
                // The id returned by the save is stored both globally and on objSysInfo before the
                // online lookup runs, so that lookup works on the saved record.
                clsStaticMember.SYSINFO_ID = objSysInfo.SaveSYSINFO();
                objSysInfo.ID = GstBilling.AppClass.clsStaticMember.SYSINFO_ID;
                getSysInfoOnNetDetails();
            }
        }

        /// <summary>
        /// The global online flag and id are copied only when the lookup reports the record online.
        /// Otherwise the global values stay as they were.
        /// </summary>
        private void getSysInfoOnNetDetails()
        {
            objSysInfo.getIsOnNet_OnnetId();
            if (objSysInfo.IS_ONNET)
            {
                GstBilling.AppClass.clsStaticMember.SYSINFO_IS_ONNET = objSysInfo.IS_ONNET;
                GstBilling.AppClass.clsStaticMember.SYSINFO_ONNET_ID = objSysInfo.ONNET_ID;
            }
        }
        #endregion

        #region "Variable Initialization"
        /// <summary>
        /// This timer is the only trigger for the online purchase worker, and it is configured but
        /// not started in the constructor.
        /// </summary>
        private Timer tmPimpOnline = new Timer();
        private BackgroundWorker bgPurchaseImportOnline = new BackgroundWorker();
        private BackgroundWorker bgWhatsApp = new BackgroundWorker();
        private BackgroundWorker bgWorkerTime = new BackgroundWorker();
        /// <summary>
        /// One calculator instance is created up front and reused until it is disposed.
        /// </summary>
        private Calculator.fmCalculator fmCal = new Calculator.fmCalculator();

        private DbClassOnline.SBT_GODADDY objSbtGod = new DbClassOnline.SBT_GODADDY();
        private DbClass.SYSINFO_LOCAL objSysInfo = new DbClass.SYSINFO_LOCAL();
        private DbClass.BNAME objBname = new DbClass.BNAME();
        private DbClass.APPSET objAppSet = new DbClass.APPSET();
        private fmAssesmentYearSwitch objSwitchAssment = new fmAssesmentYearSwitch();
        #endregion

        public fmMdi()
        {
            InitializeComponent();
            
            // DoubleBuffered is a protected property, so it is set through reflection on each
            // panel to cut flicker when they repaint.
            typeof(Panel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, panel1, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, panel2, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, mdiLeftPnl, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, mdiRighPnl, new object[] { true });

            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);

            Screen s = Screen.PrimaryScreen;
            primaryScreenWidth = s.Bounds.Width;
            primaryScreenHeight = s.Bounds.Height;
            // The window fills the working area plus one frame border on each side. For example, a
            // 1366x728 working area with a 4-pixel border gives 1374x736.
            Size = new Size(SystemInformation.WorkingArea.Width + (SystemInformation.FixedFrameBorderSize.Width * 2), SystemInformation.WorkingArea.Height + (SystemInformation.FixedFrameBorderSize.Height * 2));

            // INTERVAL_PIMP_ONNET is in minutes, so a value of 5 gives 300000 ms.
            tmPimpOnline.Interval = Convert.ToInt32(System.TimeSpan.FromMinutes(GstBilling.AppClass.clsStaticMember.INTERVAL_PIMP_ONNET).TotalMilliseconds);
            tmPimpOnline.Tick += new EventHandler(tmPimpOnline_Tick);
            bgPurchaseImportOnline.DoWork += new DoWorkEventHandler(bgPurchaseImportOnline_DoWork);
            bgWhatsApp.DoWork += new DoWorkEventHandler(bgWhatsApp_DoWork);

            //setting the color of the label. to avoid GlassTheme issue in windows 7 or 8.1
            lblFirm.ForeColor = Color.DarkBlue;
            lblAssessment.ForeColor = Color.DarkBlue;
            lblDate.ForeColor = Color.DarkBlue;
            lblRendarenName.ForeColor = Color.DarkBlue;
            lblRendarenMobile.ForeColor = Color.DarkBlue;

            //setting font of the label. to avoid GlassTheme issue in windows 7 or 8.1
            lblFirm.Font = new Font("Verdana", 12.0f, FontStyle.Bold);
            lblAssessment.Font = new Font("Verdana", 12.0f, FontStyle.Bold);
            lblDate.Font = new Font("Verdana", 12.0f, FontStyle.Bold);
            lblRendarenName.Font = new Font("Verdana", 12.0f, FontStyle.Bold);
            lblRendarenMobile.Font = new Font("Verdana", 12.0f, FontStyle.Bold);
        }

        /// <summary>
        /// The setting gates every run, and the IsBusy check stops a tick from calling
        /// RunWorkerAsync on a worker that is still running.
        /// </summary>
        private void tmPimpOnline_Tick(object sender, EventArgs e)
        {
            if (GstBilling.Properties.Settings.Default.IsRendarenToRendarenPimp)
            {
                if (!bgPurchaseImportOnline.IsBusy)
                    bgPurchaseImportOnline.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread, so the label is changed only through Invoke. Each row holds the
        /// worker for about 9 seconds, so three rows take about 27 seconds, and ticks during that
        /// time start nothing. Errors are logged locally and never reach the user.
        /// </summary>
        private void bgPurchaseImportOnline_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                    if (GstBilling.AppClass.clsStaticMember.IsLogin)
                    {
                        DataTable dt = DbClassOnline.clsPurchaseImportOnNet.getUnImportedPurchase(false);
                        if (dt.Rows.Count > 0)
                        {
                            string message;
                            foreach (DataRow r in dt.Rows)
                            {
                                message = r["ADR"].ToString() + " Created Bill Against You, Bill No.-" + r["BILL_NO"].ToString() + ", Amount-" + r["BIL_TOT_AMT"].ToString();
                                // The row is marked as notified before its message is shown, so it
                                // is not picked up again on a later run.
                                objSbtGod.ID = Convert.ToInt32(r["SBT_ID"]);
                                objSbtGod.IS_NOTFID = true;
                                objSbtGod.updateNotify();
                                lblMessage.Invoke(new UpdateMessage(UpdateMessageM), message);
                                System.Threading.Thread.Sleep(9000);
                                lblMessage.Invoke(new UpdateMessageHide(UpdateMessageHideM));
                            }
                        }
                    }
            }
            catch (Exception onlineIMP)
            {
                ErrorReporting.clsErrorReportToLocal.Report(onlineIMP.ToString());
            }
        }


        private void UpdateMessageM(string txt)
        {
            lblMessage.Text = txt;
            lblMessage.Show();
            lblMessage.BringToFront();
        }

        private void UpdateMessageHideM()
        {
            lblMessage.Hide();
        }

        public string LblAssessment
        {
            get { return lblAssessment.Text; }
            set { lblAssessment.Text = value; }
        }

        #region Tab Control Functions
        /// <summary>
        /// Validation is turned off on every child and back on only for the selected form, so
        /// invalid input on one form does not block switching tabs.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Tag != null)
            {
                foreach (Form frm in MdiChildren)
                    frm.CausesValidation = false;
                (tabControl1.SelectedTab.Tag as Form).CausesValidation = true;
                // The tab's Tag is the form, and Form.ToString gives "Namespace.Type, Text:
                // caption". Splitting at the comma and then at the dots leaves the type name, so
                // "GstBilling.fmSale, Text: Sale" becomes "fmSale".
                string[] t = tabControl1.SelectedTab.Tag.ToString().Split(',');
                currentFormName = t[0];
                t = currentFormName.Split('.');
                currentFormName = t[t.Length - 1];
                (tabControl1.SelectedTab.Tag as Form).Select();
                // Puts focus back on the deepest active control of the selected form, so typing
                // resumes where it left off.
                Control ctl = FindFocusedControl(tabControl1.SelectedTab.Tag as Form);
                if (ctl != null)
                    ctl.Focus();

            }
        }

        /// <summary>
        /// On its first activation a child has a null Tag and gets a TabPage, with each object's
        /// Tag pointing to the other. Later activations only select that tab. The FormClosed
        /// handler is attached once, at the moment the tab is created.
        /// </summary>
        private void fmMdi_MdiChildActivate(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                ActiveMdiChild.Activated += new EventHandler(ActiveMdiChild_Activated);
                ActiveMdiChild.Deactivate += new EventHandler(ActiveMdiChild_Deactivate);
                if (this.ActiveMdiChild.Tag == null)
                {
                    TabPage tp = new TabPage(this.ActiveMdiChild.Text);
                    tp.Tag = this.ActiveMdiChild;
                    ActiveMdiChild.Tag = tp;
                    tp.Parent = tabControl1;
                    tabControl1.SelectTab(tp);

                    ActiveMdiChild.FormClosed += new FormClosedEventHandler(ActiveMdiChild_FormClosed);
                }
                else
                {
                    tabControl1.SelectedTab = (ActiveMdiChild.Tag as TabPage);
                }
                if (GstBilling.AppClass.clsStaticMember.IsMdiRightPanel)
                {

                    // In the RENDAREN right-panel layout, the child is placed at the top left and
                    // the method returns, so its panels are not recoloured.
                    if (GstBilling.AppClass.clsStaticMember.IS_RENDAREN)
                    {
                        //form starts from top left 
                        this.ActiveMdiChild.StartPosition = FormStartPosition.Manual;
                        this.ActiveMdiChild.Location = new Point(0, 0);
                        return;
                    }

                    Form f = this.ActiveMdiChild;
                    // Only direct Panel children of a form not captioned "Welcome" are recoloured.
                    // Nested panels keep their colour.
                    if (f.Text.Trim() != "Welcome")
                    {
                        foreach (Control c in f.Controls)
                        {
                            if (c is Panel)
                            {
                                c.BackColor = clsColor.CPP_BACKCOLOR;
                            }

                        }
                    }
                    this.ActiveMdiChild.StartPosition = FormStartPosition.Manual;

                    // The child starts just right of pnlRightFull, so the two do not overlap.
                    this.ActiveMdiChild.Location = new Point(pnlRightFull.Width, 0);
                }
                else
                {
                    //form will load center.
                    this.ActiveMdiChild.StartPosition = FormStartPosition.CenterScreen;
                }
            }
        }

        /// <summary>
        /// Switching away from a form turns off its automatic validation, so clicking another child
        /// is not blocked by invalid input here.
        /// </summary>
        void ActiveMdiChild_Deactivate(object sender, EventArgs e)
        {
            (sender as Form).AutoValidate = AutoValidate.Disable;
        }

        /// <summary>
        /// Reactivation brings validation back, blocking focus changes inside the form while its
        /// input is invalid.
        /// </summary>
        void ActiveMdiChild_Activated(object sender, EventArgs e)
        {
            (sender as Form).AutoValidate = AutoValidate.EnablePreventFocusChange;
        }

        /// <summary>
        /// Relies on the Tag link made at activation. Disposing the TabPage also removes it from
        /// tabControl1.
        /// </summary>
        void ActiveMdiChild_FormClosed(object sender, FormClosedEventArgs e)
        {
            (((Form)sender).Tag as TabPage).Dispose();
        }
        #endregion

        /// <summary>
        /// Centres obj by giving each side panel half of the leftover width. For a 1366-pixel
        /// working area and a 1000-pixel form, each panel is 183 wide and the right one starts at
        /// x=1183. Both sit 35 pixels below the combined height of the menu and the tab strip.
        /// </summary>
        private void postionPnl(Form obj)
        {
            if (!GstBilling.AppClass.clsStaticMember.IsMdiRightPanel)
            {
                mdiLeftPnl.Show();
                mdiRighPnl.Show();
                mdiLeftPnl.BorderStyle = BorderStyle.None;
                mdiRighPnl.BorderStyle = BorderStyle.None;

                mdiLeftPnl.Size = new Size((SystemInformation.WorkingArea.Width - obj.Width) / 2, obj.Height);
                mdiLeftPnl.Location = new Point(0, mainMenuStrip.Height + tabControl1.Height + 35);

                mdiRighPnl.Size = new Size((SystemInformation.WorkingArea.Width - obj.Width) / 2, obj.Height);
                mdiRighPnl.Location = new Point(mdiLeftPnl.Width + obj.Width, mainMenuStrip.Height + tabControl1.Height + 35);
            }

            // Full-window mode and non-RENDAREN mode hide the side panels even after they were sized
            // above.
            if (GstBilling.AppClass.clsStaticMember.IS_FULL_WINDOW_MODE)
            {
                mdiLeftPnl.Hide();
                mdiRighPnl.Hide();
            }

            //if not RENDAREN hide MDILEFT AND RIGHT PANEL
            if (GstBilling.AppClass.clsStaticMember.IS_RENDAREN == false)
            {
                mdiLeftPnl.Hide();
                mdiRighPnl.Hide();

            }

            //start left and right pnl colors
            changeLeftRightTheme();
        }

        private void showDate()
        {
            // The format gives the full weekday name, a two-digit day, the full month name and a
            // four-digit year, using the current culture's names.
            lblDate.Text = DateTime.Now.ToString("dddd, dd MMMM yyyy");
        }
    }
}
