/*
 * Sends queued WhatsApp messages by driving WhatsApp Web in Chrome through Selenium.
 * starMessageing starts the browser, prepares an off-screen ledger grid and calls run. run walks
 * the unsent message queue, checks the login state, skips numbers already rejected and calls
 * SendMessage once per row per run. SendMessage opens a chat through the send URL and either
 * attaches a generated bill PDF, attaches a party ledger PDF built by fillGrid and showTotal,
 * attaches a configured image or sends the text alone. It then records either the sent date or the
 * invalid-number response. objMsz carries the current row between these steps, and the static
 * logininfo carries the login state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.DbClass;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using GstBilling.EntryStaticMember;
using System.Windows.Forms;
using GstBilling.MemoryTable;
using System.ServiceProcess;
using System.Threading;
using GstBilling.Printing;
using GstBilling.Printing.Reports;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.Converter;
using System.IO;
namespace GstBilling.WhatsApp
{
    class clsStartWpaSending
    {
        /// <summary>
        /// Holds the current message row: run loads it by ID, SendMessage and fillGrid read MOB,
        /// TYP, TXT and CRDT from it, and ModifyMSZ writes SNT_DT and RSP back to the queue.
        /// </summary>
        private MSZ objMsz = new MSZ();

        private SBT objSbt = new SBT();
        private FAT objFat = new FAT();

        /// <summary>
        /// Never shown on screen; it only collects the party ledger rows whose contents become the
        /// DataTable passed to the ledger printer.
        /// </summary>
        DataGridView gridMain = new DataGridView();

     
        /// <summary>
        /// Any exception in setup or in the whole run ends in the catch below, which waits five
        /// seconds and closes the browser if it was created.
        /// </summary>
        internal void starMessageing()
        {

            try
            {
                int id = -1;

                cService = ChromeDriverService.CreateDefaultService();
                cService.HideCommandPromptWindow = true;
                options = new ChromeOptions();
                options.AddArguments("chrome.switches", "--disable-extensions");

                // An empty SEESION_PATH starts Chrome with a fresh profile; otherwise the given
                // profile directory is reused, so an earlier WhatsApp Web login can carry over.
                if (clsWpaStaticMember.SEESION_PATH != "")
                {
                    options.AddArgument("--user-data-dir=" + clsWpaStaticMember.SEESION_PATH);
                }
                options.AddArgument("no-sandbox");

                driver = new ChromeDriver(cService, options);
                // The driver service's process ID is published through a static member so other
                // code can find this process.
                id = cService.ProcessId;
                clsWpaStaticMember.WHATSAPP_PROCESS_ID = id;



                // The columns must exist before run, because fillGrid and showTotal address cells
                // by the column names "date", "particular", "db", "cr" and "bal".
                gridColumn();
                run();
            }

            catch
            {
                Thread.Sleep(5000);
                if (driver != null)
                {
                    driver.Quit();
                }
            }
        }
        ServiceController sc = new ServiceController("HeyWhat");
        ManualResetEvent eventForConsoleStart = new ManualResetEvent(false);
        /// <summary>
        /// Mobile numbers found invalid during the current run; run recreates it, so rejections are
        /// not remembered between runs.
        /// </summary>
        List<string> lstInvalidNumber;
        ChromeDriver driver;
        ChromeOptions options;
        ChromeDriverService cService;
        void run()
        {
            lstInvalidNumber = new List<string>();
            // IDs already attempted in this run; HashSet.Add returns false for a repeat, which is
            // how isTried is set below.
            HashSet<int> lstTriedId = new HashSet<int>();
            DataTable dtParty = objMsz.SelectAllMSZ_Unsent();
            if (dtParty.Rows.Count > 0)
            {
                DataRow dr;
                // When logininfo is still "" or "NOTLOGIN", the page is moved to WhatsApp Web if
                // needed and the login is checked again; rows are processed only when the result
                // is "LOGIN".
                if (logininfo != "LOGIN")
                {
                    string text = driver.Url;
                    if (!text.Contains("web.whatsapp.com"))
                    {
                        driver.Navigate().GoToUrl("https://web.whatsapp.com");
                        Thread.Sleep(2000);
                    }
                    CheckLoggedIn();
                }
                if (logininfo == "LOGIN")
                {
                    for (int i = 0; i < dtParty.Rows.Count; i++)
                    {
                        dr = dtParty.Rows[i];
                        objMsz.ID = Convert.ToInt32(dr["ID"]);
                        objMsz.GetMSZDetailByID();
                        bool isInvalidchk = false;
                        bool isTried = !lstTriedId.Add(objMsz.ID);
                        // A row whose trimmed mobile matches a number rejected earlier in this run
                        // is marked invalid without opening a chat, e.g. a second queued message
                        // to a rejected number costs no navigation.
                        if (lstInvalidNumber != null)
                        {
                            for (int k = 0; k < lstInvalidNumber.Count; k++)
                            {
                                if (objMsz.MOB.Trim() == lstInvalidNumber[k].Trim())
                                {
                                    isInvalidchk = true;
                                    objMsz.SNT_DT = null;
                                    objMsz.RSP = clsWpaStaticMember.MSZ_RSP_INVALID_NO;
                                    objMsz.ModifyMSZ();
                                    break;
                                }
                            }
                        }

                        if (!isInvalidchk && !isTried)
                        {
                            SendMessage();
                        }

                        // When the last row is reached, the unsent queue is read again. If it
                        // still has rows not yet tried in this run, i is set to -1 so the loop's
                        // increment restarts it at 0. Rows already tried are skipped, and the
                        // loop ends when a re-read returns no untried rows.
                        if (i == dtParty.Rows.Count - 1)
                        {
                            dtParty = objMsz.SelectAllMSZ_Unsent();
                            if (dtParty.Rows.Cast<DataRow>().Any(r => !lstTriedId.Contains(Convert.ToInt32(r["ID"]))))
                            {
                                i = -1;
                            }
                        }
                    }
                    // The browser is closed only after every unsent row has been tried once in
                    // this run. A row that is still unsent stays in the queue.
                    Thread.Sleep(5000);
                    driver.Quit();
                }

            }

        }
         /// <summary>
         /// Static and shared by all instances; it starts as "" and is set to "LOGIN" or "NOTLOGIN"
         /// by CheckLoggedIn and SendMessage.
         /// </summary>
         public static string logininfo = "";
        public void CheckLoggedIn()
        {
            // Waits 20 seconds for the page to settle, then treats the absence of the element at
            // this XPath as logged in. If more than one element matches, SingleOrDefault throws,
            // and the caller's catch handles it.
            Thread.Sleep(20000);
            var isLoggedIn =
           driver
                .FindElements(By.XPath("//*[@id='app']/div/div/div[2]/div[1]/div/div[2]/div"))
                .SingleOrDefault();
            if (isLoggedIn == null)
            {
                logininfo = "LOGIN";
            }
            else
            {
                logininfo = "NOTLOGIN";
            }
        }



        private void SendMessage()
        {
            try
            {
                // Every FindElement and FindElements call below waits up to MSZ_INTERVAL seconds
                // for a match before FindElement throws or FindElements returns an empty list.
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(clsWpaStaticMember.MSZ_INTERVAL);
                var isLoggedIn =
                driver
                    .FindElements(By.XPath("//*[@id='app']/div/div/div[2]/div[1]/div/div[2]/div"))
                   .SingleOrDefault();
                // Uses the same XPath test as CheckLoggedIn: no match means the session is logged
                // in; a match sets logininfo to "NOTLOGIN" and leaves the row unsent.
                if (isLoggedIn == null)
                {
                    if (objMsz.TYP == clsMszStaticMember.TYP_BILL_WA)
                    {
                        // The number gets the prefix 91, and the chat box is pre-filled through
                        // the text parameter. Bill and ledger messages send a fixed caption
                        // because their TXT holds a record ID. Other messages send TXT itself,
                        // escaped so that "Hi there" becomes text=Hi%20there.
                        driver.Navigate().GoToUrl("https://web.whatsapp.com/send?phone=91" + objMsz.MOB + "&text=" + Uri.EscapeDataString("BILL"));
                    }
                    else if (objMsz.TYP == clsMszStaticMember.TYP_PARTY_LEDGER_WA)
                    {
                        driver.Navigate().GoToUrl("https://web.whatsapp.com/send?phone=91" + objMsz.MOB + "&text=" + Uri.EscapeDataString("PARTY LEDGER"));
                    }
                    else 
                    {
                        driver.Navigate().GoToUrl("https://web.whatsapp.com/send?phone=91" + objMsz.MOB + "&text=" + Uri.EscapeDataString(objMsz.TXT));
                    }
                     

                    IWebElement errorNumber = driver.FindElements(By.XPath("//*[@id=\"app\"]/div/span[2]/div/span/div/div/div/div/div/div[2]/div/div/div/div")).SingleOrDefault();
                    // The rejection is detected by searching the page source for WhatsApp's
                    // invalid-number message.
                    bool notNumber = driver.PageSource.ToString().Contains("Phone number shared via url is invalid.");
                    if (notNumber)
                    {
                        if (lstInvalidNumber != null)
                        {
                            // Remembering the number lets run mark later rows for the same mobile
                            // as invalid without navigating.
                            lstInvalidNumber.Add(objMsz.MOB);
                        }
                        objMsz.SNT_DT = null;
                        objMsz.RSP = clsWpaStaticMember.MSZ_RSP_INVALID_NO;
                        objMsz.ModifyMSZ();
                   }
                    else if (errorNumber != null)
                    {
                        // Only the dialog text is read here; neither SNT_DT nor RSP is written, so
                        // the row stays in the unsent queue.
                        string er1 = driver.FindElement(By.XPath("//*[@id=\"app\"]/div/span[2]/div/span/div/div/div/div/div/div[1]")).Text;

                    }
                    else
                    {
                        if (objMsz.TYP == clsMszStaticMember.TYP_BILL_WA)
                        {
                            // For bill messages TXT holds the sale bill ID, which is loaded so its
                            // BILL_NO can name the PDF.
                            objSbt.ID = Convert.ToInt32(objMsz.TXT);
                            objSbt.GetSBTDetailByID();
                            clsSalePrint p = new clsSalePrint();
                            StringBuilder sb = p.genratePrnSale(Convert.ToInt32(objMsz.TXT), clsStaticMember.PDF_SIZE, 0);
                            string f1 = Path.GetTempPath() + Guid.NewGuid().ToString() + ".PRN";
                            // Invalid file-name characters in the bill number are replaced by
                            // underscores, e.g. "A/12" splits into "A" and "12" and becomes
                            // A_12.PDF in the temp folder.
                            string f2 = Path.GetTempPath() + string.Join("_", objSbt.BILL_NO.Split(Path.GetInvalidFileNameChars())) + ".PDF";
                             File.WriteAllText(f1, sb.ToString(), Encoding.Unicode);
                             new clsPrnToPdf().startConvert(f1,f2 );
                             // Clicking the attach icon reveals the file input; sending a path to
                             // that input uploads the file without a file dialog, and the Send
                             // button then posts it.
                             driver.FindElement(By.CssSelector("span[data-icon='attach-menu-plus']")).Click(); /*use for attach*/
                            IWebElement flupld = driver.FindElement(By.XPath("//input[@accept='image/*,video/mp4,video/3gpp,video/quicktime']"));
                            flupld.SendKeys(f2);
                           driver.FindElement(By.XPath("//div[@aria-label=\"Send\"]")).Click();
                        
                        }
                        else if (objMsz.TYP == clsMszStaticMember.TYP_PARTY_LEDGER_WA)
                        {
                            // fillGrid also sets lblDebit, lblCredit and lblBalance through
                            // showTotal, so it must run before those fields are copied into the
                            // printer below.
                            fillGrid();
                            clsAmsMemory.getDetailById(Convert.ToInt32(objMsz.TXT));
                            // The fixed name means each ledger PDF overwrites the previous one in
                            // the temp folder.
                            string f2 = Path.GetTempPath()  + "Ledger.PDF";
                            clsLedgerBookDetailPrint p = new clsLedgerBookDetailPrint();
                            p.BNAME_ID = clsStaticMember.getFirmIdOfFirstPakaa();
                            p.STDT = clsStaticMember.STDT;
                            // The ledger runs from the financial-year start STDT up to the
                            // message's creation date, matching the range fillGrid queried.
                            p.ENDDT = objMsz.CRDT;
                            p.PAPER_SIZE = 12;
                            p.PARTY_NAME = clsAmsMemory.A_NAME;

                            
      

                                p.TOTAL_DEBIT = lblDebit;
                                p.TOTAL_CREDIT = lblCredit;
                                p.BALANCE = lblBalance;

                           
                            StringBuilder sb = new StringBuilder();
                            p.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                            sb.Append(p.genratePrn().ToString());
                            // Nothing is attached or sent when the generated PRN text is empty;
                            // the row is still marked sent below.
                            if (sb.Length > 0)
                            {
                                clsSaveFiles.savePdf(sb, f2);
                                driver.FindElement(By.CssSelector("span[data-icon='attach-menu-plus']")).Click(); /*use for attach*/
                                IWebElement flupld = driver.FindElement(By.XPath("//input[@accept='image/*,video/mp4,video/3gpp,video/quicktime']"));
                                flupld.SendKeys(f2);
                                driver.FindElement(By.XPath("//div[@aria-label=\"Send\"]")).Click();
                            }
                        }
                        else if ((clsWpaStaticMember.ATTCHED_IMG_1 != "") && (clsWpaStaticMember.ATTCHED_IMG_1 != "Add...") && (File.Exists(clsWpaStaticMember.ATTCHED_IMG_1)==true))
                        {
                            // Used only when an image path is configured, is not the literal
                            // "Add..." and exists on disk.
                            driver.FindElement(By.CssSelector("span[data-icon='attach-menu-plus']")).Click(); /*use for attach*/
                            IWebElement flupld = driver.FindElement(By.XPath("//input[@accept='image/*,video/mp4,video/3gpp,video/quicktime']"));
                            flupld.SendKeys(clsWpaStaticMember.ATTCHED_IMG_1);
                            driver.FindElement(By.XPath("//div[@aria-label=\"Send\"]")).Click();
                        }
                        else
                        {
                            //Click send button
                            driver.FindElement(By.XPath("//*[@id='main']/footer/div[1]/div/span[2]/div/div[2]/div[2]/button")).Click();
                        }
                        // Reached only when no exception was thrown; after a failure SNT_DT stays
                        // unset, so the row stays queued but is not retried in this run because
                        // its ID is already in lstTriedId.
                        objMsz.SNT_DT = DateTime.Now;
                        objMsz.ModifyMSZ();
                        Thread.Sleep(2000);
                        logininfo = "LOGIN";
                    }
                }
                else
                {
                    logininfo = "NOTLOGIN";
                }

            }
            catch (Exception ex)
            {

                // A missing element sends the browser back to the WhatsApp Web home page and
                // lengthens the implicit wait by one second; other errors leave the state
                // unchanged.
                if (ex.Message.Contains("no such element: Unable to locate element"))
                {
                    driver.Navigate().GoToUrl("https://web.whatsapp.com");
                    // The wait grows from 5 by one second per failure; past 120 it drops back,
                    // e.g. 121 is reset to 5 and then incremented to 6.
                    if (loginSecondWait > 120)
                    {
                        loginSecondWait = 5;
                    }
                    loginSecondWait++;

                    driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(loginSecondWait);
                }
                else if (ex.Message.Contains("no such window: target window already closed"))
                {
                }
                else if (ex.Message.Contains("timeout"))
                {
                }
            }

        }
        int loginSecondWait = 5;


        private void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("bal", "Balance");
            // Without this the grid would carry an empty new-row placeholder, and the row counts
            // and indexes used in fillGrid would be off by one.
            gridMain.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Rebuilds the ledger grid for the account code in TXT. The first row holds the opening
        /// balance and the second holds the balance as on STDT. One row follows per ledger entry,
        /// then a running balance is filled in. Any exception is shown in a message box and
        /// rethrown to SendMessage.
        /// </summary>
        private void fillGrid()
        {
            try
            {
                clsAmsMemory.getDetailById(Convert.ToInt32(objMsz.TXT));
                gridMain.Rows.Clear();
                objFat.A_CODE = Convert.ToInt32(objMsz.TXT);
                objFat.F_DATE = clsStaticMember.STDT;
                objFat.F_ENDDT = objMsz.CRDT;
                objFat.M_ID = clsStaticMember.M_ID;
                // The entry filter is passed as a quoted, comma-separated list. Which list is used
                // depends on whether the loaded account has a FIX_ID.
                if (clsAmsMemory.FIX_ID == null)
                {
                    objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";
                }
                else
                {
                    objFat.ENTRY = "'" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "'";
                }
                objFat.F_COMP = 'F';
                DataTable dt = objFat.getLadgerBook_Between_Date();



                // ENTRY is switched to the opening-balance code for the two balance queries,
                // overwriting the filter used for the ledger query above.
                objFat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
                decimal openingBal = objFat.getOpeingBalance_WithoutDate();

                decimal PreviousDebitAmt = 0;
                decimal PreviousCreditAmt = 0;
                objFat.ENTRY = clsFatStaticMember.OPENING_BALANCE;

                objFat.F_DATE = clsStaticMember.STDT;
                objFat.DBT_CDT = 'D';
                // The same query runs twice, first for debits and then for credits, by changing
                // only DBT_CDT.
                PreviousDebitAmt = objFat.getBalanceAsOnDateWithoutOpening();
                objFat.DBT_CDT = 'C';

                PreviousCreditAmt = objFat.getBalanceAsOnDateWithoutOpening();
                DataGridViewRow dr;



                // Row index 0 is always the opening balance and index 1 the as-on-date balance;
                // showTotal's skip count of 2 matches these two leading rows.
                gridMain.Rows.Add();
                int index = gridMain.Rows.Count - 1;

                dr = gridMain.Rows[index];
                dr.Cells["particular"].Value = "Opeing Balance For Financial Year " + clsStaticMember.ASSMENT_FROM_YEAR + " Is";
                // A negative opening balance is shown as a positive debit, e.g. -250 becomes
                // "250.00" under Debit; zero or positive goes under Credit.
                if (openingBal < 0)
                {
                    dr.Cells["db"].Value = (-openingBal).ToString("0.00");    
                }
                else
                {
                    dr.Cells["cr"].Value = openingBal.ToString("0.00");      
                }


                gridMain.Rows.Add();
                index = gridMain.Rows.Count - 1;
                dr = gridMain.Rows[index];
                dr.Cells["particular"].Value = "Balance As On Date " + clsStaticMember.STDT.ToString("dd/MM/yyyy");
                // The debit figure is negated for display, like the entry debits below, while the
                // credit figure is shown as returned.
                dr.Cells["db"].Value = (-PreviousDebitAmt).ToString("0.00");
                dr.Cells["cr"].Value = (PreviousCreditAmt).ToString("0.00");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    index = gridMain.Rows.Count - 1;
                    dr = gridMain.Rows[index];
                    DataRow dr1;
                    dr1 = dt.Rows[i];


                    dr.Cells["date"].Value = dr1["F_DATE"];
                    // The party's own name is removed from each particular, e.g. "Sale of <party
                    // name>" becomes "Sale ".
                    dr.Cells["particular"].Value = dr1["PARTICULAR"].ToString().Replace("of " + clsAmsMemory.A_NAME, "");
                    if (Convert.ToChar(dr1["DBT_CDT"]) == 'D')
                    {
                        dr.Cells["db"].Value = (-Convert.ToDecimal(dr1["AMOUNT"])).ToString("0.00");
                    }
                    else
                    {
                        dr.Cells["cr"].Value = Convert.ToDecimal(dr1["AMOUNT"]).ToString("0.00");
                    }
                }


                decimal grandTotal = 0;

                for (int a = 0; a < gridMain.Rows.Count; a++)
                {
                    dr = gridMain.Rows[a];
                    decimal debit = ((dr.Cells["db"].Value == null) ? 0 : Convert.ToDecimal(dr.Cells["db"].Value));
                    decimal credit = ((dr.Cells["cr"].Value == null) ? 0 : Convert.ToDecimal(dr.Cells["cr"].Value));
                    grandTotal += (debit - credit);
                    // Debits are stored negative in FAT and negated into the debit cells, so both
                    // columns hold positive figures. Adding debit minus credit gives a running
                    // total where a negative value means credit. For example, a debit stored as
                    // -100 shows as 100.00, giving a total of 100 and "100 DB"; a credit of 50
                    // then gives 50 and "50 DB".
                    dr.Cells["bal"].Value = grandTotal < 0 ? -grandTotal + " CR" : grandTotal + " DB";
                }
                showTotal();
            }
            catch (Exception ex)
            {
                // The rethrow lets SendMessage's catch see the failure; the message box still
                // appears first.
                MessageBox.Show(ex.ToString());
                throw;
            }



        }



        /// <summary>
        /// Filled by showTotal and copied into the ledger printer by SendMessage; each value is a
        /// text amount with two decimals.
        /// </summary>
        string lblDebit, lblCredit, lblBalance;

        /// <summary>
        /// Sums the debit and credit columns over all current rows, including the two balance rows,
        /// to set the three totals. It then appends a "Period Total" row that omits the leading
        /// balance rows. Because that row is added after the sums, it does not count toward them.
        /// </summary>
        private void showTotal()
        {
            decimal debit = 0;
            decimal credit = 0;

            debit = clsGridCalculation.ColumnValue(gridMain, "db");
            credit = clsGridCalculation.ColumnValue(gridMain, "cr");
            lblDebit = debit.ToString("0.00");
            lblCredit = credit.ToString("0.00");
            // More debit than credit gives a debit balance, e.g. debit 300 and credit 100 give
            // -200 and "200.00 DB"; credit 300 and debit 100 give "200.00 CR".
            decimal finalAmount = credit - debit;
            if (finalAmount < 0)
            {
                lblBalance= (-finalAmount).ToString("0.00") + " DB";
            }
            else if (finalAmount == 0)
            {
                // An even balance is written as "0.00 DB".
                lblBalance=(-finalAmount).ToString("0.00") + " DB";
            }
            else
            {
                lblBalance=finalAmount.ToString("0.00") + " CR";
            }

            debit = clsGridCalculation.ColumnValueSkipRow(gridMain, "db", 2);
            credit = clsGridCalculation.ColumnValueSkipRow(gridMain, "cr", 2);


            // The totals row gets no running balance, and because it is added before the grid is
            // converted, it appears in the printed ledger.
            gridMain.Rows.Add();
            DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];

            dr.Cells["particular"].Value = "Period Total";
            dr.Cells["db"].Value = debit.ToString("0.00");
            dr.Cells["cr"].Value = credit.ToString("0.00");


        }

    }
}
