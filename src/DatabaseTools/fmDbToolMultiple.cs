/*
 * A borderless WinForms tool window whose buttons each run a one-off repair or rebuild on the
 * billing database. Most handlers build SQL text and pass it to clsQueryClass; others load entity
 * objects such as SBT, PIT, PPT and FAT and save them back. The two largest paths regenerate
 * ledger rows in FAT. button4 turns non-cancelled SBT bills into party, sale, tax and round-off
 * rows, then writes add/less journal rows through fatSaveUpdate or fatSaveUpdateCash; button17
 * does the same for PIT purchases and hands returns to fatSavePurchaseReturnCN. Neither create
 * path removes earlier rows; button3 and button18 delete the cash and credit rows for the current
 * M_ID. Throughout the FAT builders a debit row gets the negated amount and a credit row keeps it
 * as is.
 */
using GstBilling.CustomControl;
using GstBilling.DataExport;
using GstBilling.EntryStaticMember;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Tool form with no border or control box. Its handlers share no fields beyond the designer
    /// controls and filter by the static session values clsStaticMember.M_ID and STDT.
    /// </summary>
    public class fmDbToolMultiple : Form
    {
        /// <summary>
        /// Designer container for non-visual components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private GroupBox groupBox3;
        /// <summary>
        /// Destination style number for the Copy button; button2 requires it to be non-empty and to
        /// name a style that does not exist yet.
        /// </summary>
        private IntTextBox txtDestinationStyle;
        /// <summary>
        /// Source style number; it must name an existing style, because its SPS record and SPSCOL
        /// rows are what button2 copies.
        /// </summary>
        private IntTextBox txtSourceStyle;
        private Label label4;
        private Button button2;
        private Label label3;
        private GroupBox groupBox4;
        private Button button4;
        private Button button3;
        private GroupBox groupBox5;
        private Button btnExupUpdate;
        private GroupBox groupBox1;
        private Button button1;
        private GroupBox groupBox2;
        private Button button5;
        private GroupBox groupBox6;
        private Button button6;
        private GroupBox groupBox7;
        private Button button7;
        private GroupBox groupBox9;
        private Button button8;
        private GroupBox groupBox10;
        private Button button9;
        private Button button10;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private Button button11;
        private GroupBox groupBox13;
        private Button button14;
        private Button button13;
        private Button button12;
        private Button button15;
        private GroupBox groupBox14;
        private Button button16;
        private GroupBox groupBox15;
        private Button button17;
        private Button button18;
        private GroupBox groupBox16;
        /// <summary>
        /// ID of the PPT row that button19 loads and saves again.
        /// </summary>
        private IntTextBox txtPptId;
        private Button button19;
        private Button button20;
        private Button button21;
        private Button button22;
        private Button button23;
        private Button button24;
        private Button button25;
        private Button button26;


        /// <summary>
        /// Only builds the controls; the Load handler is empty, so nothing touches the database
        /// until a button is pressed.
        /// </summary>
        public fmDbToolMultiple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds a combo box to clsAcadmic.GetAllActiveAcdmicList, showing M_MIC and returning M_ID
        /// as SelectedValue, then selects the first entry.
        /// </summary>
        private void bindAssesment(ComboBox cmbAssment)
        {
            clsAcadmic objAc = new clsAcadmic();
            DataTable dt = objAc.GetAllActiveAcdmicList();

            cmbAssment.DataSource = dt;
            cmbAssment.DisplayMember = "M_MIC";
            cmbAssment.ValueMember = "M_ID";

            // With an empty table there is no entry at index 0, and this assignment throws
            // ArgumentOutOfRangeException.
            cmbAssment.SelectedIndex = 0;
        }


        private void btnUpdate_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Wired to Load in InitializeComponent but has no body; each tool loads its own data when
        /// its button is clicked.
        /// </summary>
        private void fmDbToolMultiple_Load(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Renames one bill in three places: the SBT header by its ID, its SPT lines by SBT_ID, and
        /// the FAT rows holding the old number on the given date. FAT is matched on old number plus
        /// date rather than an ID, so oldBill must be the value before the rename.
        /// </summary>
        private void updateTable(string newBill, int sbt_id, string oldBill, DateTime date)
        {
            // Single quotes are doubled so a bill number such as A'12 stays inside the SQL string
            // literal.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET BILL_NO='" + newBill.Replace("'", "''") + "' WHERE ID='" + sbt_id + "'");
            clsQueryClass.ExcuteQuery("UPDATE SPT SET BILL_NO='" + newBill.Replace("'", "''") + "' WHERE SBT_ID='" + sbt_id + "'");
            // date is concatenated through its default ToString, so the match relies on SQL Server
            // reading that text back as the stored F_DATE.
            clsQueryClass.ExcuteQuery("UPDATE FAT SET F_BILLNO='" + newBill.Replace("'", "''") + "' WHERE  F_BILLNO='" + oldBill.Replace("'", "''") + "' AND F_DATE='" + date + "'");
        }

        /// <summary>
        /// Builds the bill number after BillNo: the first run of digits is parsed, increased by one
        /// and zero-padded to five places after SearialChar. For example "SB00041" with SearialChar
        /// "SB" gives 41, then 42, then "SB00042"; with "A12B7" only 12 is used, giving 13.
        /// </summary>
        private string getNextBillNo(string BillNo, string SearialChar)
        {
            // A BillNo with no digit yields an empty match, and Convert.ToInt32 throws
            // FormatException on an empty string; a digit run beyond int range throws
            // OverflowException.
            int numPart = Convert.ToInt32(Regex.Match(BillNo, @"\d+").Value);
            numPart = numPart + 1;
            // PadLeft only widens, so 123456 stays "123456" with six digits rather than being cut
            // to five.
            return SearialChar + numPart.ToString().PadLeft(5, '0');
        }


        /// <summary>
        /// Copy button of the Print Style Copy group. It clones the source style's SPS record under
        /// the destination number and copies the source's SPSCOL rows to the new record.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Both boxes must hold text; otherwise the click returns without a message.
            if (txtSourceStyle.Text == "")
            {
                return;
            }
            if (txtDestinationStyle.Text == "")
            {
                return;
            }
            // One SPS object is reused, so ST_NO is switched between source and destination before
            // every call that reads it.
            SPS objSps = new SPS();
            objSps.ST_NO = Convert.ToInt32(txtSourceStyle.Text);
            if (objSps.IsStyleExits())
            {
                objSps.ST_NO = Convert.ToInt32(txtDestinationStyle.Text);
                if (!objSps.IsStyleExits())
                {
                    // ST_NO is set back to the source number before loading, because the existence
                    // check just above left it at the destination.
                    objSps.ST_NO = Convert.ToInt32(txtSourceStyle.Text);
                    // Loads the whole source record into objSps; its ID is saved first because
                    // objSps.ID is read again after the save as the new record's ID.
                    objSps.GetSPSDetailBy_ST_NO();
                    int old_sps_id = objSps.ID;

                    objSps.ST_NO = Convert.ToInt32(txtDestinationStyle.Text);
                    // Saves the loaded source fields with only ST_NO changed, so the new style
                    // starts with the same settings as the source.
                    objSps.SaveSPS_WithoutImg();

                    int new_sps_id = objSps.ID;

                    // INSERT ... SELECT copies every SPSCOL row of the old record in one
                    // statement, keeping COL, TXT, LENTH, POINT, POSITION and SL and swapping in
                    // new_sps_id as SPS_ID.
                    clsQueryClass.ExcuteQuery("INSERT INTO SPSCOL(SPS_ID,COL,TXT,LENTH,POINT,POSITION,SL) SELECT '" + new_sps_id + "',COL,TXT,LENTH,POINT,POSITION,SL FROM SPSCOL WHERE SPS_ID='" + old_sps_id + "'");

                    MessageBox.Show("Style Created Successfully.");
                }
                else
                {
                    MessageBox.Show("Destination Style Already Exits.");
                }
            }
            else
            {
                MessageBox.Show("Source Style Not Exits.");
            }


        }

        /// <summary>
        /// Delete Sale FAT Entry. After a Yes/No confirmation it removes the cash-sale and
        /// credit-sale FAT rows of the current M_ID. Then, for each bill with a positive ADD_LESS,
        /// it removes that bill's add/less journal rows. button4 adds rows without deleting any, so
        /// this is the step that clears them first.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DialogResult ok = MessageBox.Show("Are you sure?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ok == DialogResult.Yes)
            {
                //--cash
                clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE M_ID='" + clsStaticMember.M_ID + "' AND ENTRY='" + clsFatStaticMember.CASH_SALE + "'");
                //--credit
                clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE M_ID='" + clsStaticMember.M_ID + "' AND ENTRY='" + clsFatStaticMember.CREDIT_SALE + "'");
                // SelectAllSBT_NonCancel is called with F_DATE preset to clsStaticMember.STDT, the
                // same way button4 builds its bill list.
                SBT objSbt = new SBT();
                objSbt.F_DATE = clsStaticMember.STDT;
                DataTable dtSbt = objSbt.SelectAllSBT_NonCancel();

                // One FAT object is reused for every bill; the fields assigned in the loop are
                // overwritten per bill before the two delete calls.
                FAT objFat = new FAT();
                for (int i = 0; i < dtSbt.Rows.Count; i++)
                {
                    objSbt.ID = Convert.ToInt32(dtSbt.Rows[i]["ID"]);
                    objSbt.GetSBTDetailByID();
                    // button4 writes journal rows only for bills with ADD_LESS above zero, so only
                    // those bills are handled here.
                    if (objSbt.ADD_LESS > 0)
                    {
                        objFat.F_DATE = objSbt.F_DATE;
                        // PARTICULAR is built exactly as fatSaveUpdate builds it, "Bill No. X
                        // Dated dd/MM/yyyy", so the text matches the journal rows that method
                        // writes.
                        objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy");
                        objFat.ENTRY = GstBilling.AppClass.clsFatStaticMember.JOURNAL_BOOK;
                        objFat.F_COMP = objSbt.F_COMP;
                        objFat.F_BDATE = objSbt.F_DATE;
                        objFat.F_BILLNO = objSbt.BILL_NO;
                        objFat.deleteFatSaleAddLessBased__Db_tool();
                        objFat.DeleteFAT();
                    }
                }

                MessageBox.Show("Successfull.");
            }
        }

        /// <summary>
        /// Create FAT Entry From SBT rebuilds the sale ledger. For each non-cancelled bill it
        /// prepares FAT rows for the party (credit bills only), exempt sales, each GST slab's
        /// taxable value and tax, and round-off. All these rows are collected in an in-memory copy
        /// of FAT and inserted together by one da.Update. After that, add/less journal rows are
        /// written bill by bill through fatSaveUpdate or fatSaveUpdateCash.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DialogResult ok = MessageBox.Show("Are you sure?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ok == DialogResult.Yes)
            {
                SBT objSbt = new SBT();
                objSbt.F_DATE = clsStaticMember.STDT;
                DataTable dtSbt = objSbt.SelectAllSBT_NonCancel();
                FAT objFat;
                clsSaleBillGenrateMember objSaleGenrate;
                DataRow dr;
                string cr = "";
                int ac_id = 0;
                DateTime now = DateTime.Now;
                // The adapter selects every FAT column so SqlCommandBuilder can derive a matching
                // INSERT. Fill loads all existing FAT rows into memory, but only rows added below
                // are in the Added state, so Update inserts just those.
                SqlConnection con = clsConMgr.GetConnecion();
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM FAT", con);
                SqlCommandBuilder bd = new SqlCommandBuilder(da);
                DataTable dtFat = new DataTable();
                da.Fill(dtFat);
                // fatRow holds the next row to be posted. After a row is added, a new one is made
                // at once with the bill's header fields (M_ID, dates, V_NO, PARTICULAR, ENTRY,
                // F_COMP, F_BILLNO), so each later block only sets A_CODE, DBT_CDT and AMOUNT
                // before adding it.
                DataRow fatRow;
                for (int i = 0; i < dtSbt.Rows.Count; i++)
                {
                    objSaleGenrate = new clsSaleBillGenrateMember();
                    dr = dtSbt.Rows[i];
                    // now comes from the bill's F_DATE, not the clock; the DateTime.Now it was
                    // given above is replaced for every bill.
                    now = Convert.ToDateTime(dr["F_DATE"]);
                    cr = dr["CASH_CRDT"].ToString();
                    // AMS_ID is the party account. It goes into V_NO on every row of the bill and
                    // into A_CODE on the party row.
                    ac_id = Convert.ToInt32(dr["AMS_ID"]);
                    objSaleGenrate.BNAME_ID = Convert.ToInt32(dr["BNAME_ID"]);
                    // F_COMP is kept as text, and only its first character is written to each
                    // row's F_COMP; an empty F_COMP makes that [0] index throw
                    // IndexOutOfRangeException.
                    objSaleGenrate.F_STTYPE = dr["F_COMP"].ToString();

                    objSaleGenrate.F_BILLNO = dr["BILL_NO"].ToString();
                    objSaleGenrate.SBT_ID = Convert.ToInt32(dr["ID"]);
                    // F_SGSTAM0 is read as the exempt sale amount, posted below to the 0 percent
                    // sale account.
                    objSaleGenrate.ExemputedSale = Convert.ToDecimal(dr["F_SGSTAM0"]);//Exemputed Sale

                    // The first character of F_BILLTYPE picks the tax layout. The IGST whole-sale
                    // type reads the F_IGSTAM* taxable values and F_IGST* tax; any other type
                    // reads F_TCSG* taxable values with separate CGST and SGST. An empty
                    // F_BILLTYPE makes the [0] index throw.
                    if (dr["F_BILLTYPE"].ToString()[0] == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
                    {
                        objSaleGenrate.TaxVal5 = Convert.ToDecimal(dr["F_IGSTAM5"]);
                        objSaleGenrate.TaxVal12 = Convert.ToDecimal(dr["F_IGSTAM12"]);
                        objSaleGenrate.TaxVal18 = Convert.ToDecimal(dr["F_IGSTAM18"]);
                        objSaleGenrate.TaxVal28 = Convert.ToDecimal(dr["F_IGSTAM28"]);


                        objSaleGenrate.Igst5 = Convert.ToDecimal(dr["F_IGST5"]);
                        objSaleGenrate.Igst12 = Convert.ToDecimal(dr["F_IGST12"]);
                        objSaleGenrate.Igst18 = Convert.ToDecimal(dr["F_IGST18"]);
                        objSaleGenrate.Igst28 = Convert.ToDecimal(dr["F_IGST28"]);
                    }
                    else
                    {
                        // Convert.ToDecimal throws InvalidCastException on a NULL column, so every
                        // amount column read here has to hold a value.
                        objSaleGenrate.TaxVal5 = Convert.ToDecimal(dr["F_TCSG5"]);
                        objSaleGenrate.TaxVal12 = Convert.ToDecimal(dr["F_TCSG12"]);
                        objSaleGenrate.TaxVal18 = Convert.ToDecimal(dr["F_TCSG18"]);
                        objSaleGenrate.TaxVal28 = Convert.ToDecimal(dr["F_TCSG28"]);

                        // The tax members are named for the half rate: the 5, 12, 18 and 28
                        // percent slabs feed Cgst2, Cgst6, Cgst9 and Cgst14, and the same for
                        // Sgst.
                        objSaleGenrate.Cgst2 = Convert.ToDecimal(dr["F_CGST5"]);
                        objSaleGenrate.Cgst6 = Convert.ToDecimal(dr["F_CGST12"]);
                        objSaleGenrate.Cgst9 = Convert.ToDecimal(dr["F_CGST18"]);
                        objSaleGenrate.Cgst14 = Convert.ToDecimal(dr["F_CGST28"]);

                        objSaleGenrate.Sgst2 = Convert.ToDecimal(dr["F_SGST5"]);
                        objSaleGenrate.Sgst6 = Convert.ToDecimal(dr["F_SGST12"]);
                        objSaleGenrate.Sgst9 = Convert.ToDecimal(dr["F_SGST18"]);
                        objSaleGenrate.Sgst14 = Convert.ToDecimal(dr["F_SGST28"]);
                    }
                    // Total and RoundOff are taken from the bill as stored; nothing here
                    // recomputes them from the slab values.
                    objSaleGenrate.Total = Convert.ToDecimal(dr["BIL_TOT_AM"]);
                    objSaleGenrate.RoundOff = Convert.ToDecimal(dr["F_ROUND"]);
                    // The first prepared row carries the header and the party account ac_id as
                    // A_CODE.
                    fatRow = dtFat.NewRow();
                    fatRow["M_ID"] = clsStaticMember.M_ID;
                    fatRow["F_DATE"] = now.Date;
                    fatRow["V_NO"] = ac_id;
                    // CASH_CRDT "R" marks a credit bill; any other value, including blank, is
                    // posted as cash.
                    if (cr == "R")
                    {
                        fatRow["PARTICULAR"] = "To Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                        fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                    }
                    else
                    {
                        fatRow["PARTICULAR"] = "To Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                        fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                    }
                    fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                    fatRow["F_BDATE"] = now.Date;
                    fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                    fatRow["A_CODE"] = ac_id;
                    // Only a credit bill posts a party row: a debit of -Total, so a 1180 bill
                    // gives AMOUNT -1180. For a cash bill nothing is added here, and the prepared
                    // row carries on to the first block below that applies, which replaces its
                    // A_CODE.
                    if (cr == "R")
                    {
                        fatRow["DBT_CDT"] = clsCommMatter.AccountDebit;
                        fatRow["AMOUNT"] = (-objSaleGenrate.Total);
                        dtFat.Rows.Add(fatRow);

                        fatRow = dtFat.NewRow();
                        fatRow["M_ID"] = clsStaticMember.M_ID;
                        fatRow["F_DATE"] = now.Date;
                        fatRow["V_NO"] = ac_id;
                        if (cr == "R")
                        {
                            fatRow["PARTICULAR"] = "To Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                            fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            fatRow["PARTICULAR"] = "To Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                            fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                        }
                        fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                        fatRow["F_BDATE"] = now.Date;
                        fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                    }
                    // Exempt sales post a credit of the F_SGSTAM0 value. This block, like every
                    // block below, is skipped when its amount is 0, so no zero-amount rows are
                    // written.
                    if (objSaleGenrate.ExemputedSale != 0)
                    {
                        fatRow["A_CODE"] = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                        fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                        fatRow["AMOUNT"] = objSaleGenrate.ExemputedSale;

                        dtFat.Rows.Add(fatRow);

                        fatRow = dtFat.NewRow();
                        fatRow["M_ID"] = clsStaticMember.M_ID;
                        fatRow["F_DATE"] = now.Date;
                        fatRow["V_NO"] = ac_id;
                        if (cr == "R")
                        {
                            fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                            fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                            fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                        }
                        fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                        fatRow["F_BDATE"] = now.Date;
                        fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                    }
                    // Same F_BILLTYPE test as above. It has to agree with the branch that filled
                    // the tax members, since only one set of them was read from the row.
                    if (dr["F_BILLTYPE"].ToString()[0] == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
                    {
                        //---------start-----tax-5%-wise----
                        if (objSaleGenrate.TaxVal5 != 0)
                        {
                            // An IGST slab posts two credit rows, gated on the taxable value: the
                            // taxable amount to the slab's sale account, then the IGST to its tax
                            // account. For example TaxVal5 1000 and Igst5 50 give credits of 1000
                            // and 50. The 12, 18 and 28 percent blocks repeat this with their own
                            // accounts.
                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal5;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            // The tax row reuses the header prepared just above, so it differs
                            // from the taxable row only in account, side and amount.
                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_5Percent__Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Igst5;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                        //---------start-----tax-12%-wise----
                        if (objSaleGenrate.TaxVal12 != 0)
                        {
                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal12;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_12Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Igst12;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                        //---------start-----tax-18%-wise----
                        if (objSaleGenrate.TaxVal18 != 0)
                        {
                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal18;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_18Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Igst18;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                        //---------start-----tax-28%-wise----
                        if (objSaleGenrate.TaxVal28 != 0)
                        {
                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal28;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.IGST_28Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Igst28;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                    }
                    else
                    {
                        //---------start-----tax-5%-wise----
                        if (objSaleGenrate.TaxVal5 != 0)
                        {
                            // A CGST/SGST slab posts three credit rows: taxable value, CGST, then
                            // SGST. For example TaxVal12 1000 with Cgst6 60 and Sgst6 60 gives
                            // 1000, 60 and 60 on the 12 percent accounts. A slab with tax but zero
                            // taxable value posts nothing.
                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal5;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            // For the 5 percent slab the CGST row takes Cgst2, filled from
                            // F_CGST5, and the SGST row below takes Sgst2 from F_SGST5.
                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Cgst2;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Sgst2;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                        //---------start-----tax-12%-wise----
                        if (objSaleGenrate.TaxVal12 != 0)
                        {
                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal12;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Cgst6;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Sgst6;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                        //---------start-----tax-18%-wise----
                        if (objSaleGenrate.TaxVal18 != 0)
                        {
                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal18;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Cgst9;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Sgst9;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                        //---------start-----tax-28%-wise----
                        if (objSaleGenrate.TaxVal28 != 0)
                        {
                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.TaxVal28;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            // For the 28 percent slab the CGST and SGST rows take Cgst14 and
                            // Sgst14, filled from F_CGST28 and F_SGST28.
                            fatRow["A_CODE"] = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Cgst14;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;

                            fatRow["A_CODE"] = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                            fatRow["AMOUNT"] = objSaleGenrate.Sgst14;
                            dtFat.Rows.Add(fatRow);

                            fatRow = dtFat.NewRow();
                            fatRow["M_ID"] = clsStaticMember.M_ID;
                            fatRow["F_DATE"] = now.Date;
                            fatRow["V_NO"] = ac_id;
                            if (cr == "R")
                            {
                                fatRow["PARTICULAR"] = "By Credit Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                fatRow["PARTICULAR"] = "By Cash Sale Bill No. " + objSaleGenrate.F_BILLNO;
                                fatRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            fatRow["F_COMP"] = objSaleGenrate.F_STTYPE[0];
                            fatRow["F_BDATE"] = now.Date;
                            fatRow["F_BILLNO"] = objSaleGenrate.F_BILLNO;
                        }
                    }

                    decimal roundOff = Convert.ToDecimal(objSaleGenrate.RoundOff);
                    // Round-off reuses the prepared row and replaces its PARTICULAR. A positive
                    // value becomes a credit of that value and a negative one a debit: 0.40 gives
                    // Credit 0.40 and -0.30 gives Debit -0.30, matching the negative-debit amounts
                    // elsewhere.
                    if (roundOff != 0)
                    {
                        // Credit bills get "By Rounding Off" and cash bills "To Rounding Off",
                        // whatever the sign of the amount.
                        if (cr == "R")
                        {
                            fatRow["PARTICULAR"] = "By Rounding Off Bill No. " + objSaleGenrate.F_BILLNO;
                        }
                        else
                        {
                            fatRow["PARTICULAR"] = "To Rounding Off Bill No. " + objSaleGenrate.F_BILLNO;
                        }
                        fatRow["A_CODE"] = clsAmsStaticMember.Rounding_Off_Ac;
                        if (roundOff > 0)
                        {
                            fatRow["DBT_CDT"] = clsCommMatter.AccountCredit;
                        }
                        else
                        {
                            fatRow["DBT_CDT"] = clsCommMatter.AccountDebit;
                        }
                        fatRow["AMOUNT"] = objSaleGenrate.RoundOff;
                        dtFat.Rows.Add(fatRow);

                        // This blank row is not filled; the next bill starts from a fresh row at
                        // the top of the loop.
                        fatRow = dtFat.NewRow();
                    }
                }
                // One Update sends every row added above. If it throws, the exception leaves the
                // handler before the add/less loop and the success message.
                da.Update(dtFat);
                //For Updating ADD_LESS ROW-IN FAT TABLE
                for (int i = 0; i < dtSbt.Rows.Count; i++)
                {
                    // objSbt is reused, and each ID is fully loaded by GetSBTDetailByID, so
                    // ADD_LESS, CASH_CRDT and DBTCDT_ADDLESS come from the database rather than
                    // from dtSbt.
                    objSbt.ID = Convert.ToInt32(dtSbt.Rows[i]["ID"]);
                    objSbt.GetSBTDetailByID();
                    if (objSbt.ADD_LESS > 0)
                    {
                        // When getFirmPakka is true for the bill's BNAME_ID, journal rows are
                        // written only if clsBsetStaticMember.S_PTV is set, and with IsBill true.
                        // Otherwise they are written with IsBill false. Credit bills go to
                        // fatSaveUpdate, others to fatSaveUpdateCash.
                        if (clsStaticMember.getFirmPakka(objSbt.BNAME_ID))
                        {
                            if (clsBsetStaticMember.S_PTV)
                            {
                                if (objSbt.CASH_CRDT == 'R')
                                {
                                    fatSaveUpdate(objSbt, true);
                                }
                                else
                                {
                                    fatSaveUpdateCash(objSbt, true);
                                }
                            }
                        }
                        else if (objSbt.CASH_CRDT == 'R')
                        {
                            fatSaveUpdate(objSbt, false);
                        }
                        else
                        {
                            fatSaveUpdateCash(objSbt, false);
                        }
                    }
                }
                MessageBox.Show("Successfull.");
            }
        }

        /// <summary>
        /// Writes the two journal rows for a bill's add/less amount, with ENTRY JOURNAL_BOOK: first
        /// the party (AMS_ID), then a counter account, which is AMS_ID3 with IsBill or
        /// Rounding_Off_Ac without it. Each row is looked up with getIdFromFatSaleAddLessBased
        /// first and saved only when that leaves ID at 0 and ADD_LESS is not 0, so a row the lookup
        /// finds is not saved again.
        /// </summary>
        private void fatSaveUpdate(SBT objSbt, bool IsBill)
        {

            FAT objFat = new FAT();
            objFat.F_DATE = objSbt.F_DATE;
            objFat.V_NO = objSbt.AMS_ID;//party-A_CODE
            objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy");
            objFat.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.F_BDATE = objSbt.F_DATE;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.A_CODE = objSbt.AMS_ID;
            objFat.getIdFromFatSaleAddLessBased();//getting FAT ID
            // With IsBill, DBTCDT_ADDLESS 'D' debits the party and credits the counter account,
            // and any other value does the reverse. Without IsBill the party is debited. For
            // example ADD_LESS 50 with 'D' gives party Debit -50, then AMS_ID3 Credit 50.
            if (IsBill)
            {
                if (objSbt.DBTCDT_ADDLESS == 'D')
                {
                    objFat.DBT_CDT = (clsCommMatter.AccountDebit);
                    objFat.AMOUNT = (-Convert.ToDecimal(objSbt.ADD_LESS));
                }
                else
                {
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = Convert.ToDecimal(objSbt.ADD_LESS);
                }
            }
            else
            {
                objFat.DBT_CDT = (clsCommMatter.AccountDebit);
                objFat.AMOUNT = (-Convert.ToDecimal(objSbt.ADD_LESS));
            }
            // Both IsBill branches apply the same non-zero test, so whether a row is saved depends
            // only on the lookup result and ADD_LESS.
            if (objFat.ID == 0)
            {
                if (IsBill)
                {
                    if (Convert.ToDecimal(objSbt.ADD_LESS) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
                else
                {
                    if (Convert.ToDecimal(objSbt.ADD_LESS) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
            }
            // Only A_CODE changes before the second lookup. The date, bill number, PARTICULAR and
            // ENTRY stay from the party row, so both rows share them.
            if (IsBill)
            {
                objFat.A_CODE = objSbt.AMS_ID3;
            }
            else
            {
                objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
            }
            // ID is looked up again for the counter account and replaces the party row's ID, so
            // each of the two rows is checked on its own.
            objFat.getIdFromFatSaleAddLessBased();//getting FAT ID
            if (IsBill)
            {
                if (objSbt.DBTCDT_ADDLESS == 'D')
                {
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = Convert.ToDecimal(objSbt.ADD_LESS);
                }
                else
                {
                    objFat.DBT_CDT = (clsCommMatter.AccountDebit);
                    objFat.AMOUNT = (-Convert.ToDecimal(objSbt.ADD_LESS));
                }
            }
            else
            {
                objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                objFat.AMOUNT = Convert.ToDecimal(objSbt.ADD_LESS);
            }
            if (objFat.ID == 0)
            {
                if (IsBill)
                {
                    if (Convert.ToDecimal(objSbt.ADD_LESS) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
                else
                {
                    if (Convert.ToDecimal(objSbt.ADD_LESS) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
            }
        }

        /// <summary>
        /// Cash-bill counterpart of fatSaveUpdate, using ENTRY PARTY_SETTLMENT_MEMO. It writes only
        /// the party row, with the same sign rules, and no counter-account row. For example
        /// ADD_LESS 20 with DBTCDT_ADDLESS 'C' and IsBill gives Credit 20; without IsBill it gives
        /// Debit -20.
        /// </summary>
        private void fatSaveUpdateCash(SBT objSbt, bool IsBill)
        {
            FAT objFat = new FAT();
            objFat.F_DATE = objSbt.F_DATE;
            objFat.V_NO = objSbt.AMS_ID;//party-A_CODE
            objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy");
            objFat.ENTRY = clsFatStaticMember.PARTY_SETTLMENT_MEMO;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.F_BDATE = objSbt.F_DATE;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.A_CODE = objSbt.AMS_ID;
            objFat.getIdFromFatSaleAddLessBased();//getting FAT ID
            if (IsBill)
            {
                if (objSbt.DBTCDT_ADDLESS == 'D')
                {
                    objFat.DBT_CDT = (clsCommMatter.AccountDebit);
                    objFat.AMOUNT = (-Convert.ToDecimal(objSbt.ADD_LESS));
                }
                else
                {
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = Convert.ToDecimal(objSbt.ADD_LESS);
                }
            }
            else
            {
                objFat.DBT_CDT = (clsCommMatter.AccountDebit);
                objFat.AMOUNT = (-Convert.ToDecimal(objSbt.ADD_LESS));
            }
            if (objFat.ID == 0)
            {
                if (IsBill)
                {
                    if (Convert.ToDecimal(objSbt.ADD_LESS) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
                else
                {
                    if (Convert.ToDecimal(objSbt.ADD_LESS) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
            }
        }

        /// <summary>
        /// Copies F_EXUP from each PIT header of the current M_ID to its PPT lines, one UPDATE per
        /// PIT row matched on PIT_ID; a PIT row with no lines changes nothing.
        /// </summary>
        private void btnExupUpdate_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,F_EXUP FROM PIT WHERE M_ID='" + clsStaticMember.M_ID + "'");
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // The value is concatenated as it stands; a NULL F_EXUP arrives as DBNull, whose
                // string form is empty, so the lines get ''.
                clsQueryClass.ExcuteQuery("UPDATE PPT SET F_EXUP='" + dr["F_EXUP"] + "' WHERE PIT_ID='" + dr["ID"] + "'");
            }
            MessageBox.Show("Updated Succssfully.");
        }

        /// <summary>
        /// Runs the UPDATE_SCR_IDENTITY resource script through the SMO server connection, after
        /// every occurrence of the text GSTBILL in it is replaced with clsConMember.db. Any
        /// exception is caught and its message shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            try
            {
                Microsoft.SqlServer.Management.Smo.Server objServer = clsConMgrSmo.GetServer();
                objServer.ConnectionContext.ExecuteNonQuery(Resources.UPDATE_SCR_IDENTITY.ToString().Replace("GSTBILL", clsConMember.db));

                MessageBox.Show("Updated Succssfully.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Update Failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows fmSqlToDbfExport non-modally under the same MdiParent as this tool and returns at
        /// once.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            fmSqlToDbfExport objfrm = new fmSqlToDbfExport();
            objfrm.MdiParent = MdiParent;
            objfrm.Show();
        }

        /// <summary>
        /// Clears deal-quantity text that contains an ASCII letter, in SPT.F_QNT, then PPT.F_PDEAL,
        /// then PPT.F_SDEAL, and reports how many rows were changed. A value like "2+1" or "10" is
        /// kept, while "2 FREE" is set to ''.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // cr counts updates across all three passes, so the final message shows their total.
            int cr = 0;
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,F_QNT FROM SPT WHERE F_QNT!='' ");
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                if (dr["F_QNT"] == DBNull.Value)
                {
                    cr++;
                    clsQueryClass.ExcuteQuery("UPDATE SPT SET F_QNT='' WHERE ID='" + dr["ID"] + "'");
                }
                else
                {
                    // Only a-z and A-Z count; digits, spaces, signs and non-ASCII letters leave
                    // the value unchanged.
                    if (Regex.Matches(dr["F_QNT"].ToString(), @"[a-zA-Z]").Count > 0)
                    {
                        cr++;
                        clsQueryClass.ExcuteQuery("UPDATE SPT SET F_QNT='' WHERE ID='" + dr["ID"] + "'");
                    }
                }
            }
            dt = clsQueryClass.getDataTable("SELECT ID,F_PDEAL FROM PPT WHERE F_PDEAL!='' ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                if (dr["F_PDEAL"] == DBNull.Value)
                {
                    cr++;
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_PDEAL='' WHERE ID='" + dr["ID"] + "'");
                }
                else
                {
                    if (Regex.Matches(dr["F_PDEAL"].ToString(), @"[a-zA-Z]").Count > 0)
                    {
                        cr++;
                        clsQueryClass.ExcuteQuery("UPDATE PPT SET F_PDEAL='' WHERE ID='" + dr["ID"] + "'");
                    }
                }
            }
            dt = clsQueryClass.getDataTable("SELECT ID,F_SDEAL FROM PPT WHERE F_SDEAL!='' ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                if (dr["F_SDEAL"] == DBNull.Value)
                {
                    cr++;
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_SDEAL='' WHERE ID='" + dr["ID"] + "'");
                }
                else
                {
                    if (Regex.Matches(dr["F_SDEAL"].ToString(), @"[a-zA-Z]").Count > 0)
                    {
                        cr++;
                        clsQueryClass.ExcuteQuery("UPDATE PPT SET F_SDEAL='' WHERE ID='" + dr["ID"] + "'");
                    }
                }
            }
            MessageBox.Show("Updated :" + cr);
        }

        /// <summary>
        /// Finds each PMS/PPT pair whose F_MFD differs and sets F_MFD on all PPT rows of that
        /// PMS_ID to the master value. DISTINCT includes the purchase value, so a product whose PPT
        /// rows hold two different values is returned twice, and the second UPDATE writes the same
        /// value again.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT  DISTINCT   PMS.ID, PMS.P_NAME,PMS.P_PACKING,PMS.F_MFD AS [MASTER COMP.], PPT.F_MFD AS  [PUR. COMP.] FROM PMS INNER JOIN PPT ON PMS.ID = PPT.PMS_ID WHERE PMS.F_MFD!=PPT.F_MFD ORDER BY PMS.F_MFD");
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // Quotes in the master value are doubled so a maker name containing an apostrophe
                // stays inside the literal.
                clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD='" + dr["MASTER COMP."].ToString().Replace("'", "''") + "' WHERE PMS_ID='" + dr["ID"] + "'");
            }
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// One UPDATE ... FROM join fills PPT.F_DIVISION from PMS.P_DIVISION where it is NULL or
        /// blank; rows that already have a division are untouched.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            clsQueryClass.ExcuteQuery("UPDATE PPT SET PPT.F_DIVISION=PMS.P_DIVISION FROM PPT INNER JOIN PMS ON PPT.PMS_ID=PMS.ID WHERE PPT.F_DIVISION IS NULL OR PPT.F_DIVISION=''");
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// Copies A_DIST into A_AREA for every AMS row whose area is NULL or blank, with no M_ID
        /// filter.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            clsQueryClass.ExcuteQuery("UPDATE AMS SET A_AREA=A_DIST FROM AMS WHERE A_AREA IS NULL OR A_AREA=''");
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// Fills blank RPT.F_HSN from PPT by PMS_ID. When a product has several PPT rows, SQL
        /// Server's UPDATE ... FROM takes the value from one of them with no defined order, and
        /// that value may itself be blank.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            clsQueryClass.ExcuteQuery("UPDATE RPT SET RPT.F_HSN=PPT.F_HSN FROM RPT INNER JOIN PPT ON RPT.PMS_ID=PPT.PMS_ID WHERE RPT.F_HSN IS NULL OR RPT.F_HSN=''");
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// Fills missing GST rates in PPT and SPT in one batch. Rows with IGST 0 but both CGST and
        /// SGST set get IGST = SGST * 2, so 9 gives 18. Rows with IGST set but CGST and SGST both 0
        /// get half in each, so 18 gives 9 and 9. No row meets both conditions, since one needs
        /// SGST non-zero and the other SGST zero, so statement order does not change the result.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_IGSTRATE=F_SGSTRATE*2 WHERE F_IGSTRATE=0 AND F_CGSTRATE!=0 AND F_SGSTRATE!=0;" +
                "UPDATE SPT SET F_IGSTRATE=F_SGSTRATE*2 WHERE F_IGSTRATE=0 AND F_CGSTRATE!=0 AND F_SGSTRATE!=0;" +
                "UPDATE PPT SET F_SGSTRATE=F_IGSTRATE/2 , F_CGSTRATE=F_IGSTRATE/2 WHERE F_SGSTRATE=0 AND F_CGSTRATE=0 AND F_IGSTRATE!=0;" +
                "UPDATE SPT SET F_SGSTRATE=F_IGSTRATE/2 , F_CGSTRATE=F_IGSTRATE/2 WHERE F_SGSTRATE=0 AND F_CGSTRATE=0 AND F_IGSTRATE!=0"
                );
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// Cash Debtor button: removes the tag starting "[B" from every AMS name and saves the
        /// rest. For example "RAM STORES [B12]" becomes "RAM STORES " with the trailing space kept,
        /// because only the tag text is replaced.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS");
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                string name = dr["A_NAME"].ToString();
                // Contains is case-sensitive, so a tag written "[b" is left alone.
                if (name.Contains("[B"))
                {
                    string partyCode = "[B" + getPartyCode(name, "[B", "]") + "]";
                    // Replace removes every copy of that exact tag from the name, not only the
                    // first.
                    name = name.Replace(partyCode, "");
                    clsQueryClass.ExcuteQuery("UPDATE AMS SET A_NAME='" + name.Replace("'", "''") + "' WHERE ID='" + dr["ID"] + "'");
                }
            }
            MessageBox.Show("Successfull.");
        }
        /// <summary>
        /// Returns the text between the first startTag and the first endTag, so "X [B12] Y" with
        /// "[B" and "]" gives "12". If there is no endTag, or the first endTag comes before the
        /// start, the length is negative and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static string getPartyCode(string sourceString, string startTag, string endTag)
        {
            Int32 startIndex = sourceString.IndexOf(startTag) + startTag.Length;
            return sourceString.Substring(startIndex, sourceString.IndexOf(endTag) - startIndex);
        }
        /// <summary>
        /// Credit Debtor button: same as button12 for tags starting "[D".
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS");
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                string name = dr["A_NAME"].ToString();
                if (name.Contains("[D"))
                {
                    string partyCode = "[D" + getPartyCode(name, "[D", "]") + "]";
                    name = name.Replace(partyCode, "");
                    clsQueryClass.ExcuteQuery("UPDATE AMS SET A_NAME='" + name.Replace("'", "''") + "' WHERE ID='" + dr["ID"] + "'");
                }
            }
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// Creditors button: same as button12 for tags starting "[C".
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS");
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                string name = dr["A_NAME"].ToString();
                if (name.Contains("[C"))
                {
                    string partyCode = "[C" + getPartyCode(name, "[C", "]") + "]";
                    name = name.Replace(partyCode, "");
                    clsQueryClass.ExcuteQuery("UPDATE AMS SET A_NAME='" + name.Replace("'", "''") + "' WHERE ID='" + dr["ID"] + "'");
                }
            }
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// Genral Master button: same as button12 for tags starting "[A".
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS");
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                string name = dr["A_NAME"].ToString();
                if (name.Contains("[A"))
                {
                    string partyCode = "[A" + getPartyCode(name, "[A", "]") + "]";
                    name = name.Replace(partyCode, "");
                    clsQueryClass.ExcuteQuery("UPDATE AMS SET A_NAME='" + name.Replace("'", "''") + "' WHERE ID='" + dr["ID"] + "'");
                }
            }
            MessageBox.Show("Successfull.");
        }

        /// <summary>
        /// Wired to groupBox6.Enter in InitializeComponent; the body is empty, so entering that
        /// group has no effect.
        /// </summary>
        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Delete Purchase. After confirmation it removes the cash- and credit-purchase FAT rows of
        /// the current M_ID, the entry types button17 writes, including the CREDIT_PURCHASE rows of
        /// purchase returns.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            DialogResult ok = MessageBox.Show("Are you sure?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ok == DialogResult.Yes)
            {
                //--cash
                clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE M_ID='" + clsStaticMember.M_ID + "' AND ENTRY='" + clsFatStaticMember.CASH_PURCHASE + "'");
                //--credit
                clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE M_ID='" + clsStaticMember.M_ID + "' AND ENTRY='" + clsFatStaticMember.CREDIT_PURCHASE + "'");

                MessageBox.Show("Successfull.");
            }
        }

        /// <summary>
        /// Create Purchase rebuilds purchase ledger rows in FAT for every PIT returned by
        /// selectAllPitFatCrate. Returns go to fatSavePurchaseReturnCN. Other bills get a party
        /// credit (credit bills only), debits for each GST slab, TCS, freight and expense, credits
        /// for discount and TDS, and a round-off row. Each row is written by its own SaveFAT call,
        /// unlike button4's single batch insert.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            DialogResult ok = MessageBox.Show("Are you sure?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ok == DialogResult.Yes)
            {
                PIT objPit = new PIT();
                // STDT, M_ID and F_CACR_RECIPT_FRM_BRNCH are set on objPit before
                // selectAllPitFatCrate is called; GetPITDetailByID later replaces F_BILLTYPE with
                // each bill's own type.
                objPit.F_RECDT = clsStaticMember.STDT;
                objPit.M_ID = clsStaticMember.M_ID;
                objPit.F_BILLTYPE = clsPitEntryMember.F_CACR_RECIPT_FRM_BRNCH;
                DataTable dt = objPit.selectAllPitFatCrate();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    objPit.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                    // objPit is reused and reloaded for each ID, so the type and amounts tested
                    // below are the bill's stored values.
                    objPit.GetPITDetailByID();
                    if (objPit.F_BILLTYPE == clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN)
                    {
                        fatSavePurchaseReturnCN(objPit);
                    }
                    else
                    {
                        // A new FAT object per bill. Its header fields are set once, and every
                        // SaveFAT below changes only A_CODE, PARTICULAR, DBT_CDT and AMOUNT.
                        FAT objFat = new FAT();
                        objFat.F_DATE = objPit.F_RECDT.Date;
                        objFat.V_NO = objPit.AMS_ID;
                        if (objPit.F_CACR.ToString() == "R")
                        {
                            objFat.ENTRY = (clsFatStaticMember.CREDIT_PURCHASE);
                        }
                        else
                        {
                            objFat.ENTRY = (clsFatStaticMember.CASH_PURCHASE);
                        }
                        objFat.F_COMP = objPit.F_STTYPE;
                        objFat.F_BDATE = objPit.INV_DATE.Date;
                        objFat.F_BILLNO = objPit.INVOICE_NO;
                        // F_CONTROL carries the PIT ID on every row written for this bill.
                        objFat.F_CONTROL = objPit.ID;
                        objFat.A_CODE = objPit.AMS_ID;
                        // Loads the party into clsAmsMemory's static fields. The particulars below
                        // read A_NAME and A_ADR from there, so this call has to come before them.
                        clsAmsMemory.getDetailById(objPit.AMS_ID);
                        // Only credit bills post a party row: a credit of INV_TOT_AM with a "By
                        // ..." particular. A cash bill has no party row.
                        if (objPit.F_CACR.ToString() == "R")
                        {
                            objFat.PARTICULAR = "By Credit Purchase Bill No. " + objPit.INVOICE_NO + " of " + clsAmsMemory.A_NAME + ", " + clsAmsMemory.A_ADR;
                            objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                            objFat.AMOUNT = objPit.INV_TOT_AM;
                            objFat.SaveFAT();
                        }
                        // cr is the "To ..." particular used for every later row of the bill
                        // except round-off, on debits and credits alike.
                        string cr;
                        cr = "";
                        if (objPit.F_CACR.ToString() == "R")
                        {
                            cr = "To Credit Purchase Bill No. " + objPit.INVOICE_NO + " of " + clsAmsMemory.A_NAME + ", " + clsAmsMemory.A_ADR;
                        }
                        else
                        {
                            cr = "To Cash Purchase Bill No. " + objPit.INVOICE_NO + " of " + clsAmsMemory.A_NAME + ", " + clsAmsMemory.A_ADR;
                        }
                        //0
                        if (objPit.F_TGST0 != 0)
                        {
                            // Every block is skipped when its amount is 0. Debits negate the
                            // stored value, so F_TGST0 800 posts AMOUNT -800 to the 0 percent
                            // purchase account.
                            objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac;
                            objFat.PARTICULAR = cr;
                            objFat.DBT_CDT = clsCommMatter.AccountDebit;
                            objFat.AMOUNT = -objPit.F_TGST0;
                            objFat.SaveFAT();
                        }

                        //Local
                        if (objPit.F_EXUP == clsPitEntryMember.F_EXUP_LOCAL)
                        {
                            //5%
                            if (objPit.F_TCSG5 != 0)
                            {
                                // F_EXUP equal to F_EXUP_LOCAL selects the CGST/SGST layout, three
                                // debit rows per slab: taxable, CGST, SGST. Any other F_EXUP goes
                                // to the IGST layout. For example F_TCSG5 1000 with F_CGST5 25 and
                                // F_SGST5 25 posts -1000, -25 and -25.
                                objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_PURCHASE__Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_TCSG5;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_CGST5;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_SGST5;
                                objFat.SaveFAT();
                            }

                            //12%
                            if (objPit.F_TCSG12 != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_PURCHASE_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = (clsCommMatter.AccountDebit);
                                objFat.AMOUNT = -objPit.F_TCSG12;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_CGST12;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_SGST12;
                                objFat.SaveFAT();
                            }

                            //18%
                            if (objPit.F_TCSG18 != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_PURCHASE_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_TCSG18;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_CGST18;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_SGST18;
                                objFat.SaveFAT();
                            }

                            //28%
                            if (objPit.F_TCSG28 != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_PURCHASE_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_TCSG28;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_CGST28;
                                objFat.SaveFAT();
                                objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_SGST28;
                                objFat.SaveFAT();
                            }
                        }
                        else
                        {
                            //5%
                            if (objPit.F_IGSTAM5 != 0)
                            {
                                // IGST slab: taxable value, then IGST, both debits. The block is
                                // gated on the taxable amount F_IGSTAM*, so a slab with tax but no
                                // taxable value posts nothing.
                                objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_PURCHASE__Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGSTAM5;
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGST5;
                                objFat.SaveFAT();
                            }

                            //12%
                            if (objPit.F_IGSTAM12 != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_PURCHASE_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGSTAM12;
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGST12;
                                objFat.SaveFAT();
                            }

                            //18%
                            if (objPit.F_IGSTAM18 != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_PURCHASE_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGSTAM18;
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGST18;
                                objFat.SaveFAT();
                            }

                            //28%
                            if (objPit.F_IGSTAM28 != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_PURCHASE_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGSTAM28;
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                                objFat.PARTICULAR = cr;
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                                objFat.AMOUNT = -objPit.F_IGST28;
                                objFat.SaveFAT();
                            }
                        }
                        // TCS at either rate, freight and expense are further debits on the bill.
                        // Discount and TDS are credits, so their amounts are posted positive.
                        if (objPit.F_TCS != 0)
                        {
                            objFat.PARTICULAR = cr;
                            objFat.A_CODE = clsAmsStaticMember.TCS_01Percent_Purchase__Ac;
                            objFat.DBT_CDT = clsCommMatter.AccountDebit;
                            objFat.AMOUNT = -objPit.F_TCS;
                            objFat.SaveFAT();
                        }
                        if (objPit.F_TCS75 != 0)
                        {
                            objFat.PARTICULAR = cr;
                            objFat.A_CODE = clsAmsStaticMember.TCS_075Percent_Purchase_Ac;
                            objFat.DBT_CDT = clsCommMatter.AccountDebit;
                            objFat.AMOUNT = -objPit.F_TCS75;
                            objFat.SaveFAT();
                        }

                        if (objPit.F_FREIGHT != 0)
                        {
                            objFat.PARTICULAR = cr;
                            // F_FREIGHT is posted to Carriage_Outward_Ac, while F_EXPENSE below
                            // goes to Carriage_Inward_Ac.
                            objFat.A_CODE = clsAmsStaticMember.Carriage_Outward_Ac;
                            objFat.DBT_CDT = clsCommMatter.AccountDebit;
                            objFat.AMOUNT = -objPit.F_FREIGHT;
                            objFat.SaveFAT();
                        }

                        if (objPit.TOT_DISC != 0)
                        {
                            objFat.PARTICULAR = cr;
                            objFat.A_CODE = clsAmsStaticMember.Purchase_Discount_Ac;
                            objFat.DBT_CDT = clsCommMatter.AccountCredit;
                            objFat.AMOUNT = objPit.TOT_DISC;
                            objFat.SaveFAT();
                        }

                        decimal dec;
                        // dec holds the same value tested on the next line and only decides the
                        // side. A positive INV_ADJ_AM becomes a debit of its negation: 0.25 posts
                        // Debit -0.25, and -0.25 posts Credit 0.25.
                        dec = Convert.ToDecimal(objPit.INV_ADJ_AM);
                        if (objPit.INV_ADJ_AM != 0)
                        {
                            // Credit bills get "By Rounding Off" and cash bills "To Rounding Off",
                            // replacing the cr text for this row only.
                            if (objPit.F_CACR.ToString() == "R")
                            {
                                objFat.PARTICULAR = "By Rounding Off Bill No. " + objPit.INVOICE_NO;
                            }
                            else
                            {
                                objFat.PARTICULAR = "To Rounding Off Bill No. " + objPit.INVOICE_NO;
                            }
                            objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                            if (dec > 0)
                            {
                                objFat.DBT_CDT = clsCommMatter.AccountDebit;
                            }
                            else
                            {
                                objFat.DBT_CDT = clsCommMatter.AccountCredit;
                            }
                            objFat.AMOUNT = -objPit.INV_ADJ_AM;
                            objFat.SaveFAT();
                        }

                        if (objPit.F_EXPENSE != 0)
                        {
                            objFat.PARTICULAR = cr;
                            objFat.A_CODE = clsAmsStaticMember.Carriage_Inward_Ac;
                            objFat.DBT_CDT = clsCommMatter.AccountDebit;
                            objFat.AMOUNT = -objPit.F_EXPENSE;
                            objFat.SaveFAT();
                        }
                        if (objPit.F_TDS != 0)
                        {
                            objFat.PARTICULAR = cr;
                            objFat.A_CODE = clsAmsStaticMember.TDS_Point1Percent_Purchase_Ac;
                            objFat.DBT_CDT = clsCommMatter.AccountCredit;
                            objFat.AMOUNT = objPit.F_TDS;
                            objFat.SaveFAT();
                        }
                    }
                }
                MessageBox.Show("Successfull.");
            }
        }

        /// <summary>
        /// Posts a purchase return as credit-note rows, all with ENTRY CREDIT_PURCHASE. The party
        /// is debited with -INV_TOT_AM, then each slab's purchase and tax accounts are credited
        /// with positive amounts, the opposite sides from button17's purchase rows. F_EXUP equal to
        /// F_EXUP_IGST selects the IGST accounts; any other value takes the CGST/SGST path.
        /// </summary>
        private void fatSavePurchaseReturnCN(PIT objPit)
        {
            FAT objFat = new FAT();
            //top=CASH purchase CN A/c
            bool BillFrmOtherSrt = (objPit.F_EXUP == clsPitEntryMember.F_EXUP_IGST);
            // These header fields are set once and stay on every row; F_CONTROL links each row to
            // the PIT ID.
            objFat.F_DATE = objPit.F_RECDT.Date;
            objFat.V_NO = objPit.AMS_ID;
            objFat.ENTRY = (clsFatStaticMember.CREDIT_PURCHASE);
            objFat.F_COMP = objPit.F_STTYPE;
            objFat.F_BDATE = objPit.INV_DATE.Date;
            objFat.F_BILLNO = objPit.INVOICE_NO;
            objFat.F_CONTROL = objPit.ID;

            objFat.A_CODE = objPit.AMS_ID;
            objFat.PARTICULAR = "To Credit Note No. " + objPit.INVOICE_NO;
            objFat.DBT_CDT = (clsCommMatter.AccountDebit);
            if (BillFrmOtherSrt)
            {
                objFat.AMOUNT = (-objPit.INV_TOT_AM);
            }
            else
            {
                objFat.AMOUNT = (-objPit.INV_TOT_AM);
            }
            objFat.SaveFAT();
            // Within a slab, the PARTICULAR and DBT_CDT set for the first row carry over, so the
            // CGST and SGST rows are also credits with the credit-note text. For example F_TCSG12
            // 2000 with F_CGST12 120 and F_SGST12 120 posts 2000, 120 and 120.
            if (!BillFrmOtherSrt)
            {
                if (objPit.F_TGST0 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = ("By Credit Note No. " + objPit.INVOICE_NO);
                    objFat.DBT_CDT = clsCommMatter.AccountCredit;
                    objFat.AMOUNT = objPit.F_TGST0;
                    objFat.SaveFAT();
                }
                //5%
                if (objPit.F_TCSG5 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_PURCHASE__Ac;
                    objFat.PARTICULAR = "By Credit Note No. " + objPit.INVOICE_NO;
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_TCSG5;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                    objFat.AMOUNT = objPit.F_CGST5;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                    objFat.AMOUNT = objPit.F_SGST5;
                    objFat.SaveFAT();
                }
                //12%
                if (objPit.F_TCSG12 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "By Credit Note No. " + objPit.INVOICE_NO;
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_TCSG12;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                    objFat.AMOUNT = objPit.F_CGST12;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                    objFat.AMOUNT = objPit.F_SGST12;
                    objFat.SaveFAT();
                }
                //18%
                if (objPit.F_TCSG18 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "By Credit Note No. " + objPit.INVOICE_NO;
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_TCSG18;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                    objFat.AMOUNT = objPit.F_CGST18;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                    objFat.AMOUNT = objPit.F_SGST18;
                    objFat.SaveFAT();
                }
                //28%
                if (objPit.F_TCSG28 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = ("By Credit Note No. " + objPit.INVOICE_NO);
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_TCSG28;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                    objFat.AMOUNT = objPit.F_CGST28;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                    objFat.AMOUNT = objPit.F_SGST28;
                    objFat.SaveFAT();
                }
            }
            else
            {
                // The 0 percent row is written the same way in both layouts.
                if (objPit.F_TGST0 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = ("By Credit Note No. " + objPit.INVOICE_NO);
                    objFat.DBT_CDT = clsCommMatter.AccountCredit;
                    objFat.AMOUNT = objPit.F_TGST0;
                    objFat.SaveFAT();
                }
                //5%
                if (objPit.F_IGSTAM5 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_PURCHASE__Ac;
                    objFat.PARTICULAR = "By Credit Note No. " + objPit.INVOICE_NO;
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_IGSTAM5;
                    objFat.SaveFAT();

                    // IGST slab: two credit rows, taxable value then IGST; only A_CODE and AMOUNT
                    // change between them.
                    objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                    objFat.AMOUNT = objPit.F_IGST5;
                    objFat.SaveFAT();
                }
                //12%
                if (objPit.F_IGSTAM12 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "By Credit Note No. " + objPit.INVOICE_NO;
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_IGSTAM12;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                    objFat.AMOUNT = objPit.F_IGST12;
                    objFat.SaveFAT();
                }
                //18%
                if (objPit.F_IGSTAM18 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "By Credit Note No. " + objPit.INVOICE_NO;
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_IGSTAM18;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                    objFat.AMOUNT = objPit.F_IGST18;
                    objFat.SaveFAT();
                }
                //28%
                if (objPit.F_IGSTAM28 != 0)
                {
                    //top=CASH purchase A/c
                    objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = ("By Credit Note No. " + objPit.INVOICE_NO);
                    objFat.DBT_CDT = (clsCommMatter.AccountCredit);
                    objFat.AMOUNT = objPit.F_IGSTAM28;
                    objFat.SaveFAT();

                    objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                    objFat.AMOUNT = objPit.F_IGST28;
                    objFat.SaveFAT();
                }
            }

            decimal dec;
            dec = Convert.ToDecimal(objPit.INV_ADJ_AM);
            // Round-off: a positive INV_ADJ_AM is a credit of that value and a negative one a
            // debit of it, so -0.40 posts Debit -0.40. This is the opposite side from button17's
            // purchase round-off.
            if (dec != 0)
            {
                // Unlike button17, the round-off row here keeps the credit-note text rather than a
                // rounding text.
                objFat.PARTICULAR = "By Credit Note No. " + objPit.INVOICE_NO;
                objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                if (dec > 0)
                {
                    objFat.DBT_CDT = clsCommMatter.AccountCredit;
                }
                else
                {
                    objFat.DBT_CDT = clsCommMatter.AccountDebit;
                }
                objFat.AMOUNT = dec;
                objFat.SaveFAT();
            }
        }

        /// <summary>
        /// PPT ROW COPY: loads the PPT row whose ID was typed in and passes it to SavePPT. When
        /// SavePPT returns 1, the largest PPT ID at that moment is shown.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            if (txtPptId.Text == "")
            {
                return;
            }
            PPT objPpt = new PPT();
            // Only an empty box is checked above; text that is not a number makes Convert.ToInt32
            // throw FormatException.
            objPpt.ID = Convert.ToInt32(txtPptId.Text);
            objPpt.GetPPTDetailByID();
            if (objPpt.SavePPT() == 1)
            {
                // MAX(ID) is read after the save and reports the largest ID in PPT at that point.
                MessageBox.Show(clsQueryClass.ExecuteScalerInt("SELECT MAX(ID) FROM PPT").ToString());
            }
        }

        /// <summary>
        /// JOURNAL CREDITOR TO ADJ clears every ADJ row of type F_ENTRY_JOURNAL_PIT and rebuilds
        /// them from FAT. It adds one ADJ per debit 'JV' row that has a bill number: BILL_ID from
        /// F_CONTROL, PARENT_ID from the FAT row's ID, and ADJ_AMT the negated amount, so AMOUNT
        /// -1500 gives 1500. Neither the delete nor the FAT query is limited to the current M_ID.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            clsQueryClass.ExcuteQuery("DELETE FROM ADJ WHERE F_ENTRY='" + clsAdjEntryMember.F_ENTRY_JOURNAL_PIT + "'");
            // One ADJ object is reused; all four fields are assigned for each row before SaveADJ.
            ADJ objAdj = new ADJ();
            DataTable dtJV = clsQueryClass.getDataTable("SELECT * FROM FAT  WHERE ENTRY='JV' AND F_BILLNO IS NOT NULL AND DBT_CDT='D'");
            DataRow dr;
            for (int i = 0; i < dtJV.Rows.Count; i++)
            {
                dr = dtJV.Rows[i];
                // A JV row with NULL F_CONTROL makes Convert.ToInt32 throw InvalidCastException,
                // ending the loop after the earlier SaveADJ calls and after the delete above.
                objAdj.BILL_ID = Convert.ToInt32(dr["F_CONTROL"]);
                objAdj.ADJ_AMT = (-Convert.ToDecimal(dr["AMOUNT"]));
                objAdj.F_ENTRY = clsAdjEntryMember.F_ENTRY_JOURNAL_PIT;
                objAdj.PARENT_ID = Convert.ToInt32(dr["ID"]);
                objAdj.SaveADJ();
            }
            MessageBox.Show("Successfull...");
        }

        /// <summary>
        /// UPDATE SBT COMPANY FIRST SPT: for every non-cancelled SBT, sets F_COMPANY to the F_MFD
        /// of a PPT row reached through the bill's SPT lines by F_RECSTO. TOP(1) has no ORDER BY,
        /// so when lines come from several makers, which one is used is not defined. Bills with no
        /// matching line keep their value.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,F_COMPANY FROM SBT WHERE F_CANCEL=0");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // One query per bill, so the run time grows with the number of bills.
                DataTable dtSpt = clsQueryClass.getDataTable("SELECT TOP(1) PPT.F_MFD FROM  SPT INNER JOIN  PPT ON SPT.F_RECSTO = PPT.F_RECSTO WHERE SBT_ID='" + dt.Rows[i]["ID"] + "'");
                if (dtSpt.Rows.Count > 0)
                {
                    clsQueryClass.ExcuteQuery("UPDATE SBT SET F_COMPANY='" + dtSpt.Rows[0]["F_MFD"].ToString().Replace("'", "''") + "' WHERE ID='" + dt.Rows[i]["ID"] + "'");
                }
            }
            MessageBox.Show("Successfull...");
        }

        /// <summary>
        /// Sets F_RECSTO to 0 on every SPT row that has no SBT_ID.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            clsQueryClass.ExcuteQuery("UPDATE SPT SET F_RECSTO=0 WHERE SBT_ID IS NULL");
            MessageBox.Show("Successfull...");
        }

        /// <summary>
        /// UPDATE SBT PAID AMT (NO FAT ENTRY). For credit bills of the current M_ID with F_PDAMT
        /// above 0, it sums FAT amounts other than ENTRY 'RS' that share the bill's F_COMP, bill
        /// number and bill date. When that sum is 0 it resets F_PDAMT to 0. A zero sum also comes
        /// from rows that cancel out, such as -500 and 500, so such bills are reset too.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            // Only credit bills ('R') with a positive paid amount are examined.
            DataTable dtSbt = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE CASH_CRDT='R' AND M_ID='" + clsStaticMember.M_ID + "' AND F_PDAMT>0");
            if (dtSbt.Rows.Count > 0)
            {
                DataRow dr;
                for (int i = 0; i < dtSbt.Rows.Count; i++)
                {
                    dr = dtSbt.Rows[i];
                    decimal amount = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE ENTRY!='RS' AND M_ID='" + clsStaticMember.M_ID + "' AND F_COMP='" + dr["F_COMP"] + "' AND F_BILLNO='" + dr["BILL_NO"].ToString().Replace("'", "''") + "' AND F_BDATE='" + dr["F_DATE"] + "'");
                    if (amount == 0)
                    {
                        // Only F_PDAMT changes; the FAT rows are left as they are.
                        clsQueryClass.ExcuteQuery("UPDATE SBT SET F_PDAMT='0' WHERE ID='" + dr["ID"] + "'");
                    }
                }
            }
            MessageBox.Show("Successfull...");
        }

        /// <summary>
        /// Sale PPT Not Found walks every SBT of the current M_ID and its SPT lines. Each line
        /// whose F_RECSTO has no PPT row is collected twice over: as an SPT ID for MakePptForSpt
        /// and as a report line. The PPT rows are created before the save prompt, so they are made
        /// whether or not the report is saved.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            List<int> sptList = new List<int>();
            StringBuilder sb = new StringBuilder();
            DataTable dtSbt = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE M_ID='" + clsStaticMember.M_ID + "' ");
            DataRow sbt;

            string pname;
            for (int iSbt = 0; iSbt < dtSbt.Rows.Count; iSbt++)
            {
                sbt = dtSbt.Rows[iSbt];
                DataTable dtSpt = clsQueryClass.getDataTable("SELECT * FROM SPT WHERE SBT_ID='" + sbt["ID"] + "'");
                if (dtSpt.Rows.Count > 0)
                {
                    DataTable dtPpt;
                    for (int iSpt = 0; iSpt < dtSpt.Rows.Count; iSpt++)
                    {
                        // sbt is reused for the SPT row. The outer loop sets it again from dtSbt
                        // at the top of each pass, so the bill loop is not disturbed.
                        sbt = dtSpt.Rows[iSpt];
                        dtPpt = clsQueryClass.getDataTable("SELECT * FROM PPT WHERE F_RECSTO='" + sbt["F_RECSTO"] + "'");
                        if (dtPpt.Rows.Count == 0)
                        {
                            // Each missing line is listed, so two lines sharing a F_RECSTO are
                            // both listed; MakePptForSpt then puts both into one PPT row.
                            sptList.Add(Convert.ToInt32(sbt["ID"]));
                            pname = clsQueryClass.ExecuteScalerString("SELECT P_NAME FROM PMS WHERE ID='" + sbt["PMS_ID"] + "'");
                            // Report line: F_RECSTO, bill number, the line date in dd-MMM-yyyy
                            // form and the product name from PMS.
                            sb.AppendLine("F_RECSTO :" + sbt["F_RECSTO"].ToString() + "   BILL NO. :" + sbt["BILL_NO"].ToString() + "  DATE :" + Convert.ToDateTime(sbt["F_DATE"].ToString()).ToString("dd-MMM-yyyy") + "  " + pname);
                        }
                    }
                }
            }

            MakePptForSpt(sptList);
            DialogResult ok = MessageBox.Show("Checking Completed, Want To Save Report", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ok == DialogResult.Yes)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // File.WriteAllText replaces any existing file at that path; cancelling the
                    // dialog writes nothing.
                    File.WriteAllText(sfd.FileName, sb.ToString());
                }
            }
            MessageBox.Show("OK..........");
        }

        /// <summary>
        /// Creates an opening-stock PPT row for each listed SPT line, or adds to the row already
        /// made for the same F_RECSTO. The existence check runs for each line because an earlier
        /// pass of this loop may have just created the row.
        /// </summary>
        private void MakePptForSpt(List<int> lst)
        {
            // objSpt and objPms are reused across the list, and each pass reloads them by ID.
            SPT objSpt = new SPT();
            PMS objPms = new PMS();
            PPT objPpt = null;
            for (int i = 0; i < lst.Count; i++)
            {
                objSpt.ID = lst[i];
                objSpt.GetSPTDetailByID();
                DataTable dtChcek = clsQueryClass.getDataTable("SELECT ID FROM PPT WHERE F_RECSTO='" + objSpt.F_RECSTO + "'");
                if (dtChcek.Rows.Count > 0)
                {
                    // objPpt is assigned only in the else branch, so this branch works on the
                    // object created there by an earlier pass; it reloads it by F_RECSTO before
                    // adding to it.
                    objPpt.F_RECSTO = objSpt.F_RECSTO;
                    objPpt.GetPPTDetailBy_Recsto();
                    int number;
                    // F_QNT counts only when it parses as an Int32. S_QNT 10 with F_QNT "2" adds
                    // 12, while "2+1" or "" adds 10. F_QNT13 is then set to the new P_QNT.
                    bool success = Int32.TryParse(objSpt.F_QNT, out number);
                    if (success)
                    {
                        objPpt.P_QNT = objPpt.P_QNT + objSpt.S_QNT + Convert.ToDecimal(objSpt.F_QNT);
                    }
                    else
                    {
                        objPpt.P_QNT = objPpt.P_QNT + objSpt.S_QNT;
                    }
                    objPpt.F_QNT13 = objPpt.P_QNT;
                    objPpt.ModifyPPT();
                }
                else
                {
                    // PMS is loaded for the product name, packing, makers and GST rates copied
                    // below.
                    objPms.ID = objSpt.PMS_ID;
                    objPms.GetPMSDetailByID();
                    // The new row uses fixed opening-stock values: INVOICE_NO "OP_CR", AMS_ID
                    // Opening_Stock_Ac, box, case and unit 1, both dates STDT, and F_CACR 'R'.
                    // Rates, batch, expiry and HSN come from the sale line.
                    objPpt = new PPT();
                    objPpt.M_ID = clsStaticMember.M_ID;
                    objPpt.PIT_ID = null;
                    objPpt.INVOICE_NO = "OP_CR";
                    objPpt.AMS_ID = clsAmsStaticMember.Opening_Stock_Ac;
                    objPpt.F_BOX = 1;
                    objPpt.F_CASE = 1;
                    objPpt.F_UNIT = 1;
                    objPpt.PMS_ID = objSpt.PMS_ID;
                    objPpt.PUR_QNT = 0;
                    objPpt.P_NAME = objPms.P_NAME;
                    objPpt.P_PACKING = objPms.P_PACKING;
                    objPpt.BAT_NO = objSpt.BAT_NO;
                    // The line's F_QNT text goes into both deal fields, while the PPT's own F_QNT
                    // is set to 0.
                    objPpt.F_QNT = 0;
                    objPpt.AMOUNT = 0;
                    objPpt.F_DATE = clsStaticMember.STDT;
                    objPpt.F_RECDT = clsStaticMember.STDT;
                    objPpt.F_EXPDT = objSpt.F_EXPDT;
                    objPpt.F_MRP = objSpt.F_MRP;
                    objPpt.F_TRADE = objSpt.F_RATE;
                    objPpt.F_STRATE = objSpt.F_RATE;
                    objPpt.F_STTYPE = objSpt.F_STTYPE;
                    objPpt.F_SDEAL = objSpt.F_QNT;
                    objPpt.F_PDEAL = objSpt.F_QNT;
                    objPpt.F_CTRADE = objSpt.F_RATE;
                    objPpt.F_DISC_BEF = objSpt.F_DISC;
                    objPpt.F_DISC_AFT = objSpt.F_DISC2;
                    objPpt.F_CACR = 'R';
                    objPpt.F_NORMAL = 'N';
                    objPpt.F_RACKNO = "";
                    objPpt.F_MFD = objPms.F_MFD;
                    objPpt.F_ORMFD = objPms.F_ORMFD;
                    objPpt.F_EXUP = null;
                    objPpt.F_REMARK = null;
                    objPpt.F_HSN = objSpt.F_HSN;
                    objPpt.F_DIVISION = "";

                    objPpt.F_CGSTRATE = objPms.F_CGST;
                    objPpt.F_CGSTAMT = 0;
                    objPpt.F_CGST = 0;

                    objPpt.F_SGSTRATE = objPms.F_SGST;
                    objPpt.F_SGSTAMT = 0;
                    objPpt.F_SGST = 0;

                    // The IGST rate is filled as twice the CGST rate only when CGST is non-zero,
                    // so 6 gives 12; otherwise F_IGSTRATE is not assigned here.
                    if (objPpt.F_CGSTRATE != 0)
                    {
                        objPpt.F_IGSTRATE = objPpt.F_CGSTRATE * 2;
                    }
                    objPpt.F_IGSTAMT = 0;
                    objPpt.F_IGST = 0;

                    int number;
                    bool success = Int32.TryParse(objSpt.F_QNT, out number);
                    if (success)
                    {
                        objPpt.P_QNT = objPpt.P_QNT + objSpt.S_QNT + Convert.ToDecimal(objSpt.F_QNT);
                    }
                    else
                    {
                        objPpt.P_QNT = objPpt.P_QNT + objSpt.S_QNT;
                    }
                    objPpt.F_QNT13 = objPpt.P_QNT;
                    objPpt.F_BQNT13 = 0;

                    // F_RECSTO is copied so later lines with the same value find this row in the
                    // check above.
                    objPpt.F_RECSTO = objSpt.F_RECSTO;
                    objPpt.SavePPT();
                }
            }

        }

        /// <summary>
        /// RTGS Bank Not Found: for each FAT row with REF_NO 'RTGS_PD' and a F_CONTROL, looks for
        /// an 'RTGS_PD' row whose ID equals that F_CONTROL. It shows one message box per missing
        /// row, naming the F_CONTROL, and changes nothing.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            DataTable dtFat = clsQueryClass.getDataTable("SELECT  * FROM FAT WHERE REF_NO='RTGS_PD' AND F_CONTROL IS NOT NULL");
            for (int i = 0; i < dtFat.Rows.Count; i++)
            {
                if (clsQueryClass.getDataTable("SELECT  * FROM FAT WHERE REF_NO='RTGS_PD' AND ID='" + dtFat.Rows[i]["F_CONTROL"].ToString() + "'").Rows.Count == 0)
                {
                    MessageBox.Show("F_CONTROL : "+ dtFat.Rows[i]["F_CONTROL"].ToString());
                }
            }
        }

        /// <summary>
        /// Overwrites F_HSN on sale lines with the HSN of the PPT row sharing their F_RECSTO,
        /// skipping blank PPT values. The UPDATE is keyed on F_RECSTO only, so every SPT row with
        /// that F_RECSTO is set, not only the selected ones. The message appears only when some
        /// line was selected.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM SPT WHERE F_HSN!='' AND SBT_ID IS NOT NULL");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string hsn = clsQueryClass.ExecuteScalerString("SELECT F_HSN FROM PPT WHERE F_RECSTO='" + dt.Rows[i]["F_RECSTO"] + "'");
                    if (hsn.Trim() != "")
                    {
                        clsQueryClass.ExcuteQuery("UPDATE SPT SET F_HSN='" + hsn.Replace("'", "''") + "' WHERE F_RECSTO='" + dt.Rows[i]["F_RECSTO"] + "'");
                    }
                }
                MessageBox.Show("Successfull....");
            }

        }

        /// <summary>
        /// Handler bound to button26 in InitializeComponent. It does the same lookup as button21,
        /// limited to bills whose F_COMPANY is ''. A NULL F_COMPANY does not equal '', so those
        /// bills are skipped.
        /// </summary>
        private void button26_Click_1(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,F_COMPANY FROM SBT WHERE F_COMPANY='' ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataTable dtSpt = clsQueryClass.getDataTable("SELECT TOP(1) PPT.F_MFD FROM  SPT INNER JOIN  PPT ON SPT.F_RECSTO = PPT.F_RECSTO WHERE SBT_ID='" + dt.Rows[i]["ID"] + "'");
                if (dtSpt.Rows.Count > 0)
                {
                    clsQueryClass.ExcuteQuery("UPDATE SBT SET F_COMPANY='" + dtSpt.Rows[0]["F_MFD"].ToString().Replace("'", "''") + "' WHERE ID='" + dt.Rows[i]["ID"] + "'");
                }
            }
            MessageBox.Show("Successfull...");
        }

        /// <summary>
        /// Releases the designer components together with the form when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDestinationStyle = new GstBilling.CustomControl.IntTextBox();
            this.txtSourceStyle = new GstBilling.CustomControl.IntTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnExupUpdate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.button8 = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.button11 = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.button16 = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.button17 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.txtPptId = new GstBilling.CustomControl.IntTextBox();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gold;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(921, 599);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 29);
            this.btnClose.TabIndex = 96;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox3.Controls.Add(this.txtDestinationStyle);
            this.groupBox3.Controls.Add(this.txtSourceStyle);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(12, 126);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(354, 131);
            this.groupBox3.TabIndex = 107;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Print Style Copy";
            // 
            // txtDestinationStyle
            // 
            this.txtDestinationStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinationStyle.IsRequired = false;
            this.txtDestinationStyle.Location = new System.Drawing.Point(236, 62);
            this.txtDestinationStyle.Name = "txtDestinationStyle";
            this.txtDestinationStyle.Size = new System.Drawing.Size(67, 26);
            this.txtDestinationStyle.TabIndex = 98;
            // 
            // txtSourceStyle
            // 
            this.txtSourceStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSourceStyle.IsRequired = false;
            this.txtSourceStyle.Location = new System.Drawing.Point(236, 28);
            this.txtSourceStyle.Name = "txtSourceStyle";
            this.txtSourceStyle.Size = new System.Drawing.Size(67, 26);
            this.txtSourceStyle.TabIndex = 97;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(35, 66);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(197, 18);
            this.label4.TabIndex = 96;
            this.label4.Text = "Destination Style No. :";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Gold;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(236, 96);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(83, 29);
            this.button2.TabIndex = 4;
            this.button2.Text = "Copy";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(76, 32);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 18);
            this.label3.TabIndex = 95;
            this.label3.Text = "Source Style No. :";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.Controls.Add(this.button3);
            this.groupBox4.Location = new System.Drawing.Point(373, 126);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(354, 131);
            this.groupBox4.TabIndex = 108;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sale FAT Create/Delete";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Gold;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Location = new System.Drawing.Point(28, 73);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(299, 29);
            this.button4.TabIndex = 5;
            this.button4.Text = "Create FAT Entry From SBT";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Gold;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Location = new System.Drawing.Point(28, 28);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(299, 29);
            this.button3.TabIndex = 4;
            this.button3.Text = "Delete Sale FAT Entry";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox5.Controls.Add(this.btnExupUpdate);
            this.groupBox5.Location = new System.Drawing.Point(12, 31);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(354, 89);
            this.groupBox5.TabIndex = 109;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "PPT F_EXUP Update By PIT F_EXUP";
            // 
            // btnExupUpdate
            // 
            this.btnExupUpdate.BackColor = System.Drawing.Color.Gold;
            this.btnExupUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExupUpdate.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExupUpdate.ForeColor = System.Drawing.Color.Black;
            this.btnExupUpdate.Location = new System.Drawing.Point(99, 30);
            this.btnExupUpdate.Name = "btnExupUpdate";
            this.btnExupUpdate.Size = new System.Drawing.Size(156, 29);
            this.btnExupUpdate.TabIndex = 4;
            this.btnExupUpdate.Text = "UPDATE";
            this.btnExupUpdate.UseVisualStyleBackColor = false;
            this.btnExupUpdate.Click += new System.EventHandler(this.btnExupUpdate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(12, 263);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 69);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Print Setting SPS/SPS COL";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Gold;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(99, 26);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(156, 29);
            this.button1.TabIndex = 4;
            this.button1.Text = "UPDATE";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Location = new System.Drawing.Point(373, 31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 89);
            this.groupBox2.TabIndex = 111;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SQL TO DBF";
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Gold;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button5.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Location = new System.Drawing.Point(63, 30);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(228, 29);
            this.button5.TabIndex = 4;
            this.button5.Text = "SHOW EXPORT TOOL";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox6.Controls.Add(this.button6);
            this.groupBox6.Location = new System.Drawing.Point(373, 263);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(354, 69);
            this.groupBox6.TabIndex = 112;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Wrong Deal Spt/Ppt";
            this.groupBox6.Enter += new System.EventHandler(this.groupBox6_Enter);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Gold;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button6.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.ForeColor = System.Drawing.Color.Black;
            this.button6.Location = new System.Drawing.Point(99, 31);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(156, 29);
            this.button6.TabIndex = 4;
            this.button6.Text = "UPDATE";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox7.Controls.Add(this.button7);
            this.groupBox7.Location = new System.Drawing.Point(12, 339);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(354, 65);
            this.groupBox7.TabIndex = 113;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "PPT MFD UPDATE BY PMS MFD";
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Gold;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button7.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.ForeColor = System.Drawing.Color.Black;
            this.button7.Location = new System.Drawing.Point(99, 26);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(156, 29);
            this.button7.TabIndex = 4;
            this.button7.Text = "UPDATE";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox9.Controls.Add(this.button8);
            this.groupBox9.Location = new System.Drawing.Point(12, 410);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(354, 65);
            this.groupBox9.TabIndex = 114;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "UPDATE PPT BLANK DIVISION FROM PMS";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Gold;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button8.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.ForeColor = System.Drawing.Color.Black;
            this.button8.Location = new System.Drawing.Point(99, 26);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(156, 29);
            this.button8.TabIndex = 4;
            this.button8.Text = "UPDATE";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox10.Controls.Add(this.button9);
            this.groupBox10.Location = new System.Drawing.Point(373, 410);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(354, 65);
            this.groupBox10.TabIndex = 115;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "UPDATE BLANK AMS AREA WITH DISTRICT";
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Gold;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button9.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.ForeColor = System.Drawing.Color.Black;
            this.button9.Location = new System.Drawing.Point(99, 26);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(156, 29);
            this.button9.TabIndex = 4;
            this.button9.Text = "UPDATE";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.Color.Gold;
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button10.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10.ForeColor = System.Drawing.Color.Black;
            this.button10.Location = new System.Drawing.Point(99, 26);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(156, 29);
            this.button10.TabIndex = 4;
            this.button10.Text = "UPDATE";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox11.Controls.Add(this.button10);
            this.groupBox11.Location = new System.Drawing.Point(12, 481);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(354, 65);
            this.groupBox11.TabIndex = 116;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "UPDATE RPT BLANK HSN FROM PPT";
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox12.Controls.Add(this.button11);
            this.groupBox12.Location = new System.Drawing.Point(373, 481);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(354, 65);
            this.groupBox12.TabIndex = 117;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "UPDATE PPT/SPT GST RATE";
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.Gold;
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button11.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button11.ForeColor = System.Drawing.Color.Black;
            this.button11.Location = new System.Drawing.Point(99, 26);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(156, 29);
            this.button11.TabIndex = 4;
            this.button11.Text = "UPDATE";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox13.Controls.Add(this.button15);
            this.groupBox13.Controls.Add(this.button14);
            this.groupBox13.Controls.Add(this.button13);
            this.groupBox13.Controls.Add(this.button12);
            this.groupBox13.Location = new System.Drawing.Point(733, 31);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(271, 179);
            this.groupBox13.TabIndex = 118;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Remove Party Code";
            // 
            // button15
            // 
            this.button15.BackColor = System.Drawing.Color.Gold;
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button15.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15.ForeColor = System.Drawing.Color.Black;
            this.button15.Location = new System.Drawing.Point(21, 141);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(234, 29);
            this.button15.TabIndex = 7;
            this.button15.Text = "Genral Master";
            this.button15.UseVisualStyleBackColor = false;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button14
            // 
            this.button14.BackColor = System.Drawing.Color.Gold;
            this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button14.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button14.ForeColor = System.Drawing.Color.Black;
            this.button14.Location = new System.Drawing.Point(21, 105);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(234, 29);
            this.button14.TabIndex = 6;
            this.button14.Text = "Creditors";
            this.button14.UseVisualStyleBackColor = false;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.Color.Gold;
            this.button13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button13.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button13.ForeColor = System.Drawing.Color.Black;
            this.button13.Location = new System.Drawing.Point(21, 69);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(234, 29);
            this.button13.TabIndex = 5;
            this.button13.Text = "Credit Debtor";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.Color.Gold;
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button12.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button12.ForeColor = System.Drawing.Color.Black;
            this.button12.Location = new System.Drawing.Point(21, 33);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(234, 29);
            this.button12.TabIndex = 4;
            this.button12.Text = "Cash Debtor";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox14.Controls.Add(this.button16);
            this.groupBox14.Location = new System.Drawing.Point(733, 263);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(271, 69);
            this.groupBox14.TabIndex = 113;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Update Journal Book Bill No.";
            // 
            // button16
            // 
            this.button16.BackColor = System.Drawing.Color.Gold;
            this.button16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button16.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button16.ForeColor = System.Drawing.Color.Black;
            this.button16.Location = new System.Drawing.Point(57, 31);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(156, 29);
            this.button16.TabIndex = 4;
            this.button16.Text = "UPDATE";
            this.button16.UseVisualStyleBackColor = false;
            // 
            // groupBox15
            // 
            this.groupBox15.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox15.Controls.Add(this.button17);
            this.groupBox15.Controls.Add(this.button18);
            this.groupBox15.Location = new System.Drawing.Point(733, 344);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(271, 131);
            this.groupBox15.TabIndex = 119;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Pur FAT Create/Delete";
            // 
            // button17
            // 
            this.button17.BackColor = System.Drawing.Color.Gold;
            this.button17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button17.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button17.ForeColor = System.Drawing.Color.Black;
            this.button17.Location = new System.Drawing.Point(28, 73);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(227, 29);
            this.button17.TabIndex = 5;
            this.button17.Text = "Create Purchase";
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button18
            // 
            this.button18.BackColor = System.Drawing.Color.Gold;
            this.button18.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button18.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button18.ForeColor = System.Drawing.Color.Black;
            this.button18.Location = new System.Drawing.Point(28, 28);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(227, 29);
            this.button18.TabIndex = 4;
            this.button18.Text = "Delete Purchase";
            this.button18.UseVisualStyleBackColor = false;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox16.Controls.Add(this.txtPptId);
            this.groupBox16.Controls.Add(this.button19);
            this.groupBox16.Location = new System.Drawing.Point(12, 552);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(354, 65);
            this.groupBox16.TabIndex = 118;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "PPT ROW COPY";
            // 
            // txtPptId
            // 
            this.txtPptId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPptId.IsRequired = false;
            this.txtPptId.Location = new System.Drawing.Point(26, 29);
            this.txtPptId.Name = "txtPptId";
            this.txtPptId.Size = new System.Drawing.Size(67, 26);
            this.txtPptId.TabIndex = 98;
            // 
            // button19
            // 
            this.button19.BackColor = System.Drawing.Color.Gold;
            this.button19.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button19.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button19.ForeColor = System.Drawing.Color.Black;
            this.button19.Location = new System.Drawing.Point(99, 26);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(156, 29);
            this.button19.TabIndex = 4;
            this.button19.Text = "COPY";
            this.button19.UseVisualStyleBackColor = false;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button20
            // 
            this.button20.BackColor = System.Drawing.Color.Gold;
            this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button20.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button20.ForeColor = System.Drawing.Color.Black;
            this.button20.Location = new System.Drawing.Point(393, 587);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(334, 29);
            this.button20.TabIndex = 120;
            this.button20.Text = "JOURNAL CREDITOR TO ADJ";
            this.button20.UseVisualStyleBackColor = false;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button21
            // 
            this.button21.BackColor = System.Drawing.Color.Gold;
            this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button21.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button21.ForeColor = System.Drawing.Color.Black;
            this.button21.Location = new System.Drawing.Point(767, 482);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(233, 52);
            this.button21.TabIndex = 121;
            this.button21.Text = "UPDATE SBT COMPANY FIRST SPT ";
            this.button21.UseVisualStyleBackColor = false;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button22
            // 
            this.button22.BackColor = System.Drawing.Color.Gold;
            this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button22.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button22.ForeColor = System.Drawing.Color.Black;
            this.button22.Location = new System.Drawing.Point(767, 540);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(233, 53);
            this.button22.TabIndex = 122;
            this.button22.Text = "UPDATE OLD SPT F_RECSTO";
            this.button22.UseVisualStyleBackColor = false;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button23
            // 
            this.button23.BackColor = System.Drawing.Color.Gold;
            this.button23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button23.ForeColor = System.Drawing.Color.Black;
            this.button23.Location = new System.Drawing.Point(733, 216);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(271, 41);
            this.button23.TabIndex = 123;
            this.button23.Text = "UPDATE SBT PAID AMT (NO FAT ENTRY)";
            this.button23.UseVisualStyleBackColor = false;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button24
            // 
            this.button24.BackColor = System.Drawing.Color.Gold;
            this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button24.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button24.ForeColor = System.Drawing.Color.Black;
            this.button24.Location = new System.Drawing.Point(393, 552);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(334, 29);
            this.button24.TabIndex = 124;
            this.button24.Text = "Sale PPT Not Found";
            this.button24.UseVisualStyleBackColor = false;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // button25
            // 
            this.button25.BackColor = System.Drawing.Color.Gold;
            this.button25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button25.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button25.ForeColor = System.Drawing.Color.Black;
            this.button25.Location = new System.Drawing.Point(472, 338);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(206, 29);
            this.button25.TabIndex = 125;
            this.button25.Text = "RTGS Bank Not Found";
            this.button25.UseVisualStyleBackColor = false;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button26
            // 
            this.button26.BackColor = System.Drawing.Color.Gold;
            this.button26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button26.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button26.ForeColor = System.Drawing.Color.Black;
            this.button26.Location = new System.Drawing.Point(373, 374);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(354, 29);
            this.button26.TabIndex = 126;
            this.button26.Text = "UPDATE BLANK SBT COMPANY FIRST SPT ";
            this.button26.UseVisualStyleBackColor = false;
            this.button26.Click += new System.EventHandler(this.button26_Click_1);
            // 
            // fmDbToolMultiple
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.button26);
            this.Controls.Add(this.button25);
            this.Controls.Add(this.button24);
            this.Controls.Add(this.button23);
            this.Controls.Add(this.button22);
            this.Controls.Add(this.button21);
            this.Controls.Add(this.button20);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmDbToolMultiple";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Tool";
            this.Load += new System.EventHandler(this.fmDbToolMultiple_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
