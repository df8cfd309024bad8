/*
 * Tests the start-up screens and the lookups in clsStaticMember against hand-built DataTables.
 * CoreDatabaseTests then tests the settings screens, the start-up loader and stock movement
 * against a real company database. Lookup tests assign a table to the static field a lookup reads,
 * so each replaces shared state for whatever runs next. Database tests point clsConMember at a
 * local server, and most rebuild the company database through clsCreateDb first, dropping any copy
 * left from earlier runs. The saved-setting test runs in a separate AppDomain, so the settings are
 * read afresh as at a new start.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GstBilling.AppClass;
using Xunit;

namespace GstBilling.Tests
{
    // The start and the core: the screens Program opens, and the shared lookups the entry screens
    // rest on.
    public class CoreTests
    {
        [Fact]
        public void RequiredFileScreenListsTheMissingFiles()
        {
            // The build puts each file beside the program; one taken away is missing.
            StartTests.FilesBesideProgram();
            // Moving the file aside rather than deleting it lets the finally block put it back
            // even when an assertion fails, so other tests still find every file.
            File.Move(clsFileNames.GSTR1_BLANK_FILE, clsFileNames.GSTR1_BLANK_FILE + ".away");
            try
            {
                using (Setting.fmRequiredFile fm = new Setting.fmRequiredFile())
                {
                    // Showing the screen raises its Load, which is when lstFiles is filled.
                    fm.Show();
                    ListBox lst = (ListBox)fm.Controls.Find("lstFiles", true)[0];
                    // The count and the list must agree: one missing file, listed by its
                    // constant's name.
                    Assert.Equal(1, clsFileNames.getMissingFileCount());
                    Assert.Equal(new[] { clsFileNames.GSTR1_BLANK_FILE }, lst.Items.Cast<string>());
                }
            }
            finally
            {
                File.Move(clsFileNames.GSTR1_BLANK_FILE + ".away", clsFileNames.GSTR1_BLANK_FILE);
            }
        }

        [Fact]
        public void StateLookupFallsBackToTheDefaultState()
        {
            // Only the columns the state lookups read are built, and the table stays as the shared
            // state list after the test.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("S_CODE", typeof(int));
            dt.Columns.Add("S_NAME", typeof(string));
            dt.Rows.Add(1, 9, "UTTAR PRADESH");
            dt.Rows.Add(2, 27, "MAHARASHTRA");
            clsStaticMember.dtStateList = dt;

            // Code 27 finds its row and returns that row's ID, 2; the unknown code 99 falls back
            // to ID 1, the first row's.
            Assert.Equal(2, clsStaticMember.getStateIdByCode(27));
            Assert.Equal(1, clsStaticMember.getStateIdByCode(99));
            Assert.Equal("MAHARASHTRA", clsStaticMember.getStateNameByCode(27));

            // With that row deleted, the fallback finds nothing and returns 0, so callers get 0
            // rather than an exception when no state matches.
            dt.Rows[0].Delete();
            Assert.Equal(0, clsStaticMember.getStateIdByCode(99));
        }

        [Fact]
        public void FirmLookupsTellThePakkaFirmsFromTheEstimateFirm()
        {
            // IS_PAKKA separates the pakka firms from the estimate firm; F_STTYPE is the
            // one-letter type a firm is also found by.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("N_NAME", typeof(string));
            dt.Columns.Add("F_STTYPE", typeof(string));
            dt.Columns.Add("IS_PAKKA", typeof(bool));
            dt.Columns.Add("N_GSTIN", typeof(string));
            dt.Rows.Add(4, "FIRST FIRM", "F", true, "09AAAPA0001A1Z1");
            dt.Rows.Add(5, "ESTIMATE", "C", false, "");
            clsStaticMember.dtFirmMain = dt;

            // The first firm with IS_PAKKA true is ID 4; the one with false is the estimate firm,
            // ID 5, whose type comes back as the char 'C'.
            Assert.Equal(4, clsStaticMember.getFirmIdOfFirstPakaa());
            Assert.Equal(5, clsStaticMember.getFirmIdOfEstimate());
            Assert.Equal('C', clsStaticMember.getFirmSttype(5));
            // Type "F" leads back to firm 4, and the unknown ID 6 gives an empty name rather than
            // an error.
            Assert.Equal(4, clsStaticMember.getFirmId("F"));
            Assert.Equal("", clsStaticMember.getFirmName(6));
        }

        /// <summary>
        /// Worked numbers: stockist margin (100 − 80) / 100 × 100 = 20; trade with GST 100 × 1.12 =
        /// 112, retailer margin (160 − 112) / 160 × 100 = 30.
        /// </summary>
        [Fact]
        public void PurchaseLineMarginsAreShareOfTheHigherRate()
        {
            // Bought at 80, sold to the trade at 100: the stockist keeps 20 % of the trade rate.
            Assert.Equal(20m, Calculations.clsPurchaseSTMargin.getSMarg(100m, 80m, 12m));
            // Trade 100 with 12 % GST is 112; on an MRP of 160 the retailer keeps 30 %.
            Assert.Equal(30m, Calculations.clsPurchaseSTMargin.getTMarg(160m, 100m, 12m));
        }

        [Fact]
        public void ExpiryListKeepsOnlyTheExpiredBatches()
        {
            DataTable dt = new DataTable();
            // Expiry is kept as text in month/year form.
            dt.Columns.Add("F_EXPDT", typeof(string));
            dt.Rows.Add("01/20");
            dt.Rows.Add("12/99");
            dt.Rows.Add(DBNull.Value);
            dt.Rows.Add("1/20");

            // Of the four rows only "01/20" is kept: "12/99" is not past, the DBNull row is
            // dropped, and "1/20" without its leading zero is not kept either.
            DataTable expired = clsExpiryWork.removeUnexpired(dt);
            Assert.Single(expired.Rows);
            Assert.Equal("01/20", expired.Rows[0]["F_EXPDT"]);
        }
    }
}

namespace GstBilling.Tests
{
    // The stock the purchase, sale and cancel jobs move, through the table classes on a company
    // database made by the program's own script (clsCreateDb) on the SQL Server replacement.
    [Collection("Database")]
    public class CoreDatabaseTests
    {
        /// <summary>
        /// Dropped and rebuilt by createCompanyDb in every test that needs a company database.
        /// </summary>
        private const string Db = "GSTTEST_CORE";

        /// <summary>
        /// Runs before every test and points the shared connection settings at a local server with
        /// the SQL login sa.
        /// </summary>
        public CoreDatabaseTests()
        {
            DbClass.clsConMember.server = "127.0.0.1";
            DbClass.clsConMember.security = false;
            DbClass.clsConMember.id = "sa";
            DbClass.clsConMember.password = "";
        }

        private static void createCompanyDb()
        {
            // Run against master, because the company database may not exist yet and SQL Server
            // cannot drop a database the connection is using.
            DbClass.clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", DbClass.clsConMgr.GetConnecionDynmicPredict("master"));
            Setting.clsCreateDb.server = "127.0.0.1";
            Setting.clsCreateDb.security = false;
            Setting.clsCreateDb.userId = "sa";
            Setting.clsCreateDb.password = "";
            Setting.clsCreateDb.db = Db;
            // createDb reads its own static settings, separate from clsConMember, and only after
            // it runs is clsConMember.db pointed at the new database.
            Setting.clsCreateDb.createDb();
            DbClass.clsConMember.db = Db;
            // M_ID 1 matches the M_ID the records saved below carry.
            clsStaticMember.M_ID = 1;
        }

        [Fact]
        public void ServerScreenTestsTheConnectionAndSavesTheSettings()
        {
            // A year database must exist for the screen to pick the newest one on save; it is
            // created only if absent, so repeated runs reuse it.
            DbClass.clsQueryClassDynmicConn.ExcuteQuery("IF NOT EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = 'MAIN_2094_95') CREATE DATABASE [MAIN_2094_95]", DbClass.clsConMgr.GetConnecionDynmicPredict("master"));
            using (Setting.fmServer fm = new Setting.fmServer())
            {
                fm.Show();
                TextBox txtServer = (TextBox)fm.Controls.Find("txtServer", true)[0];
                Label lblStatus = (Label)fm.Controls.Find("lblStatus", true)[0];
                ((RadioButton)fm.Controls.Find("rdbSql", true)[0]).Checked = true;
                txtServer.Text = "127.0.0.1";
                ((TextBox)fm.Controls.Find("txtUser", true)[0]).Text = "sa";
                ((Button)fm.Controls.Find("btnTest", true)[0]).PerformClick();
                // btnTest writes its result to lblStatus, and the exact text is compared.
                Assert.Equal("Connection Successful.", lblStatus.Text);

                ((Button)fm.Controls.Find("btnSave", true)[0]).PerformClick();
                // Saving writes the server and the SQL-login choice made with rdbSql into the
                // application settings.
                Assert.Equal("127.0.0.1", Properties.Settings.Default.server);
                Assert.False(Properties.Settings.Default.security);
                // The newest year database is the one the program works on.
                string newest = DbClass.clsDbExtension.getAssmentYearByDbName().Rows[0]["NAME"].ToString();
                // After saving, the working database is the first row of getAssmentYearByDbName,
                // and the status line names it.
                Assert.Equal(newest, DbClass.clsConMember.db);
                Assert.Contains(newest, lblStatus.Text);
            }
        }

        [Fact]
        public void SavedSettingComesBackAtTheNextStart()
        {
            // A fresh AppDomain with the same setup starts with no settings loaded, like a new
            // start of the program; the value comes back through SetData and GetData because the
            // domains share no objects.
            AppDomain program = AppDomain.CreateDomain("GstBilling", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                program.DoCallBack(saveThemeAndReadItAgain);
                Assert.Equal("2", program.GetData("theme"));
            }
            finally
            {
                // Unloaded even when the assertion fails, so the domain never outlives the test.
                AppDomain.Unload(program);
            }
        }

        private static void saveThemeAndReadItAgain()
        {
            // One settings object saves the value and a second one reads it, so the value must
            // come from the file, not from memory.
            Properties.Settings settings = programSettings();
            settings.mdiLeftRightTheme = "2";
            settings.Save();
            AppDomain.CurrentDomain.SetData("theme", programSettings().mdiLeftRightTheme);
        }

        // Mono reads and writes the settings over the entry program's .config, the test host's:
        // they are read and written over the program's own (app.config), as when it runs.
        private static Properties.Settings programSettings()
        {
            Properties.Settings settings = new Properties.Settings();
            // Reaches the provider's private implementation, whose executable map holds the config
            // file path.
            object provider = typeof(System.Configuration.LocalFileSettingsProvider).GetField("impl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(settings.Providers["LocalFileSettingsProvider"]);
            // CreateExeMap runs first so that exeMapCurrent exists to be changed.
            provider.GetType().GetMethod("CreateExeMap", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(provider, null);
            object files = provider.GetType().GetField("exeMapCurrent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(provider);
            // GstBilling.exe.config in the base directory becomes the file the settings are read
            // from and written to.
            files.GetType().GetProperty("ExeConfigFilename").SetValue(files, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GstBilling.exe.config"));
            return settings;
        }

        [Fact]
        public void ApplicationSettingScreenSavesTheSettingsTheScreensRead()
        {
            createCompanyDb();
            using (Setting.fmApplicationSetting fm = new Setting.fmApplicationSetting())
            {
                fm.Show();
                ComboBox cmbAppType = (ComboBox)fm.Controls.Find("cmbAppType", true)[0];
                CheckBox chkSaleDeal = (CheckBox)fm.Controls.Find("chkSaleDeal", true)[0];
                // A new database starts as pharma distribution with sale deals on, so both
                // defaults are checked before they change.
                Assert.Equal(EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PHARAM_DISTRIBUTION, cmbAppType.SelectedValue);
                Assert.True(chkSaleDeal.Checked);

                cmbAppType.SelectedValue = EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PAINT;
                chkSaleDeal.Checked = false;
                ((Button)fm.Controls.Find("btnSave", true)[0]).PerformClick();
            }
            // Saving updates the static copies the screens read, not only the APPSET table.
            Assert.Equal(EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PAINT, clsStaticMember.APP_TYPE);
            Assert.False(clsStaticMember.IS_SALE_DEAL);

            DbClass.APPSET objAppSet = new DbClass.APPSET();
            // The first APPSET row is the one the screen saved; IS_PUR_PDEAL, not touched on
            // screen, keeps its true value.
            objAppSet.ID = Convert.ToInt32(objAppSet.SelectAllAPPSET().Rows[0]["ID"]);
            objAppSet.GetAPPSETDetailByID();
            Assert.Equal(EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PAINT, objAppSet.APP_TYPE);
            Assert.False(objAppSet.IS_SALE_DEAL);
            Assert.True(objAppSet.IS_PUR_PDEAL);
            // These statics are shared with other tests, so they are put back to an empty type and
            // sale deals on.
            clsStaticMember.APP_TYPE = "";
            clsStaticMember.IS_SALE_DEAL = true;
        }

        [Fact]
        public void FunctionKeyScreenDefinesTheRemarkOfAKey()
        {
            createCompanyDb();
            using (Setting.fmFunctionKey fm = new Setting.fmFunctionKey())
            {
                fm.Show();
                ComboBox cmbKey = (ComboBox)fm.Controls.Find("cmbKey", true)[0];
                TextBox txtRemark = (TextBox)fm.Controls.Find("txtRemark", true)[0];
                DataGridView gridKeys = (DataGridView)fm.Controls.Find("gridKeys", true)[0];
                cmbKey.SelectedItem = "F2";
                txtRemark.Text = "CASH SALE";
                ((Button)fm.Controls.Find("btnSave", true)[0]).PerformClick();
                Assert.Equal(1, gridKeys.Rows.Count);
                // The lookup reads under F_ENTRY_CASHBOOK, the entry these saves land in.
                Assert.Equal("CASH SALE", clsStaticMember.getRemarkByKeyAndEntry(EntryStaticMember.clsFUNKEYEntryMember.F_ENTRY_CASHBOOK, "F2"));

                // Saving the key again changes its remark, it adds no second row.
                txtRemark.Text = "CASH RECEIVED";
                ((Button)fm.Controls.Find("btnSave", true)[0]).PerformClick();
                Assert.Equal(1, gridKeys.Rows.Count);
                Assert.Equal("CASH RECEIVED", clsStaticMember.getRemarkByKeyAndEntry(EntryStaticMember.clsFUNKEYEntryMember.F_ENTRY_CASHBOOK, "F2"));

                ((Button)fm.Controls.Find("btnDelete", true)[0]).PerformClick();
                // Delete removes the key, after which the lookup returns an empty string rather
                // than null.
                Assert.Equal(0, gridKeys.Rows.Count);
                Assert.Equal("", clsStaticMember.getRemarkByKeyAndEntry(EntryStaticMember.clsFUNKEYEntryMember.F_ENTRY_CASHBOOK, "F2"));
            }
        }

        [Fact]
        public void StartLoadsTheSharedTablesTheScreensRead()
        {
            createCompanyDb();
            // The assertions below read only the static copies these fill calls load from the new
            // database.
            clsMdiLoad objLoad = new clsMdiLoad();
            objLoad.fillMic();
            objLoad.fillFirmMain();
            objLoad.fillFirmMainNameIdOnlyAllFirm();
            objLoad.fillStateList();
            objLoad.fillUnitList();
            objLoad.fillGstMain();
            objLoad.fillAmsList();
            objLoad.fillAmsFixIDList();
            objLoad.fill_Emp();
            objLoad.loadMdiCustom();

            // Year 1 comes from the script's own rows, with the name and start date asserted.
            Assert.Equal("2026-2027", clsStaticMember.getAssesmentYear(1));
            Assert.Equal(new DateTime(2026, 4, 1), clsStaticMember.getAssesmentStDt(1));
            int firm = clsStaticMember.getFirmIdOfFirstPakaa();
            Assert.NotEqual(0, firm);
            // The first pakka firm's type letter leads back to that same firm.
            Assert.Equal(firm, clsStaticMember.getFirmId(clsStaticMember.getFirmSttype(firm).ToString()));
            // State code 2 has ID 2 in the script's state list.
            Assert.Equal(2, clsStaticMember.getStateIdByCode(2));
            // 6 % is among the GST rates fillGstMain loads.
            Assert.True(clsStaticMember.IsGstValid(6m, 0));
            // Every fixed account row has its FIX_ID set, and there are exactly AMS_FIX_ID_COUNT
            // of them.
            Assert.Equal(clsStaticMember.AMS_FIX_ID_COUNT, clsStaticMember.dtAmsFixId.Rows.Cast<DataRow>().Count(r => r["FIX_ID"] != DBNull.Value));
            Assert.NotNull(clsStaticMember.getPrinterDataRow(firm));
            // The script creates printer settings for the first pakka firm and exactly one
            // employee.
            Assert.Single(clsStaticMember.dtEmpNameAndIdOnly.Rows);
        }

        [Fact]
        public void SaleTakesStockFromTheBatchAndCancelGivesItBack()
        {
            createCompanyDb();
            DbClass.PMS objPms = new DbClass.PMS { M_ID = 1, P_NAME = "PARACETAMOL 500", P_PACKING = "10 TAB", F_MFD = "CIPLA", F_ORMFD = "CIPLA", P_DIVISION = "" };
            // The product's ID comes back from the save and links the purchase and sale lines to
            // it.
            objPms.ID = objPms.SavePMSReturnId();
            Assert.NotEqual(0, objPms.ID);

            // The purchase: 10 strips of one batch.
            DbClass.PPT objPpt = new DbClass.PPT
            {
                M_ID = 1, PMS_ID = objPms.ID, P_NAME = objPms.P_NAME, P_PACKING = objPms.P_PACKING, BAT_NO = "B1", F_EXPDT = "12/30", F_MRP = 25, F_STRATE = 20,
                F_TRADE = 18, F_QNT = 16, P_QNT = 10, PUR_QNT = 10, F_UNIT = 10, F_BOX = 1, F_CASE = 1, F_RECDT = new DateTime(2026, 4, 2), F_DATE = new DateTime(2026, 4, 1),
                F_STTYPE = 'F', F_NORMAL = 'N', F_CACR = 'R', F_WHATREP = ' ', F_EXUP = 'U', F_CGSTRATE = 6, F_SGSTRATE = 6, INVOICE_NO = "P-1"
            };
            // F_RECSTO numbers the stock line; getNextRecsto gives the next free number, so after
            // the save it is one higher.
            objPpt.F_RECSTO = objPpt.getNextRecsto();
            Assert.NotEqual(0, objPpt.SavePPT());
            Assert.Equal(objPpt.F_RECSTO + 1, objPpt.getNextRecsto());

            DataTable dtList = new DbClass.PPT { P_NAME = "PARA" }.SelectAllPpt_Stock_By_Pname("N", 'W');
            Assert.Single(dtList.Rows);
            // Stock is the purchased P_QNT, 10, and the line carries the batch and its F_RECSTO.
            Assert.Equal(10m, Convert.ToDecimal(dtList.Rows[0]["Stock"]));
            Assert.Equal("B1", dtList.Rows[0]["Batch"]);
            Assert.Equal(objPpt.F_RECSTO, Convert.ToInt32(dtList.Rows[0]["F_RECSTO"]));

            // The sale: 3 strips and 1 free; the bill's lines as the sale screen saves them.
            DbClass.SPT objSpt = new DbClass.SPT
            {
                SBT_ID = 1, F_DATE = new DateTime(2026, 5, 1), PMS_ID = objPms.ID, BAT_NO = "B1", S_QNT = 3, F_QNT = "1", F_RATE = 20, AMOUNT = 60, F_MRP = 25,
                F_RECSTO = objPpt.F_RECSTO, F_STTYPE = 'F', CASH_CRDT = 'C', F_WHATTODO = 'N', F_BILLTYPE = 'N', F_EXPDT = "12/30", BILL_NO = "A-1"
            };
            // F_SERIAL is taken from getNextSerial before saving, as F_RECSTO was for the
            // purchase.
            objSpt.F_SERIAL = objSpt.getNextSerial();
            Assert.NotEqual(0, objSpt.SaveSPT());
            // SpsStockUpdateLess reads, for each bill line, the stock line, the quantity sold and
            // the free quantity: here F_RECSTO, 3 and 1.
            DataTable dtSale = new DataTable();
            dtSale.Columns.Add("recsto");
            dtSale.Columns.Add("qnt");
            dtSale.Columns.Add("deal");
            dtSale.Rows.Add(objPpt.F_RECSTO, 3, "1");
            clsUpdateStockBulk.SpsStockUpdateLess(dtSale);
            // 10 − 3 sold − 1 free = 6 left in the batch.
            Assert.Equal(6m, objPpt.getCurrentStcokByRecsto());

            DataTable dtLines = new DbClass.SPT { SBT_ID = 1 }.SelectAllSPT_by_SbtId();
            Assert.Single(dtLines.Rows);
            Assert.Equal("PARACETAMOL 500", dtLines.Rows[0]["P_NAME"]);
            // The line's name and its trade rate of 18 are not set on the SPT row; they come from
            // the product and the purchased batch.
            Assert.Equal(18m, Convert.ToDecimal(dtLines.Rows[0]["F_TRADE"]));
            Assert.Equal(1, new DbClass.SPT { SBT_ID = 1 }.getTotalItemInBill());

            // The cancel gives the stock back and the bill's lines go.
            clsUpdateStockBulk.SpsStockUpdateAdd(dtSale);
            // SpsStockUpdateAdd, given the same table, adds 3 + 1 back: 6 + 4 = 10.
            Assert.Equal(10m, objPpt.getCurrentStcokByRecsto());
            // DeleteSptBySbtId returns the number of rows removed, here the bill's one line.
            Assert.Equal(1, new DbClass.SPT { SBT_ID = 1 }.DeleteSptBySbtId());
            Assert.Empty(new DbClass.SPT { SBT_ID = 1 }.SelectAllSPT_by_SbtId().Rows);

            // A batch sold out leaves the sale list.
            new DbClass.PPT { F_RECSTO = objPpt.F_RECSTO, F_QNT13 = 10 }.updateStockNF();
            // updateStockNF with F_QNT13 = 10 takes the batch's 10 out of stock, and a batch with
            // none left no longer appears.
            Assert.Empty(new DbClass.PPT { P_NAME = "PARA" }.SelectAllPpt_Stock_By_Pname("N", 'W').Rows);
        }
    }
}
