/*
 * Runs the third-party add-on jobs against a fresh company database built from the program's own
 * schema and data scripts on a local SQL Server. The constructor points the shared static
 * connection settings at a test database, drops and rebuilds it, loads the static lookups, and
 * starts a timer that answers and records message boxes. xUnit builds a new instance for each
 * test, so each test starts from a new database. The helpers insert parties, products with stock
 * and sales with raw SQL and return their new IDs. Each test then drives a screen or export class
 * and checks the rows, files or XML it produces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.DbClassOnline;
using GstBilling.Tally;
using Xunit;

namespace GstBilling.Tests
{
    // The Third Party jobs on a company database made from the program's own scripts, on the SQL
    // Server replacement: the AIOCD MTD file, the Tally XML, the sale upload to the online database
    // on this machine, and the setting and list screens of Retailio, Pharmarack and WhatsApp.
    [Collection("Database")]
    public class AddOnTests : IDisposable
    {
        /// <summary>
        /// Name that the scripts' [GSTBILL] database is renamed to; the constructor drops and
        /// rebuilds it for every test, so nothing in it outlives a test.
        /// </summary>
        private const string Db = "GSTTEST_ADDONS";

        // Answers every message box with Yes (OK for the plain ones) and keeps the text of each.
        private readonly Timer answer = new Timer { Interval = 50 };
        /// <summary>
        /// Texts of the message boxes answered so far; assertions search it for expected prompts
        /// and attach it to failures, so the text of an unexpected box shows up.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public AddOnTests()
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which a modal message
            // box keeps running, so this handler fires while a box is blocking the code under
            // test.
            answer.Tick += (s, e) =>
            {
                // Copied with ToList so that closing a box does not change the collection being
                // enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // The box's text has no public property here, so every string field of its
                        // form, public or not, is read by reflection and joined with spaces.
                        messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f) as string)));
                        // Setting DialogResult on a modal form closes it and hands that result
                        // back to the code that showed it.
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            answer.Start();

            // Every query helper used below reads these static settings, so they must be set
            // before the first query runs.
            clsConMember.server = "127.0.0.1";
            clsConMember.security = false;
            clsConMember.id = "sa";
            clsConMember.password = "";
            clsConMember.db = Db;
            // The drop runs on a connection to master because a database in use cannot be dropped;
            // it is skipped when no database of that name exists.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            // Schema first, then data, both rewritten from [GSTBILL] to the test name; the data
            // script fills the tables that the schema script creates.
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("src/Properties/Scripts/GSTBILL_SCRIPT_ONLY.sql").Replace("[GSTBILL]", "[" + Db + "]"));
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("src/Properties/Scripts/GSTBILL_DATA_ONLY.sql").Replace("[GSTBILL]", "[" + Db + "]"));

            // Firm 1 and state code 9 match what the helpers' inserts use, and the lookup loads
            // run only after the scripts so that they read the new database's rows.
            clsStaticMember.M_ID = 1;
            clsStaticMember.STDT = new DateTime(2026, 4, 1);
            clsStaticMember.STATE_CODE = 9;
            clsMdiLoad load = new clsMdiLoad();
            load.fillStateList();
            load.fillBal();
            load.fillFirmMain();
        }

        /// <summary>
        /// Stops this instance's answering timer so it does not go on closing boxes raised by later
        /// tests.
        /// </summary>
        public void Dispose()
        {
            answer.Stop();
        }

        /// <summary>
        /// Walks up from the test output folder until one holds the given relative path, so the
        /// scripts are found in the source tree however deep the build output sits.
        /// </summary>
        private static string Script(string file)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, file)))
            {
                dir = dir.Parent;
            }
            return File.ReadAllText(Path.Combine(dir.FullName, file));
        }

        /// <summary>
        /// Searches the form's whole control tree by name and takes the first match; a missing name
        /// throws and fails the test.
        /// </summary>
        private static T Find<T>(Form fm, string name) where T : Control
        {
            return (T)fm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs an INSERT and returns the highest ID of its table as the new row's ID. The table is
        /// the third word: splitting "INSERT INTO AMS(A_NAME,..." on spaces and '(' gives INSERT,
        /// INTO, AMS, so index 2 is AMS. Only statements written in that form work.
        /// </summary>
        private static int Exec(string sql)
        {
            clsQueryClass.ExcuteQuery(sql);
            return clsQueryClass.ExecuteScalerInt("SELECT MAX(ID) FROM " + sql.Split(' ', '(')[2]);
        }

        /// <summary>
        /// Adds a party under the sundry debtors group in state code 9, then reloads the cached
        /// party table so that screens and exports reading it see the new party.
        /// </summary>
        private static int AddParty(string name, string gstin)
        {
            int id = Exec("INSERT INTO AMS(A_NAME,A_ADR,A_CITY,A_DIST,A_PIN,A_MOBILE,A_GSTIN,STATE_CD,BAL_ID,A_PH_OFF,A_PODT) VALUES('" + name + "','MAIN ROAD','LUCKNOW','LUCKNOW','226001','9876543210','" + gstin + "',"
                + clsStaticMember.getStateIdByCode(9) + "," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + ",'','20260401')");
            clsStaticMember.dtAms = new AMS().SelectAllAMS();
            return id;
        }

        /// <summary>
        /// Adds a product master row, then one stock batch B1 of the given quantity dated on the
        /// given day; the stock row points back at the product's ID, which is returned for AddSale.
        /// </summary>
        private static int AddProductWithStock(string name, DateTime received, int qnt)
        {
            int pms = Exec("INSERT INTO PMS(P_NAME,P_PACKING,F_MFD) VALUES('" + name + "','10 TAB','CIPLA')");
            Exec("INSERT INTO PPT(M_ID,PMS_ID,P_NAME,P_PACKING,BAT_NO,P_QNT,F_QNT,F_NORMAL,F_PDEAL,AMS_ID,F_DATE,F_RECDT,F_EXPDT,F_MRP,F_TRADE,F_STRATE,F_MFD,F_ORMFD,F_SGSTRATE,F_CGSTRATE,F_HSN,F_STTYPE,F_RECSTO) VALUES(1,"
                + pms + ",'" + name + "','10 TAB','B1'," + qnt + ",0,0,0,60004,'" + received.ToString("yyyyMMdd") + "','" + received.ToString("yyyyMMdd") + "','12/29',30,20,18,'CIPLA','CIPLA',6,6,'3004','F'," + pms + ")");
            return pms;
        }

        /// <summary>
        /// Adds a bill header and one line for the product. The header's tax columns are derived
        /// from the total at 12%: a total of 112 gives taxable 100.00 and CGST and SGST of 6.00
        /// each, so the header adds up unless its total is changed afterwards.
        /// </summary>
        private static int AddSale(string billNo, DateTime date, int ams, int pms, int qnt, decimal total)
        {
            int sbt = Exec("INSERT INTO SBT(M_ID,BNAME_ID,F_DATE,BILL_NO,AMS_ID,CASH_CRDT,BIL_TOT_AM,BIL_TAXABL,F_CANCEL,F_COMP,F_BILLTYPE,F_ROUND,F_TCSG12,F_SGST12,F_CGST12) VALUES(1,1,'"
                + date.ToString("yyyyMMdd") + "','" + billNo + "'," + ams + ",'R'," + total + ",'0',0,'F','N',0," + (total / 1.12m).ToString("0.00") + "," + (total * 0.06m / 1.12m).ToString("0.00") + "," + (total * 0.06m / 1.12m).ToString("0.00") + ")");
            Exec("INSERT INTO SPT(SBT_ID,M_ID,BILL_NO,AMS_ID,F_DATE,PMS_ID,BAT_NO,F_EXPDT,S_QNT,F_QNT,F_RATE,F_MRP,F_DISC,F_DISC2,F_CGSTAMT,F_CGSTRATE,F_CGST,F_SGSTAMT,F_SGSTRATE,F_SGST,F_HSN,F_STTYPE,F_RECSTO) VALUES("
                + sbt + ",1,'" + billNo + "'," + ams + ",'" + date.ToString("yyyyMMdd") + "'," + pms + ",'B1','12/29'," + qnt + ",0,25,30,0,0,50,6,3,50,6,3,'3004','F'," + pms + ")");
            return sbt;
        }

        [Fact]
        public void AiocdMtdScreenSavesTheFirmsSettingsAndMakesLastMonthsStockAndSaleFile()
        {
            // Subtracting today's day of the month lands on the last day of the previous month (on
            // the 15th, 15 days back); firstDay is that month's first, so the stock and sale dated
            // after it fall inside the reported period.
            DateTime lastDay = DateTime.Today.AddDays(-DateTime.Today.Day);
            DateTime firstDay = new DateTime(lastDay.Year, lastDay.Month, 1);
            // The sale sells 4 of the 10 received, which the T1 and T2 checks below rely on.
            int ams = AddParty("RAM MEDICOS", "09AAAPA0001A1Z4");
            int pms = AddProductWithStock("PARACIP 500", firstDay.AddDays(1), 10);
            AddSale("A1", firstDay.AddDays(4), ams, pms, 4, 100);

            // A new folder for every run, so a zip left by an earlier run cannot satisfy the
            // assertions.
            string folder = Path.Combine(Path.GetTempPath(), "aiocd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // 7-Zip (7za.exe, beside the program) is started from the working folder; nothing
            // listens at the upload address, so the zip stays in the folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            AiocdMtd.clsAiocdStaticMember.url = "http://127.0.0.1:9/";
            Properties.Settings.Default.PreviousMonthFullDataDate = new DateTime(2000, 1, 1);

            // The first screen saves the firm's settings; they are read back through the data
            // class and then through a second screen before that screen makes the data.
            using (SpecialManagement.fmAiocdMtd fm = new SpecialManagement.fmAiocdMtd())
            {
                fm.Show();
                Find<CheckBox>(fm, "chkActive").Checked = true;
                Find<TextBox>(fm, "txtLocation").Text = folder;
                Find<TextBox>(fm, "txtStockistCode").Text = "STK01";
                Find<ComboBox>(fm, "cmbMode").SelectedItem = "Monthly";
                Find<CheckBox>(fm, "chkSas").Checked = true;
                Find<Button>(fm, "btnSave").PerformClick();
            }
            // Looks up the saved row for firm 1: the firm's row ID first, then its details.
            AIOCD_MTD mtd = new AIOCD_MTD { BNAME_ID = 1 };
            mtd.getIdOfFirm();
            mtd.GetAIOCD_MTDDetailByID();
            Assert.Equal("STK01", mtd.STOCKIST_CODE);
            Assert.Equal("Monthly", mtd.MODE);

            using (SpecialManagement.fmAiocdMtd fm = new SpecialManagement.fmAiocdMtd())
            {
                fm.Show();
                Assert.Equal("STK01", Find<TextBox>(fm, "txtStockistCode").Text);
                Assert.Equal(folder, Find<TextBox>(fm, "txtLocation").Text);
                Find<Button>(fm, "btnMakeData").PerformClick();
            }

            string name = "S01" + lastDay.Day.ToString("00") + lastDay.ToString("MM") + lastDay.ToString("yy");
            string zip = Path.Combine(folder, name + ".zip");
            // The joined message texts become the failure message, so a box raised by the job
            // explains a missing zip.
            Assert.True(File.Exists(zip), string.Join(" | ", messages));
            string[] lines;
            // The zip library opens the archive; the text file named like the zip is extracted in
            // memory and split on either line ending, with empty lines dropped.
            using (Ionic.Zip.ZipFile file = Ionic.Zip.ZipFile.Read(zip))
            {
                // The archive also holds a second text file named with C01 in place of S01.
                Assert.Contains(file.Entries, e => e.FileName.EndsWith("C01" + lastDay.Day.ToString("00") + lastDay.ToString("MMyy") + ".txt"));
                using (MemoryStream ms = new MemoryStream())
                {
                    file.Entries.First(e => e.FileName.EndsWith(name + ".txt")).Extract(ms);
                    lines = System.Text.Encoding.UTF8.GetString(ms.ToArray()).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            // The header line carries the stockist code and the period's first and last day.
            Assert.Equal("H1|1.0|STK01|" + firstDay.ToString("ddMMyyyy") + "|" + lastDay.ToString("ddMMyyyy"), lines[0]);
            string[] t1 = lines.First(l => l.StartsWith("T1|") && l.Contains("|PARACIP 500|")).Split('|');
            // Field 12 of the product's T1 line is 4.0, the quantity sold, and field 22 is 6.0,
            // the 10 received less the 4 sold.
            Assert.Equal("4.0", t1[12]);
            Assert.Equal("6.0", t1[22]);
            Assert.Contains("F1|COMPLETED", lines);
            Assert.Contains(lines, l => l.StartsWith("T2|") && l.Contains("|PARACIP 500|") && l.EndsWith("|6.0"));
            // The file must end with the FF line, with nothing after it.
            Assert.Equal("FF|RENDAREN01", lines.Last());
        }

        [Fact]
        public void ImsIdeaScreenWritesThePeriodsCustomerProductSaleAndPriceFiles()
        {
            // A sale of 2 on a bill of 112 inside the month that the screen is then given as its
            // period, along with a stockist code and an empty new folder.
            int ams = AddParty("MEHTA CHEMISTS", "09AAAPA0001A1Z4");
            int pms = AddProductWithStock("PANTO 40", new DateTime(2026, 5, 1), 10);
            AddSale("I1", new DateTime(2026, 5, 6), ams, pms, 2, 112);
            string folder = Path.Combine(Path.GetTempPath(), "ims" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            using (BeltaNor.fmBeltaNor fm = new BeltaNor.fmBeltaNor())
            {
                fm.Show();
                Find<DateTimePicker>(fm, "dtStdt").Value = new DateTime(2026, 5, 1);
                Find<DateTimePicker>(fm, "dtEndDt").Value = new DateTime(2026, 5, 31);
                Find<TextBox>(fm, "txtStockistCode").Text = "IMS7";
                Find<TextBox>(fm, "txtFolder").Text = folder;
                Find<Button>(fm, "btnMakeFiles").PerformClick();
            }

            // All four output files carry the stockist code in their names; the customer and sale
            // files open with the header texts from the screen's own static members, and their
            // rows carry the party's name and GSTIN and the bill number.
            string[] customers = File.ReadAllLines(Path.Combine(folder, "CIMS7310526.txt"));
            Assert.Equal(BeltaNor.clsAppStaticMember.custmerMasterHeader, customers[0]);
            Assert.Contains(customers, l => l.StartsWith("IMS7") && l.Contains("MEHTA CHEMISTS") && l.Contains("09AAAPA0001A1Z4"));
            string[] sales = File.ReadAllLines(Path.Combine(folder, "SIMS7310526.txt"));
            Assert.Equal(BeltaNor.clsAppStaticMember.saleHeader, sales[0]);
            Assert.Contains(sales, l => l.Contains("I1") && l.Contains("SO"));
            Assert.True(File.Exists(Path.Combine(folder, "PIMS7310526.txt")));
            Assert.True(File.Exists(Path.Combine(folder, "MIMS7310526.txt")));
        }

        [Fact]
        public void TallyXmlHoldsThePartyLedgersAndTheSaleVouchersAndListsTheBillsThatDoNotAddUp()
        {
            int ams = AddParty("SHYAM STORES", "09AAAPA0001A1Z4");
            // The city and district hold &, < and >, so the parse below fails unless the XML
            // escapes them, and the address check shows they come back unchanged.
            clsQueryClass.ExcuteQuery("UPDATE AMS SET A_CITY='RAM & SHYAM NAGAR',A_DIST='LUCKNOW <EAST>' WHERE ID=" + ams);
            int pms = AddProductWithStock("AZITHRO 250", new DateTime(2026, 5, 1), 10);
            AddSale("T1", new DateTime(2026, 5, 10), ams, pms, 2, 112);
            // A second bill whose total is then raised to 120 while its taxable and tax columns
            // stay at 100.00 and 6.00 each; 100 + 6 + 6 = 112 no longer matches, so this is the
            // bill the export must report.
            int wrong = AddSale("T2", new DateTime(2026, 5, 11), ams, pms, 1, 112);
            clsQueryClass.ExcuteQuery("UPDATE SBT SET BIL_TOT_AM=120 WHERE ID=" + wrong);

            // The export reads its period, firm and company name from these static members, so
            // they are set before any XML is made.
            clsTallyExportStaticMember.stdt = new DateTime(2026, 5, 1);
            clsTallyExportStaticMember.enddt = new DateTime(2026, 5, 31);
            clsTallyExportStaticMember.BNAME_ID = 1;
            clsTallyExportStaticMember.companyName = "MY FIRM";

            // The generated XML is turned into a string and parsed again, which also checks that
            // it is well formed.
            XDocument masters = XDocument.Parse(clsMasterXmlCreation.partyMaster().ToString());
            XElement ledger = masters.Descendants("LEDGER").First(l => (string)l.Attribute("NAME") == "SHYAM STORES");
            Assert.Equal("Sundry Debtors", (string)ledger.Element("PARENT"));
            Assert.Equal("09AAAPA0001A1Z4", (string)ledger.Element("PARTYGSTIN"));
            // The address lines come in order: address, an empty line, then city and district.
            Assert.Equal(new[] { "MAIN ROAD", "", "RAM & SHYAM NAGAR", "LUCKNOW <EAST>" }, ledger.Descendants("ADDRESS").Select(a => a.Value));
            Assert.Equal("MY FIRM", (string)masters.Descendants("SVCURRENTCOMPANY").Single());

            XDocument sales = XDocument.Parse(clsSaleAccountOnly.SaleVouchor().ToString());
            List<XElement> vouchers = sales.Descendants("VOUCHER").ToList();
            // Both bills are exported, including the one that does not add up.
            Assert.Equal(2, vouchers.Count);
            XElement voucher = vouchers.Single(v => (string)v.Element("REFERENCE") == "T1");
            Assert.Equal("20260510", (string)voucher.Element("DATE"));
            Dictionary<string, string> entries = voucher.Elements("ALLLEDGERENTRIES.LIST").ToDictionary(e => (string)e.Element("LEDGERNAME"), e => (string)e.Element("AMOUNT"));
            // The 112 total appears negative on the party's ledger and is split into 100.00
            // taxable and 6.00 of each tax, the figures AddSale derived.
            Assert.Equal("-112.00", entries["SHYAM STORES"]);
            Assert.Equal("100.00", entries[clsStaticTaxMemberAccountOnly.Sgst12Taxable]);
            Assert.Equal("6.00", entries[clsStaticTaxMemberAccountOnly.Scgst6]);
            Assert.Equal("6.00", entries[clsStaticTaxMemberAccountOnly.Ssgst6]);

            // Only T2 is listed as not adding up, and the screen that shows that list displays it
            // in its first row.
            Assert.Single(clsTallyExportStaticMember.dtSaleWrong.Rows.Cast<DataRow>());
            Assert.Equal("T2", clsTallyExportStaticMember.dtSaleWrong.Rows[0]["Bill No."]);
            using (fmSaleWrong fm = new fmSaleWrong())
            {
                fm.Show();
                Assert.Equal("T2", Find<DataGridView>(fm, "gridMain").Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void SaleUploadAndErrorReportsGoToTheOnlineDatabaseOnThisMachine()
        {
            // The online database on this machine, made from its script.
            string online = clsConMemberOnline.db;
            // Dropped and rebuilt like the company database; the script is prefixed with
            // GO-separated batches that create the database and switch to it, and SMO's
            // ExecuteNonQuery runs them batch by batch.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + online + "') DROP DATABASE [" + online + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery("USE [master];\nGO\nCREATE DATABASE [" + online + "];\nGO\nUSE [" + online + "];\nGO\n" + Script("src/DbClassOnline/ONLINE_SCRIPT.sql"));

            int ams = AddParty("GUPTA MEDICALS", "09AAAPA0001A1Z4");
            // Stock received ten days back and sold today, so the sale falls on today's date.
            int pms = AddProductWithStock("CETRIZ 10", DateTime.Today.AddDays(-10), 10);
            AddSale("U1", DateTime.Today, ams, pms, 3, 112);

            // This machine's details first, as the main window does on closing; the errors
            // reported after it carry its online id.
            clsStaticMember.SYSINFO_ID = Exec("INSERT INTO SYSINFO(LAST_EXE_DT,IS_ONNET,F_DATE,PROCESSOR_ID,HDD_SERIAL,OS_NAME,MAC,COMP_NAME,BNAME,ADR,CITY,DIST,MOBILE,F_GSTIN) VALUES('20261201',0,'20261201','P1','H1','LINUX','M1','PC1','MY FIRM','','','','','')");
            ErrorReporting.clsErrorReportOnnet.uploadSysinfo();
            Assert.True(clsStaticMember.SYSINFO_IS_ONNET);

            // Run twice: the single-row checks below show that the second run adds neither the
            // firm nor the bill again.
            DbClassOnline.clsSaleUploadOnNet.uploadSale(false);
            DbClassOnline.clsSaleUploadOnNet.uploadSale(false);

            DataTable firms = clsQueryClassDynmicConn.getDataTable("SELECT N_NAME,TYP FROM BNAME", clsOnlineConMgr.GetConnecion());
            Assert.Equal("MY FIRM", firms.Rows.Cast<DataRow>().Single()["N_NAME"]);
            DataTable bills = clsQueryClassDynmicConn.getDataTable("SELECT BILL_NO,BIL_TOT_AMT,N_GSTIN,SPT FROM SBT", clsOnlineConMgr.GetConnecion());
            DataRow bill = bills.Rows.Cast<DataRow>().Single();
            Assert.Equal("U1", bill["BILL_NO"]);
            Assert.Equal(112m, Convert.ToDecimal(bill["BIL_TOT_AMT"]));
            Assert.Equal("09AAAPA0001A1Z4", bill["N_GSTIN"]);
            // The bill's SPT column names a file under the local CSV folder; its header carries
            // the bill number and today's date, and a T line carries the maker, product ID, name,
            // packing and the quantity 3.
            string csv = File.ReadAllText(EntryStaticMember.clsPurchaseImportStaticMember.LocalCsvFolder + bill["SPT"]);
            Assert.StartsWith("H,RENDAREN,U1," + DateTime.Today.ToString("ddMMyyyy"), csv);
            Assert.Contains("T,CIPLA," + pms + ",CETRIZ 10,10 TAB,3", csv);

            // On the buyer's side (its firm's GSTIN the party's) the bill is found for the notice.
            clsQueryClass.ExcuteQuery("UPDATE BNAME SET N_GSTIN='09AAAPA0001A1Z4' WHERE ID=1");
            // The firm cache is reloaded so that the changed GSTIN is the one matched against the
            // online bills.
            new clsMdiLoad().fillFirmMain();
            DataRow notice = DbClassOnline.clsPurchaseImportOnNet.getUnImportedPurchase(false).Rows.Cast<DataRow>().Single();
            Assert.Equal("U1", notice["BILL_NO"]);
            Assert.StartsWith("MY FIRM, ", notice["ADR"].ToString());

            // The failed FTP sends were reported locally; the error upload sends them on once.
            ErrorReporting.clsErrorReportOnnet.uploadError();
            ErrorReporting.clsErrorReportOnnet.uploadError();
            DataTable errors = clsQueryClassDynmicConn.getDataTable("SELECT SYSINF_ID,ERR FROM GSTBILL_ERROR", clsOnlineConMgr.GetConnecion());
            // There are as many online errors as local ones, so the second upload sent none again;
            // among them is an FTP upload failure carrying this machine's online ID.
            Assert.Equal(clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM ERROR"), errors.Rows.Count);
            Assert.Contains(errors.Rows.Cast<DataRow>(), r => r["ERR"].ToString().Contains("clsFtp.UploadFile") && Convert.ToInt32(r["SYSINF_ID"]) == clsStaticMember.SYSINFO_ONNET_ID);
        }

        [Fact]
        public void PharmarackRetailioAndWhatsAppSettingsAreSavedAndShownAgain()
        {
            // Saved twice with a changed key: there is still one settings row, and both the static
            // member and a reopened screen show the second key with the other values kept.
            using (PharmaRack.fmPharmaRackAppSetting fm = new PharmaRack.fmPharmaRackAppSetting())
            {
                fm.Show();
                Find<TextBox>(fm, "txtDistApiKey").Text = "DIST-1";
                Find<TextBox>(fm, "txtSoftApiKey").Text = "SOFT-1";
                Find<CheckBox>(fm, "chkOutstanding").Checked = true;
                Find<Button>(fm, "btnSave").PerformClick();
                Find<TextBox>(fm, "txtDistApiKey").Text = "DIST-2";
                Find<Button>(fm, "btnSave").PerformClick();
            }
            Assert.Equal(1, new PHARMARACK_APPSET().getRecoredCount());
            Assert.Equal("DIST-2", PharmaRack.clsStaticMemberPharmaRack.DIST_API_KEY);
            using (PharmaRack.fmPharmaRackAppSetting fm = new PharmaRack.fmPharmaRackAppSetting())
            {
                fm.Show();
                Assert.Equal("DIST-2", Find<TextBox>(fm, "txtDistApiKey").Text);
                Assert.Equal("SOFT-1", Find<TextBox>(fm, "txtSoftApiKey").Text);
                Assert.True(Find<CheckBox>(fm, "chkOutstanding").Checked);
            }

            // On save, the second screen's token and order frequency reach its static members, and
            // a reopened screen shows the URL and the frequency.
            using (Retailio.fmRetailioApplicationSett fm = new Retailio.fmRetailioApplicationSett())
            {
                fm.Show();
                Find<TextBox>(fm, "txtToken").Text = "TOKEN-1";
                Find<TextBox>(fm, "txtUrlProduct").Text = "http://127.0.0.1/product";
                Find<NumericUpDown>(fm, "numOrderFq").Value = 5;
                Find<Button>(fm, "btnSave").PerformClick();
            }
            Assert.Equal("TOKEN-1", Retailio.clsStaticMemberRetailio.TOKEN);
            Assert.Equal(5, Retailio.clsStaticMemberRetailio.DOWN_ORD_FQ_SALESMAN);
            using (Retailio.fmRetailioApplicationSett fm = new Retailio.fmRetailioApplicationSett())
            {
                fm.Show();
                Assert.Equal("http://127.0.0.1/product", Find<TextBox>(fm, "txtUrlProduct").Text);
                Assert.Equal(5, Find<NumericUpDown>(fm, "numOrderFq").Value);
            }

            // Only the interval is set; with no image picked, the attached-image setting reads
            // "Add...".
            using (WhatsApp.fmWhatsAppSettings fm = new WhatsApp.fmWhatsAppSettings())
            {
                fm.Show();
                Find<NumericUpDown>(fm, "numInterval").Value = 9;
                Find<Button>(fm, "btnSave").PerformClick();
            }
            Assert.Equal(9, Properties.Settings.Default.WpaInterval);
            Assert.Equal("Add...", Properties.Settings.Default.WpaAttachedImage);
            using (WhatsApp.fmWhatsAppSettings fm = new WhatsApp.fmWhatsAppSettings())
            {
                fm.Show();
                Assert.Equal(9, Find<NumericUpDown>(fm, "numInterval").Value);
            }
        }

        [Fact]
        public void RetailioBlockListsAndSalesmanAssignKeepOneRowAPartyOrProduct()
        {
            // The salesman is a second party without a GSTIN, picked in the salesman box.
            int ams = AddParty("SINGH PHARMA", "09AAAPA0001A1Z4");
            int salesman = AddParty("RAVI SALESMAN", "");
            int pms = AddProductWithStock("DOLO 650", new DateTime(2026, 5, 1), 10);
            string provider = EntryStaticMember.clsThirdPartyPvder.RETAILIO;

            // Saving the same party again with the lock cleared updates its row instead of adding
            // one; Delete then removes it from the grid.
            using (Retailio.fmBlockParty fm = new Retailio.fmBlockParty(provider))
            {
                fm.Show();
                Find<ComboBox>(fm, "cmbParty").SelectedValue = ams;
                Find<TextBox>(fm, "txtReason").Text = "DUES";
                Find<Button>(fm, "btnSave").PerformClick();
                Find<CheckBox>(fm, "chkLock").Checked = false;
                Find<Button>(fm, "btnSave").PerformClick();
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(1, grid.Rows.Count);
                Assert.False(Convert.ToBoolean(grid.Rows[0].Cells["IS_LCK"].Value));
                Find<Button>(fm, "btnDelete").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
            }

            // Saved twice, the product still has one row, both in the grid and in the provider's
            // product lock table.
            using (Retailio.fmBlockProduct fm = new Retailio.fmBlockProduct(provider))
            {
                fm.Show();
                Find<ComboBox>(fm, "cmbProduct").SelectedValue = pms;
                Find<Button>(fm, "btnSave").PerformClick();
                Find<Button>(fm, "btnSave").PerformClick();
                Assert.Equal(1, Find<DataGridView>(fm, "gridMain").Rows.Count);
            }
            Assert.Equal(pms, Convert.ToInt32(new PMS_LCK { PROVIDER = provider }.SelectAllPMS_LCKbyProvider().Rows[0]["PMS_ID"]));

            // The second save is refused with a message that the timer records, and the grid keeps
            // one row naming the party and the salesman until Delete empties it.
            using (Retailio.fmSalesmanAssignRetailio fm = new Retailio.fmSalesmanAssignRetailio(provider))
            {
                fm.Show();
                Find<ComboBox>(fm, "cmbParty").SelectedValue = ams;
                Find<ComboBox>(fm, "cmbSalesman").SelectedValue = salesman;
                Find<Button>(fm, "btnSave").PerformClick();
                Find<Button>(fm, "btnSave").PerformClick();
                Assert.Contains(messages, m => m.Contains("Party Already Assigned."));
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("SINGH PHARMA", grid.Rows[0].Cells["PARTY"].Value);
                Assert.Equal("RAVI SALESMAN", grid.Rows[0].Cells["SALESMAN"].Value);
                Find<Button>(fm, "btnDelete").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
            }
        }
    }
}
