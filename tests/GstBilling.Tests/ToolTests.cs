/*
 * Builds a fresh company database from the program's own schema and data scripts before each test,
 * then drives the program's screens and checks the rows they wrote. Each screen is set up through
 * its controls by name, and buttons are clicked or private handlers are invoked by reflection.
 * Every test shares one SQL Server and the static connection and session members (clsConMember,
 * clsStaticMember). The Database collection therefore keeps these tests from running alongside the
 * others in it. A form timer runs throughout each test: it closes each message box with Yes, keeps
 * the message box's string fields in messages, and passes pickFile to file dialogs. Helpers write
 * dBase files, run the import screen until its worker ends, and set rows of the settings grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using Xunit;

namespace GstBilling.Tests
{
    // The Special Management menu's tools on a company database made from the program's own
    // scripts, on the SQL Server replacement: each screen is shown, driven through its controls,
    // and the rows it wrote are read back.
    [Collection("Database")]
    public class ToolTests : IDisposable
    {
        /// <summary>
        /// Name of the company database each test gets; Script puts it in place of [GSTBILL] in
        /// both scripts, and the year-transfer tests swap it again for the next year's database
        /// name.
        /// </summary>
        private const string Db = "GSTTEST_TOOLS";

        // Answers every message box with Yes (OK for the plain ones) and keeps the text of each.
        private readonly Timer answer = new Timer { Interval = 50 };
        /// <summary>
        /// Filled only by the timer; a failing assertion prints it as extra detail, and the
        /// stock-check test asserts that no text in it mentions the free deal.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        // The file name the next file dialog is given.
        private string pickFile;

        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test. Each test
        /// therefore starts from a database just rebuilt from the scripts, and its static session
        /// is reset to company 1 and the constructor's financial year.
        /// </summary>
        public ToolTests()
        {
            answer.Tick += (s, e) =>
            {
                // OpenForms is copied to a list first, because closing a message box removes it
                // from that collection while the loop is still walking it.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Matched by type name, so any form whose type name contains MessageBox is
                    // treated as one, whatever its namespace.
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Reads every string field of the form, public or not, by reflection and
                        // joins them with spaces. A null field adds nothing but its separator.
                        // Whatever text the box keeps in such fields ends up in messages.
                        messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f) as string)));
                        // Setting DialogResult on a modal form ends its modal loop, so the
                        // MessageBox.Show call in the screen returns this value.
                        f.DialogResult = DialogResult.Yes;
                    }
                    else if (f.GetType().Name == "DialogForm" && pickFile != null)
                        MessageBoxWatch.TypeFileName(f, ref pickFile);
                }
            };
            // Started before any screen is created so that it is already ticking when the first
            // message box or dialog appears.
            answer.Start();

            // Connection settings the program's query classes read: a local server with SQL login
            // sa and an empty password, and the test database as the current one.
            clsConMember.server = "127.0.0.1";
            clsConMember.security = false;
            clsConMember.id = "sa";
            clsConMember.password = "";
            clsConMember.db = Db;
            // The drop runs over a connection to master, because a database cannot be dropped from
            // a connection that is using it. IF EXISTS lets the first run, when no test database
            // exists yet, go through.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            // The schema script must run before the data script, whose inserts go into the tables
            // the schema creates. Both go through SMO's server connection, which runs a script
            // made of several batches.
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_SCRIPT_ONLY.sql"));
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_DATA_ONLY.sql"));

            // Session state the screens read: company 1, the financial year's start and end, and
            // the home state code.
            clsStaticMember.M_ID = 1;
            clsStaticMember.STDT = new DateTime(2026, 4, 1);
            clsStaticMember.ENDDT = new DateTime(2027, 3, 31);
            clsStaticMember.STATE_CODE = 9;
            // Fills the program's static lists from the new database. Screens and saves that read
            // those lists then see this database and not what an earlier test left in memory.
            clsMdiLoad load = new clsMdiLoad();
            load.fillStateList();
            load.fillGstMain();
            load.fillBal();
            load.fillFirmMain();
            load.fillFirmMainNameIdOnlyAllFirm();
            load.fillAmsFixIDList();
        }

        private static string Script(string file)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "src", "Properties", "Scripts", file)))
            {
                dir = dir.Parent;
            }
            return File.ReadAllText(Path.Combine(dir.FullName, "src", "Properties", "Scripts", file)).Replace("[GSTBILL]", "[" + Db + "]");
        }

        /// <summary>
        /// xUnit calls this after each test. Only the timer is stopped; the database is left in
        /// place, and the next constructor drops and rebuilds it.
        /// </summary>
        public void Dispose()
        {
            answer.Stop();
        }

        /// <summary>
        /// Controls.Find with true searches all nested containers, and the first match is taken. No
        /// match throws IndexOutOfRangeException; a match of another control type throws
        /// InvalidCastException.
        /// </summary>
        private static T Find<T>(Control fm, string name) where T : Control
        {
            return (T)fm.Controls.Find(name, true)[0];
        }

        // The Marg import screen with the folder as Browse leaves it (the screen takes it up when
        // it loads), the given part ticked and Import pressed, until its worker is done.
        private static void MargImport(string folder, string part)
        {
            // The form is disposed when this returns, whether or not the import finished within
            // the minute.
            using (DataImport.fmMargDataImport fm = new DataImport.fmMargDataImport())
            {
                Find<TextBox>(fm, "txtDbfPath").Text = folder;
                fm.Show();
                // Ticked after Show, once the screen has loaded and taken up the folder.
                Find<CheckBox>(fm, part).Checked = true;
                Find<Button>(fm, "btnImport").PerformClick();
                // The screen's BackgroundWorker is read from its private bgWorker field so that
                // this can wait for it to end.
                System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)fm.GetType().GetField("bgWorker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
                // One-minute cap. When it runs out, the method returns without error and the
                // caller's assertions report what is missing.
                DateTime until = DateTime.Now.AddMinutes(1);
                // Waits while the worker is busy or the form is still disabled. The form's state
                // covers the time after the worker ends, until its completion handler has run.
                // DoEvents pumps messages, so the completion handler runs on this thread and the
                // timer can answer boxes the import raises.
                while ((worker.IsBusy || !fm.Enabled) && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Finds the instance method by name, public or not, and calls it with args. Overloads of
        /// that name throw AmbiguousMatchException, a missing name gives a NullReferenceException,
        /// and an exception thrown by the method arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static void Invoke(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        [Fact]
        public void UserIsAddedGivenAPasswordAndChangesIt()
        {
            // The new user is saved through the employee screen, and the list on that screen shows
            // it, with the name in its second cell.
            using (Login.fmEmployee fm = new Login.fmEmployee())
            {
                fm.Show();
                Find<TextBox>(fm, "txtName").Text = "RAMESH";
                Find<Button>(fm, "btnSave").PerformClick();
                Assert.Contains(Find<DataGridView>(fm, "gridMain").Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[1].Value) == "RAMESH");
            }
            // The user's ID is read back by name and used for every later screen and check.
            int id = clsQueryClass.ExecuteScalerInt("SELECT ID FROM EMP WHERE E_NAME='RAMESH'");

            using (SpecialManagement.fmPasswordManagment fm = new SpecialManagement.fmPasswordManagment())
            {
                fm.Show();
                ListBox list = Find<ListBox>(fm, "lstItem");
                // The user is selected by ID, and then the list's KeyDown handler is invoked with
                // Return. The handler is looked up on the list's parent control, so it must be
                // declared there, not on the form.
                list.SelectedValue = id;
                Invoke(list.Parent, "lstItem_KeyDown", list, new KeyEventArgs(Keys.Return));
                Find<TextBox>(fm, "txtPass").Text = "first";
                Find<TextBox>(fm, "txtConfirmPass").Text = "first";
                Find<Button>(fm, "btnSave").PerformClick();
            }
            // IsLogin checks the stored password for this ID, so the password screen saved first
            // for the new user.
            Assert.True(new EMP { ID = id, E_PASS = "first" }.IsLogin());

            // The change-password screen is given no user; the static EMP_ID makes it act on the
            // new one.
            clsStaticMember.EMP_ID = id;
            using (Login.fmChangePassword fm = new Login.fmChangePassword())
            {
                fm.Show();
                // A wrong old password comes first: the status label shows the refusal, and the
                // later checks show that nothing was changed by it.
                Find<TextBox>(fm, "txtOldPass").Text = "wrong";
                Find<TextBox>(fm, "txtNewPass").Text = "second";
                Find<TextBox>(fm, "txtConfirmPass").Text = "second";
                Find<Button>(fm, "btnChange").PerformClick();
                Assert.Equal("Wrong Old Password.", Find<Label>(fm, "lblStatus").Text);
                // Only the old password is corrected; the new and confirm boxes still hold second
                // from the refused try.
                Find<TextBox>(fm, "txtOldPass").Text = "first";
                Find<Button>(fm, "btnChange").PerformClick();
            }
            // The new password logs in and the previous one no longer does.
            Assert.True(new EMP { ID = id, E_PASS = "second" }.IsLogin());
            Assert.False(new EMP { ID = id, E_PASS = "first" }.IsLogin());
        }
        [Fact]
        public void CorrectionToolsMendPurchaseAndSaleLines()
        {
            // The product master row: packing 15 TAB, company MICRO, old company code M01, rate
            // 20.
            clsQueryClass.ExcuteQuery("INSERT INTO PMS(M_ID,P_NAME,P_PACKING,F_MFD,F_ORMFD,F_STRATE) VALUES(1,'DOLO 650','15 TAB','MICRO','M01',20)");
            int pms = clsQueryClass.ExecuteScalerInt("SELECT MAX(ID) FROM PMS");
            // Purchase line P1 differs from the master in packing, company (empty) and rate (18).
            // Its HSN 3004 matches the sale line below.
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,INVOICE_NO,P_NAME,P_PACKING,F_MFD,F_ORMFD,F_STRATE,F_HSN) VALUES(1," + pms + ",'P1','DOLO 650','10 TAB','','M01',18,'3004')");
            // Purchase line P2 matches the master in all three fields. Its HSN 3003 keeps it out
            // of the HSN replace below.
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,INVOICE_NO,P_NAME,P_PACKING,F_MFD,F_ORMFD,F_STRATE,F_HSN) VALUES(1," + pms + ",'P2','DOLO 650','15 TAB','MICRO','M01',20,'3003')");
            // The only sale line, of the same product, with HSN 3004.
            clsQueryClass.ExcuteQuery("INSERT INTO SPT(M_ID,PMS_ID,BILL_NO,F_HSN) VALUES(1," + pms + ",'S1','3004')");

            // The mismatch screens list only the lines that differ, and Update mends them.
            using (DatabaseTools.fmPptPackingUpdate fm = new DatabaseTools.fmPptPackingUpdate())
            {
                fm.Show();
                // Only P1 differs in packing, so one row is listed; after Update the list is
                // empty.
                Assert.Equal(1, Find<DataGridView>(fm, "gridMain").Rows.Count);
                Find<Button>(fm, "btnUpdate").PerformClick();
                Assert.Equal(0, Find<DataGridView>(fm, "gridMain").Rows.Count);
            }
            using (DatabaseTools.fmPurchaseVsProudctMasterMfdDiff fm = new DatabaseTools.fmPurchaseVsProudctMasterMfdDiff())
            {
                fm.Show();
                // Only P1's empty company differs from the master.
                Assert.Equal(1, Find<DataGridView>(fm, "gridMain").Rows.Count);
                Find<Button>(fm, "btnUpdate").PerformClick();
            }
            using (DatabaseTools.fmPptDistbutionRateUpdate fm = new DatabaseTools.fmPptDistbutionRateUpdate())
            {
                fm.Show();
                Find<Button>(fm, "btnUpdate").PerformClick();
            }
            // After the packing, company and rate tools, no purchase line differs from the master
            // in any of the three.
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM PPT WHERE P_PACKING<>'15 TAB' OR F_MFD<>'MICRO' OR F_STRATE<>20"));

            // The company by the old code, in the product master and the purchase lines.
            using (DatabaseTools.fmMfdUpdateByOldCode fm = new DatabaseTools.fmMfdUpdateByOldCode())
            {
                fm.Show();
                Find<TextBox>(fm, "txtOld").Text = "M01";
                Find<TextBox>(fm, "txtNew").Text = "MICRO LABS";
                Find<Button>(fm, "btnReplace").PerformClick();
                // The count is 3: the master row and both purchase lines carry the old code M01.
                Assert.Equal("3 Record(s) Updated.", Find<Label>(fm, "lblStatus").Text);
            }

            // An HSN code replaced on purchase and sale lines; a single sale line's code edited.
            using (DatabaseTools.fmHsnReplace fm = new DatabaseTools.fmHsnReplace())
            {
                fm.Show();
                Find<TextBox>(fm, "txtOld").Text = "3004";
                Find<TextBox>(fm, "txtNew").Text = "30049099";
                Find<Button>(fm, "btnReplace").PerformClick();
                // The count is 2: purchase line P1 and sale line S1 carry 3004, while P2's 3003 is
                // left alone.
                Assert.Equal("2 Record(s) Updated.", Find<Label>(fm, "lblStatus").Text);
            }
            using (DatabaseTools.fmSptHsnUpdate fm = new DatabaseTools.fmSptHsnUpdate())
            {
                fm.Show();
                // Lists the sale lines; the single line already shows the code the replace put in.
                Find<Button>(fm, "btnGo").PerformClick();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("30049099", grid.Rows[0].Cells["hsn"].Value);
                // The current cell is set before the edit so that the handler, which may read it,
                // finds the edited cell.
                grid.CurrentCell = grid.Rows[0].Cells["hsn"];
                grid.Rows[0].Cells["hsn"].Value = "3003";
                // A value set from code raises no CellEndEdit, so the handler is invoked directly
                // with that cell's column and row.
                Invoke(fm, "gridMain_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["hsn"].Index, 0));
            }
            // SPT holds only the one line, so the scalar read is that line's code.
            Assert.Equal("3003", clsQueryClass.ExecuteScalerString("SELECT F_HSN FROM SPT"));

            // Purchase Wrong Company: the company edited on a product's row goes to its purchase lines.
            using (DatabaseTools.fmPurchaseWrongCompany fm = new DatabaseTools.fmPurchaseWrongCompany())
            {
                fm.Show();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // The first row's company is edited and saved through the same invoked CellEndEdit
                // pattern.
                grid.CurrentCell = grid.Rows[0].Cells["mfd"];
                grid.Rows[0].Cells["mfd"].Value = "MICRO LABS LTD";
                Invoke(fm, "gridMain_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["mfd"].Index, 0));
            }
            // Both purchase lines of that product now carry the edited company.
            Assert.Equal(2, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM PPT WHERE F_MFD='MICRO LABS LTD'"));
        }

        [Fact]
        public void CalculatorLeavesItsResultForTheMainWindow()
        {
            // No using block: pressing Enter is expected to close and dispose the form itself,
            // which the next assertion checks.
            Calculator.fmCalculator fm = new Calculator.fmCalculator();
            fm.Show();
            // 12.5*4 is 50, plus 10 gives 60, stored in the static result as the text 60 with no
            // decimal part.
            Find<TextBox>(fm, "txtExpr").Text = "12.5*4+10";
            Invoke(fm, "txtExpr_KeyDown", fm, new KeyEventArgs(Keys.Enter));
            Assert.True(fm.IsDisposed);
            Assert.Equal("60", clsStaticMember.CAL_RESULT);
        }
        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            using (SpecialManagement.fmSaleProductListScrollSett fm = new SpecialManagement.fmSaleProductListScrollSett())
            {
                fm.Show();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // The row is found by its cname cell, so the test does not depend on row order.
                DataGridViewRow trade = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cname"].Value == "Trade");
                // Moves Trade to position 2 and ticks its hide cell.
                trade.Cells["indx"].Value = 2;
                trade.Cells["hide"].Value = true;
                Find<Button>(fm, "btnSave").PerformClick();
            }
            // Read back through the program's own reader. The grid's hide tick is stored in VSBLE,
            // and both read true here.
            DataTable scrl = clsStaticMember.getScrlByType(EntryStaticMember.clsScrlStaticMember.SALE_PRODUCT_LIST);
            DataRow saved = scrl.Select("CNAME='Trade'")[0];
            Assert.Equal(2, Convert.ToInt32(saved["INDX"]));
            Assert.True(Convert.ToBoolean(saved["VSBLE"]));
            // A second copy of the screen shows the saved position and tick, so the screen loads
            // from what it saved.
            using (SpecialManagement.fmSaleProductListScrollSett fm = new SpecialManagement.fmSaleProductListScrollSett())
            {
                fm.Show();
                DataGridViewRow trade = Find<DataGridView>(fm, "gridMain").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cname"].Value == "Trade");
                Assert.Equal(2, Convert.ToInt32(trade.Cells["indx"].Value));
                Assert.True(Convert.ToBoolean(trade.Cells["hide"].Value));
            }

            // The table-row settings: each shown as Setting | Value rows, saved and read back.
            using (SpecialManagement.fmSaleBillEntrySetting fm = new SpecialManagement.fmSaleBillEntrySetting())
            {
                fm.Show();
                // Values are given as text, as they would be typed into the Value column.
                SetValue(fm, "S_NOD", "5");
                SetValue(fm, "S_PTV", "Y");
                Find<Button>(fm, "btnSave").PerformClick();
            }
            // Read straight from the static members with no reload, so saving also refreshes the
            // in-memory settings: 5 as a number and Y as true.
            Assert.Equal(5, MemoryTable.clsBsetStaticMember.S_NOD);
            Assert.True(MemoryTable.clsBsetStaticMember.S_PTV);

            using (SpecialManagement.fmOtherEnvironmentSetting_2 fm = new SpecialManagement.fmOtherEnvironmentSetting_2())
            {
                fm.Show();
                SetValue(fm, "QNT_POINT", "3");
                Find<Button>(fm, "btnSave").PerformClick();
            }
            // The printer settings table in memory carries the saved value in its first row.
            Assert.Equal(3, Convert.ToInt32(clsStaticMember.dtPrinter.Rows[0]["QNT_POINT"]));

            using (SpecialManagement.fmEinvSetup fm = new SpecialManagement.fmEinvSetup())
            {
                fm.Show();
                SetValue(fm, "GSP_NAME", "TAXPRO");
                Find<Button>(fm, "btnSave").PerformClick();
            }
            // Loads the e-invoice settings of firm 1 through the program's own reader.
            EINV einv = new EINV { BNAME_ID = 1 };
            einv.GetEINVDetailBy_BNAME_ID();
            Assert.Equal("TAXPRO", einv.GSP_NAME);
        }

        /// <summary>
        /// Finds the first grid row whose setting cell equals the name and puts the text into its
        /// value cell. First throws InvalidOperationException when no row has that name.
        /// </summary>
        private static void SetValue(Form fm, string setting, string value)
        {
            Find<DataGridView>(fm, "gridMain").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["setting"].Value == setting).Cells["value"].Value = value;
        }

        [Fact]
        public void DatabaseIsBackedUpAndRestored()
        {
            // The folder is deleted and made again, so after the backup it holds just the new file
            // and Single below finds exactly one.
            string folder = Path.Combine(Path.GetTempPath(), "gstbilling_tools_backup");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            // Set for the backup, because the constructor does not set it.
            clsStaticMember.ASSESMENT_YEAR = "2026-2027";
            // One marker row goes in before the backup and one after it. A restore from the file
            // must bring back the first and lose the second.
            clsQueryClass.ExcuteQuery("INSERT INTO PMS(M_ID,P_NAME) VALUES(1,'BEFORE BACKUP')");
            using (Tools.fmDatabaseBackup fm = new Tools.fmDatabaseBackup())
            {
                fm.Show();
                // The backup routine is private and is invoked directly with its three arguments,
                // the folder among them.
                Invoke(fm, "BackUpDb", false, folder, false);
            }
            string file = Directory.GetFiles(folder).Single();
            clsQueryClass.ExcuteQuery("INSERT INTO PMS(M_ID,P_NAME) VALUES(1,'AFTER BACKUP')");

            // As the Database Restore of the Help menu: over a connection to MASTER.
            var master = clsConMgr.GetConnecionDynmic(clsConMember.server, "MASTER", clsConMember.security, clsConMember.id, clsConMember.password);
            // The restore goes over a connection to MASTER, because the test database itself is
            // being replaced. It returns true on success.
            Assert.True(clsDatabaseBackupRestore.RestoreSplit(file, Db, master, "GSTBILL"));
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM PMS WHERE P_NAME='BEFORE BACKUP'"));
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM PMS WHERE P_NAME='AFTER BACKUP'"));
        }
        [Fact]
        public void BalancesAreTransferredToTheNextYear()
        {
            // One company database for all years: the next year is there, and a debtor owes 500.
            clsStaticMember.IsSingleFileDatabase = true;
            try
            {
                clsAcadmic year = new clsAcadmic { M_MIC = "2027-2028", M_STDT = new DateTime(2027, 4, 1), M_ENDDT = new DateTime(2028, 3, 31) };
                // AddAcadmic returns the new year's ID, under which the carried balances are
                // looked for.
                int next = year.AddAcadmic();
                // The ID of the sundry debtors group the new party is placed under, so the
                // transfer treats it as a debtor.
                int debtors = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,BAL_ID) VALUES(1,'SHARMA MEDICOS'," + debtors + ")");
                int party = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='SHARMA MEDICOS'");
                // A debit of 500 to the debtor in this year's ledger.
                clsQueryClass.ExcuteQuery("INSERT INTO FAT(M_ID,A_CODE,AMOUNT,DBT_CDT,F_COMP,F_DATE) VALUES(1," + party + ",500,'D','F','20260510')");
                // A pending bill to the debtor and a pending invoice of a creditor, each of 1000:
                // 300 paid, 200 paid before, 50 discount.
                new SBT { M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2026, 6, 1), BILL_NO = "S00007", AMS_ID = party, CASH_CRDT = 'R', BIL_TAXABL = '0', BIL_TOT_AM = 1000, F_PDAMT = 300, F_LASPDAMT = 200, F_DISC = 50, F_COMP = 'F', F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, F_TIME = DateTime.Now }.SaveSBT();
                // The creditor is placed under the sundry creditors group, so its purchase invoice
                // counts as payable.
                clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,BAL_ID) VALUES(1,'ZZ CREDITOR'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + ")");
                int creditor = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ CREDITOR'");
                new PIT { M_ID = 1, BNAME_ID = 1, AMS_ID = creditor, INVOICE_NO = "P-9", INV_DATE = new DateTime(2026, 6, 1), F_RECDT = new DateTime(2026, 6, 1), INV_TOT_AM = 1000, F_PDAMT = 300, F_LASPDAMT = 200, F_DISC = 50, F_CACR = 'R', F_STTYPE = 'F', F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_NORMAL, F_REMARK = "", F_EXPNARR = "", F_EXUP = 'U' }.SavePIT();

                using (YearTransfer.fmBalanceTransfer fm = new YearTransfer.fmBalanceTransfer())
                {
                    fm.Show();
                    // Yes starts the transfer on the screen.
                    Find<Button>(fm, "btnYes").PerformClick();
                }
                // The debtor's 500 reappears under the next year's ID.
                Assert.Equal(500m, clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=" + next + " AND A_CODE=" + party));
                // Each is carried once, its paid, earlier paid and discount summed as paid before.
                DataRow bill = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE M_ID=" + next).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { 0m, 550m, 0m }, new object[] { bill["F_PDAMT"], bill["F_LASPDAMT"], bill["F_DISC"] });
                // The creditor's invoice is carried the same way, with the same 0, 550 and 0.
                DataRow inv = clsQueryClass.getDataTable("SELECT * FROM PIT WHERE M_ID=" + next).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { 0m, 550m, 0m }, new object[] { inv["F_PDAMT"], inv["F_LASPDAMT"], inv["F_DISC"] });
            }
            finally
            {
                clsStaticMember.IsSingleFileDatabase = false;
            }
        }
        [Fact]
        public void DebtorPendingBillIsCarriedIntoTheNextYearsDatabase()
        {
            // The next year's database (this year is 2026-2027) with the program's tables.
            const string next = "MAIN_2027_2028";
            // The next year's database is made from the schema script alone. Script has already
            // put the test name in place of [GSTBILL], so that name is swapped for the next one.
            // The transfer screen looks for the next year's database under this name.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + next + "') DROP DATABASE [" + next + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_SCRIPT_ONLY.sql").Replace("[" + Db + "]", "[" + next + "]"));
            try
            {
                // A debtor dated at the start of the year, placed under sundry debtors.
                clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,BAL_ID,A_PODT) VALUES(1,'ZZ DEBTOR'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + ",'20260401')");
                int party = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ DEBTOR'");
                // A credit bill of 1000: 300 paid, 200 paid before, 50 discount.
                new SBT { M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2026, 6, 1), BILL_NO = "S00007", AMS_ID = party, CASH_CRDT = 'R', BIL_TAXABL = '0', BIL_TOT_AM = 1000, F_PDAMT = 300, F_LASPDAMT = 200, F_DISC = 50, F_COMP = 'F', F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, F_TIME = DateTime.Now }.SaveSBT();

                using (DatabaseTools.fmDebtorPendingInvoiceTransferYT fm = new DatabaseTools.fmDebtorPendingInvoiceTransferYT())
                {
                    fm.Show();
                    // The custom panel's Show button fills the grid of pending bills.
                    Find<UserCustomControl.ucShowPanel1>(fm, "pnlShow").BtnShow.PerformClick();
                    DataGridView grid = Find<DataGridView>(fm, "gridMain");
                    Assert.Equal("S00007", grid.Rows[0].Cells["invNo"].Value);
                    // Only the ticked rows are transferred.
                    grid.Rows[0].Cells["Select"].Value = true;
                    Find<Button>(fm, "btnTransfer").PerformClick();
                }
                // The screen works on the next year's database but must put the shared connection
                // setting back to this one, or later queries here would go to the wrong database.
                Assert.Equal(Db, clsConMember.db);
                // The next year's database is read through a connection of its own, and Single
                // proves one bill was written. It keeps its number, party and total, is typed as
                // an opening bill (compared in its string form), and has 300 + 200 + 50 = 550 as
                // paid before.
                DataRow bill = clsQueryClassDynmicConn.getDataTable("SELECT * FROM SBT", clsConMgr.GetConnecionDynmicPredict(next)).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "S00007", party, clsSbtEntryMember.F_BILLTYPE_OPEING.ToString(), 1000m, 0m, 550m, 0m },
                    new object[] { bill["BILL_NO"], bill["AMS_ID"], bill["F_BILLTYPE"], bill["BIL_TOT_AM"], bill["F_PDAMT"], bill["F_LASPDAMT"], bill["F_DISC"] });
            }
            finally
            {
                // Dropped in finally so that a failed assertion does not leave the database for
                // the next test, whose setup drops it in any case.
                clsQueryClassDynmicConn.ExcuteQuery("DROP DATABASE [" + next + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            }
        }
        [Fact]
        public void PendingPurchaseInvoiceAndItsItemAreCarriedIntoTheNextYearOnce()
        {
            const string next = "MAIN_2027_2028";
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + next + "') DROP DATABASE [" + next + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_SCRIPT_ONLY.sql").Replace("[" + Db + "]", "[" + next + "]"));
            try
            {
                clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,BAL_ID,A_PODT) VALUES(1,'ZZ CREDITOR'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + ",'20260401')");
                int party = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ CREDITOR'");
                // A credit invoice of 1000: 300 paid, 200 paid before, 50 discount; its batch of
                // 100 has 30 taken and 5 given back, so 75 remain.
                PIT pit = new PIT { M_ID = 1, BNAME_ID = 1, AMS_ID = party, INVOICE_NO = "P-9", INV_DATE = new DateTime(2026, 6, 1), F_RECDT = new DateTime(2026, 6, 1), INV_TOT_AM = 1000, F_PDAMT = 300, F_LASPDAMT = 200, F_DISC = 50, F_CACR = 'R', F_STTYPE = 'F', F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_NORMAL, F_REMARK = "", F_EXPNARR = "", F_EXUP = 'U' };
                // The invoice must be saved first: SavePIT fills pit.ID, which the purchase line
                // below refers to.
                pit.SavePIT();
                new PPT
                {
                    // The batch line in PPT is tied to the invoice by PIT_ID and to product 5.
                    M_ID = 1, PIT_ID = pit.ID, PMS_ID = 5, AMS_ID = party, INVOICE_NO = "P-9", P_NAME = "ZBATCH", P_PACKING = "10 TAB", BAT_NO = "B9", F_EXPDT = "12/28", P_QNT = 100, F_QNT13 = 30, F_BQNT13 = 5,
                    F_QNT = 2, F_RECSTO = 1, F_STTYPE = 'F', F_CACR = 'R', F_NORMAL = 'N', F_WHATREP = ' ', F_EXUP = 'U', F_DATE = new DateTime(2026, 6, 1), F_RECDT = new DateTime(2026, 6, 1)
                }.SavePPT();

                // Each screen: Show, A ticks every row, and Transfer is pressed twice.
                foreach (Form fm in new Form[] { new DatabaseTools.fmCreditorPendingInvoiceTransferYT(), new DatabaseTools.fmPptPendingTransferYT() })
                {
                    // Each screen is disposed after its run, before the connection check.
                    using (fm)
                    {
                        fm.Show();
                        Find<UserCustomControl.ucShowPanel1>(fm, "pnlShow").BtnShow.PerformClick();
                        DataGridView grid = Find<DataGridView>(fm, "gridMain");
                        Assert.Equal("P-9", grid.Rows[0].Cells["invNo"].Value);
                        // A is passed to the grid's KeyDown handler to tick every row before
                        // Transfer.
                        Invoke(fm, "gridMain_KeyDown", grid, new KeyEventArgs(Keys.A));
                        Find<Button>(fm, "btnTransfer").PerformClick();
                        // The second press must add nothing. The Single reads below fail if an
                        // invoice or batch was written twice.
                        Find<Button>(fm, "btnTransfer").PerformClick();
                    }
                    // After each screen the shared connection setting must point at this year's
                    // database again.
                    Assert.Equal(Db, clsConMember.db);
                }
                var con = clsConMgr.GetConnecionDynmicPredict(next);
                DataRow inv = clsQueryClassDynmicConn.getDataTable("SELECT * FROM PIT", con).Rows.Cast<DataRow>().Single();
                // The invoice carries 300 + 200 + 50 = 550 as paid before, with paid and discount
                // set to 0.
                Assert.Equal(new object[] { "P-9", 0m, 550m, 0m }, new object[] { inv["INVOICE_NO"], inv["F_PDAMT"], inv["F_LASPDAMT"], inv["F_DISC"] });
                DataRow item = clsQueryClassDynmicConn.getDataTable("SELECT * FROM PPT", con).Rows.Cast<DataRow>().Single();
                // The batch carries what is left, 100 − 30 + 5 = 75, as its quantity, and starts
                // with 0 sold and 0 returned.
                Assert.Equal(new object[] { "B9", 75m, 0m, 0m }, new object[] { item["BAT_NO"], item["P_QNT"], item["F_QNT13"], item["F_BQNT13"] });
            }
            finally
            {
                clsQueryClassDynmicConn.ExcuteQuery("DROP DATABASE [" + next + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            }
        }
        // A dBase III table: the header, one descriptor a field (name, type C or N, length,
        // decimals), the records (a blank deletion flag, then each value padded to its length).
        private static void WriteDbf(string file, string[][] fields, params object[][] rows)
        {
            // Writes through a BinaryWriter, which stores numbers little-endian. Every value must
            // fit its field length: PadLeft and PadRight never cut text short, so a longer value
            // would push the later fields out of place.
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                // One byte per record for the deletion flag plus each field's length. For the
                // product file: 8+30+10+10+6+6+10+10+10+5 = 105, so 106.
                int recordLength = 1 + fields.Sum(f => int.Parse(f[2]));
                // The opening header bytes are written as given; then comes the record count as a
                // four-byte int.
                w.Write((byte)3);
                w.Write(new byte[] { 126, 4, 1 });
                w.Write(rows.Length);
                // Header length: 32 for the header, 32 per field descriptor, and 1 for the byte
                // that closes the descriptors. With the product file's ten fields: 32 + 320 + 1 =
                // 353.
                w.Write((short)(32 + 32 * fields.Length + 1));
                w.Write((short)recordLength);
                // Twenty zero bytes bring the header to 32 bytes: 1 + 3 + 4 + 2 + 2 + 20.
                w.Write(new byte[20]);
                foreach (string[] f in fields)
                {
                    // The name is copied into an 11-byte zero-filled buffer. A name longer than 11
                    // ASCII bytes makes CopyTo throw an ArgumentException.
                    byte[] name = new byte[11];
                    System.Text.Encoding.ASCII.GetBytes(f[0]).CopyTo(name, 0);
                    w.Write(name);
                    // The type letter (C, N or, in the sale files, D) is written as one byte; each
                    // descriptor is 11 + 1 + 4 + 1 + 1 + 14 = 32 bytes.
                    w.Write((byte)f[1][0]);
                    w.Write(new byte[4]);
                    w.Write((byte)int.Parse(f[2]));
                    // Decimals come from the fourth entry and default to 0 when a field has only
                    // three.
                    w.Write((byte)(f.Length > 3 ? int.Parse(f[3]) : 0));
                    w.Write(new byte[14]);
                }
                // This closing byte is the +1 counted in the header length.
                w.Write((byte)0x0D);
                foreach (object[] row in rows)
                {
                    w.Write((byte)' ');
                    for (int i = 0; i < fields.Length; i++)
                    {
                        int len = int.Parse(fields[i][2]);
                        // Invariant culture, so 20.5 is written with a dot whatever the machine's
                        // culture; date fields are given as text of eight digits.
                        string v = Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture);
                        // Numbers are right-aligned and everything else is left-aligned: 6 in a
                        // width of 6 becomes five spaces and 6, and P0101 in a width of 8 becomes
                        // P0101 and three spaces.
                        v = fields[i][1] == "N" ? v.PadLeft(len) : v.PadRight(len);
                        w.Write(System.Text.Encoding.ASCII.GetBytes(v));
                    }
                }
                // The end-of-file byte follows the last record.
                w.Write((byte)0x1A);
            }
        }

        [Fact]
        public void ProductMasterAndPinCodesAreImportedFromFiles()
        {
            // The constructor does not fill the unit list, and the imported products carry a UNIT,
            // so it is filled first.
            new clsMdiLoad().fillUnitList();
            string folder = Path.Combine(Path.GetTempPath(), "gstbilling_tools_marg");
            // CreateDirectory does nothing when the folder exists. File.Create overwrites any
            // earlier file, so an older run's leftovers do not matter.
            Directory.CreateDirectory(folder);
            WriteDbf(Path.Combine(folder, "PRO.DBF"),
                new[] { new[] { "CODE", "C", "8" }, new[] { "PRODUCT", "C", "30" }, new[] { "PACKING", "C", "10" }, new[] { "GCODE", "C", "10" },
                    new[] { "CGST", "N", "6", "2" }, new[] { "IGST", "N", "6", "2" }, new[] { "RATEA", "N", "10", "2" }, new[] { "PRATE", "N", "10", "2" },
                    new[] { "MRP", "N", "10", "2" }, new[] { "UNIT", "C", "5" } },
                new object[] { "P0101", "CROCIN 500", "15 TAB", "GSK", 6, 12, 20.5, 18, 30, "PCS" },
                new object[] { "P0102", "AZEE 250", "6 TAB", "CIPLA", 6, 12, 70, 65, 95.25, "PCS" });

            MargImport(folder, "chkProductMaster");
            // PMS_OLD maps each imported code to the new product's ID; only the ID is set on this
            // PMS.
            PMS pms = new PMS { ID = clsQueryClass.ExecuteScalerInt("SELECT PMS_ID FROM PMS_OLD WHERE PMS_CODE='P0102'") };
            Assert.Equal(95.25m, clsQueryClass.ExecuteScalerDecimal("SELECT F_MRP FROM PMS WHERE ID=" + pms.ID));
            Assert.Equal("AZEE 250", clsQueryClass.ExecuteScalerString("SELECT P_NAME FROM PMS WHERE ID=" + pms.ID));
            Assert.Equal("CIPLA", clsQueryClass.ExecuteScalerString("SELECT F_MFD FROM PMS WHERE ID=" + pms.ID));
            Assert.Equal("01", clsQueryClass.ExecuteScalerString("SELECT P_DIVISION FROM PMS WHERE ID=" + pms.ID));
            // One mapping for each of the two records in the file.
            Assert.Equal(2, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM PMS_OLD"));

            // The PIN code list from its CSV file, as the database update brings it.
            string pin = Path.Combine(folder, "PIN.csv");
            // The first CSV line holds the column names, followed by two PIN rows.
            File.WriteAllText(pin, "CODE,DIST,STAT\n226001,LUCKNOW,UTTAR PRADESH\n400001,MUMBAI,MAHARASHTRA\n");
            SpecialManagement.clsPinCodeListImport.PinCodeListRemote(pin);
            Assert.Equal("MUMBAI", clsQueryClass.ExecuteScalerString("SELECT DIST FROM PIN WHERE CODE='400001'"));

            // An e-commerce order workbook, opened in the Excel view.
            string orders = Path.Combine(folder, "orders.xlsx");
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook())
            {
                // The first row holds the column headers and the second row one order.
                var sheet = book.Worksheets.Add("Orders");
                sheet.Cell(1, 1).Value = "Order Id";
                sheet.Cell(1, 2).Value = "SKU";
                sheet.Cell(2, 1).Value = "OD1001";
                sheet.Cell(2, 2).Value = "CROCIN 500";
                book.SaveAs(orders);
            }
            using (TEMP.fmExcelView fm = new TEMP.fmExcelView())
            {
                fm.Show();
                Find<TextBox>(fm, "txtFile").Text = orders;
                // showFile is public and loads the named file into the grid.
                fm.showFile();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // The header row becomes the column names, which is why the cell can be read by
                // SKU, so one data row is shown.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("CROCIN 500", grid.Rows[0].Cells["SKU"].Value);
            }
        }
        [Fact]
        public void MargSaleImportRunAgainBooksStockAndLedgerOnlyForTheNewBills()
        {
            // A debtor with every column the sale import may read filled in, placed under sundry
            // debtors.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,A_DIST,A_AREA,A_DUEDT,A_DL_NO,A_DL_NO2,A_GSTIN,A_OTHRID,A_PH_OFF,A_MOBILE,A_EMAIL,A_PIN,A_RET_DL_NO,A_RET_DL_NO2,A_OPBAL,A_LIMIT,A_FOODLIC,STATE_CD,FIX_ID,IS_TCS,IS_DISTRB,A_PAN,A_PONO,PARTY_TYP,IS_ACT,A_CODE,A_PODT) VALUES(1," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + ",'RAM MEDICALS','MAIN ROAD','LUCKNOW','','',0,'','','','','','','','226001','','',0,0,'',9,0,'0','0','','','','1','','20260401')");
            int party = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='RAM MEDICALS'");
            clsQueryClass.ExcuteQuery("INSERT INTO PMS(M_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST) VALUES(1,'CROCIN 500','15 TAB',6,6,12)");
            int product = clsQueryClass.ExecuteScalerInt("SELECT ID FROM PMS WHERE P_NAME='CROCIN 500'");
            // The import finds the party and the product through these old codes: D001 for the
            // party and P0101 for the product.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS_OLD(AMS_CODE,AMS_ID) VALUES('D001'," + party + ")");
            clsQueryClass.ExcuteQuery("INSERT INTO PMS_OLD(PMS_CODE,PMS_ID) VALUES('P0101'," + product + ")");
            // Batch B1 of the product: 100 bought and none sold, so both bills can take from it.
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,P_NAME,P_PACKING,BAT_NO,F_MRP,P_QNT,F_QNT13,F_BQNT13,F_RECSTO,F_STTYPE) VALUES(1," + product + ",'CROCIN 500','15 TAB','B1',30,100,0,0,1,'F')");
            string folder = Path.Combine(Path.GetTempPath(), "gstbilling_tools_marg_sale");
            Directory.CreateDirectory(folder);
            // Line fields of the sale file, one record per bill line.
            string[][] sale = { new[] { "FLG", "C", "1" }, new[] { "CODE", "C", "8" }, new[] { "VCN", "C", "10" }, new[] { "CODEP", "C", "8" }, new[] { "DATE", "D", "8" },
                new[] { "BATCH", "C", "10" }, new[] { "QTY", "N", "10", "2" }, new[] { "RSM", "C", "5" }, new[] { "DISC1", "N", "6", "2" }, new[] { "DISC2", "N", "6", "2" },
                new[] { "RATE", "N", "10", "2" }, new[] { "MRP", "N", "10", "2" }, new[] { "EXP", "C", "10" }, new[] { "AMMMOUNT", "N", "12", "2" },
                new[] { "CGST", "N", "6", "2" }, new[] { "CGSTAMO", "N", "10", "2" }, new[] { "SSTA", "N", "6", "2" }, new[] { "SSTAAMO", "N", "10", "2" } };
            // Bill header fields; FINAL is the bill total that ends up in BIL_TOT_AM.
            string[][] head = { new[] { "VCN", "C", "10" }, new[] { "DATE", "D", "8" }, new[] { "CODEP", "C", "8" }, new[] { "FINAL", "N", "12", "2" }, new[] { "CASH", "N", "12", "2" } };
            // Both runs use the same folder and the sale part only.
            Action import = () => MargImport(folder, "chkSale");

            // April's file: bill S1 sells 10 of the batch on credit; then May's file: bill S2 sells 5.
            WriteDbf(Path.Combine(folder, "DIS.DBF"), sale, new object[] { "G", "P0101", "S1", "D001", "20260415", "B1", 10, "", 0, 0, 20, 30, "", 200, 6, 12, 0, 0 });
            WriteDbf(Path.Combine(folder, "MDIS.DBF"), head, new object[] { "S1", "20260415", "D001", 224, 0 });
            import();
            int s1Ledger = clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM FAT WHERE F_BILLNO='S1'");
            // The ledger lines S1 got are counted for comparison after the second run. When there
            // are none, the message texts collected by the timer are shown with the failure.
            Assert.True(s1Ledger > 0, string.Join(" | ", messages));
            // Both files are overwritten, so the second run reads only bill S2: 5 at rate 20 is
            // 100, with a total of 112.
            WriteDbf(Path.Combine(folder, "DIS.DBF"), sale, new object[] { "G", "P0101", "S2", "D001", "20260515", "B1", 5, "", 0, 0, 20, 30, "", 100, 6, 6, 0, 0 });
            WriteDbf(Path.Combine(folder, "MDIS.DBF"), head, new object[] { "S2", "20260515", "D001", 112, 0 });
            import();

            // The batch has 10 + 5 = 15 sold, so each bill's quantity was booked once.
            Assert.Equal(15m, clsQueryClass.ExecuteScalerDecimal("SELECT F_QNT13 FROM PPT WHERE PMS_ID=" + product));
            // The second run left S1's ledger lines unchanged and gave S2 just as many, since both
            // bills have the same shape.
            Assert.Equal(s1Ledger, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM FAT WHERE F_BILLNO='S1'"));
            Assert.Equal(s1Ledger, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM FAT WHERE F_BILLNO='S2'"));
            // Both bills are in SBT with their header totals, in bill-number order.
            Assert.Equal(new object[] { 224m, 112m }, clsQueryClass.getDataTable("SELECT BIL_TOT_AM FROM SBT ORDER BY BILL_NO").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }
        [Fact]
        public void MargLedgerImportPostsADebitAsADebitAndACreditAsACredit()
        {
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME) VALUES(1,'ZZ LEDGER PARTY')");
            int party = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ LEDGER PARTY'");
            // The ledger import finds the party through old code L001.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS_OLD(AMS_CODE,AMS_ID) VALUES('L001'," + party + ")");
            string folder = Path.Combine(Path.GetTempPath(), "gstbilling_tools_marg_ledger");
            Directory.CreateDirectory(folder);
            // Two journal rows of the party: a debit of 100 and a credit of 40.
            WriteDbf(Path.Combine(folder, "GLEDGER.DBF"),
                new[] { new[] { "BOOK", "C", "1" }, new[] { "DATE", "D", "8" }, new[] { "CODE", "C", "8" }, new[] { "CODE1", "C", "8" }, new[] { "REMARK1", "C", "20" },
                    new[] { "REMARK2", "C", "20" }, new[] { "DEBIT", "N", "12", "2" }, new[] { "CREDIT", "N", "12", "2" } },
                new object[] { "J", "20260420", "L001", "", "DR NOTE", "", 100, 0 },
                new object[] { "J", "20260421", "L001", "", "CR NOTE", "", 0, 40 });
            // The journal file is imported through the Pendings part of the same screen.
            MargImport(folder, "chkPendings");
            // A debit is kept negative and marked D, a credit positive and marked C.
            Assert.Equal(new object[] { "D", -100m, "C", 40m }, clsQueryClass.getDataTable("SELECT DBT_CDT, AMOUNT FROM FAT WHERE A_CODE=" + party + " ORDER BY F_DATE").Rows.Cast<DataRow>()
                .SelectMany(r => new object[] { r["DBT_CDT"].ToString(), r["AMOUNT"] }).ToArray());
        }
        [Fact]
        public void DbaseSaleImportPostsAnInterStateRetailBillThroughItsIgstAccounts()
        {
            // A retail bill to another state, on credit: 100 taxable at 12% IGST, as the dBase
            // sale import saves it in SBT before its ledger step (the .dbf files themselves are
            // read through OLE DB, which Mono lacks).
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,BAL_ID) VALUES(1,'ZZ OUTSTATION'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + ")");
            int party = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ OUTSTATION'");
            // 100 taxable at 12% gives 12 of IGST, and 100 + 12 = 112 is the bill total.
            SBT bill = new SBT { M_ID = 1, BNAME_ID = 1, AMS_ID = party, BILL_NO = "S9", F_DATE = new DateTime(2026, 5, 10), CASH_CRDT = 'R', BIL_TAXABL = 'Y', F_COMP = 'F', F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST, DBTCDT_ADDLESS = ' ', BIL_TOT_AM = 112, F_IGSTAM12 = 100, F_IGST12 = 12 };
            // SaveSBT returns a positive value when the bill was saved.
            Assert.True(bill.SaveSBT() > 0);

            // The private ledger step is invoked directly with a worker that allows progress
            // reports.
            Invoke(new OldDbaseImport.clsSaleImportFastMode(), "fatMemberValSet", new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true });
            // The taxable 100 goes to the 12% IGST sale account and the 12 of tax to the 12% IGST
            // account.
            Assert.Equal(100m, clsQueryClass.ExecuteScalerDecimal("SELECT AMOUNT FROM FAT WHERE F_BILLNO='S9' AND A_CODE=" + EntryStaticMember.clsAmsStaticMember.IGST_12Percent_SALE_Ac));
            Assert.Equal(12m, clsQueryClass.ExecuteScalerDecimal("SELECT AMOUNT FROM FAT WHERE F_BILLNO='S9' AND A_CODE=" + EntryStaticMember.clsAmsStaticMember.IGST_12Percent_Ac));
            // All of the bill's ledger lines add up to 0, so the 100 + 12 on those accounts is
            // offset by −112 on the other lines.
            Assert.Equal(0m, clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE F_BILLNO='S9'"));
        }
        [Fact]
        public void PartyIsReplacedAndAReturnGivenAnotherParty()
        {
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME) VALUES(1,'ZZ OLD PARTY')");
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME) VALUES(1,'ZZ NEW PARTY')");
            int oldId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ OLD PARTY'");
            int newId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ NEW PARTY'");
            clsQueryClass.ExcuteQuery("INSERT INTO SBT(M_ID,AMS_ID,BILL_NO) VALUES(1," + oldId + ",'S1')");
            clsQueryClass.ExcuteQuery("INSERT INTO FAT(M_ID,A_CODE,AMOUNT) VALUES(1," + oldId + ",100)");
            // The old party appears once in each of SBT, FAT and RPT, which is where the 3 moved
            // records come from.
            clsQueryClass.ExcuteQuery("INSERT INTO RPT(M_ID,F_RPTNO,AMS_ID) VALUES(1,'7'," + oldId + ")");

            using (SpecialManagement.UserDatabaseTool.fmPartyMasterReplace fm = new SpecialManagement.UserDatabaseTool.fmPartyMasterReplace())
            {
                fm.Show();
                Find<ComboBox>(fm, "cmbOld").SelectedValue = oldId;
                Find<ComboBox>(fm, "cmbNew").SelectedValue = newId;
                Find<Button>(fm, "btnReplace").PerformClick();
                Assert.Equal("3 Record(s) Moved.", Find<Label>(fm, "lblStatus").Text);
            }
            // The old party is gone from AMS, and its bill now belongs to the new one.
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM AMS WHERE ID=" + oldId));
            Assert.Equal(newId, clsQueryClass.ExecuteScalerInt("SELECT AMS_ID FROM SBT WHERE BILL_NO='S1'"));

            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME) VALUES(1,'ZZ THIRD PARTY')");
            int thirdId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ THIRD PARTY'");
            using (SpecialManagement.UserDatabaseTool.fmUnsalebleGoodsReturnPartyUpdate fm = new SpecialManagement.UserDatabaseTool.fmUnsalebleGoodsReturnPartyUpdate())
            {
                fm.Show();
                // The return is picked by its number, typed as text; the replacement party comes
                // from the combo box.
                Find<TextBox>(fm, "txtOld").Text = "7";
                Find<ComboBox>(fm, "cmbNew").SelectedValue = thirdId;
                Find<Button>(fm, "btnReplace").PerformClick();
            }
            Assert.Equal(thirdId, clsQueryClass.ExecuteScalerInt("SELECT AMS_ID FROM RPT WHERE F_RPTNO='7'"));
        }
        [Fact]
        public void StockAndOpeningStockAreCorrectedByHand()
        {
            // The batch has 10 bought, 4 sold and 0 returned, so its stock is 10 − 4 + 0 = 6. Its
            // party is not the opening stock account.
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,AMS_ID,P_NAME,BAT_NO,P_QNT,F_QNT13,F_BQNT13) VALUES(1,100,'ZSTOCK','B1',10,4,0)");
            // The only line under the opening stock account, so the opening screen lists just this
            // one.
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,AMS_ID,P_NAME,BAT_NO,P_QNT,F_QNT13,F_BQNT13) VALUES(1," + EntryStaticMember.clsAmsStaticMember.Opening_Stock_Ac + ",'ZOPEN','B2',3,0,0)");

            using (SpecialManagement.fmStockCorrectionManual fm = new SpecialManagement.fmStockCorrectionManual())
            {
                fm.Show();
                Find<TextBox>(fm, "txtName").Text = "ZSTOCK";
                Find<Button>(fm, "btnShow").PerformClick();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(6m, Convert.ToDecimal(grid.Rows[0].Cells["Stock"].Value));
                // A stock of 5 on a batch of 10 bought is stored as 10 − 5 = 5 sold.
                grid.Rows[0].Cells["Stock"].Value = 5m;
                Invoke(fm, "gridMain_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Stock"].Index, 0));
            }
            // Read back by name from PPT: F_QNT13 now holds 5.
            Assert.Equal(5m, clsQueryClass.ExecuteScalerDecimal("SELECT F_QNT13 FROM PPT WHERE P_NAME='ZSTOCK'"));

            using (SpecialManagement.fmOpeingStockCorrection fm = new SpecialManagement.fmOpeingStockCorrection())
            {
                fm.Show();
                Find<Button>(fm, "btnShow").PerformClick();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(1, grid.Rows.Count);
                // The opening quantity is written to the batch's P_QNT.
                grid.Rows[0].Cells["Opening"].Value = 7m;
                Invoke(fm, "gridMain_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Opening"].Index, 0));
            }
            Assert.Equal(7m, clsQueryClass.ExecuteScalerDecimal("SELECT P_QNT FROM PPT WHERE P_NAME='ZOPEN'"));
        }
        [Fact]
        public void StockCheckMovesTheSaleBeyondThePurchaseToANewBatch()
        {
            // A batch of 10 bought and 12 sold (10 and 2, each with no free deal, so 12 in F_QNT13),
            // and a sale of another batch with the free deal "5FREE".
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,AMS_ID,PMS_ID,P_NAME,BAT_NO,P_QNT,F_QNT13,F_BQNT13,F_RECSTO,F_STTYPE,F_UNIT) VALUES(1," + EntryStaticMember.clsAmsStaticMember.Opening_Stock_Ac + ",1,'ZRED','B1',10,12,0,1,'F',1)");
            clsQueryClass.ExcuteQuery("INSERT INTO SBT(M_ID,BILL_NO,F_CANCEL) VALUES(1,'S1',0)");
            int sbt = clsQueryClass.ExecuteScalerInt("SELECT ID FROM SBT WHERE BILL_NO='S1'");
            // Each entry gives F_RECSTO, S_QNT and F_QNT: 10 and 2 of batch 1 with an empty free
            // deal, and 3 of batch 2 with 5FREE.
            foreach (string v in new[] { "1,10,''", "1,2,''", "2,3,'5FREE'" })
                clsQueryClass.ExcuteQuery("INSERT INTO SPT(M_ID,SBT_ID,PMS_ID,F_RECSTO,S_QNT,F_QNT,F_WHATTODO,F_BILLTYPE,F_STTYPE) VALUES(1," + sbt + ",1," + v + ",'N','N','F')");

            using (SpecialManagement.fmStockCorrection fm = new SpecialManagement.fmStockCorrection(true))
            {
                fm.Show();
                // button1 runs the check, which lists the batches whose sale runs past their
                // purchase.
                Find<Button>(fm, "button1").PerformClick();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // One row, for batch 1, showing 10 + 2 = 12 sold; batch 2 is not listed.
                Assert.Equal(new[] { "12.00" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["saleqnt"].Value)));
                // The row is ticked, and auto-correct acts on ticked rows.
                grid.Rows[0].Cells["Check"].Value = true;
                Find<Button>(fm, "btnAutoCorrect").PerformClick();
            }
            // The free deal "5FREE" is no number: the check leaves it out of the sums, with no error.
            Assert.DoesNotContain(messages, m => m.Contains("5FREE"));
            // The sale of 2 now takes from a new batch of 2, and the old batch keeps its 10 sold.
            Assert.Equal(10m, clsQueryClass.ExecuteScalerDecimal("SELECT F_QNT13 FROM PPT WHERE P_NAME='ZRED' AND F_CHALAN IS NULL"));
            Assert.Equal(2m, clsQueryClass.ExecuteScalerDecimal("SELECT F_QNT13 FROM PPT WHERE P_NAME='ZRED' AND F_CHALAN='" + EntryExupStaticMember.clsPptEntryMember.F_CHALAN_STOCK_CORRECT + "'"));
        }
        [Fact]
        public void DebtorsWhoseBillsDifferFromTheirLedgerAreListed()
        {
            int debtors = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
            foreach (string name in new[] { "ZZ EVEN", "ZZ UNEVEN" })
                clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,BAL_ID) VALUES(1,'" + name + "'," + debtors + ")");
            int even = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ EVEN'");
            int uneven = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ UNEVEN'");
            // Each debtor gets one credit bill of 500, not cancelled, with nothing paid.
            foreach (int party in new[] { even, uneven })
                clsQueryClass.ExcuteQuery("INSERT INTO SBT(M_ID,AMS_ID,BILL_NO,CASH_CRDT,F_CANCEL,F_COMP,BIL_TOT_AM,F_PDAMT,F_LASPDAMT) VALUES(1," + party + ",'B" + party + "','R',0,'F',500,0,0)");
            // A debit is stored negative: the even party's −500 matches its 500 bill, while the
            // uneven one's −300 leaves 500 − 300 = 200.
            clsQueryClass.ExcuteQuery("INSERT INTO FAT(M_ID,A_CODE,AMOUNT,DBT_CDT,F_COMP) VALUES(1," + even + ",-500,'D','F')");
            clsQueryClass.ExcuteQuery("INSERT INTO FAT(M_ID,A_CODE,AMOUNT,DBT_CDT,F_COMP) VALUES(1," + uneven + ",-300,'D','F')");

            using (SpecialManagement.fmPartyBillVsBookBalanceDiff fm = new SpecialManagement.fmPartyBillVsBookBalanceDiff())
            {
                fm.Show();
                Find<Button>(fm, "btnShow").PerformClick();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // Only the party whose ledger differs from its bills is listed, with the 200 gap.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("ZZ UNEVEN", grid.Rows[0].Cells["Party"].Value);
                Assert.Equal(200m, grid.Rows[0].Cells["Difference"].Value);
            }
        }
        [Fact]
        public void DbToolsMendReturnProductsAndSaleTax()
        {
            // The purchase line and the return line share F_RECSTO 900, but their product IDs
            // differ (5 and 6).
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,P_NAME,F_RECSTO) VALUES(1,5,'ZBATCH',900)");
            clsQueryClass.ExcuteQuery("INSERT INTO RPT(M_ID,PMS_ID,F_RPTNO,F_RECSTO) VALUES(1,6,'R1',900)");
            // The sale line's CGST is 5 where 6% of 100 is 6; its SGST already reads 6.
            clsQueryClass.ExcuteQuery("INSERT INTO SPT(M_ID,BILL_NO,F_CGSTAMT,F_CGSTRATE,F_CGST,F_SGSTAMT,F_SGSTRATE,F_SGST) VALUES(1,'T1',100,6,5,100,6,6)");

            // The main tool screen is shown and closed before the two tool screens are used.
            using (DatabaseTools.fmDbTool tool = new DatabaseTools.fmDbTool())
            {
                tool.Show();
            }
            using (DatabaseTools.fmRptPptPmsIdNotSameButRecstoSame fm = new DatabaseTools.fmRptPptPmsIdNotSameButRecstoSame())
            {
                fm.Show();
                Assert.Equal(1, Find<DataGridView>(fm, "gridMain").Rows.Count);
                Find<Button>(fm, "btnUpdate").PerformClick();
                // After the update the pair agrees, so the list is empty, and the return line
                // takes the purchase line's product 5.
                Assert.Equal(0, Find<DataGridView>(fm, "gridMain").Rows.Count);
            }
            Assert.Equal(5, clsQueryClass.ExecuteScalerInt("SELECT PMS_ID FROM RPT WHERE F_RPTNO='R1'"));

            using (DatabaseTools.fmSptWrongCalculation fm = new DatabaseTools.fmSptWrongCalculation())
            {
                fm.Show();
                Assert.Equal(1, Find<DataGridView>(fm, "gridMain").Rows.Count);
                Find<Button>(fm, "btnUpdate").PerformClick();
            }
            // The tool sets CGST to 6% of 100, which is 6.
            Assert.Equal(6m, clsQueryClass.ExecuteScalerDecimal("SELECT F_CGST FROM SPT WHERE BILL_NO='T1'"));
        }
        [Fact]
        public void PurchaseInvoiceXmlCarriesAnEmptyMrpBackEmpty()
        {
            // One line has an MRP of 10; the other is left with none.
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,INVOICE_NO,P_NAME,F_MRP) VALUES(1,'X1','ZPRICED',10)");
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,INVOICE_NO,P_NAME) VALUES(1,'X1','ZUNPRICED')");
            // A new GUID name, so no earlier file is read back.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

            using (DatabaseTools.fmDbTool tool = new DatabaseTools.fmDbTool())
            {
                tool.Show();
                Find<TextBox>(tool, "txtPptXmlInvoiceNo").Text = "X1";
                // Set before each click: button58 writes the invoice's lines to the file, and
                // button59 reads them back after PPT has been emptied.
                pickFile = file;
                Find<Button>(tool, "button58").PerformClick();
                clsQueryClass.ExcuteQuery("DELETE FROM PPT");
                pickFile = file;
                Find<Button>(tool, "button59").PerformClick();
            }
            DataTable dt = clsQueryClass.getDataTable("SELECT P_NAME,F_MRP FROM PPT ORDER BY P_NAME");
            // Both lines come back, in name order, so row 1 is the one with no MRP and its MRP is
            // still null.
            Assert.Equal(new[] { "ZPRICED", "ZUNPRICED" }, dt.Rows.Cast<DataRow>().Select(r => r["P_NAME"].ToString()));
            Assert.Equal(DBNull.Value, dt.Rows[1]["F_MRP"]);
        }
        [Fact]
        public void ExportToolStartsItsExportAndClosesOnEscape()
        {
            using (DatabaseTools.fmDbToolMultiple tool = new DatabaseTools.fmDbToolMultiple())
            {
                tool.Show();
                Find<Button>(tool, "button5").PerformClick();
                // button5 opens the export screen, which is found among the open forms; Single
                // requires exactly one.
                DataExport.fmSqlToDbfExport fm = Application.OpenForms.OfType<DataExport.fmSqlToDbfExport>().Single();
                Button export = Find<Button>(fm, "button1");
                // The codes go to the dBase writer, which opens its folder through OLE DB: Mono has none.
                Exception ex = Record.Exception(() => export.PerformClick());
                Assert.Contains("DataSetIntoDBF", ex.StackTrace);
                // Escape pressed on the button reaches the form, which previews the keys.
                Message key = Message.Create(export.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                object[] args = { key };
                // ProcessKeyMessage is non-public on Control and is reached by reflection. The
                // export form is expected to close, which disposes it, so it sits in no using
                // block.
                typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(export, args);
                Assert.True(fm.IsDisposed);
            }
        }
        [Fact]
        public void PurchaseRowsWithNoSaleAreDeletedAndSoldOnesKept()
        {
            // A sale line with no batch number comes before the sale of batch 901.
            clsQueryClass.ExcuteQuery("INSERT INTO SPT(M_ID,BILL_NO) VALUES(1,'T0')");
            // The only sale of a real batch, number 901.
            clsQueryClass.ExcuteQuery("INSERT INTO SPT(M_ID,BILL_NO,F_RECSTO) VALUES(1,'T1',901)");
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,P_NAME,F_RECSTO) VALUES(1,5,'ZSOLD',901)");
            // Batch 902 has no sale line.
            clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,P_NAME,F_RECSTO) VALUES(1,5,'ZUNSOLD',902)");

            using (DatabaseTools.fmDbTool tool = new DatabaseTools.fmDbTool())
            {
                tool.Show();
                // button102 deletes the purchase lines whose batch no sale line uses.
                Find<Button>(tool, "button102").PerformClick();
            }
            // Only the sold batch 901 stays.
            Assert.Equal(new[] { "ZSOLD" }, clsQueryClass.getDataTable("SELECT P_NAME FROM PPT").Rows.Cast<DataRow>().Select(r => r["P_NAME"].ToString()));
        }

        [Fact]
        public void PurchaseImportSettingsTakeAColumnLetterAndKeepTheCaptions()
        {
            using (SpecialManagement.fmPuchaseImportSettings fm = new SpecialManagement.fmPuchaseImportSettings())
            {
                fm.Show();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                grid.CurrentCell = grid.Rows[0].Cells["indexAlpha"];
                // BeginEdit(true) selects the cell's text, so typing replaces it.
                grid.BeginEdit(true);
                // A lowercase c is typed into the editing control, and EndEdit commits it.
                grid.EditingControl.Text = "c";
                grid.EndEdit();
                // The grid drawn over: one that keeps formatting itself is hidden, so the test ends.
                int formats = 0;
                grid.CellFormatting += (s, e) => { if (++formats > 1000) grid.Hide(); };
                // Refresh and DoEvents make the grid paint, and so format, at least once.
                grid.Refresh();
                Application.DoEvents();
                Assert.True(formats <= 1000);
                // The letter is stored uppercase and turned into its place in the alphabet: A is
                // 1, B is 2 and C is 3. The caption Product Code is kept.
                Assert.Equal(new object[] { "Product Code", "C", 3 }, new[] { "colTxt", "indexAlpha", "index" }.Select(c => grid.Rows[0].Cells[c].Value));
            }
        }
    }
}
