using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Printing;
using Xunit;

namespace GstBilling.Tests
{
    // Reports and printing: the dot matrix codes the print classes write and laserPrint reads.
    public class ReportTests
    {
        [Fact]
        public void PageLengthCodesCarryNoFormFeedButTheFeedingOne()
        {
            // laserPrint ends a page at any line holding the form feed byte, so the codes that
            // set the page length at the top of a print must not hold it.
            Assert.DoesNotContain(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page6);
            Assert.DoesNotContain(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page8);
            Assert.DoesNotContain(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page12WithoutFeed);
            Assert.Contains(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page12Feed);
            Assert.StartsWith(clsDotMatrixCommand.escCNull, clsDotMatrixCommand.page6);
        }

        // Mono's print controllers want an installed printer, so a page is drawn the way a
        // controller draws it: PrintPage on a letter page with margins of 50.
        internal static PrintPageEventArgs DrawPage(PrintDocument pd, Graphics g)
        {
            PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), pd.DefaultPageSettings);
            typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pd, new object[] { e });
            return e;
        }

        [Fact]
        public void LaserPrintStartsANewPageAfterAFormFeed()
        {
            // The dot matrix text of a two page report, as the print classes build it.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(clsDotMatrixCommand.page6);
            sb.AppendLine(clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "FIRM" + clsDotMatrixCommand.bold_off);
            sb.AppendLine("Trial Balance");
            sb.AppendLine("1 Cash 100.00");
            sb.AppendLine(clsDotMatrixCommand.formfeed);
            sb.AppendLine("2 Bank 50.00");
            sb.Append(clsDotMatrixCommand.formfeed);

            PrintDocument pd = new laserPrint().PrintToLaser(sb, false);
            int pages = 0;
            using (Bitmap bmp = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PrintPageEventArgs e;
                do
                {
                    e = DrawPage(pd, g);
                    pages++;
                }
                while (e.HasMorePages && pages < 10);
            }
            Assert.Equal(2, pages);
        }

        [Fact]
        public void LaserPrintStartsANewPageWhenAOneSpaceLineFollowsTheFormFeed()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("FIRM");
            sb.AppendLine("1 Cash 100.00");
            sb.AppendLine(clsDotMatrixCommand.formfeed);
            sb.AppendLine(" ");
            sb.AppendLine("2 Bank 50.00");
            sb.Append(clsDotMatrixCommand.formfeed);
            PrintDocument pd = new laserPrint().PrintToLaser(sb, false);
            using (Bitmap bmp = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Assert.True(DrawPage(pd, g).HasMorePages);
                Assert.False(DrawPage(pd, g).HasMorePages);
            }
        }

        [Fact]
        public void LaserPrintDrawsATextOfOneLine()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Trial Balance 4321.00");
            using (Bitmap bmp = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bmp))
                Assert.False(DrawPage(new laserPrint().PrintToLaser(sb, false), g).HasMorePages);
        }

        [Fact]
        public void LaserPrintPrintsToTheVirtualPdfPrinter()
        {
            DateTime start = DateTime.Now.AddSeconds(-2);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(clsDotMatrixCommand.bold_on + "PRINTED FIRM" + clsDotMatrixCommand.bold_off);
            sb.AppendLine("Trial Balance 4321.00");
            PrintDocument pd = new laserPrint().PrintToLaser(sb, false);
            pd.Print();
            string text = Printed(start, "Trial Balance 4321.00");
            Assert.Contains("PRINTED FIRM", text);
            Assert.Contains("Trial Balance 4321.00", text);
        }

        // The text of the pages printed since start (waiting up to 30 s for one holding wanted):
        // scripts/printer.sh sets up CUPS with the cups-pdf printer as the default; a page
        // printed there lands as a PDF file in ~/PDF.
        internal static string Printed(DateTime start, string wanted)
        {
            string dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            string text = "";
            for (int i = 0; i < 150 && !text.Contains(wanted); i++)
            {
                System.Threading.Thread.Sleep(200);
                text = "";
                foreach (string f in System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir, "*.pdf") : new string[0])
                {
                    if (System.IO.File.GetLastWriteTime(f) >= start)
                        text += PdfText(f);
                }
            }
            return text;
        }

        // A PDF file's text, as pdftotext reads it.
        internal static string PdfText(string file)
        {
            var psi = new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }

    // The report jobs against the SQL Server replacement: a company database made from the
    // program's own scripts, a few entries, then each screen shown, its Show button pressed and
    // its rows, totals and printer text read.
    [Collection("Database")]
    public class ReportJobTests
    {
        private const string Db = "GSTTEST_REPORTS";
        private static bool created;
        private static readonly DateTime BillDate = new DateTime(2026, 5, 10);

        public ReportJobTests()
        {
            clsConMember.server = "127.0.0.1";
            clsConMember.security = false;
            clsConMember.id = "sa";
            clsConMember.password = "";
            if (!created)
            {
                clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
                // As clsCreateDb makes a company database.
                clsConMember.db = "MASTER";
                var server = clsConMgrSmo.GetServer();
                server.ConnectionContext.ExecuteNonQuery(Properties.Resources.GSTBILL_SCRIPT_ONLY.Replace("[GSTBILL]", "[" + Db + "]"));
                server.ConnectionContext.ExecuteNonQuery(Properties.Resources.GSTBILL_DATA_ONLY.Replace("[GSTBILL]", "[" + Db + "]"));
                clsConMember.db = Db;
                // The firm's licence dates, as the firm master saves them.
                clsQueryClass.ExcuteQuery("UPDATE BNAME SET N_NAME='SHREE MEDICOS',N_ADD='STATION ROAD',N_CITY='AGRA',N_DLVALID='20271231',R_DLVALID='20271231' WHERE ID=1");
                new clsMdiLoad().fillBal();
                int sd = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                int sc = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS);
                clsQueryClass.ExcuteQuery("INSERT INTO AMS(ID,M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,IS_ACT) VALUES(70001,1," + sd + ",'ALPHA STORES','MAIN ROAD','AGRA','1')");
                clsQueryClass.ExcuteQuery("INSERT INTO AMS(ID,M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,IS_ACT) VALUES(70002,1," + sc + ",'BETA PHARMA','MG ROAD','DELHI','1')");
                // Posted to the script's fixed accounts as the sale and purchase screens post
                // them, a negative amount a debit: a credit sale of 1180 to ALPHA (1000 at 18%:
                // 60026 and the CGST and SGST 9% accounts 60021, 60030), a purchase of 560 from
                // BETA (500 at 12%: 60012, 60020, 60029) and a cash sale of 100 at 0% (60023).
                foreach (string v in new[] { "70001,-1180,'RS'", "60026,1000,'RS'", "60021,90,'RS'", "60030,90,'RS'", "70002,560,'RP'", "60012,-500,'RP'", "60020,-30,'RP'", "60029,-30,'RP'", "60023,100,'CS'" })
                    clsQueryClass.ExcuteQuery("INSERT INTO FAT(M_ID,A_CODE,AMOUNT,ENTRY,F_DATE,F_COMP) VALUES(1," + v + ",'20260510','F')");
                // The bill: two items of two products, with the profit the sale saved.
                clsQueryClass.ExcuteQuery("INSERT INTO PMS(P_NAME,P_PACKING,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_MRP) VALUES('ZINCOVIT','15 TAB','APEX','APEX',90,100,120)");
                clsQueryClass.ExcuteQuery("INSERT INTO PMS(P_NAME,P_PACKING,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_MRP) VALUES('CALPOL','10 TAB','GSK','GSK',20,25,30)");
                clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,P_NAME,P_PACKING,F_MFD,F_RECSTO,F_STRATE,F_TRADE,F_CTRADE,F_MRP) VALUES(1,1,'ZINCOVIT','15 TAB','APEX',1,95,105,98,125)");
                clsQueryClass.ExcuteQuery("INSERT INTO PPT(M_ID,PMS_ID,P_NAME,P_PACKING,F_MFD,F_RECSTO,F_STRATE,F_TRADE,F_CTRADE,F_MRP) VALUES(1,2,'CALPOL','10 TAB','GSK',2,21,26,24,32)");
                clsQueryClass.ExcuteQuery("INSERT INTO PMS(P_NAME,P_PACKING,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_MRP) VALUES('DOLO','15 TAB','MICRO','MICRO',40,45,50)");
                clsQueryClass.ExcuteQuery("INSERT INTO SBT(M_ID,BNAME_ID,F_DATE,BILL_NO,AMS_ID,BIL_TOT_AM,F_TNETP,F_CANCEL) VALUES(1,1,'20260510','1',70001,1180,160,'0')");
                clsQueryClass.ExcuteQuery("INSERT INTO SPT(SBT_ID,F_DATE,PMS_ID,F_RECSTO,S_QNT,AMOUNT,F_NETP) VALUES(1,'20260510',1,1,10,1000,150)");
                clsQueryClass.ExcuteQuery("INSERT INTO SPT(SBT_ID,F_DATE,PMS_ID,F_RECSTO,S_QNT,AMOUNT,F_NETP) VALUES(1,'20260510',2,2,4,80,10)");
                created = true;
            }
            clsConMember.db = Db;
            clsStaticMember.M_ID = 1;
            clsStaticMember.STDT = new DateTime(2026, 4, 1);
            MdiLoad();
        }

        private static void MdiLoad()
        {
            clsMdiLoad load = new clsMdiLoad();
            load.fillFirmMain();
            load.fillBal();
            load.fillPrinterAll();
        }

        private static T Find<T>(Form fm, string name) where T : Control
        {
            return (T)fm.Controls.Find(name, true)[0];
        }

        private static string[] Column(DataGridView grid, string col)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        [Fact]
        public void TrialBalanceListsTheLedgersWithTheDebtorsAndCreditorsAsOneLineEach()
        {
            using (var fm = new Reports.fmTrialBalanceAsOnDate())
            {
                fm.Show();
                Find<CustomControl.MaskedDate>(fm, "dtDate").Value = new DateTime(2027, 3, 31);
                Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnShow.PerformClick();

                // The parties, the trading and tax accounts each on a line, and the cash.
                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(new[] { "Sundry Debtors", "Sundry Creditors" }, Column(grid, "particular").Take(2));
                Assert.Equal(new[] { "CGST 6% (12%) A/C,  30.00/", "CGST 9% (18%) A/C,  /90.00", "CGST+SGST 12% PURCHASE A/C,  500.00/", "CGST+SGST 18% SALE A/C,  /1000.00",
                    "Cash In Hand 100.00/", "GST 0% SALE A/C,  /100.00", "SGST 6% (12%) A/C,  30.00/", "SGST 9% (18%) A/C,  /90.00", "Sundry Creditors /560.00", "Sundry Debtors 1180.00/" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["particular"].Value + " " + r.Cells["db"].Value + "/" + r.Cells["cr"].Value).OrderBy(l => l, StringComparer.Ordinal));
                Assert.Equal("1840.00", Find<Label>(fm, "lblDebit").Text);
                Assert.Equal("1840.00", Find<Label>(fm, "lblCredit").Text);

                fm.setDataToPrintClass(8);
                string prn = fm.objPrint.genratePrn().ToString();
                Assert.Contains("Trial Balance As On 31/03/2027", prn);
                Assert.Contains("TOTAL".PadRight(54) + "1840.00".PadLeft(15) + "1840.00".PadLeft(15), prn);
            }
        }

        [Fact]
        public void SundryDebtorsListShowsWhatEachDebtorOwesOnTheDate()
        {
            using (var fm = new Reports.fmSundryDebitorList())
            {
                fm.Show();
                Find<CustomControl.MaskedDate>(fm, "dtDate").Value = new DateTime(2027, 3, 31);
                Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnShow.PerformClick();

                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(new[] { "ALPHA STORES, MAIN ROAD, AGRA" }, Column(grid, "particular"));
                Assert.Equal(new[] { "1180.00" }, Column(grid, "db"));

                // Before the sale there is nothing to list.
                Find<CustomControl.MaskedDate>(fm, "dtDate").Value = new DateTime(2026, 5, 9);
                fm.fillGrid();
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void ProductWiseGpGivesEachProductsSaleProfitAndPercent()
        {
            using (var fm = new Reports.fmProductWiseSaleWithGP())
            {
                fm.Show();
                Find<CustomControl.MaskedDate>(fm, "dtStdt").Value = new DateTime(2026, 4, 1);
                Find<CustomControl.MaskedDate>(fm, "dtEndDt").Value = new DateTime(2027, 3, 31);
                Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnShow.PerformClick();

                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(new[] { "CALPOL", "ZINCOVIT" }, Column(grid, "pname"));
                Assert.Equal(new[] { "80.00", "1000.00" }, Column(grid, "value"));
                Assert.Equal(new[] { "10.00", "150.00" }, Column(grid, "profit"));
                Assert.Equal(new[] { "12.50", "15.00" }, Column(grid, "percent"));
                Assert.Equal("1080.00", Find<Label>(fm, "lblTotalValue").Text);
                Assert.Equal("160.00", Find<Label>(fm, "lblTotalProfit").Text);
                Assert.Equal("14.81", Find<Label>(fm, "lblTotalPercent").Text);

                fm.setDataToPrintClass(12);
                Assert.Contains("ZINCOVIT", fm.objPrint.genratePrn().ToString());
            }
        }

        [Fact]
        public void ProductListingTakesTheRatesOfTheLastBatchElseTheMasters()
        {
            using (var fm = new Listing.fmProductListing())
            {
                fm.Show();
                Find<CustomControl.CustomComboBox>(fm, "cmbType").SelectedIndex = 1;
                Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnShow.PerformClick();

                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(new[] { "CALPOL", "DOLO", "ZINCOVIT" }, Column(grid, "pname"));
                // DOLO was never bought, so its rates are the master's, its trade rate standing
                // for the D.Trade.
                Assert.Equal(new[] { "24.00", "45.00", "98.00" }, Column(grid, "dtrade").Select(v => Convert.ToDecimal(v).ToString("0.00")));
                Assert.Equal(new[] { "32.00", "50.00", "125.00" }, Column(grid, "mrp").Select(v => Convert.ToDecimal(v).ToString("0.00")));
                Assert.Equal("3", Find<Label>(fm, "lblCount").Text);
            }
        }

        [Fact]
        public void ListOfAccountExcelWritesTheXmlFileNamedInItsDialog()
        {
            // Its save dialog asks for an XML file: the workbook is written under that name.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "accounts-" + Guid.NewGuid() + ".xml");
            using (var boxes = new MessageBoxWatch { PickFile = file })
            using (var fm = new Listing.fmListOfAccount())
            {
                fm.Show();
                Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnShow.PerformClick();
                Find<UserCustomControl.ucReportButton>(fm, "pnlReportBtn").BtnExport.PerformClick();
                fm.Controls.OfType<UcCommon.ucExport>().Single().BtnExcel.PerformClick();
                Assert.Empty(boxes.Texts);
            }
            using (var stream = System.IO.File.OpenRead(file))
            using (var book = new ClosedXML.Excel.XLWorkbook(stream))
            {
                Assert.Contains(book.Worksheet(1).CellsUsed(), c => c.GetString() == "ALPHA STORES");
            }
            System.IO.File.Delete(file);
        }

        [Fact]
        public void WriteToLedgerSavesAPaymentAsADebitOfTheParty()
        {
            using (var fm = new List.fmWriteToLedger())
            {
                fm.Show();
                fm.DtDate.Value = new DateTime(2026, 6, 1);
                fm.BtnShow.PerformClick();
                Find<ComboBox>(fm, "cmbParty").SelectedValue = 70001;
                Find<ComboBox>(fm, "cmbType").SelectedItem = List.fmWriteToLedger.TYPE_PAYMENT;
                Find<TextBox>(fm, "txtAmount").Text = "250";
                Find<Button>(fm, "btnSave").PerformClick();

                DataGridView grid = Find<DataGridView>(fm, "gridMain");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(-250m, Convert.ToDecimal(grid.Rows[0].Cells["AMOUNT"].Value));
                Assert.Equal("To Cash", grid.Rows[0].Cells["PARTICULAR"].Value);
                Assert.Equal("-250.00", Find<Label>(fm, "lblTotal").Text);
            }
        }
    }
}
