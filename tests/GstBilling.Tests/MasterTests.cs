/*
 * Drives the Master menu's screens against a company database that is dropped and rebuilt by the
 * constructor before every fact, since xUnit makes a new instance of the class for each test. The
 * constructor points the connection settings at a local server, runs the two scripts and loads the
 * shared static lists the screens read. A Windows Forms timer dismisses message boxes and records
 * their text. Helpers find controls by name anywhere in a form's tree and use reflection to press
 * save-panel buttons or feed keys to the grid. Each fact then fills controls, presses buttons and
 * checks the stored rows through SQL or the table classes.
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
using GstBilling.EntryStaticMember;
using GstBilling.Master;
using Xunit;

// The screens read the shared tables of clsStaticMember (states, firms, heads), which other test
// classes fill with tables of their own: the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GstBilling.Tests
{
    // The Master menu's screens on a company database made from the program's own scripts, on the
    // SQL Server replacement: each screen is shown, its controls filled and its buttons pressed,
    // and the rows it saved are read back through the table classes.
    [Collection("Database")]
    public class MasterTests : IDisposable
    {
        /// <summary>
        /// This name replaces [GSTBILL] in both scripts and is the database that is dropped and
        /// recreated for each test.
        /// </summary>
        private const string Db = "GSTTEST_MASTERS";

        // Answers every message box the screens show with Yes (OK for the plain ones) and keeps
        // the text of each, so the refusals can be read.
        private readonly Timer answer = new Timer { Interval = 50 };
        /// <summary>
        /// Messages build up over a whole test and are checked with Contains, so a refusal stays
        /// findable after later saves; the delete test clears the list where two screens show the
        /// same text.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public MasterTests()
        {
            // The timer ticks on the UI thread, and it still fires while a modal box runs its own
            // message loop, so a box opened inside a button click is answered before the click
            // returns.
            answer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because setting DialogResult closes a
                // modal form and would change the collection during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Every string field of the box's type is read through reflection and
                        // joined with spaces, so the stored entry holds the text along with any
                        // other strings the box keeps.
                        messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f) as string)));
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            answer.Start();

            // These static settings are read by the connection classes whenever they open a
            // connection, so they must be set before any query below runs.
            clsConMember.server = "127.0.0.1";
            clsConMember.security = false;
            clsConMember.id = "sa";
            clsConMember.password = "";
            clsConMember.db = Db;
            // The drop goes through a connection to master, because the test database cannot be
            // dropped from a connection that is using it.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            // As clsCreateDb makes a company database: the schema and data scripts through SMO,
            // under its name.
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_SCRIPT_ONLY.sql"));
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_DATA_ONLY.sql"));

            // Company 1 and a year from STDT to ENDDT form the session; entries dated the day
            // before STDT count as openings, which gives the F_DATE '20250331' checked later.
            // STATE_CODE 9 is the home state.
            clsStaticMember.M_ID = 1;
            clsStaticMember.STDT = new DateTime(2025, 4, 1);
            clsStaticMember.ENDDT = new DateTime(2026, 3, 31);
            clsStaticMember.STATE_CODE = 9;
            // The fill calls read the tables the scripts have just made, so they must follow the
            // scripts, and they refill the static lists that other test classes may have replaced.
            clsMdiLoad load = new clsMdiLoad();
            load.fillStateList();
            load.fillGstMain();
            load.fillBal();
            load.fillFirmMain();
            load.fillFirmMainNameIdOnlyAllFirm();
            load.fillAmsFixIDList();
        }

        /// <summary>
        /// Climbs from the test binaries' directory one parent at a time until it reaches the
        /// directory that holds src/Properties/Scripts/file, then returns the script with its
        /// database name swapped in.
        /// </summary>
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
        /// Stopping the timer keeps it from ticking once the test's forms are gone.
        /// </summary>
        public void Dispose()
        {
            answer.Stop();
        }

        /// <summary>
        /// Searches nested controls too and casts the first match; when nothing matches, indexing
        /// the empty result throws, which fails the test at the missing control.
        /// </summary>
        private T Find<T>(Form fm, string name) where T : Control
        {
            return (T)fm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The save panel exposes its buttons as public properties named BtnSave, BtnRefresh and so
        /// on, so the button is fetched by that name and clicked as if the user had pressed it.
        /// </summary>
        private void Click(Form fm, string savePanel, string button)
        {
            UserCustomControl.ucSavePanel1 pnl = Find<UserCustomControl.ucSavePanel1>(fm, savePanel);
            ((Button)pnl.GetType().GetProperty(button).GetValue(pnl)).PerformClick();
        }

        /// <summary>
        /// The first visible cell of the row becomes current, because a DataGridView refuses a
        /// hidden cell as its current cell; the protected OnKeyDown is then invoked directly, so
        /// the grid's KeyDown handlers run without the grid needing focus.
        /// </summary>
        private void PressOnRow(Form fm, int row, Keys key)
        {
            DataGridView grid = Find<DataGridView>(fm, "gridMain");
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            grid.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Returns the index of the first row whose cell in that column reads the value as text, or
        /// -1 when no row matches.
        /// </summary>
        private int RowOf(Form fm, string column, string value)
        {
            DataGridView grid = Find<DataGridView>(fm, "gridMain");
            return grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[column].Value) == value).Select(r => r.Index).DefaultIfEmpty(-1).First();
        }

        /// <summary>
        /// Returns the number of AMS rows with the name, so 1 after a save, 0 after a refusal of a
        /// new name, and still 1 when a duplicate of an existing name is refused.
        /// </summary>
        private int AddParty(fmPartyMaster fm, string name, string gstin, int stateCode)
        {
            Find<TextBox>(fm, "txtName").Text = name;
            Find<TextBox>(fm, "txtAdr").Text = "MAIN ROAD";
            Find<TextBox>(fm, "txtCity").Text = "LUCKNOW";
            Find<TextBox>(fm, "txtGstin").Text = gstin;
            // The state combo is bound to state ids, so the state code is turned into its id
            // first.
            Find<ComboBox>(fm, "cmbState").SelectedValue = clsStaticMember.getStateIdByCode(stateCode);
            Click(fm, "ucSavePnl", "BtnSave");
            return clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM AMS WHERE A_NAME='" + name + "'");
        }

        [Fact]
        public void PartyIsAddedFoundChangedFieldWiseAndDeleted()
        {
            using (fmPartyMaster fm = new fmPartyMaster())
            {
                fm.Show();
                // GSTIN 09… matches state code 9, so the party is saved.
                Assert.Equal(1, AddParty(fm, "GUPTA MEDICALS", "09AAAPA0001A1Z4", 9));
                int row = RowOf(fm, "name", "GUPTA MEDICALS");
                Assert.True(row >= 0);

                // Return on a row loads that party into the entry boxes, and the save that follows
                // updates it rather than adding a new one.
                PressOnRow(fm, row, Keys.Return);
                Assert.Equal("MAIN ROAD", Find<TextBox>(fm, "txtAdr").Text);
                Find<TextBox>(fm, "txtPin").Text = "226001";
                Click(fm, "ucSavePnl", "BtnSave");
                int id = Convert.ToInt32(Find<DataGridView>(fm, "gridMain").Rows[RowOf(fm, "name", "GUPTA MEDICALS")].Cells["id"].Value);
                AMS ams = new AMS { ID = id };
                ams.GetAMSDetailByID();
                Assert.Equal("226001", ams.A_PIN);
                // A party saved from this screen is filed under the sundry debtors group.
                Assert.Equal(clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC), ams.BAL_ID);

                using (fmChangePartyFieldWise fmChange = new fmChangePartyFieldWise())
                {
                    fmChange.Show();
                    UserCustomControl.ucPrartyMasterFieldList fields = fmChange.Controls.OfType<UserCustomControl.ucPrartyMasterFieldList>().First();
                    // Ticking item 2 of the field list is what leaves A_CITY editable; A_NAME
                    // stays read-only, as the two asserts check.
                    fields.chkListCtrl.SetItemChecked(2, true);
                    // The partial name GUPTA is enough to list the party.
                    Find<TextBox>(fmChange, "txtName").Text = "GUPTA";
                    Find<Button>(fmChange, "btnShow").PerformClick();
                    DataGridView grid = Find<DataGridView>(fmChange, "gridMain");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.False(grid.Columns["A_CITY"].ReadOnly);
                    Assert.True(grid.Columns["A_NAME"].ReadOnly);
                    grid.Rows[0].Cells["A_CITY"].Value = "KANPUR";
                    Click(fmChange, "ucSavePnl", "BtnSave");
                }
                ams.GetAMSDetailByID();
                Assert.Equal("KANPUR", ams.A_CITY);
                // Only the edited column is written back: the pin code set earlier survives the
                // field-wise save.
                Assert.Equal("226001", ams.A_PIN);

                // The grid is reloaded before the delete so the row is found again after the other
                // screen's change.
                Click(fm, "ucSavePnl", "BtnRefresh");
                PressOnRow(fm, RowOf(fm, "name", "GUPTA MEDICALS"), Keys.Delete);
                Assert.Equal(-1, RowOf(fm, "name", "GUPTA MEDICALS"));
                Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM AMS WHERE ID='" + id + "'"));
            }
        }

        [Fact]
        public void PartyMasterRefusesDuplicatesWrongGstinOtherStateAndDeletingAPartyInUse()
        {
            using (fmPartyMaster fm = new fmPartyMaster())
            {
                fm.Show();
                Assert.Equal(1, AddParty(fm, "SHARMA AGENCIES", "09AAAPA0001A1Z4", 9));

                // The same name again, a GSTIN with a wrong check character, a GSTIN of
                // Maharashtra for a party of Uttar Pradesh, and the GSTIN of another party.
                Assert.Equal(1, AddParty(fm, "SHARMA AGENCIES", "", 9));
                Assert.Contains(messages, m => m.Contains("Party Already Exists."));
                // The check character does not match the rest of the GSTIN, so the party is
                // refused and the count stays 0.
                Assert.Equal(0, AddParty(fm, "VERMA AND SONS", "09AAAPA0001A1Z5", 9));
                Assert.Contains(messages, m => m.Contains("Wrong GSTIN Number."));
                Assert.Equal(0, AddParty(fm, "VERMA AND SONS", "27AAPFU0939F1ZV", 9));
                Assert.Contains(messages, m => m.Contains("GSTIN Does Not Belong To The State Selected."));
                Assert.Equal(0, AddParty(fm, "VERMA AND SONS", "09AAAPA0001A1Z4", 9));
                Assert.Contains(messages, m => m.Contains("GSTIN Already Given To Another Party."));
                // The same Maharashtra GSTIN is accepted once state code 27 is chosen.
                Assert.Equal(1, AddParty(fm, "VERMA AND SONS", "27AAPFU0939F1ZV", 27));

                // A party with an opening balance entry is in use.
                int id = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='VERMA AND SONS'");
                // A debit opening balance is stored with a negative amount and dated the day
                // before STDT, the same way the Opening Balance screen saves one later.
                FAT fat = new FAT { A_CODE = id, ENTRY = clsFatStaticMember.OPENING_BALANCE, DBT_CDT = 'D', AMOUNT = -10, F_COMP = 'F', F_DATE = clsStaticMember.STDT.AddDays(-1), PARTICULAR = "" };
                Assert.True(fat.SaveFAT() > 0);
                PressOnRow(fm, RowOf(fm, "name", "VERMA AND SONS"), Keys.Delete);
                Assert.Contains(messages, m => m.Contains("This Party Is In Use, Unable To Delete."));
                Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM AMS WHERE ID='" + id + "'"));
            }
        }

        /// <summary>
        /// Returns the number of PMS rows with the name, so a second packing of the same name
        /// brings it to 2.
        /// </summary>
        private int AddProduct(fmProductMaster fm, string name, string packing, string gst)
        {
            Find<TextBox>(fm, "txtName").Text = name;
            Find<TextBox>(fm, "txtPacking").Text = packing;
            Find<TextBox>(fm, "txtMfd").Text = "CIPLA";
            Find<TextBox>(fm, "txtGst").Text = gst;
            Find<TextBox>(fm, "txtMrp").Text = "30";
            Click(fm, "ucSavePnl", "BtnSave");
            return clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PMS WHERE P_NAME='" + name + "'");
        }

        [Fact]
        public void ProductIsAddedFoundChangedFieldWiseAndDeleted()
        {
            using (fmProductMaster fm = new fmProductMaster())
            {
                fm.Show();
                Assert.Equal(1, AddProduct(fm, "PARACIP 500", "10 TAB", "12"));
                int id = clsQueryClass.ExecuteScalerInt("SELECT ID FROM PMS WHERE P_NAME='PARACIP 500'");
                PMS pms = new PMS { ID = id };
                pms.GetPMSDetailByID();
                // A GST of 12 is stored as IGST 12 and CGST 6, half of it.
                Assert.Equal(6m, pms.F_CGST);
                Assert.Equal(12m, pms.F_IGST);

                PressOnRow(fm, RowOf(fm, "pname", "PARACIP 500"), Keys.Return);
                Assert.Equal("CIPLA", Find<TextBox>(fm, "txtMfd").Text);
                Find<TextBox>(fm, "txtTrade").Text = "21.50";
                Click(fm, "ucSavePnl", "BtnSave");
                pms.GetPMSDetailByID();
                Assert.Equal(21.5m, pms.F_TRADE);
                // The count stays 1, showing the edit updated the product instead of inserting a
                // second one.
                Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PMS"));

                using (fmChangeProductFieldWise fmChange = new fmChangeProductFieldWise())
                {
                    fmChange.Show();
                    DataGridView grid = Find<DataGridView>(fmChange, "gridMain");
                    // With one product in the database, the field-wise screen lists exactly one
                    // row.
                    Assert.Equal(1, grid.Rows.Count);
                    grid.Rows[0].Cells["F_MRP"].Value = 32m;
                    Click(fmChange, "ucSavePnl", "BtnSave");
                }
                pms.GetPMSDetailByID();
                Assert.Equal(32m, pms.F_MRP);
                // Only the MRP changes; the trade rate saved on the main screen stays.
                Assert.Equal(21.5m, pms.F_TRADE);

                Click(fm, "ucSavePnl", "BtnRefresh");
                PressOnRow(fm, RowOf(fm, "pname", "PARACIP 500"), Keys.Delete);
                Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PMS"));
            }
        }

        [Fact]
        public void ProductMasterRefusesDuplicatesRatesOutOfTheGstMasterAndDeletingAProductInStock()
        {
            using (fmProductMaster fm = new fmProductMaster())
            {
                fm.Show();
                Assert.Equal(1, AddProduct(fm, "AZEE 250", "6 TAB", "12"));
                // Same name and same packing is a duplicate, so the count stays 1.
                Assert.Equal(1, AddProduct(fm, "AZEE 250", "6 TAB", "5"));
                Assert.Contains(messages, m => m.Contains("Product Already Exists."));
                // The rate 13 is not in the GST master the scripts load, so the product is
                // refused.
                Assert.Equal(0, AddProduct(fm, "AZEE 500", "3 TAB", "13"));
                Assert.Contains(messages, m => m.Contains("GST Rate Is Not In GST Master."));
                // A different packing makes it a new product, so two rows share the name.
                Assert.Equal(2, AddProduct(fm, "AZEE 250", "10 TAB", "12"));

                int id = clsQueryClass.ExecuteScalerInt("SELECT ID FROM PMS WHERE P_NAME='AZEE 250' AND P_PACKING='6 TAB'");
                // An opening-stock row on the Opening Stock account puts the 6 TAB product in
                // stock.
                PPT ppt = new PPT { M_ID = 1, PMS_ID = id, AMS_ID = clsAmsStaticMember.Opening_Stock_Ac, F_QNT13 = 5, F_RECSTO = 1, F_STTYPE = 'F', F_CACR = ' ', F_NORMAL = 'N', F_WHATREP = ' ', F_RECDT = clsStaticMember.STDT };
                Assert.True(ppt.SavePPT() > 0);
                // Both products share the name, so the row is found by its packing.
                PressOnRow(fm, RowOf(fm, "pck", "6 TAB"), Keys.Delete);
                Assert.Contains(messages, m => m.Contains("This Product Is In Use, Unable To Delete."));
                Assert.Equal(2, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PMS"));
            }
        }

        [Fact]
        public void DeletePartyAndProductMasterDeleteTwoMastersMadeOnTheirScreens()
        {
            using (fmPartyMaster fm = new fmPartyMaster())
            {
                fm.Show();
                AddParty(fm, "GUPTA MEDICALS", "", 9);
                AddParty(fm, "SHARMA AGENCIES", "", 9);
            }
            using (fmProductMaster fm = new fmProductMaster())
            {
                fm.Show();
                AddProduct(fm, "AZEE 250", "6 TAB", "12");
                AddProduct(fm, "AZEE 500", "3 TAB", "12");
            }
            using (fmDeletePartyMaster fmParty = new fmDeletePartyMaster())
            using (fmDeleteProductMaster fmProduct = new fmDeleteProductMaster())
            {
                foreach (Form fm in new Form[] { fmParty, fmProduct })
                {
                    fm.Show();
                    // The debtors, then A ticks every row listed.
                    if (fm == fmParty)
                        Find<ComboBox>(fm, "cmbType").SelectedIndex = 3;
                    UserCustomControl.ucShowPanel1 strip = Find<UserCustomControl.ucShowPanel1>(fm, "pnlShow");
                    strip.BtnShow.PerformClick();
                    // Both screens list exactly the two masters made above.
                    Assert.Equal(2, Find<DataGridView>(fm, "gridMain").Rows.Count);
                    PressOnRow(fm, 0, Keys.A);
                    // The party pass has already recorded the same "2 : Deleted Successfully"
                    // text, so the list is cleared to make the product pass prove its own message.
                    messages.Clear();
                    // On these screens the strip's Refresh button is what deletes the ticked rows.
                    strip.BtnRefresh.PerformClick();
                    Assert.Contains(messages, m => m.Contains("2 : Deleted Successfully"));
                    Assert.Equal(0, Find<DataGridView>(fm, "gridMain").Rows.Count);
                }
            }
            // Both sums must be zero: no product is left, and neither party name is left.
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PMS") + clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM AMS WHERE A_NAME IN ('GUPTA MEDICALS','SHARMA AGENCIES')"));
        }

        [Fact]
        public void OpeningStockAndOpeningBalancesAreFilled()
        {
            using (fmPartyMaster fmParty = new fmPartyMaster())
            {
                fmParty.Show();
                // A party the sale screen takes straight to its bill: GSTIN and licences.
                Find<TextBox>(fmParty, "txtDlNo").Text = "20B/101";
                Find<TextBox>(fmParty, "txtDlNo2").Text = "21B/101";
                Assert.Equal(1, AddParty(fmParty, "JAIN DRUG HOUSE", "09AAAPA0001A1Z4", 9));
            }
            int amsId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='JAIN DRUG HOUSE'");
            // The product is saved directly with a trade rate of 25, distinct from the cost of 20
            // typed below, so the sale check can tell the two apart.
            PMS pms = new PMS { M_ID = 1, P_NAME = "CROCIN", P_PACKING = "15 TAB", F_MFD = "GSK", F_ORMFD = "GSK", F_IGST = 12, F_CGST = 6, F_SGST = 6, F_CASE = 1, F_PERBOX = 1, F_PERUNIT = 1, F_STRATE = 18, F_TRADE = 25 };
            Assert.Equal(1, pms.SavePMS());
            int pmsId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM PMS WHERE P_NAME='CROCIN'");
            using (fmOpeingStock fm = new fmOpeingStock())
            {
                fm.Show();
                Find<ComboBox>(fm, "cmbProduct").SelectedValue = pmsId;
                Find<TextBox>(fm, "txtBatch").Text = "B101";
                Find<TextBox>(fm, "txtExpiry").Text = "12/27";
                Find<TextBox>(fm, "txtQnt").Text = "10";
                Find<TextBox>(fm, "txtFree").Text = "2";
                Find<TextBox>(fm, "txtRate").Text = "20";
                Find<TextBox>(fm, "txtMrp").Text = "30";
                // After the save, the new batch is the grid's only row, at index 0.
                Click(fm, "ucSavePnl", "BtnSave");
                Assert.Equal(0, RowOf(fm, "batch", "B101"));

                // The stock row is read back by the recsto value shown in the grid.
                PPT ppt = new PPT { F_RECSTO = Convert.ToInt32(Find<DataGridView>(fm, "gridMain").Rows[0].Cells["recsto"].Value) };
                ppt.GetPPTDetailBy_Recsto();
                Assert.Equal(pmsId, ppt.PMS_ID);
                Assert.Equal(clsAmsStaticMember.Opening_Stock_Ac, ppt.AMS_ID);
                // An opening-stock row has no purchase line behind it.
                Assert.Null(ppt.PIT_ID);
                Assert.Equal(10m, ppt.P_QNT);
                Assert.Equal(2m, ppt.F_BQNT13);
                // The amount charges only the paid quantity: 10 × 20 = 200, and the 2 free units
                // are held apart in F_BQNT13.
                Assert.Equal(200m, ppt.AMOUNT);
                // Dated the day before the year start, it is the opening of Opening Valuation and
                // of the stock statement.
                Assert.Equal(clsStaticMember.STDT.AddDays(-1), ppt.F_RECDT);
                using (Inventory.fmOpeingValuation valuation = new Inventory.fmOpeingValuation())
                {
                    valuation.Show();
                    // Without tax: 20 less its GST taken once (IGST 12, or CGST 6 + SGST 6).
                    Find<ComboBox>(valuation, "cmbValuation").SelectedIndex = 1;
                    Find<UserCustomControl.ucReportButton>(valuation, "pnlReportBtn").BtnShow.PerformClick();
                    DataGridViewRow row = Find<DataGridView>(valuation, "gridMain").Rows[RowOf(valuation, "pname", "CROCIN")];
                    // The closing quantity shows as the text "10.0", without the free 2.
                    Assert.Equal("10.0", row.Cells["close"].Value);
                    // 20 ÷ 1.12 = 17.857…, shown as 17.86.
                    Assert.Equal(17.86m, row.Cells["rate"].Value);
                }
                using (Inventory.fmStockStatement statement = new Inventory.fmStockStatement())
                {
                    statement.Show();
                    // Start and end are both STDT, so the opening dated the day before falls into
                    // the op column.
                    Find<CustomControl.MaskedDate>(statement, "dtStdt").Value = Find<CustomControl.MaskedDate>(statement, "dtEndDt").Value = clsStaticMember.STDT;
                    Find<UserCustomControl.ucReportButton>(statement, "pnlReportBtn").BtnShow.PerformClick();
                    Assert.Equal("10.0", Find<DataGridView>(statement, "gridMain").Rows[RowOf(statement, "pname", "CROCIN")].Cells["op"].Value);
                }

                // The typed rate is its cost: a sale line picked from it takes the product's Trade.
                using (Entry.fmSale sale = new Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, ""))
                {
                    int line = SaleTests.OpenAtBatch(sale, amsId, 'R', "CROCIN");
                    // The sale line's rate is the product's trade of 25, not the cost of 20.
                    Assert.Equal(25m, Convert.ToDecimal(Find<DataGridView>(sale, "gridMain").Rows[line].Cells["saleRate"].Value));
                }

                PressOnRow(fm, 0, Keys.Delete);
                Assert.Equal(0, Find<DataGridView>(fm, "gridMain").Rows.Count);
                // Deleting the grid row removes the stock row from PPT as well.
                Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PPT"));
            }

            using (fmOpeningBalance fm = new fmOpeningBalance())
            {
                fm.Show();
                // Index 3 lists only JAIN DRUG HOUSE here, the one party the scripts do not
                // supply.
                Find<ComboBox>(fm, "cmbType").SelectedIndex = 3;
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(1, grid.Rows.Count);
                grid.Rows[0].Cells["amt"].Value = "1500";
                grid.Rows[0].Cells["drcr"].Value = 'D';
                Click(fm, "ucSavePnl", "BtnSave");
                // 1500 typed as D is stored as −1500 with entry OP, dated the day before STDT.
                Assert.Equal(-1500m, clsQueryClass.ExecuteScalerDecimal("SELECT AMOUNT FROM FAT WHERE A_CODE='" + amsId + "' AND ENTRY='OP' AND F_DATE='20250331'"));
                // The grid keeps showing the balance as typed, as 1500 D, not as the stored signed
                // amount.
                Assert.Equal(1500m, Convert.ToDecimal(grid.Rows[0].Cells["amt"].Value));
                Assert.Equal('D', Convert.ToChar(grid.Rows[0].Cells["drcr"].Value));

                // Saving again writes the balance again rather than adding a second one; zero
                // clears it.
                Click(fm, "ucSavePnl", "BtnSave");
                // Saving again still leaves one FAT row for the party.
                Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM FAT WHERE A_CODE='" + amsId + "'"));
                grid.Rows[0].Cells["amt"].Value = "0";
                Click(fm, "ucSavePnl", "BtnSave");
                Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM FAT WHERE A_CODE='" + amsId + "'"));
            }
        }

        [Fact]
        public void SaltHsnCodeGstRateGstStructureAndBillSerialsAreDefined()
        {
            using (fmSaltMaster fm = new fmSaltMaster())
            {
                fm.Show();
                Find<TextBox>(fm, "txtSalt").Text = "PARACETAMOL";
                Click(fm, "ucSavePnl", "BtnSave");
                // The lower-case name is refused too, so the duplicate check ignores case.
                Find<TextBox>(fm, "txtSalt").Text = "paracetamol";
                Click(fm, "ucSavePnl", "BtnSave");
                Assert.Contains(messages, m => m.Contains("Salt Already Exists."));
                Assert.Equal(1, new SALT().SelectAllSALT().Rows.Count);
            }
            int saltId = new SALT { F_SALT = "PARACETAMOL" }.GetIdByName();

            using (fmHsnCodeList fm = new fmHsnCodeList())
            {
                fm.Show();
                Find<TextBox>(fm, "txtCode").Text = "3004";
                Find<TextBox>(fm, "txtTxt").Text = "MEDICAMENTS";
                Click(fm, "ucSavePnl", "BtnSave");
                // The saved HSN text is at once readable through the static lookup.
                Assert.Equal("MEDICAMENTS", clsStaticMember.getTxtByHsnCode("3004"));
            }

            using (fmGstMaster fm = new fmGstMaster())
            {
                fm.Show();
                // The rate count is taken first because the scripts already load rates into the
                // master.
                int rates = Find<DataGridView>(fm, "gridMain").Rows.Count;
                Find<TextBox>(fm, "txtCgst").Text = "20";
                Find<TextBox>(fm, "txtSgst").Text = "20";
                Find<TextBox>(fm, "txtIgst").Text = "40";
                Find<DateTimePicker>(fm, "dtStart").Value = new DateTime(2025, 9, 22);
                Click(fm, "ucSavePnl", "BtnSave");
                Assert.Equal(rates + 1, Find<DataGridView>(fm, "gridMain").Rows.Count);
                // The new rate of 40 is accepted by the shared GST check straight after the save.
                Assert.True(clsStaticMember.IsGstValid(40, 2));

                Find<TextBox>(fm, "txtCgst").Text = "20";
                Find<TextBox>(fm, "txtSgst").Text = "20";
                Find<TextBox>(fm, "txtIgst").Text = "40";
                Find<DateTimePicker>(fm, "dtStart").Value = new DateTime(2025, 9, 22);
                Click(fm, "ucSavePnl", "BtnSave");
                // The same rates with the same start date are refused, and the grid gains no row.
                Assert.Contains(messages, m => m.Contains("GST Rate Already Exists."));
                Assert.Equal(rates + 1, Find<DataGridView>(fm, "gridMain").Rows.Count);
            }

            PMS pms = new PMS { M_ID = 1, P_NAME = "CALPOL", P_PACKING = "15 TAB", F_MFD = "GSK", F_ORMFD = "GSK", P_DIVISION = "GSK OTC", F_IGST = 12, F_CGST = 6, F_SGST = 6, F_CASE = 1, F_PERBOX = 1, F_PERUNIT = 1, SALT_ID = saltId };
            Assert.Equal(1, pms.SavePMS());

            using (fmGstStructure fm = new fmGstStructure())
            {
                fm.Show();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // The single product appears with the IGST it was saved with.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(12m, Convert.ToDecimal(grid.Rows[0].Cells["F_IGST"].Value));
                grid.Rows[0].Cells["F_HSN"].Value = "3004";
                grid.Rows[0].Cells["F_STDT"].Value = new DateTime(2025, 4, 1);
                Click(fm, "ucSavePnl", "BtnSave");
                // The HSN typed into the grid is saved to GSTST.
                Assert.Equal("3004", new GSTST().SelectAllGSTST().Rows[0]["F_HSN"]);
            }

            using (fmDefineBillSerialDivision fm = new fmDefineBillSerialDivision())
            {
                fm.Show();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(0, RowOf(fm, "div", "GSK OTC"));
                grid.Rows[0].Cells["srl"].Value = "g";
                Click(fm, "ucSavePnl", "BtnSave");
                // The lower-case g is stored as G.
                Assert.Equal("G", clsStaticMember.getSerialByDivision("GSK OTC"));
            }

            using (fmDefineBillSerialDistribution fm = new fmDefineBillSerialDistribution())
            {
                fm.Show();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // The row is keyed by the product's manufacturer, GSK.
                Assert.Equal(0, RowOf(fm, "mfd", "GSK"));
                grid.Rows[0].Cells["srl"].Value = "K";
                Click(fm, "ucSavePnl", "BtnSave");
                Assert.Equal("K", new DOL1().SelectAllDOL1().Rows[0]["F_SERIAL"]);
            }
        }

        [Fact]
        public void DoctorIsAddedChangedAndDeleted()
        {
            using (fmDoctorMaster fm = new fmDoctorMaster())
            {
                fm.Show();
                Find<TextBox>(fm, "txtName").Text = "DR. R. K. SINGH";
                Find<TextBox>(fm, "txtQual").Text = "MBBS";
                Click(fm, "ucSavePnl", "BtnSave");
                PressOnRow(fm, RowOf(fm, "name", "DR. R. K. SINGH"), Keys.Return);
                Assert.Equal("MBBS", Find<TextBox>(fm, "txtQual").Text);
                Find<TextBox>(fm, "txtQual").Text = "MBBS, MD";
                Click(fm, "ucSavePnl", "BtnSave");
                // The search "DR." must match exactly one doctor, and its qualification shows the
                // edit.
                DataRow dr = new DOCT { NAME = "DR.", TYP = clsDoctStat.TYP_DOCTOR }.SelectAllAMS_By_Name().Rows.Cast<DataRow>().Single();
                Assert.Equal("MBBS, MD", dr["QUAL"]);

                PressOnRow(fm, RowOf(fm, "name", "DR. R. K. SINGH"), Keys.Delete);
                Assert.Equal(0, new DOCT().SelectAllDOCT().Rows.Count);
            }
        }

        [Fact]
        public void BillWiseOutstandingOfDebtorSavesAZeroBalanceTheUserKeeps()
        {
            // An opening bill of 1000 with 400 paid on sheet 1. Its balance is cleared, to 0 and
            // then to nothing, and each time the user answers No to deleting the row.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,A_ADR,A_CITY,IS_TCS,A_PAN,A_PONO,A_PODT) VALUES(1,'RAM MEDICALS','MAIN ROAD','LUCKNOW',0,'','','20250401')");
            int bnameId = clsStaticMember.getFirmIdSingleCompany();
            new SBT
            {
                M_ID = 1, BNAME_ID = bnameId, F_COMP = clsStaticMember.getFirmSttype(bnameId), AMS_ID = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='RAM MEDICALS'"),
                BILL_NO = "11", F_DATE = new DateTime(2025, 3, 10), CASH_CRDT = 'R', BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV,
                F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_OPEING, F_QUOT = "1", BIL_TOT_AM = 1000, F_PDAMT = 400
            }.SaveSBT();
            // The balance as the grid hands it on when typed: "0", or a cleared cell's DBNull.
            foreach (object balance in new object[] { "0", DBNull.Value })
            {
                // The paid amount is reset to 400 each pass, so the second pass starts from the
                // same bill.
                clsQueryClass.ExcuteQuery("UPDATE SBT SET F_PDAMT=400");
                using (fmBillWiseOutstandingDebtor fm = new fmBillWiseOutstandingDebtor())
                {
                    fm.Show();
                    Find<TextBox>(fm, "txtSheetNo").Text = "1";
                    // The Validating handler is called directly to load sheet 1, as leaving the
                    // box would.
                    fm.GetType().GetMethod("txtSheetNo_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                    DataGridView grid = Find<DataGridView>(fm, "gridMain");
                    // The grid row is made editable first, so the balance can be typed into it.
                    grid.Rows[0].ReadOnly = false;
                    grid.CurrentCell = grid.Rows[0].Cells["balAmt"];
                    grid.Rows[0].Cells["balAmt"].Value = balance;
                    // The CellEndEdit handler is called directly, since setting a value in code
                    // does not raise it.
                    fm.GetType().GetMethod("gridMain_CellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["balAmt"].Index, 0) });
                    UserCustomControl.ucDeleteConfirm delete = fm.Controls.OfType<UserCustomControl.ucDeleteConfirm>().Single();
                    // A zero or empty balance brings up the delete confirmation.
                    Assert.True(delete.Visible);
                    delete.BtnNo.PerformClick();
                }
                // Answering No keeps the bill as paid in full: a balance of nothing is 0, so the
                // paid amount becomes 1000 − 0 = 1000 for both "0" and DBNull.
                Assert.Equal(1000m, clsQueryClass.ExecuteScalerDecimal("SELECT F_PDAMT FROM SBT WHERE BILL_NO='11'"));
            }
        }

        [Fact]
        public void BarcodeIsGivenToOneProductOnly()
        {
            foreach (string name in new[] { "DOLO 650", "DOLO 500" })
            {
                Assert.Equal(1, new PMS { M_ID = 1, P_NAME = name, P_PACKING = "15 TAB", F_MFD = "MICRO", F_ORMFD = "MICRO", F_CASE = 1, F_PERBOX = 1, F_PERUNIT = 1 }.SavePMS());
            }
            using (fmBarcodeManagment fm = new fmBarcodeManagment())
            {
                fm.Show();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                // Product grid columns are found by their header text, so names with spaces are
                // used.
                grid.Rows[RowOf(fm, "Product Name", "DOLO 650")].Cells["Barcode"].Value = "8901234567890";
                Click(fm, "ucSavePnl", "BtnSave");
                grid.Rows[RowOf(fm, "Product Name", "DOLO 500")].Cells["Barcode"].Value = "8901234567890";
                Click(fm, "ucSavePnl", "BtnSave");
                // The second product gets the same barcode and is refused.
                Assert.Contains(messages, m => m.Contains("Already Given To Another Product."));
            }
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PMS WHERE F_BARCODE='8901234567890'"));
            // The barcode stays with the first product, DOLO 650.
            Assert.Equal("DOLO 650", clsQueryClass.ExecuteScalerString("SELECT P_NAME FROM PMS WHERE F_BARCODE='8901234567890'"));
        }
    }
}
