/*
 * Each test starts from a freshly rebuilt company database, because xUnit makes a new instance per
 * test and the constructor drops the database, recreates it from the schema and data scripts, then
 * adds one product, one party, a purchase line, a credit sale bill with its line and a purchase
 * invoice. A test opens screens through Show, sets their dates, presses Show and reads the result
 * through Rows, Notices, PrintText, ExcelRows or Printed. While it runs, a WinForms timer answers
 * message boxes, file dialogs and the print dialog. The fields question, answerToQuestion and
 * pickFile steer those answers and must be set before the click that opens the dialog. Dispose
 * stops the timer and disposes every screen the test opened.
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
using GstBilling.Inventory;
using Xunit;

namespace GstBilling.Tests
{
    // The Day Book and Inventory screens on a company database made from the program's own
    // scripts, on the SQL Server replacement: a product is bought and sold through the table
    // classes, each screen is shown, its Show button pressed and its grid read.
    [Collection("Database")]
    public class DayBookInventoryTests : IDisposable
    {
        /// <summary>
        /// The database dropped and rebuilt before each test. Script swaps the bracketed name in
        /// the script files for this one, so the scripts build this database and not the one the
        /// program uses.
        /// </summary>
        private const string Db = "GSTTEST_DAYBOOK";
        /// <summary>
        /// The sale bill's date. Other tests build their dates from it, such as the next day for
        /// the daily bill prints and five days later for a payment.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2025, 5, 10);
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread whenever messages are pumped. That
        /// includes the loop a modal dialog runs, so it can answer a box while PerformClick is
        /// still blocked under it. 50 ms keeps each wait short.
        /// </summary>
        private readonly Timer answer = new Timer { Interval = 50 };
        /// <summary>
        /// The text of every message box the timer has answered, in order. Tests assert it is empty
        /// to show no box appeared, and the constructor adds it to its failure text.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Every screen the test opened, whether through Show or added by hand, so that Dispose can
        /// close them all.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();
        // A Yes/No question of the screen and the answer the test gives it.
        private string question;
        /// <summary>
        /// Given only to a box whose text contains question. A box asking "Are You Sure" gets Yes
        /// before this is checked, and any other box gets OK.
        /// </summary>
        private DialogResult answerToQuestion;
        // The file name the next file dialog is given.
        private string pickFile;
        /// <summary>
        /// The product's key, read back by name because SavePMS returns 1 here rather than the new
        /// id.
        /// </summary>
        private int pmsId;
        /// <summary>
        /// The party's key, read back by name after the plain SQL insert.
        /// </summary>
        private int partyId;
        /// <summary>
        /// The sale bill as saved, with its ID filled in. Tests pass it to saveRealisation and use
        /// sbt.ID as the bill key on cheques and extra sale lines.
        /// </summary>
        private SBT sbt;

        /// <summary>
        /// Runs before every test. The order matters: connection settings, then the rebuilt
        /// database, then the lookups in memory, then the rows that need those lookups.
        /// </summary>
        public DayBookInventoryTests()
        {
            // Each tick walks every open form and answers the dialogs it knows. A form it doesn't
            // match is left alone and looked at again on the next tick.
            answer.Tick += (s, e) =>
            {
                // The list is copied first because answering a box closes it, which changes
                // Application.OpenForms while the loop walks it.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Matched by type name, since the box's form type isn't public.
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // The box's text isn't public, so every string field of the form is read
                        // by reflection and joined with spaces. The question and confirmation
                        // checks below search this joined text. A null field joins as an empty
                        // string.
                        messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f) as string)));
                        // Setting DialogResult on a modal form closes it. A confirmation
                        // containing "Are You Sure" gets Yes, the test's chosen question gets
                        // answerToQuestion, and anything else gets OK. For example, the
                        // order-making test sets its question with Yes, and later with No to list
                        // every product.
                        f.DialogResult = messages.Last().Contains("Are You Sure") ? DialogResult.Yes
                            : question != null && messages.Last().Contains(question) ? answerToQuestion : DialogResult.OK;
                    }
                    else if (f.GetType().Name == "DialogForm" && pickFile != null)
                        MessageBoxWatch.TypeFileName(f, ref pickFile);
                    else if (f.GetType().Name == "DialogForm" && f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f) is PrintDialog print)
                    {
                        // The print dialog: OK pressed, for the default printer.
                        ((Button)typeof(PrintDialog).GetField("accept_button", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(print)).PerformClick();
                    }
                }
            };
            // Started before any database work, so a box raised while the rows are saved below is
            // answered and recorded rather than blocking the constructor.
            answer.Start();

            // The connection settings live in static members shared by every table class. They
            // point at the test database before any query runs against it.
            clsConMember.server = "127.0.0.1";
            clsConMember.security = false;
            clsConMember.id = "sa";
            clsConMember.password = "";
            clsConMember.db = Db;
            // The drop runs on a connection to master because SQL Server won't drop a database
            // that the current connection is using. Dropping first means no rows are left over
            // from an earlier test or run.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            // The schema script runs before the data script because the data rows need the tables
            // to exist. Both go through SMO, which can run a whole script in one call.
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_SCRIPT_ONLY.sql"));
            clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(Script("GSTBILL_DATA_ONLY.sql"));

            // The firm's licence dates, which every print and CSV header reads (clsBnameMemory).
            clsQueryClass.ExcuteQuery("UPDATE BNAME SET N_DLVALID='20301231', R_DLVALID='20301231'");
            // The working year held in memory: year key 1, running from the first of April to the
            // end of March, as the queries behind the screens read it.
            clsStaticMember.M_ID = 1;
            clsStaticMember.STDT = new DateTime(2025, 4, 1);
            clsStaticMember.ENDDT = new DateTime(2026, 3, 31);
            clsStaticMember.STATE_CODE = 9;
            // The fill calls load the lookups the screens and table classes read from memory.
            // fillBal must run before the getBalIdByGlCode call below, which looks the head up in
            // the loaded list.
            clsMdiLoad load = new clsMdiLoad();
            load.fillStateList();
            load.fillGstMain();
            load.fillBal();
            load.fillFirmMain();
            load.fillFirmMainNameIdOnlyAllFirm();
            // The fixed-id account list is loaded last, after the balance heads it is filed under.
            load.fillAmsFixIDList();

            // A product bought at a net rate of 22.40, its 12% GST included (landing 22.40, 20
            // without tax), 10 on 2 May, and a party that buys 3 of it (and 1 free) on 10 May.
            PMS pms = new PMS { M_ID = 1, P_NAME = "CROCIN", P_PACKING = "15 TAB", F_MFD = "GSK", F_ORMFD = "GSK", F_IGST = 12, F_CGST = 6, F_SGST = 6, F_CASE = 1, F_PERBOX = 1, F_PERUNIT = 1 };
            // SavePMS returns 1 on success, so the product's key is read by its name on the next
            // line.
            Assert.Equal(1, pms.SavePMS());
            pmsId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM PMS WHERE P_NAME='CROCIN'");
            // The party is inserted with plain SQL under the sundry-debtor head. That head's id
            // comes from the balance list loaded above, so the party lands where the debtor
            // reports look.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,A_ADR,A_CITY,IS_TCS,A_PAN,A_PONO,A_PODT,BAL_ID) VALUES(1,'RAM MEDICALS','MAIN ROAD','LUCKNOW',0,'','','20250401'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + ")");
            partyId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='RAM MEDICALS'");

            // Ten units in batch B1. The later sale line uses the same batch number and record
            // value 1, while the second purchase in the ledger test uses batch B2 and record value
            // 2.
            PPT ppt = new PPT
            {
                M_ID = 1, PMS_ID = pmsId, AMS_ID = partyId, P_NAME = "CROCIN", P_PACKING = "15 TAB", BAT_NO = "B1", F_EXPDT = "12/26",
                P_QNT = 10, F_QNT = 22.40m, F_MRP = 30, F_TRADE = 25, F_CGSTRATE = 6, F_SGSTRATE = 6, F_MFD = "GSK",
                F_RECSTO = 1, F_STTYPE = 'F', F_CACR = ' ', F_NORMAL = 'N', F_WHATREP = ' ', F_EXUP = 'U', F_DATE = new DateTime(2025, 5, 2), F_RECDT = new DateTime(2025, 5, 2)
            };
            // SavePPT returns a positive value when the line is saved.
            Assert.True(ppt.SavePPT() > 0);

            // The bill total is 84: 3 units at 25 is 75, plus 6% CGST and 6% SGST of 4.50 each. Of
            // that, 20 is recorded as paid, which leaves the balance of 64 that the outstanding
            // screens show. CASH_CRDT 'R' puts it in the registers' credit column.
            sbt = new SBT { M_ID = 1, BNAME_ID = 1, AMS_ID = partyId, BILL_NO = "1", F_DATE = Day, CASH_CRDT = 'R', BIL_TAXABL = 'Y', F_COMP = 'F', F_BILLTYPE = 'N', DBTCDT_ADDLESS = ' ', F_CANCEL = false, BIL_TOT_AM = 84, F_PDAMT = 20 };
            // SaveSBT returns the new key. It is copied into sbt.ID so later saves and payments
            // refer to this bill.
            int sbtId = sbt.SaveSBT();
            Assert.True(sbtId > 0);
            sbt.ID = sbtId;
            // Three units sold at 25, plus 1 free given as the text "1". The batch is left with 10
            // − 3 − 1 = 6, the closing figure most stock screens show.
            SPT spt = new SPT
            {
                M_ID = 1, SBT_ID = sbtId, PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 3, F_QNT = "1", F_RATE = 25, F_MRP = 30, F_DATE = Day, F_RECSTO = 1,
                F_STTYPE = 'F', CASH_CRDT = 'R', F_WHATTODO = clsSptEntryMember.F_WHATTODO_NORMAL, F_BILLTYPE = 'N', AMS_ID = partyId, BILL_NO = "1"
            };
            // A positive return means the sale line was saved.
            Assert.True(spt.SaveSPT() > 0);

            // The purchase invoice of the batch, on credit.
            PIT pit = new PIT { M_ID = 1, BNAME_ID = 1, AMS_ID = partyId, INVOICE_NO = "P-7", INV_DATE = new DateTime(2025, 5, 1), F_RECDT = new DateTime(2025, 5, 2), INV_TOT_AM = 224, F_CACR = 'R', F_STTYPE = 'F', F_BILLTYPE = 'N', F_REMARK = "", F_EXPNARR = "", F_EXUP = 'U' };
            // SavePIT fills pit.ID instead of returning it. The invoice total of 224 is the 10
            // units at the landing rate of 22.40.
            pit.SavePIT();
            // If the save failed, any boxes shown while saving are joined into the failure text.
            Assert.True(pit.ID > 0, string.Join("|", messages));
        }

        /// <summary>
        /// Walks up from the test's output folder, one parent at a time, to the first folder
        /// holding src/Properties/Scripts with the file in it. That way the scripts are read from
        /// the source tree wherever the tests are built.
        /// </summary>
        private static string Script(string file)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "src", "Properties", "Scripts", file)))
            {
                dir = dir.Parent;
            }
            // Only the bracketed name is replaced, so the text GSTBILL elsewhere in the script
            // stays as it is.
            return File.ReadAllText(Path.Combine(dir.FullName, "src", "Properties", "Scripts", file)).Replace("[GSTBILL]", "[" + Db + "]");
        }

        /// <summary>
        /// xUnit calls this after each test. The timer stops first so it doesn't act on screens
        /// that are being disposed. The database stays until the next constructor drops it.
        /// </summary>
        public void Dispose()
        {
            answer.Stop();
            foreach (Form f in forms)
            {
                f.Dispose();
            }
        }

        /// <summary>
        /// Creates a new screen, records it for Dispose and shows it without blocking. DoEvents
        /// handles the messages its opening posted before the test touches its controls.
        /// </summary>
        private T Show<T>() where T : Form, new()
        {
            T fm = new T();
            forms.Add(fm);
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match. A missing name fails
        /// the test with an index error, and a control of another type fails the cast.
        /// </summary>
        private static T Find<T>(Form fm, string name) where T : Control
        {
            return (T)fm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks the Show button inside the screen's report-button panel, then pumps messages so
        /// the grid is filled before it is read.
        /// </summary>
        private static void PressShow(Form fm)
        {
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnShow.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Compares each cell as text. Convert.ToString makes an empty cell "", and a number cell
        /// compares by its own formatting. So a grid holding the decimal 40 matches "40" but not
        /// "40.00".
        /// </summary>
        private static List<DataGridViewRow> Rows(Form fm, string column, string value)
        {
            return Find<DataGridView>(fm, "gridMain").Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[column].Value) == value).ToList();
        }

        // The texts of the notices the screen shows in its own panel (ShowMessage).
        private static List<string> Notices(Form fm)
        {
            // Looks only at controls placed directly on the form whose type is ucMessageBox, and
            // returns the text of each label inside them.
            return fm.Controls.Cast<Control>().Where(c => c.GetType().Name == "ucMessageBox").SelectMany(c => c.Controls.OfType<Label>()).Select(l => l.Text).ToList();
        }

        // The text the screen's print class builds from what the screen hands it (12 inch).
        private static string PrintText(Form fm)
        {
            // setValueToPrintClass runs first because it hands the screen's values to objPrint,
            // which the next two lines read. The argument 12 is the paper width in inches.
            fm.GetType().GetMethod("setValueToPrintClass", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { 12 });
            // The print object is private to the screen, so it is read by reflection after being
            // filled.
            object print = fm.GetType().GetField("objPrint", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
            // genratePrn builds the print text, which is returned as a string for the tests to
            // search.
            return print.GetType().GetMethod("genratePrn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(print, null).ToString();
        }

        // The rows of the workbook that an Excel button writes to the file picked in its dialog,
        // each row's cell texts joined by "|".
        private List<string> ExcelRows(Button excel)
        {
            // Setting pickFile makes the timer type this name into the save dialog the click
            // opens. The Guid keeps runs from reusing a file name.
            string file = pickFile = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid() + ".xlsx");
            // The click blocks while the dialog is modal. The timer fills the dialog in, and the
            // file is written before the click returns.
            excel.PerformClick();
            Application.DoEvents();
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // Only used cells are joined, so an empty cell leaves no gap between separators.
                // That is why a row such as a party total reads as two values joined by one "|".
                List<string> rows = book.Worksheet(1).RowsUsed().Select(r => string.Join("|", r.CellsUsed().Select(c => c.GetString()))).ToList();
                File.Delete(file);
                return rows;
            }
        }

        // Whether a page printed (to the PDF printer, files in ~/PDF) since the given time holds
        // all the given texts, waiting for it; spaces and control codes aside, as pdftotext lays
        // the page's text out by its columns, with the printer codes it holds.
        internal static bool Printed(DateTime since, params string[] texts)
        {
            // The PDF printer writes into a folder named PDF in the user's home. Printing goes
            // through it, and this method reads the result.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Tries 150 times, 200 ms apart, so it waits up to about 30 seconds for the printer to
            // write its file.
            for (int i = 0; i < 150; i++)
            {
                System.Threading.Thread.Sleep(200);
                foreach (string f in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                {
                    // Files older than since belong to earlier prints and are skipped. Callers
                    // pass a time two seconds back so the file time's precision doesn't hide a new
                    // page.
                    if (File.GetLastWriteTime(f) < since)
                        continue;
                    // Whitespace and control characters are dropped, so callers search for text
                    // run together, such as a firm name written without its space.
                    string page = string.Concat(ReportTests.PdfText(f).Where(c => !char.IsWhiteSpace(c) && !char.IsControl(c)));
                    // Every text must appear in the same file. Matches spread over two pages don't
                    // count.
                    if (texts.All(page.Contains))
                        return true;
                }
            }
            // Nothing matched within the wait, so the caller's assertion fails.
            return false;
        }

        /// <summary>
        /// Only for screens whose date boxes are MaskedDate controls. Screens with a plain
        /// DateTimePicker set their dates through Find directly.
        /// </summary>
        private static void SetDates(Form fm, DateTime from, DateTime to)
        {
            Find<CustomControl.MaskedDate>(fm, "dtStdt").Value = from;
            Find<CustomControl.MaskedDate>(fm, "dtEndDt").Value = to;
        }

        // Types the name into the screen's search box and picks the first line of the list that
        // opens, as Enter on it does.
        private static void Pick(Form fm, string text, string box = "txtFind")
        {
            // Typing into the box opens the screen's search list, which the next line looks for.
            Find<TextBox>(fm, box).Text = text;
            // The list is found by type name, among the controls placed directly on the form.
            Control list = fm.Controls.Cast<Control>().First(c => c.GetType().Name.StartsWith("uc") && c.GetType().Name.Contains("ListSimple"));
            // The list holds exactly one ListView. Single fails the test if there are more or
            // none.
            ListView lv = list.Controls.OfType<ListView>().Single();
            // An empty list means the typed text matched nothing, so the pick would have nothing
            // to take.
            Assert.NotEmpty(lv.Items);
            // The first line is focused, then the list's private select handler is called with the
            // list view as sender, as the Enter key does.
            lv.FocusedItem = lv.Items[0];
            list.GetType().GetMethod("onListViewItemSelect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { lv, EventArgs.Empty });
        }

        /// <summary>
        /// A sale, purchase, cash receipt, goods return and debit note, each checked in its own
        /// register for the month.
        /// </summary>
        [Fact]
        public void RegistersListTheBillsOfThePeriodUnderCashOrCredit()
        {
            DayBook.fmSaleRegister sale = Show<DayBook.fmSaleRegister>();
            SetDates(sale, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(sale);
            DataGridViewRow bill = Rows(sale, "billNo", "1").Single();
            // The bill is on credit (CASH_CRDT 'R'), so its total of 84 is in the credit column as
            // text and the cash cell is empty.
            Assert.Equal("84.00", bill.Cells["credit"].Value);
            Assert.Null(bill.Cells["cash"].Value);
            Assert.Equal("84.00", Rows(sale, "pname", "Total").Single().Cells["credit"].Value);

            // A bill outside the period is not listed.
            SetDates(sale, new DateTime(2025, 5, 11), new DateTime(2025, 5, 31));
            // From the eleventh on, the bill dated the tenth falls outside the period.
            PressShow(sale);
            Assert.Empty(Rows(sale, "billNo", "1"));

            DayBook.fmPurchaseRegister purchase = Show<DayBook.fmPurchaseRegister>();
            SetDates(purchase, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(purchase);
            // The purchase invoice was saved as credit, with the landing total of 10 × 22.40 =
            // 224.
            Assert.Equal("224.00", Rows(purchase, "billNo", "P-7").Single().Cells["credit"].Value);

            // 30 received in cash against the bill on 15 May, as Cash Realisation saves it.
            Entry.fmCashRealisation.saveRealisation(sbt, new DateTime(2025, 5, 15), 30, 0);
            DayBook.fmCashRealisationRegister cash = Show<DayBook.fmCashRealisationRegister>();
            SetDates(cash, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(cash);
            // Each day opens with a heading row: its ctrl cell is "date" and the date text stands
            // in the billNo column.
            Assert.Equal("date", Rows(cash, "billNo", "15/05/2025").Single().Cells["ctrl"].Value);
            // The bill's line holds the 30 received. The day-total row below adds up that day's
            // lines.
            Assert.Equal("30.00", Rows(cash, "billNo", "1").Single().Cells["amt"].Value);
            Assert.Equal("30.00", Rows(cash, "pname", "Day Total").Single().Cells["amt"].Value);
            // Its Excel file shows the day as Excel shows the text the CSV marks with a quote.
            Find<UserCustomControl.ucReportButton>(cash, "pnlReportBtn").BtnExport.PerformClick();
            // The export panel appears after Export is pressed. The row holding only the date text
            // shows the day's heading reached the workbook as text.
            Assert.Contains("15/05/2025", ExcelRows(cash.Controls.OfType<UcCommon.ucExport>().Single().BtnExcel));

            // 2 returned by the party on 20 May.
            RPT rpt = new RPT
            {
                M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2025, 5, 20), F_RPTNO = "R1", PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 2, AMOUNT = 50, AMS_ID = partyId, F_RECSTO = 1,
                F_STAT = 'N', F_STHCHAR = 'U', F_REMARK = "", F_PINVNO = "", F_HSN = "", F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE
            };
            // Two returned at the sale rate of 25 make the amount of 50.
            rpt.SaveRPT();
            DayBook.fmGoodsReturnRegister goods = Show<DayBook.fmGoodsReturnRegister>();
            SetDates(goods, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(goods);
            DataGridViewRow line = Rows(goods, "billNo", "R1").Single();
            Assert.Equal("CROCIN", line.Cells["prod"].Value);
            // Quantities are shown as text with one decimal place.
            Assert.Equal("2.0", line.Cells["qnt"].Value);
            Assert.Equal("50.00", Rows(goods, "pname", "Total").Single().Cells["amt"].Value);

            // A local debit note for 2 returned to the supplier: 40 taxable at 12%.
            DBT dbt = new DBT
            {
                M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2025, 5, 25), AMS_ID = partyId, BILL_NO = "D1", INV_TOT_AM = 44.80m, F_EXUP = 'U', F_BILLWHAT = 'F',
                F_REMARK = "", F_TRANSP = "", F_TCSG12 = 40, F_CGST12 = 2.40m, F_SGST12 = 2.40m
            };
            // The debit note is 40 taxable (2 at the rate of 20 without tax), plus 6% CGST and 6%
            // SGST of 2.40 each, for a total of 44.80.
            dbt.SaveDBT();
            DayBook.fmPurchaseReturnRegister ret = Show<DayBook.fmPurchaseReturnRegister>();
            SetDates(ret, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(ret);
            DataGridViewRow note = Rows(ret, "billNo", "D1").Single();
            // This register holds numbers rather than text, so the cells compare as decimals.
            Assert.Equal(40m, note.Cells["sale12"].Value);
            Assert.Equal(2.40m, note.Cells["cgst6"].Value);
            Assert.Equal(44.80m, Rows(ret, "pname", "Total").Single().Cells["billAmt"].Value);
            // Its day's row comes first, as the print reads them: the print holds the note.
            Assert.Equal(note.Index - 1, Rows(ret, "date", "25/05/2025").Single().Index);
            // The print text holds the party as its name and address joined by a comma.
            Assert.Contains("RAM MEDICALS, MAIN ROAD", PrintText(ret));
            // The inter-state register leaves it out.
            Find<ComboBox>(ret, "cmbType").SelectedIndex = 1;
            // Pressing Show again after choosing the second type reloads the grid for inter-state
            // notes, and the local note is not among them.
            PressShow(ret);
            Assert.Empty(Rows(ret, "billNo", "D1"));

            // The fresh goods debit note register lists it under its day.
            DayBook.fmFreshGoodsDebitNoteRegister fresh = Show<DayBook.fmFreshGoodsDebitNoteRegister>();
            // The same note, read in the fresh goods debit note register for the month.
            SetDates(fresh, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fresh);
            // The cells are converted before comparing because the grid may hold text or numbers.
            Assert.Equal(44.80m, Convert.ToDecimal(Rows(fresh, "dbno", "D1").Single().Cells["amt"].Value));
            Assert.Equal(44.80m, Convert.ToDecimal(Rows(fresh, "pname", "Day Total").Single().Cells["amt"].Value));
        }

        [Fact]
        public void GoodsReturnRegisterPrintsUnderTheFirmsName()
        {
            // The firm's name as its master saves it and the main window loads it; 2 returned by
            // the party on 20 May.
            clsQueryClass.ExcuteQuery("UPDATE BNAME SET N_NAME='SHIV MEDICOS'");
            // The print reads the firm's name from what is loaded in memory, so after the table is
            // updated the main window's load is run again.
            new clsMdiLoad().fillFirmMain();
            RPT rpt = new RPT
            {
                M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2025, 5, 20), F_RPTNO = "R1", PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 2, AMOUNT = 50, AMS_ID = partyId, F_RECSTO = 1,
                F_STAT = 'N', F_STHCHAR = 'U', F_REMARK = "", F_PINVNO = "", F_HSN = "", F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE
            };
            rpt.SaveRPT();
            DayBook.fmGoodsReturnRegister fm = Show<DayBook.fmGoodsReturnRegister>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            // Taken before the print, two seconds early, so Printed accepts the PDF file the print
            // writes.
            DateTime start = DateTime.Now.AddSeconds(-2);
            // The timer accepts the print dialog this click opens, so the page goes to the default
            // PDF printer.
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnPrint.PerformClick();
            // The firm heads the page, over the register's title and its line.
            Assert.True(Printed(start, "SHIVMEDICOS", "GoodsReturnRegisterFrom01/05/2025To31/05/2025", "R1"));
        }

        [Fact]
        public void ChequesAtHandUntilDepositedThenTheChequeAndRtgsRegistersTotalEachDay()
        {
            // Cheque 101, dated 15 May, pays 30 and 20 of bill 1.
            foreach (decimal amount in new[] { 30m, 20m })
            {
                // Both rows carry the same cheque number and bank, so the at-hand list shows them
                // as one cheque of 50.
                CHQ chq = new CHQ
                {
                    M_ID = 1, BNAME_ID = 1, DATE = new DateTime(2025, 5, 15), SBT_ID = sbt.ID, AMS_ID = partyId, ENTRY = EntryExupStaticMember.clsChqEntryMember.CHEQUE_ENTRY, DBT_CDT = 'C',
                    REF_NO = "1", F_CHQNO = "101", F_BANK = "SBI", PARTICULAR = "", F_CHQDT = new DateTime(2025, 5, 15), F_CONTROL = 1, AMOUNT = amount
                };
                // SaveCHQ returns a positive value for each saved row.
                Assert.True(chq.SaveCHQ() > 0);
            }
            DayBook.fmListOfChequeAtHand hand = Show<DayBook.fmListOfChequeAtHand>();
            Find<CustomControl.MaskedDate>(hand, "dtDate").Value = new DateTime(2025, 5, 31);
            PressShow(hand);
            // Exactly one row: the two payments merged into one cheque line.
            DataGridViewRow cheque = Find<DataGridView>(hand, "gridMain").Rows.Cast<DataGridViewRow>().Single();
            // The cheque number and bank are joined by a slash.
            Assert.Equal("101/SBI", cheque.Cells["chqNo"].Value);
            // 30 + 20 = 50.
            Assert.Equal(50m, Convert.ToDecimal(cheque.Cells["amt"].Value));
            // Not due yet on the 14th.
            Find<CustomControl.MaskedDate>(hand, "dtDate").Value = new DateTime(2025, 5, 14);
            // The date given comes before the cheque date, so nothing is at hand and the screen
            // shows its notice instead of rows.
            PressShow(hand);
            Assert.Contains("No Record Found.", Notices(hand));

            // Deposited in the bank on 18 May, it is in the register.
            int bank = clsQueryClass.ExecuteScalerInt("SELECT MIN(ID) FROM AMS");
            // The account with the smallest key stands in as the bank. Both cheque rows get the
            // bank and the deposit date, which puts them in the realisation register.
            clsQueryClass.ExcuteQuery("UPDATE CHQ SET F_BCODE=" + bank + ", F_BDATE='20250518'");
            DayBook.fmChequeRealisationRegister fm = Show<DayBook.fmChequeRealisationRegister>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            // Here the day's heading row puts its date in the pname column, with "date" in ctrl.
            Assert.Equal("date", Rows(fm, "pname", "18/05/2025").Single().Cells["ctrl"].Value);
            Assert.Equal("101/SBI", Rows(fm, "billNo", "1").First().Cells["chqNo"].Value);
            // A "chqtot" row totals the cheque and a "daytot" row totals the day. Both come to 50
            // because only one cheque was deposited that day.
            Assert.Equal(50m, Rows(fm, "ctrl", "chqtot").Single().Cells["chqAmt"].Value);
            Assert.Equal(50m, Rows(fm, "ctrl", "daytot").Single().Cells["chqAmt"].Value);
            // The grand total label is text with two decimals.
            Assert.Equal("50.00", Find<Label>(fm, "lblGrandTotal").Text);

            // 40 received through RTGS (reference UTR9) on 20 May is in the RTGS register.
            CHQ rtgs = new CHQ
            {
                M_ID = 1, BNAME_ID = 1, DATE = new DateTime(2025, 5, 20), SBT_ID = sbt.ID, AMS_ID = partyId, ENTRY = EntryExupStaticMember.clsChqEntryMember.RTGS_ENTRY, DBT_CDT = 'C',
                REF_NO = "2", F_CHQNO = "UTR9", F_BANK = "", PARTICULAR = "", F_CHQDT = new DateTime(2025, 5, 20), F_BCODE = bank, F_BDATE = new DateTime(2025, 5, 20), F_CONTROL = 2, AMOUNT = 40
            };
            // An RTGS row already carries its bank and date when saved, so no update is needed to
            // list it.
            rtgs.SaveCHQ();
            DayBook.fmRtgsRegister register = Show<DayBook.fmRtgsRegister>();
            SetDates(register, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(register);
            Assert.Equal("UTR9", Rows(register, "billNo", "1").Single().Cells["chqNo"].Value);
            // The day total's row is found by its label in the pdAmt column.
            Assert.Equal(40m, Convert.ToDecimal(Rows(register, "pdAmt", "Day Total").Single().Cells["chqAmt"].Value));
        }

        [Fact]
        public void ListOfCancelBillReCreatesACancelledBillWhileTheStockLasts()
        {
            // Every bill is marked as cancelled. There is only the one bill.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_CANCEL=1");
            DayBook.fmListOfCancelBill fm = Show<DayBook.fmListOfCancelBill>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            DataGridView grid = Find<DataGridView>(fm, "gridMain");
            // The grid is reloaded after each re-create, so the bill's row is looked up again on
            // every call. The handler is private and is called with the "Re-create" column's
            // index, as a click on that cell would be.
            Action recreate = () => fm.GetType().GetMethod("gridMain_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(fm, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["Re-create"].Index, Rows(fm, "billNo", "1").Single().Index) });

            // 2 left on the batch: the 3 and 1 free can't be taken again.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_QNT13=8");
            // Refused for lack of stock, so nothing changes.
            recreate();
            Assert.Contains("Insufficient Stock, Unable To Re-create.", Notices(fm));
            // The bill is still the only cancelled one.
            Assert.True(clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM SBT WHERE F_CANCEL=1") == 1);

            // With 10, the bill stands again, its 4 taken from the batch and its ledger posted.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_QNT13=0");
            recreate();
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM SBT WHERE F_CANCEL=1"));
            // After re-creating, 4 have been taken from the batch: the 3 sold plus the 1 free.
            Assert.Equal(4m, Convert.ToDecimal(clsQueryClass.getDataTable("SELECT F_QNT13 FROM PPT").Rows[0][0]));
            // The re-created bill has rows in FAT under its number.
            Assert.True(clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM FAT WHERE F_BILLNO='1'") > 0);
            // The bill stands again, so the cancelled list no longer shows it.
            Assert.Empty(Rows(fm, "billNo", "1"));
        }

        [Fact]
        public void CashBookNormalRunsTheDaysCashOnFromTheOpening()
        {
            // 30 in cash against the bill, the cash book's only receipt.
            Entry.fmCashRealisation.saveRealisation(sbt, new DateTime(2025, 5, 15), 30, 0);
            DayBook.fmCashBookNormal fm = Show<DayBook.fmCashBookNormal>();
            // With no setting saved yet, the setting panel comes first.
            dynamic setting = fm.Controls.Cast<Control>().Single(c => c.GetType().Name == "ucCashBookSetting");
            Assert.True(setting.Visible);
            ((Button)setting.BtnSave).PerformClick();
            // Pumps the messages from the setting save before the dates are set.
            Application.DoEvents();
            // Two days: the day of the receipt and the day after, which opens with its closing.
            SetDates(fm, new DateTime(2025, 5, 15), new DateTime(2025, 5, 16));
            PressShow(fm);
            // 30 received on the 15th closes the day at 30, the next day's opening.
            List<DataGridViewRow> totals = Rows(fm, "ac", "Total");
            // One total row for each of the two days.
            Assert.Equal(2, totals.Count);
            // The first such row is the receipt's day.
            Assert.Equal(30m, Convert.ToDecimal(Rows(fm, "ac", "By Cash Realisation Register").First().Cells["rec"].Value));
            // The last opening row is the second day's, carrying the first day's closing of 30.
            Assert.Equal(30m, Convert.ToDecimal(Rows(fm, "ac", "Opeing Cash Balance").Last().Cells["rec"].Value));
            // Each day's total is that day's own: 30 received and nothing paid on both days.
            Assert.All(totals, r => Assert.Equal(0m, Convert.ToDecimal(r.Cells["pay"].Value)));
            // The received total is 30 on both days.
            Assert.All(totals, r => Assert.Equal(30m, Convert.ToDecimal(r.Cells["rec"].Value)));
            // The closing stands in the pay column, so each day's sides balance: 30 received
            // equals 0 paid plus 30 closing.
            Assert.All(Rows(fm, "ac", "Closing Cash Balance"), r => Assert.Equal(30m, Convert.ToDecimal(r.Cells["pay"].Value)));
        }

        [Fact]
        public void CashBalancesCarryEachMonthsClosingAndOpenTheDaysOfAMonth()
        {
            Entry.fmCashRealisation.saveRealisation(sbt, new DateTime(2025, 5, 15), 30, 0);
            // This screen fills its month list when it opens, without a Show button.
            DayBook.fmCashBalances fm = Show<DayBook.fmCashBalances>();
            DataGridViewRow may = Rows(fm, "month", "May").Single();
            // May opens at 0 and closes at the 30 received.
            Assert.Equal(0m, Convert.ToDecimal(may.Cells["opAmt"].Value));
            Assert.Equal(30m, Convert.ToDecimal(may.Cells["closeAmt"].Value));
            // June opens at May's closing.
            Assert.Equal(30m, Convert.ToDecimal(Rows(fm, "month", "June").Single().Cells["opAmt"].Value));

            // Enter on May lists its days.
            DataGridView grid = Find<DataGridView>(fm, "gridMain");
            // The current cell marks the month that Enter opens. fillDateWise is the private
            // method that reads it.
            grid.CurrentCell = may.Cells["month"];
            // Called directly, as pressing Enter on the month's row would call it.
            fm.GetType().GetMethod("fillDateWise", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, null);
            // The day rows are in a second grid, gridDetails.
            DataGridViewRow day = Find<DataGridView>(fm, "gridDetails").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["date"].Value) == "15/05/2025");
            Assert.Equal(0m, Convert.ToDecimal(day.Cells["opAmt"].Value));
            Assert.Equal(30m, Convert.ToDecimal(day.Cells["closeAmt"].Value));
        }

        [Fact]
        public void MonthWiseGpSaleAndPurchaseSumTheBillsOfEachMonth()
        {
            // F_TNETP is set to 21 so the month's margin can be checked against the bill's 84.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_TNETP=21");
            DayBook.fmMonthWiseGP gp = Show<DayBook.fmMonthWiseGP>();
            PressShow(gp);
            DataGridViewRow may = Rows(gp, "month", "May").Single();
            Assert.Equal(84m, Convert.ToDecimal(may.Cells["billAmt"].Value));
            Assert.Equal(21m, Convert.ToDecimal(may.Cells["gpAmt"].Value));
            // The margin as a percentage of the sales: 21 / 84 × 100 = 25.
            Assert.Equal(25m, Convert.ToDecimal(may.Cells["gpPer"].Value));

            // The monthly sale splits the local bills by GST rate: 75 taxable at 12%.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_TCSG12=75, F_CGST12=4.5, F_SGST12=4.5");
            DayBook.fmMonthlySale sale = Show<DayBook.fmMonthlySale>();
            PressShow(sale);
            may = Rows(sale, "month", "May").Single();
            // The 75 taxable lands in the 12% column. CGST is 6% of 75 = 4.5.
            Assert.Equal(75m, Convert.ToDecimal(may.Cells["sale12"].Value));
            Assert.Equal(4.5m, Convert.ToDecimal(may.Cells["cgst6"].Value));
            Assert.Equal(75m, Convert.ToDecimal(Rows(sale, "month", "Total").Single().Cells["sale12"].Value));
            // The second choice is the other kind of sale, where the local bill adds nothing.
            Find<ComboBox>(sale, "cmbLocalExup").SelectedIndex = 1;
            PressShow(sale);
            Assert.Equal(0m, Convert.ToDecimal(Rows(sale, "month", "May").Single().Cells["sale12"].Value));

            DayBook.fmMonthWisePurchase purchase = Show<DayBook.fmMonthWisePurchase>();
            PressShow(purchase);
            Assert.Equal(224m, Convert.ToDecimal(Rows(purchase, "month", "May").Single().Cells["billAmt"].Value));
            // June has a row too, with nothing in it.
            Assert.Equal(0m, Convert.ToDecimal(Rows(purchase, "month", "June").Single().Cells["billAmt"].Value));
        }

        [Fact]
        public void PrintBillDetailShowsTheBillWithEachPaymentAndTheBalanceLeft()
        {
            Entry.fmCashRealisation.saveRealisation(sbt, new DateTime(2025, 5, 15), 30, 0);
            DayBook.fmPrintBillDetail fm = Show<DayBook.fmPrintBillDetail>();
            Find<TextBox>(fm, "txtBillNo").Text = "1";
            PressShow(fm);
            // The bill's own row carries its total of 84.
            Assert.Equal(84m, Convert.ToDecimal(Rows(fm, "billNo", "1").Single().Cells["billAmt"].Value));
            // Each payment has its own row, labelled "By Cash :" in the billAmt column.
            DataGridViewRow paid = Rows(fm, "billAmt", "By Cash :").Single();
            Assert.Equal(30m, Convert.ToDecimal(paid.Cells["pdAmt"].Value));
            Assert.Equal("15/05/2025", paid.Cells["pdDate"].Value);
            // The bill total less the payment shown beneath it: 84 − 30 = 54.
            Assert.Equal(54m, Convert.ToDecimal(paid.Cells["balance"].Value));
        }

        [Fact]
        public void PaymentRegisterSplitsTheDaysPaymentsToSuppliersIntoCashAndCheque()
        {
            // 100 paid in cash and 50 by cheque 555 against P-7 on 25 May.
            new FAT { M_ID = 1, A_CODE = partyId, ENTRY = clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT, PARTICULAR = "By Cash", DBT_CDT = 'D', AMOUNT = 100, F_COMP = 'F', F_DATE = new DateTime(2025, 5, 25), F_BILLNO = "P-7" }.SaveFAT();
            // The cheque payment's particulars hold the cheque number and bank.
            new FAT { M_ID = 1, A_CODE = partyId, ENTRY = clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT, PARTICULAR = "Chq 555 SBI", DBT_CDT = 'D', AMOUNT = 50, F_COMP = 'F', F_DATE = new DateTime(2025, 5, 25), F_BILLNO = "P-7" }.SaveFAT();
            DayBook.fmPaymentRegister fm = Show<DayBook.fmPaymentRegister>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            // One date heading: both payments fall on the same day.
            Assert.Single(Rows(fm, "billNo", "25/05/2025"));
            List<DataGridViewRow> bills = Rows(fm, "billNo", "P-7");
            // The invoice has two rows, one with the cash amount and one with the cheque amount.
            Assert.Equal(100m, Convert.ToDecimal(bills.Single(r => r.Cells["cashAmt"].Value != null).Cells["cashAmt"].Value));
            // The cheque row shows the cheque's number.
            Assert.Equal("555", bills.Single(r => r.Cells["chqAmt"].Value != null).Cells["chqNo"].Value);
            // 100 in cash + 50 by cheque = 150.
            Assert.Equal(150m, Convert.ToDecimal(Find<Label>(fm, "lblGrandTotal").Text));
        }

        [Fact]
        public void RegistersShownAgainForADayWithNothingClearTheLastDaysRowsAndTotals()
        {
            // 100 paid in cash on 25 May, and 40 received through RTGS on 20 May.
            new FAT { M_ID = 1, A_CODE = partyId, ENTRY = clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT, PARTICULAR = "By Cash", DBT_CDT = 'D', AMOUNT = 100, F_COMP = 'F', F_DATE = new DateTime(2025, 5, 25), F_BILLNO = "P-7" }.SaveFAT();
            // F_BCODE is set so the RTGS register lists the receipt straight away.
            new CHQ
            {
                M_ID = 1, BNAME_ID = 1, DATE = new DateTime(2025, 5, 20), SBT_ID = sbt.ID, AMS_ID = partyId, ENTRY = EntryExupStaticMember.clsChqEntryMember.RTGS_ENTRY, DBT_CDT = 'C',
                REF_NO = "2", F_CHQNO = "UTR9", F_BANK = "", PARTICULAR = "", F_CHQDT = new DateTime(2025, 5, 20), F_BCODE = partyId, F_BDATE = new DateTime(2025, 5, 20), F_CONTROL = 2, AMOUNT = 40
            }.SaveCHQ();
            DayBook.fmPaymentRegister payments = Show<DayBook.fmPaymentRegister>();
            DayBook.fmRtgsRegister rtgs = Show<DayBook.fmRtgsRegister>();
            // Both screens go through the same steps: a month with data, then a month with none.
            foreach (Form fm in new Form[] { payments, rtgs })
            {
                SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
                PressShow(fm);
                // Checked first as non-zero, so the zero after the empty month shows a reset
                // rather than an empty start.
                Assert.NotEqual(0m, Convert.ToDecimal(Find<Label>(fm, "lblGrandTotal").Text));
                // June has none: what is printed under the June dates holds no May row or total.
                SetDates(fm, new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
                // In June nothing matches, and the screen must clear May's rows and totals.
                PressShow(fm);
                Assert.Contains("No Record Found.", Notices(fm));
                // The grand total goes back to 0 with the rows.
                Assert.Equal(0m, Convert.ToDecimal(Find<Label>(fm, "lblGrandTotal").Text));
            }
            // The payment register's cash total is cleared as well.
            Assert.Equal(0m, Convert.ToDecimal(Find<Label>(payments, "lblTotalCash").Text));
            // The RTGS grid has no rows left, not even May's headings.
            Assert.Empty(Find<DataGridView>(rtgs, "gridMain").Rows.Cast<DataGridViewRow>());
        }

        [Fact]
        public void CreditNoteDetailListsTheNotesAdjustedOrNot()
        {
            // A credit note of 50 to the party on 22 May, not adjusted on a bill yet.
            RBT rbt = new RBT { M_ID = 1, BNAME_ID = 1, AMS_ID = partyId, F_DATE = new DateTime(2025, 5, 22), F_RPTNO = "R1", F_CRNOTE = 1, F_TOTAMT = 50, F_ENTRY = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE, F_EXUP = EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL };
            // The note is saved with no bill adjusted against it.
            rbt.SaveRBT();
            DayBook.fmCreditNoteDetail fm = Show<DayBook.fmCreditNoteDetail>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // The second choice lists notes not yet adjusted, which includes this one.
            Find<ComboBox>(fm, "cmbAdjusted").SelectedIndex = 1;
            PressShow(fm);
            Assert.Equal(50m, Convert.ToDecimal(Rows(fm, "pname", "RAM MEDICALS, MAIN ROAD").Single().Cells["amt"].Value));
            // The first choice leaves the note out, since it hasn't been adjusted.
            Find<ComboBox>(fm, "cmbAdjusted").SelectedIndex = 0;
            PressShow(fm);
            Assert.Empty(Rows(fm, "pname", "RAM MEDICALS, MAIN ROAD"));
        }

        [Fact]
        public void SaleReturnItemListShowsTheLinesTakenBackOnABill()
        {
            // On bill 1 the party also gives back 2 of the batch.
            SPT back = new SPT
            {
                M_ID = 1, SBT_ID = sbt.ID, PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 2, F_QNT = "", F_RATE = 25, F_MRP = 30, F_DATE = Day, F_RECSTO = 1,
                F_STTYPE = 'F', CASH_CRDT = 'R', F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT, F_BILLTYPE = 'N', AMS_ID = partyId, BILL_NO = "1"
            };
            // A second line on the same bill, marked as a replacement. It is the only line this
            // list shows.
            back.SaveSPT();
            DayBook.fmSaleReturnItemList fm = Show<DayBook.fmSaleReturnItemList>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            // Only the replacement line is listed; the sale's own line is not.
            DataGridViewRow line = Rows(fm, "billNo", "1").Single();
            Assert.Equal("CROCIN", line.Cells["productName"].Value);
            // The 2 given back.
            Assert.Equal(2m, Convert.ToDecimal(line.Cells["retQnt"].Value));
        }

        [Fact]
        public void SaleReturnItemListExportsItsLines()
        {
            // The same replacement line as in the test above.
            new SPT
            {
                M_ID = 1, SBT_ID = sbt.ID, PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 2, F_QNT = "", F_RATE = 25, F_MRP = 30, F_DATE = Day, F_RECSTO = 1,
                F_STTYPE = 'F', CASH_CRDT = 'R', F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT, F_BILLTYPE = 'N', AMS_ID = partyId, BILL_NO = "1"
            }.SaveSPT();
            DayBook.fmSaleReturnItemList fm = Show<DayBook.fmSaleReturnItemList>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnExport.PerformClick();
            // The export panel's Excel button writes the grid. ExcelRows reads it back, one text
            // per row.
            List<string> rows = ExcelRows(fm.Controls.OfType<UcCommon.ucExport>().Single().BtnExcel);
            // The title row begins with the report's name and goes on to its dates.
            Assert.Contains(rows, r => r.StartsWith("Sale Return Item List From "));
            // A party heading row holds the name and address joined by two spaces.
            Assert.Contains("RAM MEDICALS  MAIN ROAD", rows);
            // Only the row's start (bill and date) and end (product, packing, batch, quantity) are
            // checked. The cells between them are not.
            Assert.Contains(rows, r => r.StartsWith("1|10/05/2025") && r.EndsWith("|CROCIN|15 TAB|B1|2"));
        }

        [Fact]
        public void ListLedgerBookDetailsRunsThePartysBalanceFromWhatWasWrittenToTheLedger()
        {
            // 250 paid to the party on 20 May, written to its ledger.
            List.fmWriteToLedger write = new List.fmWriteToLedger();
            // Opened by hand rather than through Show, and added to forms so that Dispose still
            // closes it.
            forms.Add(write);
            write.Show();
            // DtDate and BtnShow are public on this screen, so the test uses them without Find.
            write.DtDate.Value = new DateTime(2025, 5, 20);
            // The day is shown before the party, type and amount are filled in and saved.
            write.BtnShow.PerformClick();
            Find<ComboBox>(write, "cmbParty").SelectedValue = partyId;
            Find<ComboBox>(write, "cmbType").SelectedItem = List.fmWriteToLedger.TYPE_PAYMENT;
            Find<TextBox>(write, "txtAmount").Text = "250";
            // Saving writes the payment to the party's ledger, which the next screen reads.
            Find<Button>(write, "btnSave").PerformClick();

            List.fmListLadgerBookDetails fm = Show<List.fmListLadgerBookDetails>();
            // This screen's date boxes are plain DateTimePickers, so SetDates, which casts to
            // MaskedDate, can't be used.
            Find<DateTimePicker>(fm, "dtStdt").Value = new DateTime(2025, 5, 1);
            Find<DateTimePicker>(fm, "dtEndDt").Value = new DateTime(2025, 5, 31);
            // The party is picked through its own search box, txtPartyName.
            Pick(fm, "RAM", "txtPartyName");
            PressShow(fm);
            DataGridViewRow paid = Rows(fm, "date", "20/05/2025").Single();
            // The payment is in the debit column.
            Assert.Equal("250.00", paid.Cells["db"].Value);
            // The running balance is 250 debit, written with "DB" after it.
            Assert.Equal("250.00 DB", paid.Cells["bal"].Value);
            // The balance label matches the last running balance.
            Assert.Equal("250.00 DB", Find<Label>(fm, "lblBalance").Text);
        }

        [Fact]
        public void PartyOutstandingListTakesThePaymentsOffEachCashBillOnTheList()
        {
            // Cash bill 5 of 300, put on the party's list on 10 May; 100 of it paid.
            new FTA { M_ID = 1, A_CODE = partyId, ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST, DBT_CDT = 'D', AMOUNT = -300, F_BILLNO = "5", F_BDATE = Day, F_DATE = Day, PARTICULAR = "" }.SaveFTA();
            // A payment of 100 on bill 5, five days after the bill.
            new FTA { M_ID = 1, A_CODE = partyId, ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER, DBT_CDT = 'C', AMOUNT = 100, F_BILLNO = "5", F_BDATE = Day, F_DATE = Day.AddDays(5), PARTICULAR = "" }.SaveFTA();
            // Another party's 40 paid on its own bill 5 of that day doesn't come off this one.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,A_ADR,A_CITY,IS_TCS,A_PAN,A_PONO,A_PODT,BAL_ID) VALUES(1,'SHYAM MEDICALS','STATION ROAD','LUCKNOW',0,'','','20250401'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + ")");
            // The second party's key, read back by name.
            int otherId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='SHYAM MEDICALS'");
            // Same bill number and bill date as the first party's, but another party. The list
            // must not take it off the first party's bill.
            new FTA { M_ID = 1, A_CODE = otherId, ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER, DBT_CDT = 'C', AMOUNT = 40, F_BILLNO = "5", F_BDATE = Day, F_DATE = Day.AddDays(5), PARTICULAR = "" }.SaveFTA();
            List.fmPartyOutstandingList fm = Show<List.fmPartyOutstandingList>();
            // This list shows without setting dates.
            PressShow(fm);
            DataGridViewRow bill = Rows(fm, "billNo", "5").Single();
            // The bill is saved as −300 but listed as 300.
            Assert.Equal(300m, Convert.ToDecimal(bill.Cells["billAmt"].Value));
            Assert.Equal(100m, Convert.ToDecimal(bill.Cells["paidAmt"].Value));
            // 300 − 100 = 200.
            Assert.Equal(200m, Convert.ToDecimal(bill.Cells["bal"].Value));
            // The grand total is the only balance, as text.
            Assert.Equal("200.00", Find<Label>(fm, "lblGrand").Text);
        }

        [Fact]
        public void PartyOutstandingListExportsItsBillsAndTotal()
        {
            // A cash bill of 300 with nothing paid on it.
            new FTA { M_ID = 1, A_CODE = partyId, ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST, DBT_CDT = 'D', AMOUNT = -300, F_BILLNO = "5", F_BDATE = Day, F_DATE = Day, PARTICULAR = "" }.SaveFTA();
            List.fmPartyOutstandingList fm = Show<List.fmPartyOutstandingList>();
            PressShow(fm);
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnExport.PerformClick();
            // The export panel appears after Export, and its Excel button writes the list.
            List<string> rows = ExcelRows(fm.Controls.OfType<UcCommon.ucExport>().Single().BtnExcel);
            Assert.Contains("Party Outstanding List", rows);
            // The row starts with the party (name and address joined by two spaces), bill and
            // date, and ends with bill 300, paid 0 and balance 300.
            Assert.Contains(rows, r => r.StartsWith("RAM MEDICALS  MAIN ROAD|5|10/05/2025") && r.EndsWith("|300|0|300"));
            Assert.Contains("Party Total|300", rows);
            // The grand total is written as a single text cell.
            Assert.Contains("Grand Total : 300.00", rows);
        }

        [Fact]
        public void PartyOutstandingListShowsTheBillsOfThePeriodWithOneTotalForEachParty()
        {
            // May's cash bills 5 and 8 of one party with bill 7 of another between them, and
            // the first party's bill 9 of June.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,A_ADR,A_CITY,IS_TCS,A_PAN,A_PONO,A_PODT,BAL_ID) VALUES(1,'SHYAM MEDICALS','STATION ROAD','LUCKNOW',0,'','','20250401'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + ")");
            // The other party's key, needed for its bill 7.
            int otherId = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='SHYAM MEDICALS'");
            new FTA { M_ID = 1, A_CODE = partyId, ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST, DBT_CDT = 'D', AMOUNT = -300, F_BILLNO = "5", F_BDATE = Day, F_DATE = Day, PARTICULAR = "" }.SaveFTA();
            new FTA { M_ID = 1, A_CODE = otherId, ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST, DBT_CDT = 'D', AMOUNT = -150, F_BILLNO = "7", F_BDATE = Day.AddDays(2), F_DATE = Day.AddDays(2), PARTICULAR = "" }.SaveFTA();
            new FTA { M_ID = 1, A_CODE = partyId, ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST, DBT_CDT = 'D', AMOUNT = -200, F_BILLNO = "8", F_BDATE = Day.AddDays(5), F_DATE = Day.AddDays(5), PARTICULAR = "" }.SaveFTA();
            // A month after the sale day, outside the period, so it must not be listed.
            new FTA { M_ID = 1, A_CODE = partyId, ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST, DBT_CDT = 'D', AMOUNT = -500, F_BILLNO = "9", F_BDATE = Day.AddMonths(1), F_DATE = Day.AddMonths(1), PARTICULAR = "" }.SaveFTA();
            List.fmPartyOutstandingList fm = Show<List.fmPartyOutstandingList>();
            // Plain DateTimePickers, as on the ledger screen.
            Find<DateTimePicker>(fm, "dtStdt").Value = new DateTime(2025, 5, 1);
            Find<DateTimePicker>(fm, "dtEndDt").Value = new DateTime(2025, 5, 31);
            PressShow(fm);
            // Bill 8 is listed once, even though the other party's bill falls between it and bill
            // 5.
            Assert.Single(Rows(fm, "billNo", "8"));
            // The bill from the following month is left out.
            Assert.Empty(Rows(fm, "billNo", "9"));
            // One "Party Total" row per party, found in the paidAmt column. The first party's is
            // 300 + 200 = 500 and the other's is 150. The values are sorted so the grid's party
            // order doesn't matter.
            Assert.Equal(new[] { 500m, 150m }, Rows(fm, "paidAmt", "Party Total").Select(r => Convert.ToDecimal(r.Cells["bal"].Value)).OrderByDescending(v => v).ToArray());
            // 500 + 150 = 650.
            Assert.Equal("650.00", Find<Label>(fm, "lblGrand").Text);
        }

        [Fact]
        public void OutstandingShowsEachUnpaidBillWithItsDaysAndBalance()
        {
            // This screen has one date, the date the bill's age is counted to.
            DayBook.fmSinglePartyOutstanding fm = Show<DayBook.fmSinglePartyOutstanding>();
            Find<CustomControl.MaskedDate>(fm, "dtStdt").Value = new DateTime(2025, 5, 30);
            // The party is picked through the default search box, txtFind.
            Pick(fm, "RAM");
            PressShow(fm);
            DataGridViewRow bill = Rows(fm, "billNo", "1").Single();
            // 84 less the 20 paid on the bill = 64.
            Assert.Equal("64.00", bill.Cells["balance"].Value);
            // The days from the bill date to the date given: 30 − 10 = 20, held as a number.
            Assert.Equal(20, bill.Cells["dueDt"].Value);
            // The total row is found by its label in the billNo column.
            Assert.Equal("64.00", Rows(fm, "billNo", "Total").Single().Cells["balance"].Value);

            // The collection statement of May prints the bill under the firm's name.
            DayBook.fmPrintCollectionStatement collection = Show<DayBook.fmPrintCollectionStatement>();
            SetDates(collection, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // The month's collection statement lists the same balance.
            PressShow(collection);
            Assert.Equal("64.00", Rows(collection, "billNo", "1").Single().Cells["balance"].Value);
            // The print carries the firm's name as the database was built, since this test doesn't
            // change it.
            Assert.Contains("MY FIRM", PrintText(collection));

            // On 30 May the bill is 20 days old: its balance stands under 16-30 days; on 15 May
            // under 0-7.
            DayBook.fmDetailAgeingAnalysisOfDebtors ageing = Show<DayBook.fmDetailAgeingAnalysisOfDebtors>();
            Find<CustomControl.MaskedDate>(ageing, "dtStdt").Value = new DateTime(2025, 5, 30);
            // At 20 days old, the balance falls in the third age column.
            PressShow(ageing);
            Assert.Equal("64.00", Rows(ageing, "billNo", "1").Single().Cells["day3"].Value);
            // The first age column's total is 0.00, as its only bill is older.
            Assert.Equal("0.00", Rows(ageing, "billNo", "Total").Single().Cells["day1"].Value);
            Find<CustomControl.MaskedDate>(ageing, "dtStdt").Value = new DateTime(2025, 5, 15);
            // Counted to the fifteenth, the bill is 5 days old and falls in the first column.
            PressShow(ageing);
            Assert.Equal("64.00", Rows(ageing, "billNo", "1").Single().Cells["day1"].Value);
            // Its Excel file keeps the age headings as text.
            string file = Path.Combine(Path.GetTempPath(), "ageing-" + Guid.NewGuid() + ".xlsx");
            // saveCsv is public here, so the test writes the file without going through the
            // dialog.
            ageing.saveCsv(file);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // Exactly one cell reads "8-15", kept as text rather than turned into a date or
                // number.
                Assert.Single(book.Worksheet(1).CellsUsed(), c => c.GetString().Trim() == "8-15" && c.DataType == ClosedXML.Excel.XLDataType.Text);
            }
            File.Delete(file);

            // The supplier's credit invoice is not paid yet.
            DayBook.fmUnclearedBillsOfCreditor creditor = Show<DayBook.fmUnclearedBillsOfCreditor>();
            SetDates(creditor, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // The supplier's invoice, on credit with nothing paid, keeps its full 224.
            PressShow(creditor);
            // The balance is text with two decimals.
            Assert.Equal("224.00", Rows(creditor, "billNo", "P-7").Single().Cells["balance"].Value);

            // Paid in full, the bill drops out.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_PDAMT=84");
            // The first screen is still open. Pressing Show again reloads it after the bill is
            // fully paid.
            PressShow(fm);
            // With 84 paid, the bill has no balance and is not listed.
            Assert.Empty(Rows(fm, "billNo", "1"));
        }

        [Fact]
        public void StockStatementSplitsThePeriodIntoOpeningReceiptIssueAndClosing()
        {
            fmStockStatement fm = Show<fmStockStatement>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            // One row for the product.
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // Nothing was held before the month began.
            Assert.Equal("0.0", row.Cells["op"].Value);
            // The 10 bought.
            Assert.Equal("10.0", row.Cells["receipt"].Value);
            Assert.Equal("3.0", row.Cells["issue"].Value);
            // The 1 free is shown apart from the 3 sold.
            Assert.Equal("1.0", row.Cells["freeIssue"].Value);
            // 0 + 10 − 3 − 1 = 6.
            Assert.Equal("6.0", row.Cells["close"].Value);
            // 6 at the rate of 20 without tax = 120.
            Assert.Equal("120.00", row.Cells["amt"].Value);

            // After the sale the 6 left are the opening, and nothing moves.
            SetDates(fm, new DateTime(2025, 5, 11), new DateTime(2025, 5, 31));
            // From the day after the sale, the purchase and sale fall before the period, so their
            // result is the opening.
            PressShow(fm);
            row = Rows(fm, "pname", "CROCIN").Single();
            Assert.Equal("6.0", row.Cells["op"].Value);
            Assert.Equal("0.0", row.Cells["issue"].Value);
            Assert.Equal("6.0", row.Cells["close"].Value);

            // The special statement values it at landing rate (22.40).
            fmStockStatementSpecial special = Show<fmStockStatementSpecial>();
            SetDates(special, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(special);
            // 6 at the landing rate of 22.40 = 134.40.
            Assert.Equal("134.40", Rows(special, "pname", "CROCIN").Single().Cells["amt"].Value);

            // The month of May in the year 2025-2026: received 10, issued 3 and 1 free.
            clsStaticMember.ASSESMENT_YEAR = "2025-2026";
            // This screen reads the year's name from clsStaticMember.ASSESMENT_YEAR, which is set
            // just before it opens.
            fmUptoDateStockPositionMonthly monthly = Show<fmUptoDateStockPositionMonthly>();
            // Index 4 is May here. The next test takes index 5 for June.
            Find<ComboBox>(monthly, "cmbMonthly").SelectedIndex = 4;
            PressShow(monthly);
            row = Rows(monthly, "pname", "CROCIN").Single();
            Assert.Equal("0.0", row.Cells["op"].Value);
            Assert.Equal("10.0", row.Cells["rec"].Value);
            // This screen counts the free unit with the sale: 3 + 1 = 4.
            Assert.Equal("4.0", row.Cells["issue"].Value);
            Assert.Equal("6.0", row.Cells["close"].Value);
        }

        [Fact]
        public void UptoMonthlyStockPositionCountsAReturnOnTheLastDayOfMayInJunesOpeningOnly()
        {
            // 2 of the batch returned to the supplier on 31 May: June opens with the 4 left and
            // issues nothing.
            new DPT { M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2025, 5, 31), BILL_NO = "D1", PMS_ID = pmsId, AMS_ID = partyId, F_RECSTO = 1, P_QNT = 2, F_STRATE = 20, BAT_NO = "B1", F_EXPDT = "12/26", F_PDEAL = "", F_INVOICE = "", F_HSN = "" }.SaveDPT();
            clsStaticMember.ASSESMENT_YEAR = "2025-2026";
            // The year's name is set before the screen opens, as in the May test.
            fmUptoDateStockPositionMonthly fm = Show<fmUptoDateStockPositionMonthly>();
            // Index 5 is June.
            Find<ComboBox>(fm, "cmbMonthly").SelectedIndex = 5;
            PressShow(fm);
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // June opens at May's 6 less the 2 returned = 4.
            Assert.Equal("4.0", row.Cells["op"].Value);
            // The return is counted only in the opening, not again as June's issue.
            Assert.Equal("0.0", row.Cells["issue"].Value);
            Assert.Equal("4.0", row.Cells["close"].Value);
        }

        [Fact]
        public void UptoMonthlyStockPositionExportsAndPrintsTheMonthsRows()
        {
            // May: 10 received, 4 issued (3 and 1 free), 6 left.
            clsStaticMember.ASSESMENT_YEAR = "2025-2026";
            // The year's name, set before the screen opens.
            fmUptoDateStockPositionMonthly fm = Show<fmUptoDateStockPositionMonthly>();
            Find<ComboBox>(fm, "cmbMonthly").SelectedIndex = 4;
            PressShow(fm);
            UserCustomControl.ucReportButton buttons = Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn");
            buttons.BtnExport.PerformClick();
            // The export panel's Excel button, read back as rows.
            List<string> rows = ExcelRows(fm.Controls.OfType<UcCommon.ucExport>().Single().BtnExcel);
            // The title carries May's last day as the "as on" date.
            Assert.Contains("UPTO DATE STOCK POSITION AS ON 31/05/2025", rows);
            // The product's row: serial 1, name, packing, 10 received, 4 issued, a 0, and the 6
            // left.
            Assert.Contains("1|CROCIN|15 TAB|10|4|0|6", rows);

            // Two seconds early, for the file time's precision.
            DateTime start = DateTime.Now.AddSeconds(-2);
            buttons.BtnPrint.PerformClick();
            // The print asks for the paper size. 12 inch is chosen here, after the print button.
            fm.Controls.OfType<UcCommon.ucPaperSize>().Single().Btn12Inch.PerformClick();
            // Spaces are dropped when Printed reads the page, so the serial, name and packing run
            // together.
            Assert.True(Printed(start, "UPTODATESTOCKPOSITION", "1CROCIN15TAB"));
        }

        [Fact]
        public void StockStatementPdfExportWritesItsRows()
        {
            fmStockStatement fm = Show<fmStockStatement>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            string file = Path.Combine(Path.GetTempPath(), "stock-" + Guid.NewGuid() + ".pdf");
            // Set before the export, so the timer types this name into the PDF button's save
            // dialog.
            pickFile = file;
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnExport.PerformClick();
            fm.Controls.OfType<UcCommon.ucExport>().Single().BtnPdf.PerformClick();
            // The PDF's text, read from the file the dialog saved.
            string text = ReportTests.PdfText(file);
            File.Delete(file);
            Assert.Contains("CROCIN", text);
            // The closing value of 6 × 20.
            Assert.Contains("120.00", text);
        }

        [Fact]
        public void StockStatementForBankAddsTheSaleRateAndExportsTheBankLayout()
        {
            fmStockStatementForBank fm = Show<fmStockStatementForBank>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // The bank statement adds the sale rate of 25 from the sale line.
            Assert.Equal("25.00", row.Cells["saleRate"].Value);
            Assert.Equal("6.0", row.Cells["close"].Value);
            Assert.Equal("120.00", row.Cells["amt"].Value);

            string file = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid() + ".xlsx");
            // saveCsv writes straight to the given file.
            fm.saveCsv(file);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                var sheet = book.Worksheet(1);
                // The caption cell gives the column and the product cell gives the row. The value
                // where they cross is the product's sale rate.
                var caption = sheet.CellsUsed().Single(c => c.GetString() == "SALE RATE");
                var product = sheet.CellsUsed().Single(c => c.GetString() == "CROCIN");
                Assert.Equal(25m, sheet.Cell(product.Address.RowNumber, caption.Address.ColumnNumber).GetValue<decimal>());
                // The third row of the first column holds the title with the period.
                Assert.Equal("SALES & STOCK STATEMENT FOR THE PERIOD FROM 01/05/2025 TO 31/05/2025", sheet.Cell(3, 1).GetString());
            }
            File.Delete(file);

            // Its 6 inch print: the firm's name on a 6 inch page.
            string print = fm.GetType().GetMethod("genratePrn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { 6 }).ToString();
            // A 6 inch print carries the dot-matrix page6 command.
            Assert.Contains(Printing.clsDotMatrixCommand.page6, print);
            Assert.Contains("MY FIRM", print);
        }

        [Fact]
        public void ShortListOrdersWhatSoldBeyondTheStockAndSavesTheOrder()
        {
            fmShortListF10 fm = Show<fmShortListF10>();
            Find<CustomControl.MaskedDate>(fm, "dtStdt").Value = new DateTime(2025, 5, 30);
            // The date the 30 days of sales are counted back from.
            PressShow(fm);
            // 6 in stock and 3 sold in the last 30 days: not short.
            Assert.Empty(Rows(fm, "pname", "CROCIN"));

            // 5 more sold on 20 May: 1 left against 8 sold, so 7 to order at 22.40.
            SPT spt = new SPT
            {
                M_ID = 1, SBT_ID = sbt.ID, PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 5, F_QNT = "", F_RATE = 25, F_MRP = 30, F_DATE = new DateTime(2025, 5, 20), F_RECSTO = 1,
                F_STTYPE = 'F', CASH_CRDT = 'R', F_WHATTODO = clsSptEntryMember.F_WHATTODO_NORMAL, F_BILLTYPE = 'N', AMS_ID = partyId, BILL_NO = "1"
            };
            // Five more are sold on the same bill, so 8 have been sold and 6 − 5 = 1 is left.
            spt.SaveSPT();
            PressShow(fm);
            // The product is now short, so it is listed.
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            Assert.Equal("1.0", row.Cells["clstock"].Value);
            Assert.Equal("8.0", row.Cells["sale"].Value);
            // Ordered: 8 sold − 1 in stock = 7.
            Assert.Equal("7", row.Cells["ordqnt"].Value);
            // 7 at 22.40 = 156.80.
            Assert.Equal("156.80", row.Cells["amt"].Value);

            // Printing saves the list as an F10 order, once, and prints that order.
            int ordNo = fm.saveOrder();
            // A second call returns the same number and doesn't save another order.
            Assert.Equal(ordNo, fm.saveOrder());
            // The saved order has one line, with 7 ordered.
            DataTable order = new ORDFTEN { F_ORDNO = ordNo }.SelectAllORDFTEN_ByNo();
            Assert.Equal(7m, Convert.ToDecimal(order.Rows.Cast<DataRow>().Single()["ORD_QNT"]));
            // The order print is built from the saved order's number, on 12 inch paper.
            string text = new Printing.Inventory.clsF10OrderPrint { BNAME_ID = 1, PAPER_SIZE = 12, ORD_NO = ordNo }.genratePrn().ToString();
            Assert.Contains("CROCIN", text);
        }

        [Fact]
        public void ExpiryListShowsTheBatchesExpiredByTheDate()
        {
            fmExpiryItems fm = Show<fmExpiryItems>();
            // A date after the batch's expiry month, so the batch is listed.
            Find<CustomControl.MaskedDate>(fm, "dtStdt").Value = new DateTime(2027, 1, 1);
            PressShow(fm);
            DataGridViewRow row = Rows(fm, "batch", "B1").Single();
            Assert.Equal("12/26", row.Cells["exp"].Value);
            // This list shows the batch with the 10 bought.
            Assert.Equal("10.0", row.Cells["stock"].Value);
            // 10 at 22.40 = 224.
            Assert.Equal("224.00", row.Cells["value"].Value);

            // A date before the expiry month, so the batch is not yet expired.
            Find<CustomControl.MaskedDate>(fm, "dtStdt").Value = new DateTime(2026, 6, 1);
            PressShow(fm);
            // Not listed.
            Assert.Empty(Rows(fm, "batch", "B1"));

            // The batch's position: 10 bought, 3 sold from it (and 1 free, taken off its stock
            // count as the sale takes it), 6 left.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_QNT13=4");
            // The batch screen's columns are named with their captions, spaces and dots included.
            fmBatchWiseStockPosition batches = Show<fmBatchWiseStockPosition>();
            Find<CustomControl.MaskedDate>(batches, "dtStdt").Value = new DateTime(2025, 5, 31);
            // Counted to the last day of May.
            PressShow(batches);
            DataGridViewRow batch = Rows(batches, "Batch No.", "B1").Single();
            Assert.Equal("10.0", batch.Cells["Purchase Qnt"].Value);
            Assert.Equal("3.0", batch.Cells["Sale Qnt"].Value);
            // 10 − 3 − 1 = 6.
            Assert.Equal("6.0", batch.Cells["Stock"].Value);
            // On 5 May, before the sale, the 10 were all there.
            Find<CustomControl.MaskedDate>(batches, "dtStdt").Value = new DateTime(2025, 5, 5);
            // Counted to a day before the sale.
            PressShow(batches);
            batch = Rows(batches, "Batch No.", "B1").Single();
            Assert.Equal("0.0", batch.Cells["Sale Qnt"].Value);
            // All 10 are still there.
            Assert.Equal("10.0", batch.Cells["Stock"].Value);

            // 2 taken back on a bill of 20 May (a goods-return line, back in the batch's stock):
            // no sale, and on 15 May, before it, the batch held 6.
            new SPT
            {
                // A replacement line dated the twentieth, on the same bill.
                M_ID = 1, SBT_ID = sbt.ID, PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 2, F_QNT = "", F_RATE = 25, F_MRP = 30, F_DATE = new DateTime(2025, 5, 20), F_RECSTO = 1,
                F_STTYPE = 'F', CASH_CRDT = 'R', F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT, F_BILLTYPE = 'N', AMS_ID = partyId, BILL_NO = "1"
            }.SaveSPT();
            // F_BQNT13 is set to the 2 given back.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_BQNT13=2");
            Find<CustomControl.MaskedDate>(batches, "dtStdt").Value = new DateTime(2025, 5, 31);
            PressShow(batches);
            // The replacement is not counted as a sale, so the 3 stands.
            Assert.Equal("3.0", Rows(batches, "Batch No.", "B1").Single().Cells["Sale Qnt"].Value);
            Find<CustomControl.MaskedDate>(batches, "dtStdt").Value = new DateTime(2025, 5, 15);
            PressShow(batches);
            // On the fifteenth the batch holds what the sale left: 6.
            Assert.Equal("6.0", Rows(batches, "Batch No.", "B1").Single().Cells["Stock"].Value);
        }

        [Fact]
        public void NearExpiryListSortsCompanyWiseByTheMakerAndSupplierWiseByTheSupplier()
        {
            // Beside CROCIN (GSK, from RAM MEDICALS, 12/26): AZEE (ABBOTT, from ZZ PHARMA, 11/26).
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,A_ADR,A_CITY,IS_TCS,A_PAN,A_PONO,A_PODT,BAL_ID) VALUES(1,'ZZ PHARMA','MAIN ROAD','LUCKNOW',0,'','','20250401'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + ")");
            // A second purchase from another supplier with another maker, expiring a month earlier
            // than the first batch.
            new PPT
            {
                // The second supplier's key, read by name. It was filed under the sundry creditors
                // head above.
                M_ID = 1, PMS_ID = pmsId, AMS_ID = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='ZZ PHARMA'"), P_NAME = "AZEE", P_PACKING = "6 TAB", BAT_NO = "A1", F_EXPDT = "11/26",
                P_QNT = 5, F_QNT = 60, F_MFD = "ABBOTT", F_RECSTO = 2, F_STTYPE = 'F', F_CACR = ' ', F_NORMAL = 'N', F_WHATREP = ' ', F_EXUP = 'U', F_DATE = new DateTime(2025, 5, 2), F_RECDT = new DateTime(2025, 5, 2)
            }.SavePPT();
            // The date range covers both batches' expiry months.
            fmListOfExpirtyNearExpiry fm = Show<fmListOfExpirtyNearExpiry>();
            SetDates(fm, new DateTime(2026, 10, 1), new DateTime(2026, 12, 31));
            ComboBox sorting = Find<ComboBox>(fm, "cmbSorting");
            // Chooses a sorting, presses Show and returns the product names in grid order. Rows
            // without a batch are headings and are skipped.
            string[] products(string sort)
            {
                // The choice is set by its text, so the text must match an item in the list
                // exactly.
                sorting.SelectedItem = sort;
                PressShow(fm);
                // Only rows with a batch are product lines.
                return Find<DataGridView>(fm, "gridMain").Rows.Cast<DataGridViewRow>().Where(r => r.Cells["batch"].Value != null).Select(r => r.Cells["pname"].Value.ToString()).ToArray();
            }
            // By maker, the second batch's maker sorts first.
            Assert.Equal(new[] { "AZEE", "CROCIN" }, products("Company Wise"));
            // By supplier, the first batch's supplier sorts first.
            Assert.Equal(new[] { "CROCIN", "AZEE" }, products("Supplier Wise"));
        }

        [Fact]
        public void ProductLedgerRunsTheClosingStockAndExportsIt()
        {
            fmProductLedger fm = Show<fmProductLedger>();
            // From the start of the year to the end of May.
            SetDates(fm, new DateTime(2025, 4, 1), new DateTime(2025, 5, 31));
            // The product is picked through the default search box.
            Pick(fm, "CROCIN");
            PressShow(fm);
            // The purchase line (PR) receives the 10.
            Assert.Equal(10m, Convert.ToDecimal(Rows(fm, "typ", "PR").Single().Cells["recQnt"].Value));
            // The sale line (SA) shows its issue as sold plus free, "3+1".
            Assert.Equal("3+1", Rows(fm, "typ", "SA").Single().Cells["issueQnt"].Value);
            // The total line (TO) closes at 6.
            Assert.Equal(6m, Convert.ToDecimal(Rows(fm, "typ", "TO").Single().Cells["closeQnt"].Value));

            // From 11 May the purchase and the sale are in the opening balance.
            SetDates(fm, new DateTime(2025, 5, 11), new DateTime(2025, 5, 31));
            // From the eleventh, the opening line (OP) holds the 6.
            PressShow(fm);
            // Shown as text here, unlike the numbers above.
            Assert.Equal("6.0", Rows(fm, "typ", "OP").Single().Cells["closeQnt"].Value);

            // The deal ledger runs the same way.
            fmDealLedger deal = Show<fmDealLedger>();
            // The same period as the product ledger.
            SetDates(deal, new DateTime(2025, 4, 1), new DateTime(2025, 5, 31));
            // The product is picked through txtProduct.
            Pick(deal, "CROCIN", "txtProduct");
            PressShow(deal);
            Assert.Equal("3+1", Rows(deal, "typ", "SA").Single().Cells["issueQnt"].Value);
            // The same closing of 6.
            Assert.Equal(6m, Convert.ToDecimal(Rows(deal, "typ", "TO").Single().Cells["closeQnt"].Value));

            // A temporary workbook, removed after it is read.
            string file = Path.Combine(Path.GetTempPath(), "ledger-" + Guid.NewGuid() + ".xlsx");
            // Written directly, without the dialog.
            fm.saveCsv(file);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                var sheet = book.Worksheet(1);
                // The opening line's caption reaches the workbook.
                Assert.Contains(sheet.CellsUsed(), c => c.GetString() == "Opening Balance");
            }
            File.Delete(file);

            // 5 more bought on 15 May: the lines run by date, the closing after each.
            PPT ppt = new PPT
            {
                M_ID = 1, PMS_ID = pmsId, AMS_ID = partyId, P_NAME = "CROCIN", P_PACKING = "15 TAB", BAT_NO = "B2", F_EXPDT = "12/26",
                P_QNT = 5, F_MRP = 30, F_TRADE = 25, F_CGSTRATE = 6, F_SGSTRATE = 6, F_MFD = "GSK",
                F_RECSTO = 2, F_STTYPE = 'F', F_CACR = ' ', F_NORMAL = 'N', F_WHATREP = ' ', F_EXUP = 'U', F_DATE = new DateTime(2025, 5, 15), F_RECDT = new DateTime(2025, 5, 15)
            };
            // Five more in a second batch, saved after the sale.
            Assert.True(ppt.SavePPT() > 0);
            // The whole period again, now with both purchases.
            SetDates(fm, new DateTime(2025, 4, 1), new DateTime(2025, 5, 31));
            // Reloads the ledger.
            PressShow(fm);
            // Rows with a date are movement lines. The opening and total rows have no date and are
            // left out.
            List<DataGridViewRow> lines = Find<DataGridView>(fm, "gridMain").Rows.Cast<DataGridViewRow>().Where(r => r.Cells["date"].Value != null).ToList();
            // In date order: the first purchase, the sale, then the second purchase.
            Assert.Equal(new[] { "PR", "SA", "PR" }, lines.Select(r => r.Cells["typ"].Value.ToString()));
            // The closing after each line: 10, then 10 − 4 = 6, then 6 + 5 = 11.
            Assert.Equal(new[] { 10m, 6m, 11m }, lines.Select(r => Convert.ToDecimal(r.Cells["closeQnt"].Value)));
            // In the culture the program sets at its start (en-GB, with "/"), its Excel file takes
            // the dates, written with their time, day first: the sale's 10 May.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // A day-first culture with "/" as the date separator, set only for this save.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB") { DateTimeFormat = new System.Globalization.DateTimeFormatInfo { DateSeparator = "/" } };
            // The culture is put back in finally even if the save throws, so later tests keep the
            // thread's culture.
            try
            {
                // Saved again to the same path, which was deleted above.
                fm.saveCsv(file);
            }
            finally
            {
                // The culture as it was before the save.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // A date cell equal to the sale day shows the day and month were read in the right
                // order.
                Assert.Contains(book.Worksheet(1).CellsUsed(), c => c.DataType == ClosedXML.Excel.XLDataType.DateTime && c.GetDateTime() == Day);
            }
            File.Delete(file);
        }

        [Fact]
        public void OrderRegisterValuesEachOrderAndKeepsToTheCompaniesAsked()
        {
            // Order 1 of 12 May: 7 at 20.
            new ORD { M_ID = 1, BNAME_ID = 1, AMS_ID = partyId, F_ORDATE = new DateTime(2025, 5, 12), PMS_ID = pmsId, F_QTY = 7, F_ORNO = 1, F_FREE = "", F_RATE = 20, F_REMARK = "", F_TYP = "" }.SaveORD();
            // Orders are listed by their date, within the month.
            fmOrderRegister fm = Show<fmOrderRegister>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(fm);
            // 7 at 20 = 140, as text.
            Assert.Equal("140.00", Rows(fm, "pname", "CROCIN").Single().Cells["val"].Value);
            // The order's total row.
            Assert.Equal(140m, Convert.ToDecimal(Rows(fm, "pname", "Order Total").Single().Cells["val"].Value));

            // A comma list of makers. The product's maker is in it, so the product is listed.
            Find<TextBox>(fm, "txtMfd").Text = "SUN,GSK";
            PressShow(fm);
            // Listed once.
            Assert.Single(Rows(fm, "pname", "CROCIN"));
            // A maker list without the product's maker.
            Find<TextBox>(fm, "txtMfd").Text = "SUN";
            PressShow(fm);
            // Left out.
            Assert.Empty(Rows(fm, "pname", "CROCIN"));
        }

        [Fact]
        public void ProductLedgerBatchWiseKeepsToTheBatch()
        {
            // A ledger kept to one batch.
            fmProductLedgerBatchWise fm = Show<fmProductLedgerBatchWise>();
            SetDates(fm, new DateTime(2025, 4, 1), new DateTime(2025, 5, 31));
            // The product is picked first, then the batch is typed.
            Pick(fm, "CROCIN");
            // Typed before Show is pressed.
            Find<TextBox>(fm, "txtBatch").Text = "B1";
            PressShow(fm);
            Assert.Equal(10m, Convert.ToDecimal(Rows(fm, "typ", "PR").Single().Cells["recQnt"].Value));
            Assert.Equal("3+1", Rows(fm, "typ", "SA").Single().Cells["issueQnt"].Value);
            // The same figures as the product ledger, since the product has only this one batch.
            Assert.Equal(6m, Convert.ToDecimal(Rows(fm, "typ", "TO").Single().Cells["closeQnt"].Value));

            // Another batch of the product has no movement.
            Find<TextBox>(fm, "txtBatch").Text = "B2";
            PressShow(fm);
            // Nothing bought.
            Assert.Empty(Rows(fm, "typ", "PR"));
            // Nothing sold.
            Assert.Empty(Rows(fm, "typ", "SA"));
        }

        [Fact]
        public void MonthWiseSaleStatementCountsEachMonthsSaleWithItsFree()
        {
            // The month columns come from the year's name, set before the screen opens.
            clsStaticMember.ASSESMENT_YEAR = "2025-2026";
            // This screen has no dates to set.
            fmMonthWiseSaleStatement fm = Show<fmMonthWiseSaleStatement>();
            PressShow(fm);
            // One row for the product.
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // The month columns are named by month number. April has no sale.
            Assert.Equal(0m, Convert.ToDecimal(row.Cells["4"].Value));
            // May shows 3 sold + 1 free = 4.
            Assert.Equal(4m, Convert.ToDecimal(row.Cells["5"].Value));
            // The year's total.
            Assert.Equal(4m, Convert.ToDecimal(row.Cells["tot"].Value));
            // No message box appeared during the load.
            Assert.Empty(messages);
        }

        [Fact]
        public void DailyBillsListTheBillsOfADayOrOfABillRange()
        {
            // The constructor takes an argument, which Show<T> can't pass. So the screen is
            // created by hand and added to forms for Dispose. true lists a day's bills.
            DayBook.fmDailyBill day = new DayBook.fmDailyBill(true);
            forms.Add(day);
            day.Show();
            // The day of the sale.
            Find<CustomControl.MaskedDate>(day, "dtDate").Value = Day;
            PressShow(day);
            DataGridViewRow bill = Rows(day, "billNo", "1").Single();
            // The bill is shown as CREDIT.
            Assert.Equal("CREDIT", bill.Cells["cr"].Value);
            // Listed bills start ticked, and the label counts the ticked ones.
            Assert.Equal(true, bill.Cells["chk"].Value);
            Assert.Equal("1", Find<Label>(day, "lblSelectedBills").Text);
            // The day after has no bill.
            Find<CustomControl.MaskedDate>(day, "dtDate").Value = Day.AddDays(1);
            PressShow(day);
            Assert.Empty(Rows(day, "billNo", "1"));

            // By bill number: the serial letter and the number range.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET BILL_NO='A00003'");
            // false lists bills by a range of bill numbers.
            DayBook.fmDailyBill range = new DayBook.fmDailyBill(false);
            forms.Add(range);
            range.Show();
            // A start and an end bill number, each a letter and a number.
            Find<TextBox>(range, "txtStBill").Text = "A00001";
            Find<TextBox>(range, "txtEndBill").Text = "A00005";
            PressShow(range);
            // A00003 lies between A00001 and A00005.
            Assert.Single(Rows(range, "billNo", "A00003"));
            // Another letter's range.
            Find<TextBox>(range, "txtStBill").Text = "B00001";
            Find<TextBox>(range, "txtEndBill").Text = "B00005";
            PressShow(range);
            // The bill's letter is outside the range, so it is not listed.
            Assert.Empty(Rows(range, "billNo", "A00003"));
        }

        [Fact]
        public void PrintDailyBillsPrintsTheTickedBillsOneAfterAnotherAndCountsThePrint()
        {
            // The bill and print settings the main window loads, which the sale print reads. Five
            // bills of a line each on the next day (the last two a retail IGST and a local retail
            // one), all ticked as listed, printed on 8 inch paper: a page each, and each counted
            // as printed.
            clsMdiLoad load = new clsMdiLoad();
            // The bill settings, print style and printers are loaded in this order before the
            // print reads them.
            load.fillBsetStaticMember();
            // makePrintStyleIfNotExits creates the print style if it is missing.
            Setting.clsUpdateDatabase.makePrintStyleIfNotExits();
            load.fillSalePrintSetting();
            load.fillPrinterAll();
            // Five bill numbers on the day after the sale, with a line each.
            foreach (string no in new[] { "P00041", "P00042", "P00043", "P00044", "P00045" })
            {
                // The fourth bill is a retail IGST bill, the fifth a local retail one, and the
                // rest are of type 'N'.
                char type = no == "P00044" ? clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST : no == "P00045" ? clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL : 'N';
                // Each bill totals 28: 25 taxable plus 1.5 CGST and 1.5 SGST.
                int id = new SBT { M_ID = 1, BNAME_ID = 1, AMS_ID = partyId, BILL_NO = no, F_DATE = Day.AddDays(1), CASH_CRDT = 'R', BIL_TAXABL = 'Y', F_COMP = 'F', F_BILLTYPE = type, DBTCDT_ADDLESS = ' ', F_CANCEL = false, BIL_TOT_AM = 28, F_TCSG12 = 25, F_CGST12 = 1.5m, F_SGST12 = 1.5m }.SaveSBT();
                new SPT
                {
                    // One unit at 25 per bill, carrying the 6%, 6% and 12% rates.
                    M_ID = 1, SBT_ID = id, PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 1, F_QNT = "0", F_RATE = 25, F_MRP = 30, F_DATE = Day.AddDays(1), F_RECSTO = 1, F_CGSTRATE = 6, F_SGSTRATE = 6, F_IGSTRATE = 12,
                    F_STTYPE = 'F', CASH_CRDT = 'R', F_WHATTODO = clsSptEntryMember.F_WHATTODO_NORMAL, F_BILLTYPE = type, AMS_ID = partyId, BILL_NO = no
                }.SaveSPT();
            }
            // Listed by day, so all five bills are ticked.
            DayBook.fmDailyBill fm = new DayBook.fmDailyBill(true);
            forms.Add(fm);
            fm.Show();
            Find<CustomControl.MaskedDate>(fm, "dtDate").Value = Day.AddDays(1);
            // Loads the five bills.
            PressShow(fm);
            // Two seconds early, for the file time's precision.
            DateTime start = DateTime.Now.AddSeconds(-2);
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnPrint.PerformClick();
            // The print asks for the paper size. 8 inch is chosen here.
            fm.Controls.OfType<UcCommon.ucPaperSize>().Single().Btn8Inch.PerformClick();
            // After printing, each bill's print count reads 1.
            Assert.Equal(1, Convert.ToInt32(Rows(fm, "billNo", "P00041").Single().Cells["printCount"].Value));
            // Each bill's page is looked for by its serial number, with the spaces taken out.
            Assert.True(Printed(start, "SerialNo:P00041"));
            Assert.True(Printed(start, "SerialNo:P00042"));
            Assert.True(Printed(start, "SerialNo:P00043"));
            // The retail IGST bill's line has the IGST rate (12%) after the CGST + SGST one, as an
            // inter-state wholesale bill's has.
            Assert.True(Printed(start, "SerialNo:P00044", "0.0012.0012.00"));
            // The local retail bill's tax is summed as CGST and SGST, as a local wholesale bill's is.
            Assert.True(Printed(start, "SerialNo:P00045", "CGST@6%"));
        }

        [Fact]
        public void DailyBillsPartyWiseListsThePartysBillsOfThePeriod()
        {
            // Bills of one party.
            DayBook.fmDailyBillPartyWise fm = Show<DayBook.fmDailyBillPartyWise>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // The party is picked through the default search box.
            Pick(fm, "RAM");
            PressShow(fm);
            DataGridViewRow bill = Rows(fm, "billNo", "1").Single();
            // The bill's date as text.
            Assert.Equal("10/05/2025", bill.Cells["date"].Value);
            Assert.Equal(84m, Convert.ToDecimal(bill.Cells["billAmt"].Value));
            // The bill is on credit.
            Assert.Equal("CREDIT", bill.Cells["cr"].Value);

            // From the eleventh the bill is outside the period.
            SetDates(fm, new DateTime(2025, 5, 11), new DateTime(2025, 5, 31));
            PressShow(fm);
            // Not listed.
            Assert.Empty(Rows(fm, "billNo", "1"));
        }

        [Fact]
        public void ValuationAsOnDateValuesTheClosingStockAtLandingAndNetRate()
        {
            // Valued as on a given day.
            fmValuationAsOnDate fm = Show<fmValuationAsOnDate>();
            // The sale day, with the sale counted.
            Find<CustomControl.MaskedDate>(fm, "dtDate").Value = Day;
            PressShow(fm);
            // 10 bought, 3 sold and 1 free: 6 left at 22.40.
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // 10 − 3 − 1 = 6.
            Assert.Equal("6.0", row.Cells["close"].Value);
            // 6 at 22.40 = 134.40.
            Assert.Equal(134.40m, Convert.ToDecimal(row.Cells["value"].Value));
            // The grand total row is found by its label in the rate column.
            Assert.Equal("134.40", Rows(fm, "rate", "Grand Total").Single().Cells["value"].Value);

            // Without tax, and before the sale: all 10 at 20.
            Find<ComboBox>(fm, "cmbValuation").SelectedIndex = 1;
            // The day before the sale.
            Find<CustomControl.MaskedDate>(fm, "dtDate").Value = Day.AddDays(-1);
            PressShow(fm);
            row = Rows(fm, "pname", "CROCIN").Single();
            // All 10.
            Assert.Equal("10.0", row.Cells["close"].Value);
            // 10 at 20 = 200.
            Assert.Equal(200m, Convert.ToDecimal(row.Cells["value"].Value));

            // The company-wise summary values each company's closing stock at landing rate.
            fmValuationCompanyWiseSummary company = Show<fmValuationCompanyWiseSummary>();
            // The sale day again.
            Find<CustomControl.MaskedDate>(company, "dtDate").Value = Day;
            PressShow(company);
            // The maker's row holds the same 134.40.
            Assert.Equal(134.40m, Convert.ToDecimal(Find<DataGridView>(company, "gridMain").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["mfdName"].Value) == "GSK").Cells["value"].Value));
        }

        [Fact]
        public void OpeningValuationPdfTotalsEachGstRate()
        {
            // A year opening on 1 June opens with the 6 left on 31 May, at 20 without tax (12%
            // GST).
            clsStaticMember.STDT = new DateTime(2025, 6, 1);
            // The screen reads the year start from clsStaticMember.STDT, set before it opens.
            fmOpeingValuation fm = Show<fmOpeingValuation>();
            // The second valuation choice, without tax.
            Find<ComboBox>(fm, "cmbValuation").SelectedIndex = 1;
            PressShow(fm);
            // Set before the export, so the timer types this name into the PDF dialog.
            string file = pickFile = Path.Combine(Path.GetTempPath(), "opening-" + Guid.NewGuid() + ".pdf");
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnExport.PerformClick();
            fm.Controls.OfType<UcCommon.ucExport>().Single().BtnPdf.PerformClick();
            // Whitespace is removed so the checks below can match text the page lays out with
            // spaces.
            string text = string.Concat(ReportTests.PdfText(file).Where(c => !char.IsWhiteSpace(c)));
            File.Delete(file);
            // The opening is valued as on the day before the year start.
            Assert.Contains("ASON31/05/2025", text);
            Assert.Contains("CROCIN", text);
            // 6 at 20 = 120, under the 12% rate.
            Assert.Contains("TotalValue12%:120.00", text);
            // The 5% rate has nothing under it.
            Assert.Contains("TotalValue5%:0.00", text);
        }

        [Fact]
        public void PartyCompanyWiseSaleWithValueSumsEachPartysSaleWithOrWithoutGst()
        {
            // AMOUNT 84 and F_CGSTAMT 75 are set so the two choices show different values.
            clsQueryClass.ExcuteQuery("UPDATE SPT SET AMOUNT=84, F_CGSTAMT=75");
            DayBook.fmPartyComanyWiseSaleWithValue fm = Show<DayBook.fmPartyComanyWiseSaleWithValue>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // Loads the month's sales.
            PressShow(fm);
            // The first choice gives 75.
            Assert.Equal(75m, Convert.ToDecimal(Rows(fm, "pname", "RAM MEDICALS, MAIN ROAD").Single().Cells["amt"].Value));
            // The second choice gives 84.
            Find<ComboBox>(fm, "cmbSaleValue").SelectedIndex = 1;
            // A maker list that includes the product's maker.
            Find<TextBox>(fm, "txtMfd").Text = "SUN,GSK";
            PressShow(fm);
            // The party's row now shows 84.
            Assert.Equal(84m, Convert.ToDecimal(Rows(fm, "pname", "RAM MEDICALS, MAIN ROAD").Single().Cells["amt"].Value));
            // The grand total, as text.
            Assert.Equal("84.00", Find<Label>(fm, "lblGrandTotal").Text);

            // The bill is on credit: the cash sales leave it out.
            Find<ComboBox>(fm, "cmbCashCredit").SelectedIndex = 0;
            // Reloads with the first cash or credit choice selected, which the existing comment
            // names as cash sales.
            PressShow(fm);
            // With no rows, the screen shows its own notice instead.
            Assert.Contains("No Record Found On Given Search Option.", Notices(fm));
        }

        [Fact]
        public void SoldDealAndDiscountDetailsShowTheFreeAndTheDiscountGiven()
        {
            // Deals given on the month's sales.
            fmSoldDealDetail deal = Show<fmSoldDealDetail>();
            SetDates(deal, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(deal);
            DataGridViewRow line = Rows(deal, "billNo", "1").Single();
            // The sale rate of 25.
            Assert.Equal(25m, Convert.ToDecimal(line.Cells["rate"].Value));
            // The 1 free.
            Assert.Equal(1m, Convert.ToDecimal(line.Cells["free"].Value));
            // The free column's total.
            Assert.Equal(1m, Convert.ToDecimal(Rows(deal, "pname", "Total").Single().Cells["free"].Value));
            // Its Excel export (as its Excel button writes it) dates the bill 10 May.
            string file = Path.Combine(Path.GetTempPath(), "deal-" + Guid.NewGuid() + ".xlsx");
            // The Excel file is built here from the grid's data, as the screen's Excel button
            // builds it, and saved without the dialog.
            clsSaveFiles.saveExcel(new CSV.Inventory.clsSoldDealDetailCsv { BNAME_ID = 1, STDT = new DateTime(2025, 5, 1), ENDDT = new DateTime(2025, 5, 31), dtData = clsDataTableWork.GetDataTableFromGrid(Find<DataGridView>(deal, "gridMain")) }.genrateCsv(), file);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // The only date cell holds the bill's day.
                Assert.Equal(Day, book.Worksheet(1).CellsUsed().Single(c => c.DataType == ClosedXML.Excel.XLDataType.DateTime).GetDateTime());
            }
            File.Delete(file);

            // 5% off the 3 at 25: 3.75.
            clsQueryClass.ExcuteQuery("UPDATE SPT SET F_DISC=5");
            // The discount given on the month's lines.
            fmSoldDiscountDetail discount = Show<fmSoldDiscountDetail>();
            SetDates(discount, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            PressShow(discount);
            // 5% of 3 × 25 = 3.75.
            Assert.Equal(3.75m, Convert.ToDecimal(Rows(discount, "billNo", "1").Single().Cells["disAmt1"].Value));
            // The total row is found in the rate column.
            Assert.Equal(3.75m, Convert.ToDecimal(Rows(discount, "rate", "Total").Single().Cells["disAmt1"].Value));
        }

        [Fact]
        public void SoldDiscountDetailPrintsTheProductItsBillsAndTheTotal()
        {
            // 5% off the 3 at 25: 3.75.
            clsQueryClass.ExcuteQuery("UPDATE SPT SET F_DISC=5");
            // The same 5% discount, this time printed.
            fmSoldDiscountDetail fm = Show<fmSoldDiscountDetail>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // Loads the month.
            PressShow(fm);
            // Two seconds early, for the file time's precision.
            DateTime start = DateTime.Now.AddSeconds(-2);
            Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnPrint.PerformClick();
            // 12 inch paper.
            fm.Controls.OfType<UcCommon.ucPaperSize>().Single().Btn12Inch.PerformClick();
            // The product's heading, its bill and the total line.
            Assert.True(Printed(start, "SOLDDISCOUNT", "From:01/05/2025To31/05/2025", "ProductName:CROCIN", "RAMMEDICALS,MAINROAD", "Total"));
        }

        [Fact]
        public void SoldDiscountDetailReckonsTheDiscountOnWhatTheDealLeavesToPay()
        {
            // 5% off the 3 at 25 on a 20% deal: 5% of the 60 to pay.
            clsQueryClass.ExcuteQuery("UPDATE SPT SET F_DISC=5, F_QNT='20%'");
            // With a 20% deal, the 3 at 25 leave 75 × 0.8 = 60 to pay.
            fmSoldDiscountDetail fm = Show<fmSoldDiscountDetail>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // Loads with the 20% deal.
            PressShow(fm);
            // 5% of 60 = 3.00.
            Assert.Equal("3.00", Rows(fm, "billNo", "1").Single().Cells["disAmt1"].Value);

            // On a 2+1 deal 2 of the 3 are paid for: 5% of 50.
            clsQueryClass.ExcuteQuery("UPDATE SPT SET F_QNT='2+1'");
            // Reloads after the deal is changed to "2+1".
            PressShow(fm);
            // 2 paid for at 25 = 50, and 5% of that is 2.50.
            Assert.Equal("2.50", Rows(fm, "billNo", "1").Single().Cells["disAmt1"].Value);
        }

        [Fact]
        public void SpecialValuationMakesUpTheAmountAskedAtTheLandingRate()
        {
            // Made up as on the sale day.
            fmSpecialValuation fm = Show<fmSpecialValuation>();
            Find<CustomControl.MaskedDate>(fm, "dtDate").Value = Day;
            // The amount to reach.
            Find<TextBox>(fm, "txtAmount").Text = "500";
            // One product.
            Find<TextBox>(fm, "txtItemCount").Text = "1";
            // Builds the random quantities.
            PressShow(fm);
            // Random quantities of 1 to 9 at 22.40 are added until the value passes 500.
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // The landing rate of 22.40.
            Assert.Equal(22.40m, Convert.ToDecimal(row.Cells["rate"].Value));
            decimal value = Convert.ToDecimal(row.Cells["value"].Value);
            // The value is the quantity shown times the rate.
            Assert.Equal(22.40m * Convert.ToDecimal(row.Cells["close"].Value), value);
            // The last lot added is at most 9 units, so the value exceeds 500 by at most 9 × 22.40
            // = 201.60.
            Assert.InRange(value, 500.01m, 500m + 9 * 22.40m);
            // The grand total is the same value as text.
            Assert.Equal(value.ToString("0.00"), Rows(fm, "rate", "Grand Total").Single().Cells["value"].Value);
        }

        [Fact]
        public void PartyProductWiseSaleWithValueListsEachPartysProductsWithTheirTotal()
        {
            // AMOUNT is set to 75.
            clsQueryClass.ExcuteQuery("UPDATE SPT SET AMOUNT=75");
            fmPartyProductWiseSaleWithValue fm = Show<fmPartyProductWiseSaleWithValue>();
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // Loads the month.
            PressShow(fm);
            // One heading row for the party.
            Assert.Single(Rows(fm, "pname", "RAM MEDICALS, MAIN ROAD"));
            DataGridViewRow line = Rows(fm, "pname", "CROCIN").Single();
            // The product's line names its bill.
            Assert.Equal("1", line.Cells["billNo"].Value);
            Assert.Equal(3m, Convert.ToDecimal(line.Cells["qnt"].Value));
            // The line's amount.
            Assert.Equal(75m, Convert.ToDecimal(line.Cells["amt"].Value));
            // The party's total row is found in the qnt column.
            Assert.Equal(75m, Convert.ToDecimal(Rows(fm, "qnt", "Total").Single().Cells["amt"].Value));
        }

        [Fact]
        public void UptoDateStockPositionSplitsReceiptSaleAndClosing()
        {
            // The stock position as on a given day.
            fmUptoDateStockPosition fm = Show<fmUptoDateStockPosition>();
            // The sale day.
            Find<CustomControl.MaskedDate>(fm, "dtDate").Value = Day;
            PressShow(fm);
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // The 10 bought stand in the op column.
            Assert.Equal(10m, Convert.ToDecimal(row.Cells["op"].Value));
            // 3 sold + 1 free = 4.
            Assert.Equal(4m, Convert.ToDecimal(row.Cells["sale"].Value));
            // 10 − 4 = 6.
            Assert.Equal(6m, Convert.ToDecimal(row.Cells["close"].Value));

            // "Zero" keeps only products with nothing left.
            Find<ComboBox>(fm, "cmbType").SelectedIndex = 1;
            // Reloads with the second type selected.
            PressShow(fm);
            // The product still has 6, so it is not listed.
            Assert.Empty(Rows(fm, "pname", "CROCIN"));
        }
    
        [Fact]
        public void OrderMakingOrdersWhatTheDaysSoldBeyondTheStockAndLoadsTheSavedOrder()
        {
            // The batch came from the supplier SHIV PHARMA; 5 more sold on 20 May; DOLO (GSK, of
            // the PAIN division like CROCIN) was never bought.
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,A_NAME,A_ADR,A_CITY,IS_TCS,A_PAN,A_PONO,A_PODT,BAL_ID) VALUES(1,'SHIV PHARMA','GANDHI ROAD','KANPUR',0,'','','20250401'," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + ")");
            // The supplier's key, read by name.
            int supplier = clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='SHIV PHARMA'");
            // Every purchase line is moved to this supplier, so the batch counts as bought from
            // it.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET AMS_ID=" + supplier);
            // The product is put in the division shared with the second product below.
            clsQueryClass.ExcuteQuery("UPDATE PMS SET P_DIVISION='PAIN'");
            // A second product of the same maker and division, never bought.
            new PMS { M_ID = 1, P_NAME = "DOLO", P_PACKING = "15 TAB", F_MFD = "GSK", F_ORMFD = "GSK", P_DIVISION = "PAIN", F_IGST = 12, F_CGST = 6, F_SGST = 6, F_CASE = 1, F_PERBOX = 1, F_PERUNIT = 1 }.SavePMS();
            // Five more sold, so 8 in the 30 days and 1 left.
            new SPT
            {
                M_ID = 1, SBT_ID = sbt.ID, PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 5, F_QNT = "", F_RATE = 25, F_MRP = 30, F_DATE = new DateTime(2025, 5, 20), F_RECSTO = 1,
                F_STTYPE = 'F', CASH_CRDT = 'R', F_WHATTODO = clsSptEntryMember.F_WHATTODO_NORMAL, F_BILLTYPE = 'N', AMS_ID = partyId, BILL_NO = "1"
            }.SaveSPT();

            // This supplier's products only: 1 left against 8 sold in the 30 days, so 7 to order at
            // the last purchase rate of 22.40.
            question = "This Supplier Only?";
            // The screen asks whether to list this supplier's products only, and the timer answers
            // Yes.
            answerToQuestion = DialogResult.Yes;
            // No Show press here: picking the supplier fills the grid.
            fmOrderMaking fm = Show<fmOrderMaking>();
            // The 30 days are counted back from this date.
            Find<CustomControl.MaskedDate>(fm, "dtDate").Value = new DateTime(2025, 5, 30);
            Find<TextBox>(fm, "txtMfd").Text = "GSK";
            Find<TextBox>(fm, "txtDays").Text = "30";
            // The question box appears during the pick, and the timer answers it.
            Pick(fm, "SHIV", "txtPartyName");
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // The 3 first sold + the 5 more = 8.
            Assert.Equal("8.0", row.Cells["sale"].Value);
            // 6 − 5 = 1.
            Assert.Equal("1.0", row.Cells["clstock"].Value);
            // The last purchase's rate.
            Assert.Equal("22.40", row.Cells["rate"].Value);
            // 8 − 1 = 7.
            Assert.Equal(7m, Convert.ToDecimal(row.Cells["ordqnt"].Value));
            // The second product was never bought from this supplier, so it is left out.
            Assert.Empty(Rows(fm, "pname", "DOLO"));
            // 7 at 22.40 = 156.80.
            Assert.Equal("156.80", Find<Label>(fm, "lblTotal").Text);
            // The free quantity of the 30 days is read from their first day on: the 1 free of 10 May.
            Func<Form, object> freeInDays = f => ((clsOrderMakingExt)f.GetType().GetField("objExt", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).dtSptFqntNormalInDays.Rows[0]["F_QNT"];
            // The table read starts on the first of the 30 days. The sale day falls inside them,
            // so its 1 free is counted.
            Assert.Equal(1, Convert.ToInt32(freeInDays(fm)));

            // Saves the order.
            Find<Button>(fm, "btnSave").PerformClick();
            // One order row.
            DataRow saved = clsQueryClass.getDataTable("SELECT * FROM ORD").Rows.Cast<DataRow>().Single();
            Assert.Equal(7m, Convert.ToDecimal(saved["F_QTY"]));
            Assert.Equal(22.40m, Convert.ToDecimal(saved["F_RATE"]));
            // The order is made to the picked supplier.
            Assert.Equal(supplier, Convert.ToInt32(saved["AMS_ID"]));
            // The 30 days are saved with the order.
            Assert.Equal(30, Convert.ToInt32(saved["F_DAYS"]));
            // Its Excel export (what the Excel button writes to the file chosen).
            string file = Path.Combine(Path.GetTempPath(), "order-" + Guid.NewGuid() + ".xlsx");
            // The file is built from the saved order 1, of the normal type, as the Excel button
            // builds it, and written straight to the file.
            clsSaveFiles.saveExcel(new CSV.Inventory.clsOrderMakingCsv { BNAME_ID = 1, ORD_NO = 1, F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL }.genrateCsv(), file);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // The first worksheet.
                var sheet = book.Worksheet(1);
                // The supplier's name is in the sheet.
                Assert.Contains(sheet.CellsUsed(), c => c.GetString() == "SHIV PHARMA");
                var product = sheet.CellsUsed().Single(c => c.GetString() == "CROCIN");
                var caption = sheet.CellsUsed().Single(c => c.GetString() == "ORDER QUANTITY");
                // The cell where the product's row and the order quantity column cross holds 7.
                Assert.Equal(7m, sheet.Cell(product.Address.RowNumber, caption.Address.ColumnNumber).GetValue<decimal>());
            }
            // The temporary workbook is removed.
            File.Delete(file);

            // Order 1 typed again: every GSK product, the saved 7 on CROCIN.
            answerToQuestion = DialogResult.No;
            ((Button)fm.Controls.Find("btnPrintPnlNotPrint", true)[0]).PerformClick();
            // The order number is typed in.
            Find<TextBox>(fm, "txtOrderNumber").Text = "1";
            // Setting Text alone doesn't raise Validating, so the private handler is called with a
            // null sender.
            fm.GetType().GetMethod("txtOrderNumber_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { null, new System.ComponentModel.CancelEventArgs() });
            // The maker list is loaded back from the saved order.
            Assert.Equal("GSK", Find<TextBox>(fm, "txtMfd").Text);
            // The saved 7.
            Assert.Equal(7m, Convert.ToDecimal(Rows(fm, "pname", "CROCIN").Single().Cells["ordqnt"].Value));
            // With No answered, every product of the maker is listed, including the one never
            // bought, at a stock of 0.
            Assert.Equal("0.0", Rows(fm, "pname", "DOLO").Single().Cells["clstock"].Value);

            // Division-wise, the products of the PAIN division, saved as a division order.
            fmOrderMakingDevision division = Show<fmOrderMakingDevision>();
            // The same day as the order.
            Find<CustomControl.MaskedDate>(division, "dtDate").Value = new DateTime(2025, 5, 30);
            // The division's products.
            Find<TextBox>(division, "txtDivison").Text = "PAIN";
            // Over 30 days.
            Find<TextBox>(division, "txtDays").Text = "30";
            // The supplier is picked, and the grid fills.
            Pick(division, "SHIV", "txtPartyName");
            // The same 7 on the first product.
            Assert.Equal(7m, Convert.ToDecimal(Rows(division, "pname", "CROCIN").Single().Cells["ordqnt"].Value));
            // Nothing to order for the product never sold.
            Assert.Equal(0m, Convert.ToDecimal(Rows(division, "pname", "DOLO").Single().Cells["ordqnt"].Value));
            // The division screen reads the same free quantity.
            Assert.Equal(1, Convert.ToInt32(freeInDays(division)));
            // Saves the division order.
            Find<Button>(division, "btnSave").PerformClick();
            // The division order is saved with its own type, and its first line holds 7.
            Assert.Equal(7m, Convert.ToDecimal(clsQueryClass.getDataTable("SELECT F_QTY FROM ORD WHERE F_TYP='" + EntryStaticMember.clsOrdStaticMember.F_TYP_DIVISION + "'").Rows[0][0]));
            // Every box seen was the supplier question. No other box appeared.
            Assert.All(messages, m => Assert.Contains("This Supplier Only?", m));
        }

        [Fact]
        public void OrderMakingLoadsTheTypedOrderOfTheWorkingYear()
        {
            // Each year numbers its orders from 1: the other year's order 1 (M_ID 2, 15 days) was
            // saved before this year's order 1 (30 days).
            foreach (int year in new[] { 2, 1 })
            {
                // The other year's order is saved first, so it has the lower key. A load that took
                // the first row with the number would pick the wrong year.
                new ORD
                {
                    M_ID = year, BNAME_ID = 1, F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL, F_ORNO = 1, AMS_ID = partyId, PMS_ID = pmsId,
                    F_QTY = 7, F_DAYS = year == 1 ? 30 : 15, F_ORDATE = new DateTime(2025, 5, 30), F_FREE = "", F_REMARK = ""
                }.SaveORD();
            }
            // The screen opens in year 1, the year held in memory.
            fmOrderMaking fm = Show<fmOrderMaking>();
            // Order 1 typed.
            Find<TextBox>(fm, "txtOrderNumber").Text = "1";
            // The private Validating handler, called directly as in the test above.
            fm.GetType().GetMethod("txtOrderNumber_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { null, new System.ComponentModel.CancelEventArgs() });
            // This year's order, the one with 30 days.
            Assert.Equal("30", Find<TextBox>(fm, "txtDays").Text);
            // The other year's order is still there.
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM ORD WHERE M_ID=2"));
        }

        [Fact]
        public void ShortListIIIndentsWhatTheStockDaysNeedAtTheDaysSaleAndKeepsTheList()
        {
            // The last purchase's rate (F_STRATE) is 21.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_STRATE=21");
            // The short list screen.
            fmShortListII fm = Show<fmShortListII>();
            // Every product of the maker, not only the ones sold.
            Find<CheckBox>(fm, "chkSaleOnly").Checked = false;
            // Purchase detail shown.
            Find<CheckBox>(fm, "chkPurchaseDetail").Checked = true;
            // The grid fills when the maker box is validated. The private handler is called
            // directly, as there is no focus change.
            Action fill = () => fm.GetType().GetMethod("txtMfd_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { null, new System.ComponentModel.CancelEventArgs() });
            // The 3 sold in the last 3000 days, for 12000 days of stock: 12 needed, 10 in stock.
            Find<TextBox>(fm, "txtSaleDay").Text = "3000";
            // The stock days.
            Find<TextBox>(fm, "txtStockDays").Text = "12000";
            // The maker.
            Find<TextBox>(fm, "txtMfd").Text = "GSK";
            // Fills the list.
            fill();
            // One row for the product.
            DataGridViewRow row = Rows(fm, "pname", "CROCIN").Single();
            // This list shows the 10 bought as the stock.
            Assert.Equal(10m, Convert.ToDecimal(row.Cells["stock"].Value));
            // 12 needed − 10 = 2.
            Assert.Equal(2m, Convert.ToDecimal(row.Cells["indent"].Value));
            // Ticked for ordering.
            Assert.Equal(true, row.Cells["chk"].Value);
            // 2 at 21 = 42.
            Assert.Equal(42m, Convert.ToDecimal(row.Cells["estAmt"].Value));
            // The total label.
            Assert.Equal("42.00", Find<Label>(fm, "lblTotal").Text);

            // Saved, the list comes back on the next opening as the previous one.
            Find<Button>(fm, "btnSave").PerformClick();
            // Saving writes the list to ORDTEMP as a single row.
            DataRow saved = clsQueryClass.getDataTable("SELECT * FROM ORDTEMP").Rows.Cast<DataRow>().Single();
            // The indent of 2.
            Assert.Equal(2m, Convert.ToDecimal(saved["F_INDENT"]));
            // Marked to order.
            Assert.True(Convert.ToBoolean(saved["F_ORDER"]));
            // A second copy of the screen.
            fmShortListII again = Show<fmShortListII>();
            ((Button)again.Controls.Find("btnPrevious", true)[0]).PerformClick();
            // The previous list brings the row back.
            row = Rows(again, "pname", "CROCIN").Single();
            // The indent as saved.
            Assert.Equal(2m, Convert.ToDecimal(row.Cells["indent"].Value));
            // The estimate as saved.
            Assert.Equal(42m, Convert.ToDecimal(row.Cells["estAmt"].Value));

            // Another company's products leave it out; the sold products only take it whatever
            // the company.
            Find<TextBox>(fm, "txtMfd").Text = "SUN";
            // Refills with another maker.
            fill();
            // The product is left out.
            Assert.Empty(Rows(fm, "pname", "CROCIN"));
            // The sold-only choice.
            Find<CheckBox>(fm, "chkSaleOnly").Checked = true;
            // Refills.
            fill();
            // The product is back, whatever the maker.
            Assert.Equal(2m, Convert.ToDecimal(Rows(fm, "pname", "CROCIN").Single().Cells["indent"].Value));
            // Both boxes are set back as the test found them.
            Find<CheckBox>(fm, "chkSaleOnly").Checked = false;
            Find<CheckBox>(fm, "chkPurchaseDetail").Checked = false;
            // No box appeared throughout.
            Assert.Empty(messages);
        }

        [Fact]
        public void ShortListIIExcelHoldsTheListAndItsEstimate()
        {
            // The rate of 21.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_STRATE=21");
            // The short list screen.
            fmShortListII fm = Show<fmShortListII>();
            // Every product of the maker.
            Find<CheckBox>(fm, "chkSaleOnly").Checked = false;
            // Purchase detail shown.
            Find<CheckBox>(fm, "chkPurchaseDetail").Checked = true;
            // The 3 sold in the last 3000 days, for 12000 days of stock: 2 to order at 21.
            Find<TextBox>(fm, "txtSaleDay").Text = "3000";
            // The stock days.
            Find<TextBox>(fm, "txtStockDays").Text = "12000";
            // The maker.
            Find<TextBox>(fm, "txtMfd").Text = "GSK";
            // Fills, through the private Validating handler.
            fm.GetType().GetMethod("txtMfd_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { null, new System.ComponentModel.CancelEventArgs() });
            // Saving shows the order panel, whose Excel button is used next.
            Find<Button>(fm, "btnSave").PerformClick();
            // The order panel's Excel button, read back as rows.
            List<string> rows = ExcelRows(fm.Controls.OfType<UserCustomControl.ucOrderPrintPnl>().Single().BtnExcel);
            // The title carries today's date.
            Assert.Contains("Short List II As On " + DateTime.Now.ToString("dd/MM/yyyy"), rows);
            // The row starts with the tick, product, packing, stock 10 and indent 2, and holds the
            // estimate of 42.
            Assert.Contains(rows, r => r.StartsWith("True|CROCIN|15 TAB|10|2|") && r.Contains("|42|"));
            // The estimate row, with its arrow text.
            Assert.Contains("Estimated Amount :----> 42.00", rows);
            // The setting saved goes back to how it was.
            Find<CheckBox>(fm, "chkPurchaseDetail").Checked = false;
        }

        [Fact]
        public void CreditNoteDetail2ListsEachNoteWithItsTaxLocalOrInterState()
        {
            // Credit note 5 of 22 May for 2 returned from bill 1: 50 taxable at 6% + 6%.
            new RPT
            {
                // The note's amount is 56: 50 taxable plus 3 CGST and 3 SGST.
                M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2025, 5, 22), F_RPTNO = "R1", PMS_ID = pmsId, BAT_NO = "B1", S_QNT = 2, AMOUNT = 56, AMS_ID = partyId, F_RECSTO = 1,
                F_STAT = 'N', F_STHCHAR = 'U', F_REMARK = "", F_PINVNO = "", F_HSN = "", F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE,
                F_CRNOTE = 5, F_CRDATE = new DateTime(2025, 5, 22), F_INVNO = "1", F_INVDT = Day, F_GSTAMT = 50, F_CGSTRATE = 6, F_SGSTRATE = 6, F_CGST = 3, F_SGST = 3
            }.SaveRPT();
            // The credit note list.
            DayBook.fmCreditNoteDetail2 fm = Show<DayBook.fmCreditNoteDetail2>();
            // Over the month.
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // Loads.
            PressShow(fm);
            // Found by note number 5.
            DataGridViewRow note = Rows(fm, "cn", "5").Single();
            // The party's name alone, without the address.
            Assert.Equal("RAM MEDICALS", note.Cells["pname"].Value);
            // The note's date.
            Assert.Equal("22/05/2025", note.Cells["cndt"].Value);
            // The bill's date.
            Assert.Equal("10/05/2025", note.Cells["billdt"].Value);
            // The taxable value.
            Assert.Equal(50m, Convert.ToDecimal(note.Cells["taxval"].Value));
            // 6% + 6% = 12%.
            Assert.Equal(12m, Convert.ToDecimal(note.Cells["gstrate"].Value));
            // The SGST amount.
            Assert.Equal(3m, Convert.ToDecimal(note.Cells["sgst"].Value));
            // Its Excel export (what the Excel button writes from the grid to the file chosen).
            string file = Path.Combine(Path.GetTempPath(), "cn-" + Guid.NewGuid() + ".xlsx");
            // The file is built from the grid's data, as the screen's Excel button builds it, and
            // saved without the dialog.
            clsSaveFiles.saveExcel(new CSV.DayBook.clsCreditNoteDetail2Csv { BNAME_ID = 1, dtData = clsDataTableWork.GetDataTableFromGrid(Find<DataGridView>(fm, "gridMain")) }.genrateCsv(), file);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // The first worksheet.
                var sheet = book.Worksheet(1);
                // The party's row.
                int row = sheet.CellsUsed().Single(c => c.GetString() == "RAM MEDICALS").Address.RowNumber;
                // The cell under the CN DATE caption, on the party's row, holds the note's date as
                // a date.
                Assert.Equal(new DateTime(2025, 5, 22), sheet.Cell(row, sheet.CellsUsed().Single(c => c.GetString() == "CN DATE").Address.ColumnNumber).GetDateTime());
                // The SGST cell on the same row holds 3.
                Assert.Equal(3m, sheet.Cell(row, sheet.CellsUsed().Single(c => c.GetString() == "SGST").Address.ColumnNumber).GetValue<decimal>());
            }
            // The temporary workbook is removed.
            File.Delete(file);

            // Inter-state, the tax stands in one IGST column.
            Find<ComboBox>(fm, "cmbLocalExup").SelectedIndex = 1;
            // Reloads with the second choice, inter-state.
            PressShow(fm);
            // The local note shows 0 IGST.
            Assert.Equal(0m, Convert.ToDecimal(Rows(fm, "cn", "5").Single().Cells["igst"].Value));
            // Inter-state, the grid has no CGST column.
            Assert.False(Find<DataGridView>(fm, "gridMain").Columns.Contains("cgst"));

            // A period that starts after the note.
            SetDates(fm, new DateTime(2025, 5, 23), new DateTime(2025, 5, 31));
            // Reloads.
            PressShow(fm);
            // With nothing in the period, the screen shows its own notice.
            Assert.Contains("No Data Found.", Notices(fm));
            // No message box appeared.
            Assert.Empty(messages);
        }

        [Fact]
        public void CreditNoteDetail2ShowsTheRateOfANoteOfTwoLinesOnce()
        {
            // Credit note 6 for two lines returned from bill 1, both at 6% + 6%.
            foreach (string batch in new[] { "B1", "B2" })
            {
                // Two lines of note 6, each 25 taxable with 1.5 CGST and 1.5 SGST, in batches B1
                // and B2.
                new RPT
                {
                    M_ID = 1, BNAME_ID = 1, F_DATE = new DateTime(2025, 5, 22), F_RPTNO = "R2", PMS_ID = pmsId, BAT_NO = batch, S_QNT = 1, AMOUNT = 28, AMS_ID = partyId, F_RECSTO = 1,
                    F_STAT = 'N', F_STHCHAR = 'U', F_REMARK = "", F_PINVNO = "", F_HSN = "", F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE,
                    F_CRNOTE = 6, F_CRDATE = new DateTime(2025, 5, 22), F_INVNO = "1", F_INVDT = Day, F_GSTAMT = 25, F_CGSTRATE = 6, F_SGSTRATE = 6, F_CGST = 1.5m, F_SGST = 1.5m
                }.SaveRPT();
            }
            // The credit note list.
            DayBook.fmCreditNoteDetail2 fm = Show<DayBook.fmCreditNoteDetail2>();
            // Over the month.
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // Loads.
            PressShow(fm);
            // The two lines make one row.
            DataGridViewRow note = Rows(fm, "cn", "6").Single();
            // 25 + 25 = 50.
            Assert.Equal(50m, Convert.ToDecimal(note.Cells["taxval"].Value));
            // The rate is shown once as 12, not added up to 24.
            Assert.Equal(12m, Convert.ToDecimal(note.Cells["gstrate"].Value));
        }

        [Fact]
        public void ProductTypeWiseSaleListsTheSaleLinesOfTheTypeWithPartyAndDoctor()
        {
            // The parties in memory, as the main window loads them.
            new clsMdiLoad().fillAmsList();
            // The product's type is set to TABLET.
            clsQueryClass.ExcuteQuery("UPDATE PMS SET F_PDTYPE='TABLET'");
            // A doctor.
            DOCT doctor = new DOCT { NAME = "DR SHARMA" };
            // SaveDOCT returns the doctor's key, which is set on the bill.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_DOCT=" + doctor.SaveDOCT());
            // The product type screen.
            fmProductTypeWiseSale fm = Show<fmProductTypeWiseSale>();
            // Over the month.
            SetDates(fm, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // The product type.
            Find<TextBox>(fm, "txtProductType").Text = "TABLET";
            // Loads.
            PressShow(fm);
            // The bill's line.
            DataGridViewRow line = Rows(fm, "billNo", "1").Single();
            // The bill's date as text.
            Assert.Equal("10/05/2025", line.Cells["date"].Value);
            // The party's name, from the list loaded above.
            Assert.Equal("RAM MEDICALS", line.Cells["partyName"].Value);
            // The doctor on the bill.
            Assert.Equal("DR SHARMA", line.Cells["docName"].Value);
            // The product.
            Assert.Equal("CROCIN", line.Cells["pname"].Value);
            // The 3 sold.
            Assert.Equal(3m, Convert.ToDecimal(line.Cells["qnt"].Value));
            // Its Excel export (what the Excel button writes from the grid to the file chosen).
            string file = Path.Combine(Path.GetTempPath(), "type-" + Guid.NewGuid() + ".xlsx");
            // The file is built from the grid's data, as the Excel button builds it, and saved
            // without the dialog.
            clsSaveFiles.saveExcel(new CSV.Inventory.clsProductTypeWiseSaleCsv { BNAME_ID = 1, STDT = new DateTime(2025, 5, 1), ENDDT = new DateTime(2025, 5, 31), PD_TYPE = "TABLET", dtData = clsDataTableWork.GetDataTableFromGrid(Find<DataGridView>(fm, "gridMain")) }.genrateCsv(), file);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // The first worksheet.
                var sheet = book.Worksheet(1);
                // The doctor's row.
                int row = sheet.CellsUsed().Single(c => c.GetString() == "DR SHARMA").Address.RowNumber;
                // The cell under the quantity caption holds 3.
                Assert.Equal(3m, sheet.Cell(row, sheet.CellsUsed().Single(c => c.GetString() == "Qty.").Address.ColumnNumber).GetValue<decimal>());
                // The product type heading.
                Assert.Contains(sheet.CellsUsed(), c => c.GetString() == "Drug Group :-TABLET");
            }
            // The temporary workbook is removed.
            File.Delete(file);

            // Another type, which no product has.
            Find<TextBox>(fm, "txtProductType").Text = "SYRUP";
            // Reloads.
            PressShow(fm);
            // The bill's line is not listed.
            Assert.Empty(Rows(fm, "billNo", "1"));
            // The screen's own notice.
            Assert.Contains("No Record Found On Given Search Option.", Notices(fm));
            // No message box appeared.
            Assert.Empty(messages);
        }
}
}
