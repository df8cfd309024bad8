/*
 * Runs one-off database checks and repairs from the buttons of a Windows Forms maintenance form,
 * sending SQL strings built by concatenation to clsQueryClass. Some handlers only report rows that
 * do not pair up between tables (PPT against RPT, RPT against PPT, FAT rows against the FAT IDs
 * they point to). Others delete or rebuild FAT rows from SBT or PIT records, or export a table's
 * rows to XML or text and replay such a file as INSERT statements. The year-transfer handler
 * switches the static clsConMember.db between the current and next-year database names, so each
 * load and save in it depends on that value being set just before the call. Several buttons only
 * open other repair forms as MDI children of this form's parent.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using System.IO;
using GstBilling.YearTransfer;

namespace GstBilling.DatabaseTools
{
    public partial class fmDbTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bill record shared by addLessCreateR and fatSaveCreditBillAddLess: the first loads each
        /// bill into it and the second reads the loaded values, so it must be loaded before
        /// fatSaveCreditBillAddLess runs. button61_Click assigns a new instance to it.
        /// </summary>
        private SBT objSbt = new SBT();
        /// <summary>
        /// FAT record that fatSaveCreditBillAddLess fills and saves twice per bill; values assigned
        /// for the first save stay on the object for the second.
        /// </summary>
        private FAT objFat = new FAT();
        private PMS objPms = new PMS();
        /// <summary>
        /// Tells fmBetweenDate_FormClosed which action the date dialog was opened for; only the
        /// value 1, set by button63_Click_1, leads to addLessCreateR.
        /// </summary>
        private int callingVal;
        /// <summary>
        /// Most recent date dialog opened by showBetweenDateFm; its IsContinue, STDT and ENDDT are
        /// read after it closes.
        /// </summary>
        private fmBetweenDate fmBetweenDate;
        /// <summary>
        /// Busy overlay, shown only while button8_Click runs.
        /// </summary>
        private UcDisplay.ucWaitPanel pnlWait;
        // The folder of the .dbf files that DataSetIntoDBF writes.
        private string path = "C:\\INV\\";

        public fmDbTool()
        {
            InitializeComponent();
            // The panel is added to this form's controls and hidden at once, so it stays invisible
            // until button8_Click shows it and brings it to the front.
            pnlWait = new UcDisplay.ucWaitPanel();
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }

        /// <summary>
        /// Collects the ID of each PPT row of the unsaleable fresh-goods return kind, dated on or
        /// after clsStaticMember.STDT, whose F_RECSTO does not match exactly one RPT row, and
        /// offers to save the list as a text file.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            StringBuilder str = new StringBuilder();

            DataTable dt = clsQueryClass.getDataTable
                    ("SELECT  * FROM PPT WHERE F_NORMAL='" + clsPptEntryMember.F_NORMAL_UNSALEBLE_FRESH_GOODS_RET + "' " +
                     "AND F_RECDT>='" + clsStaticMember.STDT + "' ");

            for (int i = 0; i < dt.Rows.Count; i++)
            {

                DataTable dt2 = clsQueryClass.getDataTable("SELECT * FROM RPT WHERE F_RECSTO='" + dt.Rows[i]["F_RECSTO"] + "'");

                // Both zero matches and two or more matches are listed, since only a one-to-one
                // match passes.
                if (dt2.Rows.Count != 1)
                {
                    str.AppendLine("PPT ID=" + dt.Rows[i]["ID"].ToString());
                }
            }

            // With nothing to report no dialog opens; cancelling the dialog drops the list without
            // any message.
            if (str.Length > 0)
            {
                SaveFileDialog savDia = new SaveFileDialog();
                savDia.Filter = clsFileFilter.TextFile;
                if (savDia.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    File.WriteAllText(savDia.FileName, str.ToString());
                }
            }
            else
            {
                MessageBox.Show("No Record Found....");
            }

        }

        /// <summary>
        /// Reverse check of button50_Click: each RPT row with F_STAT 'F' from STDT on whose
        /// F_RECSTO matches other than exactly one PPT row gets its own message box with the PPT
        /// count found, and the run ends with the OK message in every case.
        /// </summary>
        private void button51_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM RPT WHERE F_STAT='F' AND F_DATE>='" + clsStaticMember.STDT + "' ");

            for (int i = 0; i < dt.Rows.Count; i++)
            {

                DataTable dt2 = clsQueryClass.getDataTable("SELECT * FROM PPT WHERE F_RECSTO='" + dt.Rows[i]["F_RECSTO"] + "'");

                if (dt2.Rows.Count != 1)
                {
                    MessageBox.Show("RPT ID=" + dt.Rows[i]["ID"].ToString() + " PPT ROWS=" + dt2.Rows.Count);
                }
            }

            MessageBox.Show("OK....");
        }

        /// <summary>
        /// After a confirmation whose default button is No, deletes the plain-purchase PIT rows
        /// whose F_RECDT lies in the range of the two date pickers, together with their FAT rows.
        /// </summary>
        private void button52_Click(object sender, EventArgs e)
        {

            DialogResult Dr = System.Windows.Forms.MessageBox.Show("Are you sure?",
                   "Confirm", MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (Dr == System.Windows.Forms.DialogResult.Yes)
            {
                // BETWEEN includes both ends of the picker range.
                DataTable dt = clsQueryClass.getDataTable("SELECT * FROM PIT WHERE F_BILLTYPE='" + clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE + "' AND (F_RECDT BETWEEN '" + dtStdtPlain.Value.Date + "' AND '" + dtEndDtPlain.Value.Date + "')");

                // This local objFat hides the field of the same name, so the loop leaves the field
                // used by fatSaveCreditBillAddLess untouched.
                FAT objFat = new FAT();
                PIT objPit = new PIT();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The query result is only used for IDs; each PIT row is reloaded in full
                    // before its values are read.
                    objPit.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                    objPit.GetPITDetailByID();


                    objFat.F_DATE = objPit.F_RECDT.Date;
                    objFat.V_NO = objPit.AMS_ID;

                    // F_CACR 'R' selects the credit-purchase entry; every other value, not only a
                    // cash code, falls to cash purchase.
                    if (objPit.F_CACR == 'R')
                    {
                        objFat.ENTRY = clsFatStaticMember.CREDIT_PURCHASE;
                    }
                    else
                    {
                        objFat.ENTRY = clsFatStaticMember.CASH_PURCHASE;
                    }

                    objFat.F_COMP = objPit.F_STTYPE;
                    objFat.F_BDATE = objPit.INV_DATE.Date;
                    objFat.F_BILLNO = objPit.INVOICE_NO;
                    objFat.F_CONTROL = objPit.ID;
                    objFat.REF_NO = clsFatStaticMember.REF_NO_PLAIN_PURCHASE;

                    // The FAT values set above come from the loaded PIT row, and the FAT delete is
                    // called before the PIT row itself is deleted.
                    objFat.DeleteFat_PlainPurchase();
                    objPit.DeletePIT();
                }

                MessageBox.Show("Sucessfull.");
            }


        }

        private void button53_Click(object sender, EventArgs e)
        {
            // Opens the repair form as an MDI child of this form's parent; the other buttons that
            // only open a form follow the same pattern.
            new fmSptWrongCalculation() { MdiParent = this.MdiParent }.Show();
        }

        private void button55_Click(object sender, EventArgs e)
        {
            new fmTrialWrongEntry() { MdiParent = this.MdiParent }.Show();
        }

        private void button8_Click(object sender, EventArgs e)
        {

            // Refresh paints the wait panel before the long loop below holds the UI thread.
            pnlWait.Show();
            pnlWait.BringToFront();
            this.Refresh();
            //current year m_id
            clsStaticMemberYT_Split.M_ID_CURRENT = clsStaticMember.M_ID;
            // The flag stays true from here until the line after the copy loop, the only place it
            // is cleared.
            clsStaticMember.IS_YT_INPROCESS = true;

            // The current database name is kept so the loop can switch back to it for every read.
            clsStaticMemberYT_Split.DATA_BASE_CURRENT = clsConMember.db;

            //next acadmic data
            clsAcadmic objAc = new clsAcadmic();
            objAc.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
            objAc.GetAcdmicById();

            // M_MIC must hold two numbers joined by '-'; each is raised by one, e.g. '10-11' gives
            // year1 11, year2 12 and the name MAIN_11_12. A value without '-' or with non-numeric
            // parts throws here.
            string[] strMic = objAc.M_MIC.Split('-');
            int year1 = Convert.ToInt32(strMic[0]) + 1;
            int year2 = Convert.ToInt32(strMic[1]) + 1;

            clsStaticMemberYT_Split.DATA_BASE_NEXT = "MAIN_" + year1 + "_" + year2;

            //changing database name
            clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;

            objAc = new clsAcadmic();
            //getting max id
            objAc.M_ID = objAc.getMaxId();
            objAc.GetAcdmicById();

            //changing to next acadmic
            objAc.M_MIC = year1 + "-" + year2;
            // Dates are parsed day-first, so the year runs from 1 April of year1 to 31 March of
            // year2.
            objAc.M_STDT = clsDate.getDateFormStr_British("01/04/" + year1);
            objAc.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + year2);

            //assiging to static
            clsStaticMemberYT_Split.M_ID_NEXT = objAc.M_ID;
            clsStaticMemberYT_Split.STDT_NEXT = objAc.M_STDT;
            clsStaticMemberYT_Split.ENDDT_NEXT = objAc.M_ENDDT;

            //****************SPT******************
            clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            SPT objSpt = new SPT();
            DataTable dtSpt = objSpt.selectAll();
            // The copy starts only after this row-count box is closed.
            MessageBox.Show(dtSpt.Rows.Count.ToString());
            for (int i1 = 0; i1 < dtSpt.Rows.Count; i1++)
            {
                // Reset on every pass because the previous pass ended with the next-year database
                // selected for its save.
                clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                objSpt.ID = Convert.ToInt32(dtSpt.Rows[i1]["ID"]);
                objSpt.GetSPTDetailByID();

                // Copies are saved with SBT_ID cleared.
                objSpt.SBT_ID = null;
                clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                // With the next-year name selected the save goes to that database; the
                // current-year row stays where it is.
                objSpt.SaveSPT();
            }
            clsStaticMember.IS_YT_INPROCESS = false;
            // clsConMember.db is left on the next-year database name after the loop.
            MessageBox.Show("Successfull, Please Restart Program");
            pnlWait.Hide();



        }

        /// <summary>
        /// Writes every FAT row of the picked date as one INSERT statement per line, the
        /// line-per-statement form that button26_Click replays.
        /// </summary>
        private void button18_Click_1(object sender, EventArgs e)
        {
            // Value.Date drops the picker's time, so the query compares against midnight of the
            // picked day.
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM FAT WHERE F_DATE='" + this.dtFatDate.Value.Date + "'");

            DataRow dr;

            StringBuilder str = new StringBuilder();
            for (int i1 = 0; i1 < dt.Rows.Count; i1++)
            {
                dr = dt.Rows[i1];
                // Nullable columns get the marker nullmark0000, which after quoting is swapped for
                // a bare null; PARTICULAR and F_BILLNO have their single quotes doubled.
                string VNo = (dr["V_NO"] == DBNull.Value) ? "nullmark0000" : dr["V_NO"].ToString();
                string ACode = (dr["A_CODE"] == DBNull.Value) ? "nullmark0000" : dr["A_CODE"].ToString();
                string Particular = (dr["PARTICULAR"] == DBNull.Value) ? "nullmark0000" : dr["PARTICULAR"].ToString().Replace("'", "''");
                string BDate = (dr["F_BDATE"] == DBNull.Value) ? "nullmark0000" : dr["F_BDATE"].ToString();
                string BillNo = (dr["F_BILLNO"] == DBNull.Value) ? "nullmark0000" : dr["F_BILLNO"].ToString().Replace("'", "''");
                string GID = (dr["GID"] == DBNull.Value) ? "nullmark0000" : dr["GID"].ToString();
                string ReconC = (dr["F_RECONC"] == DBNull.Value) ? "nullmark0000" : dr["F_RECONC"].ToString();
                string ReffNo = (dr["REF_NO"] == DBNull.Value) ? "nullmark0000" : dr["REF_NO"].ToString();
                string Control = (dr["F_CONTROL"] == DBNull.Value) ? "nullmark0000" : dr["F_CONTROL"].ToString();

                // ID is left out of the column list; F_DATE, ENTRY, DBT_CDT, AMOUNT, F_COMP and
                // M_ID are written quoted with no null marker.
                str.AppendLine("INSERT INTO FAT " +
                               "(F_DATE,V_NO,A_CODE,[ENTRY],PARTICULAR,DBT_CDT,AMOUNT,F_COMP,F_BDATE,F_BILLNO," +
                               "F_CONTROL,REF_NO,F_RECONC,M_ID,GID) " +
                               "VALUES " +
                               "('" + dr["F_DATE"] + "','" + VNo + "','" + ACode + "','" + dr["ENTRY"] + "'," +
                               "'" + Particular + "','" + dr["DBT_CDT"] + "','" + dr["AMOUNT"] + "','" + dr["F_COMP"] + "'," +
                               "'" + BDate + "','" + BillNo + "','" + Control + "','" + ReffNo + "','" + ReconC + "'," +
                               "'" + dr["M_ID"] + "','" + GID + "')");
            }

            // No filter is set, and cancelling writes nothing and shows nothing.
            SaveFileDialog savFile = new SaveFileDialog();
            if (savFile.ShowDialog() == DialogResult.OK)
            {
                // The replace includes the quotes, e.g. ,'nullmark0000', becomes ,null, so the
                // column gets SQL null rather than the text.
                str.Replace("'nullmark0000'", "null");
                File.WriteAllText(savFile.FileName, str.ToString());
                MessageBox.Show("OK....");
            }
        }

        private void button26_Click(object sender, EventArgs e)
        {
            OpenFileDialog opFile = new OpenFileDialog();
            if (opFile.ShowDialog() == DialogResult.OK)
            {

                // Every line, blank ones included, is sent as a separate query, so each statement
                // must fit on one line; return values are not checked before the final message.
                string[] str = File.ReadAllLines(opFile.FileName);

                foreach (string tr in str)
                {
                    clsQueryClass.ExcuteQuery(tr);
                }

                MessageBox.Show("OK....");
            }
        }

        private void button28_Click(object sender, EventArgs e)
        {
            new fmBillTypeChange() { MdiParent = MdiParent }.Show();
        }

        private void button29_Click_1(object sender, EventArgs e)
        {
            new fmRptPptPmsIdNotSameButRecstoSame() { MdiParent = MdiParent }.Show();
        }

        private void button33_Click_1(object sender, EventArgs e)
        {
            new fmDptPptPmsIdNotSameButRecstoSame() { MdiParent = MdiParent }.Show();
        }

        /// <summary>
        /// For each distinct F_CONTROL on FAT rows with ENTRY 'CH', DBT_CDT 'C' and REF_NO
        /// 'RTGS_PD', looks for a FAT row with that ID and shows one message per ID not found; when
        /// all are found, or there are no such rows, nothing is shown.
        /// </summary>
        private void button48_Click_1(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT DISTINCT F_CONTROL FROM FAT WHERE ENTRY='CH' " +
                                                      "AND DBT_CDT='C' AND REF_NO='RTGS_PD' ");
            if (dt.Rows.Count > 0)
            {
                for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                {
                    if (clsQueryClass.getDataTable("SELECT * FROM FAT WHERE ID='" + dt.Rows[i1]["F_CONTROL"] + "'").Rows.Count == 0)
                    {
                        MessageBox.Show("Bank Fat ID " + dt.Rows[i1]["F_CONTROL"].ToString() + " Not Found...");
                    }
                }
            }
        }

        private void button49_Click(object sender, EventArgs e)
        {
            new fmPurchaseStateChange() { MdiParent = MdiParent }.Show();
        }

        private void button56_Click(object sender, EventArgs e)
        {
            new fmSaleStateChange() { MdiParent = MdiParent }.Show();
        }

        private void button57_Click(object sender, EventArgs e)
        {
            new fmOldSptMasterChage() { MdiParent = MdiParent }.Show();
        }

        /// <summary>
        /// Saves the PPT rows with the typed invoice number to an XML file that button59_Click can
        /// read back.
        /// </summary>
        private void button58_Click(object sender, EventArgs e)
        {
            SaveFileDialog savXml = new SaveFileDialog();
            savXml.Filter = clsFileFilter.XmlFile;

            if (savXml.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = clsQueryClass.getDataTable("SELECT * FROM PPT WHERE INVOICE_NO='" + txtPptXmlInvoiceNo.Text.Replace("'", "''") + "'");
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                // WriteXml without a schema writes DateTime values as ISO text with a 'T', and
                // reading such a file back infers string columns, which is what isImportDateValue
                // tests for.
                ds.WriteXml(savXml.FileName);
                MessageBox.Show("Saved Successfull...");
            }
        }

        /// <summary>
        /// Replays an XML file written by button58_Click as one INSERT per row into PPT, leaving
        /// out any ID column.
        /// </summary>
        private void button59_Click(object sender, EventArgs e)
        {
            OpenFileDialog opXml = new OpenFileDialog();
            opXml.Filter = clsFileFilter.XmlFile;

            if (opXml.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.ReadXml(opXml.FileName);
                // Only the first table of the file is used.
                dt = ds.Tables[0];
                string col = "(";
                int countCol = 0;
                // Any column named ID, in any casing, is skipped here and by the same test in the
                // row loop, so values stay aligned with the names.
                for (int i1 = 0; i1 < dt.Columns.Count; i1++)
                {
                    if (dt.Columns[i1].ColumnName.ToUpper() != "ID")
                    {
                        // countCol only records that the first name has been written, so every
                        // later name gets a leading comma.
                        if (countCol == 0)
                        {
                            col = col + quoteImportColumnName(dt.Columns[i1].ColumnName);
                            countCol++;
                        }
                        else
                        {
                            col = col + "," + quoteImportColumnName(dt.Columns[i1].ColumnName);
                        }
                    }
                }
                col = col + ")";


                // Counts rows whose INSERT returned a nonzero result.
                int countRow = 0;
                for (int i2 = 0; i2 < dt.Rows.Count; i2++)
                {
                    string row = "(";
                    int countRow2 = 0;
                    for (int i1 = 0; i1 < dt.Columns.Count; i1++)
                    {
                        if (dt.Columns[i1].ColumnName.ToUpper() != "ID")
                        {
                            if (countRow2 == 0)
                            {
                                // A date-time string such as WriteXml produces is cut to its first
                                // ten characters, dropping time and offset.
                                if (isImportDateValue(dt.Rows[i2].ItemArray[i1].ToString()))
                                {
                                    row = row + "'" + dt.Rows[i2].ItemArray[i1].ToString().Substring(0, 10) + "'";
                                }
                                else
                                {
                                    // Null cells become SQL NULL; other values are quoted with
                                    // single quotes doubled, e.g. ab'c becomes 'ab''c'.
                                    row = row + (dt.Rows[i2].IsNull(i1) ? "NULL" : "'" + dt.Rows[i2].ItemArray[i1].ToString().Replace("'", "''") + "'");

                                }

                                countRow2++;
                            }
                            else
                            {
                                // Same handling as the first column, with a leading comma.
                                if (isImportDateValue(dt.Rows[i2].ItemArray[i1].ToString()))
                                {
                                    row = row + ",'" + dt.Rows[i2].ItemArray[i1].ToString().Substring(0, 10) + "'";
                                }
                                else
                                {
                                    row = row + "," + (dt.Rows[i2].IsNull(i1) ? "NULL" : "'" + dt.Rows[i2].ItemArray[i1].ToString().Replace("'", "''") + "'");
                                }

                            }
                        }
                    }
                    row = row + ")";
                    // Each row is its own INSERT, and only a nonzero result adds to the count
                    // shown at the end.
                    if (clsQueryClass.ExcuteQuery("INSERT INTO PPT " + col + " VALUES " + row) != 0)
                    {
                        countRow++;
                    }
                }

                MessageBox.Show(countRow + ": Sucessfull...");
            }
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any ']' inside, e.g. a]b becomes [a]]b], so
        /// the name from the XML stays one identifier.
        /// </summary>
        private static string quoteImportColumnName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// True only when the string is longer than 10 characters, has 'T' at index 10 and its
        /// first ten characters parse exactly as yyyy-MM-dd in the invariant culture; 'abc' fails
        /// on length and 'xxxx-xx-xxTy' fails on the parse.
        /// </summary>
        private static bool isImportDateValue(string value)
        {
            DateTime d;
            return value.Length > 10 && value[10] == 'T' &&
                   DateTime.TryParseExact(value.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>
        /// Asks for confirmation, here with Yes as the default button, then runs
        /// clsSaleProfitUpdate.updateProfitSbtAndSpt.
        /// </summary>
        private void button60_Click(object sender, EventArgs e)
        {
            DialogResult Dr = System.Windows.Forms.MessageBox.Show("Are you sure?",
                   "Confirm", MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question);

            if (Dr == System.Windows.Forms.DialogResult.Yes)
            {
                clsSaleProfitUpdate.updateProfitSbtAndSpt();
                MessageBox.Show("Successfully Updated...");
            }
        }

        /// <summary>
        /// For cash SBT bills (CASH_CRDT 'C') of company 'F' with nonzero ADD_LESS, removes any
        /// matching party-settlement-memo FAT row and saves a new one per bill, then reports the
        /// number of bills handled.
        /// </summary>
        private void button61_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE CASH_CRDT='C' AND ADD_LESS!=0 AND F_COMP='F'");
            int i = 0;
            if (dt.Rows.Count > 0)
            {
                // Assigns the field, so afterwards it holds the last bill loaded here.
                objSbt = new SBT();
                // Local FAT record, apart from the field, whose values carry over from one bill to
                // the next.
                FAT objFat = new FAT();

                for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                {
                    objSbt.ID = Convert.ToInt32(dt.Rows[i1]["ID"]);
                    objSbt.GetSBTDetailByID();

                    objFat.F_DATE = objSbt.F_DATE;
                    objFat.V_NO = objSbt.AMS_ID;


                    // PARTICULAR reads 'Bill No. <bill> Dated <dd/MM/yyyy> of <party name>' and is
                    // not part of the delete match below.
                    objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy") +
                                         " of " + clsStaticMember.getPartyName((int)objSbt.AMS_ID);

                    objFat.ENTRY = clsFatStaticMember.PARTY_SETTLMENT_MEMO;
                    objFat.F_COMP = objSbt.F_COMP;
                    objFat.F_BDATE = objSbt.F_DATE;
                    objFat.F_BILLNO = objSbt.BILL_NO;
                    objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;

                    // The delete matches the date, V_NO, entry, company, bill date, bill number
                    // and reference that the new row gets, so a row saved by an earlier run with
                    // the same values is removed first.
                    clsQueryClass.ExcuteQuery("DELETE FROM FAT " +
                                              "WHERE F_DATE='" + objSbt.F_DATE.Date + "' " +
                                              "AND V_NO='" + objSbt.AMS_ID + "' " +
                                              "AND ENTRY='" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "' " +
                                              "AND F_COMP = '" + objSbt.F_COMP + "' " +
                                              "AND F_BDATE='" + objSbt.F_DATE.Date + "' " +
                                              "AND F_BILLNO='" + objSbt.BILL_NO + "' " +
                                              "AND REF_NO='" + clsFatStaticMember.REF_NO_SALE_ADD_LESS + "'");


                    // Only one FAT row is saved per bill, and it goes against AMS_ID3, not the
                    // party.
                    objFat.A_CODE = objSbt.AMS_ID3;

                    // A 'D' flag gives a debit with a negated amount, e.g. ADD_LESS 50 saves
                    // AMOUNT -50; any other flag saves a credit of 50.
                    if (objSbt.DBTCDT_ADDLESS == 'D')
                    {
                        objFat.DBT_CDT = 'D';
                        objFat.AMOUNT = -(objSbt.ADD_LESS);
                    }
                    else
                    {
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objSbt.ADD_LESS;
                    }

                    objFat.SaveFAT();
                    // Counts bills processed, not rows deleted.
                    i += 1;
                }






                MessageBox.Show(i + " : Bill Successfully Altered...");
            }
            else
            {
                MessageBox.Show("No Data Found....");
            }

        }

        /// <summary>
        /// Deletes FAT party-settlement-memo rows with the sale add/less reference for company 'F'
        /// when no SBT bill matches their V_NO, F_COMP, F_BDATE and F_BILLNO, and reports how many
        /// were deleted.
        /// </summary>
        private void button62_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM FAT WHERE ENTRY='" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "' AND REF_NO='" + clsFatStaticMember.REF_NO_SALE_ADD_LESS + "' AND F_COMP='F'");
            int i = 0;
            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    // The tab after AND is the whitespace that separates it from F_COMP in the SQL
                    // text.
                    DataTable _dt = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE " +
                                                "AMS_ID='" + dr["V_NO"] + "' AND" +
                                                "\tF_COMP='" + dr["F_COMP"] + "' AND " +
                                                "F_DATE='" + dr["F_BDATE"] + "' AND " +
                                                "BILL_NO='" + dr["F_BILLNO"] + "'");
                    // Only a row with no matching bill is deleted, one by one by ID; any match
                    // keeps it.
                    if (_dt.Rows.Count == 0)
                    {
                        clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE ID='" + dr["ID"] + "'");
                        i = i + 1;
                    }
                }

                MessageBox.Show(i + " : FAT Successfully Altered...");
            }
            else
            {
                MessageBox.Show("No Data Found....");
            }
        }

        private void button63_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets callingVal to 1 so the add/less rebuild runs once the date dialog closes.
        /// </summary>
        private void button63_Click_1(object sender, EventArgs e)
        {
            callingVal = 1;
            showBetweenDateFm();
        }
        /// <summary>
        /// Shows a new modeless date dialog kept on top and hooks its FormClosed; each call
        /// replaces the fmBetweenDate field that the handler reads.
        /// </summary>
        private void showBetweenDateFm()
        {
            fmBetweenDate = new fmBetweenDate();


            fmBetweenDate.Show();
            fmBetweenDate.BringToFront();
            fmBetweenDate.TopMost = true;
            fmBetweenDate.FormClosed += new FormClosedEventHandler
                                            (fmBetweenDate_FormClosed);

        }
        /// <summary>
        /// Runs the rebuild only when the dialog reports IsContinue and callingVal is 1; any other
        /// close does nothing.
        /// </summary>
        private void fmBetweenDate_FormClosed(object sender, FormClosedEventArgs e)
        {

            if (fmBetweenDate.IsContinue && callingVal == 1)
            {
                addLessCreateR();

            }
        }

        /// <summary>
        /// For credit SBT bills (CASH_CRDT 'R') of company 'F' with nonzero ADD_LESS dated within
        /// the dialog's STDT to ENDDT, deletes their journal-book add/less FAT rows and writes them
        /// again for bills not cancelled.
        /// </summary>
        private void addLessCreateR()
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE CASH_CRDT='R' " +
                                                      "AND ADD_LESS!=0 " +
                                                      "AND F_COMP='F' " +
                                                      "AND (F_DATE BETWEEN '" + fmBetweenDate.STDT + "' AND '" + fmBetweenDate.ENDDT + "')");
            for (int i1 = 0; i1 < dt.Rows.Count; i1++)
            {
                // Loading into the objSbt field is how the bill reaches fatSaveCreditBillAddLess,
                // which takes no parameters.
                objSbt.ID = Convert.ToInt32(dt.Rows[i1]["ID"]);
                objSbt.GetSBTDetailByID();

                // Matches journal-book rows by date, bill date, bill number and an amount of
                // +ADD_LESS or -ADD_LESS, so both rows of the pair written below are caught, e.g.
                // ADD_LESS 50 removes amounts 50 and -50; REF_NO, V_NO and A_CODE are not
                // filtered.
                clsQueryClass.ExcuteQuery("DELETE " +
                                          "FROM FAT WHERE F_DATE='" + objSbt.F_DATE + "' " +
                                          "AND ENTRY='" + clsFatStaticMember.JOURNAL_BOOK + "' " +
                                          "AND (F_BDATE='" + objSbt.F_DATE + "') " +
                                          "AND (F_BILLNO='" + objSbt.BILL_NO + "') " +
                                          "AND (AMOUNT='" + objSbt.ADD_LESS + "' OR AMOUNT='" + (-objSbt.ADD_LESS) + "')");
                // Cancelled bills only get the delete, so their add/less rows are not written
                // again.
                if (!objSbt.F_CANCEL)
                {
                    fatSaveCreditBillAddLess();
                }
            }
            MessageBox.Show("OK...");
        }

        /// <summary>
        /// Saves a balanced pair of journal-book FAT rows for the bill in objSbt: one against the
        /// party AMS_ID and the opposite one against AMS_ID3.
        /// </summary>
        private void fatSaveCreditBillAddLess()
        {
            objFat.F_DATE = objSbt.F_DATE;
            objFat.V_NO = objSbt.AMS_ID;

            objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy") +
                                 " of " + clsStaticMember.getPartyName((int)objSbt.AMS_ID);

            objFat.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.F_BDATE = objSbt.F_DATE;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;

            objFat.A_CODE = objSbt.AMS_ID;
            // For a 'D' flag and ADD_LESS 50 the party row is a debit of -50 and the AMS_ID3 row a
            // credit of 50; any other flag swaps both sides.
            if (objSbt.DBTCDT_ADDLESS == 'D')
            {
                objFat.DBT_CDT = 'D';
                objFat.AMOUNT = -(objSbt.ADD_LESS);
            }
            else
            {
                objFat.DBT_CDT = 'C';
                objFat.AMOUNT = objSbt.ADD_LESS;
            }

            objFat.SaveFAT();

            // Only A_CODE, DBT_CDT and AMOUNT are reassigned for the second row.
            objFat.A_CODE = objSbt.AMS_ID3;

            if (objSbt.DBTCDT_ADDLESS == 'D')
            {
                objFat.DBT_CDT = 'C';
                objFat.AMOUNT = objSbt.ADD_LESS;
            }
            else
            {
                objFat.DBT_CDT = 'D';
                objFat.AMOUNT = -(objSbt.ADD_LESS);
            }
            objFat.SaveFAT();

        }

        /// <summary>
        /// Same export as button58_Click, for DPT rows matched on the BILL_NO typed in the text
        /// box, and read back by button64_Click.
        /// </summary>
        private void button65_Click(object sender, EventArgs e)
        {
            SaveFileDialog savXml = new SaveFileDialog();
            savXml.Filter = clsFileFilter.XmlFile;

            if (savXml.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = clsQueryClass.getDataTable("SELECT * FROM DPT WHERE BILL_NO='" + txtBillNoDPt.Text.Replace("'", "''") + "'");
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                ds.WriteXml(savXml.FileName);
                MessageBox.Show("Saved Successfull...");
            }
        }

        /// <summary>
        /// Same replay as button59_Click, inserting into DPT: ID columns skipped, ISO date-time
        /// strings cut to the date, nulls as NULL, other values quoted.
        /// </summary>
        private void button64_Click(object sender, EventArgs e)
        {
            OpenFileDialog opXml = new OpenFileDialog();
            opXml.Filter = clsFileFilter.XmlFile;

            if (opXml.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.ReadXml(opXml.FileName);
                dt = ds.Tables[0];
                string col = "(";
                int countCol = 0;
                for (int i1 = 0; i1 < dt.Columns.Count; i1++)
                {
                    if (dt.Columns[i1].ColumnName.ToUpper() != "ID")
                    {
                        if (countCol == 0)
                        {
                            col = col + quoteImportColumnName(dt.Columns[i1].ColumnName);
                            countCol++;
                        }
                        else
                        {
                            col = col + "," + quoteImportColumnName(dt.Columns[i1].ColumnName);
                        }
                    }
                }
                col = col + ")";


                int countRow = 0;
                for (int i2 = 0; i2 < dt.Rows.Count; i2++)
                {
                    string row = "(";
                    int countRow2 = 0;
                    for (int i1 = 0; i1 < dt.Columns.Count; i1++)
                    {
                        if (dt.Columns[i1].ColumnName.ToUpper() != "ID")
                        {
                            if (countRow2 == 0)
                            {
                                if (isImportDateValue(dt.Rows[i2].ItemArray[i1].ToString()))
                                {
                                    row = row + "'" + dt.Rows[i2].ItemArray[i1].ToString().Substring(0, 10) + "'";
                                }
                                else
                                {
                                    row = row + (dt.Rows[i2].IsNull(i1) ? "NULL" : "'" + dt.Rows[i2].ItemArray[i1].ToString().Replace("'", "''") + "'");

                                }

                                countRow2++;
                            }
                            else
                            {
                                if (isImportDateValue(dt.Rows[i2].ItemArray[i1].ToString()))
                                {
                                    row = row + ",'" + dt.Rows[i2].ItemArray[i1].ToString().Substring(0, 10) + "'";
                                }
                                else
                                {
                                    row = row + "," + (dt.Rows[i2].IsNull(i1) ? "NULL" : "'" + dt.Rows[i2].ItemArray[i1].ToString().Replace("'", "''") + "'");
                                }

                            }
                        }
                    }
                    row = row + ")";
                    // A row counts as imported when ExcuteQuery returns nonzero.
                    if (clsQueryClass.ExcuteQuery("INSERT INTO DPT " + col + " VALUES " + row) != 0)
                    {
                        countRow++;
                    }
                }

                MessageBox.Show(countRow + ": Sucessfull...");
            }
        }

        private void button66_Click(object sender, EventArgs e)
        {
        }

        private void button54_Click(object sender, EventArgs e)
        {
            new fmRptWrongCalculation() { MdiParent = MdiParent }.Show();
        }

        /// <summary>
        /// For each MIC row, sets M_ID on every FAT row whose F_DATE, cast to a date, lies within
        /// that row's M_STDT to M_ENDDT inclusive; where ranges overlap, the MIC row processed
        /// later wins.
        /// </summary>
        private void button67_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM MIC");
            for (int i1 = 0; i1 < dt.Rows.Count; i1++)
            {
                clsQueryClass.ExcuteQuery("UPDATE FAT SET M_ID='" + dt.Rows[i1]["M_ID"] + "' WHERE CAST(F_DATE AS DATE) " +
                                          "BETWEEN '" + dt.Rows[i1]["M_STDT"] + "' AND '" + dt.Rows[i1]["M_ENDDT"] + "'");
            }

            MessageBox.Show("OK");
        }

        /// <summary>
        /// Builds an open year record running from 1 April of stYear to 31 March of endYear, named
        /// 'stYear-endYear', and adds it through AddAcadmic.
        /// </summary>
        private void createAssment(string stYear, string endYear)
        {
            clsAcadmic objAc = new clsAcadmic();
            objAc.M_STDT = clsDate.getDateFormStr_British("01/04/" + stYear);
            objAc.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + endYear);
            objAc.M_MIC = stYear + "-" + endYear;
            objAc.M_ISCLOSE = false;

            objAc.AddAcadmic();
        }

        private void button69_Click(object sender, EventArgs e)
        {
            SaveFileDialog savXml = new SaveFileDialog();
            savXml.Filter = clsFileFilter.XmlFile;

            if (savXml.ShowDialog() == DialogResult.OK)
            {
                // Exports the listed AMS columns, ID not among them, for accounts with no FIX_ID
                // whose BAL_ID is the one getBalIdByGlCode returns for SUNDRY_DEBTOR_AC.
                DataTable dt = clsQueryClass.getDataTable("SELECT M_ID, BAL_ID, A_NAME, A_ADR, A_CITY, A_DIST, A_AREA, " +
                                                          "A_DUEDT, A_DL_NO, A_DL_NO2,  " +
                                                          "A_GSTIN, A_OTHRID, A_PH_OFF, A_MOBILE, A_EMAIL, A_PIN, A_RET_DL_NO, A_RET_DL_NO2, " +
                                                          "A_OPBAL, A_LIMIT, STATE_CD, FIX_ID, IS_TCS, A_PAN, A_PONO, A_FOODLIC, IS_DISTRB, PARTY_TYP, IS_ACT FROM AMS WHERE FIX_ID IS NULL " +
                                                          "AND (BAL_ID='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + "')");
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                ds.WriteXml(savXml.FileName);
                MessageBox.Show("Saved Successfully...");
            }
        }
    }
}
