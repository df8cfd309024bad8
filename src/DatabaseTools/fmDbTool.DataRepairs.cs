/*
 * Repairs and cross-checks over the billing tables, each run from its own button on this form,
 * mostly through SQL text built by string concatenation and executed by clsQueryClass. The largest
 * job rebuilds missing sale headers (SBT) from sale detail rows (SPT), then calls
 * adjustStockRecsto to link unmatched sale rows to purchase stock rows (PPT). The other handlers
 * copy values between SPT, PPT, SBT, RPT, PIT, PMS and SALT, post ledger (FAT) entries, move RPT
 * fields out to XML and back, or write products into dBase tables. The handlers share no fields;
 * they act on each other only through the data they leave in the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace GstBilling.DatabaseTools
{
    public partial class fmDbTool : Form
    {
        /// <summary>
        /// Creates one SBT header for each group of SPT rows that has no header yet, fills its tax
        /// slots from per-rate sums, links the rows to it, then offers to save the new bill numbers
        /// to a text file.
        /// </summary>
        private void button85_Click(object sender, EventArgs e)
        {
            // Collects the bill number of each header saved below; it is written out only if the
            // save dialog is accepted.
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            GstBilling.DbClass.AMS_OLD objAms = new GstBilling.DbClass.AMS_OLD();
            objAms.SelectAllAMS_OLD();
            GstBilling.DbClass.SBT objSbt;
            // CONVERT style 103 turns the date into dd/mm/yyyy text, so each later query has to
            // parse it with the British parser and reformat it before using it as a key.
            System.Data.DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT DISTINCT AMS_ID,BILL_NO,CONVERT(VARCHAR(10),F_DATE,103) AS F_DATE,F_BILLTYPE,F_STTYPE,CASH_CRDT FROM SPT WHERE SBT_ID IS NULL");
            DataRow dr;
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                // Reset for every bill so the IGST choice of one party does not carry over to the
                // next.
                bool Igst = false;
                dr = tbl.Rows[i];
                objSbt = new GstBilling.DbClass.SBT();
                // Sums amounts and taxes for this bill, one row per distinct CGST/IGST rate pair.
                // Example: the key text 25/03/2018 is parsed and sent as 03/25/2018, and quotes in
                // the bill number are doubled.
                DataTable dtbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT SUM(AMOUNT) AS AMOUNT,SUM(F_CGSTAMT) AS F_CGSTAMT,SUM(F_CGST) AS F_CGST,SUM(F_IGSTAMT) AS F_IGSTAMT,SUM(F_IGST) AS F_IGST,F_CGSTRATE,F_IGSTRATE FROM SPT WHERE AMS_ID='" + dr["AMS_ID"] + "' AND BILL_NO='" + dr["BILL_NO"].ToString().Replace("'", "''") + "' AND F_DATE='" + GstBilling.AppClass.clsDate.getDateFormStr_British(dr["F_DATE"].ToString()).ToString("MM/dd/yyyy") + "' GROUP BY F_CGSTRATE,F_IGSTRATE");
                // A bill with no rows gets no header and no SBT_ID update, so a later run picks it
                // up again.
                if (dtbl.Rows.Count > 0)
                {
                    objSbt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
                    // Takes the first character of the state type; an empty value throws
                    // IndexOutOfRangeException.
                    objSbt.F_COMP = dr["F_STTYPE"].ToString()[0];
                    objSbt.BNAME_ID = GstBilling.AppClass.clsStaticMember.getFirmId(objSbt.F_COMP.ToString());
                    objSbt.F_DATE = GstBilling.AppClass.clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    objSbt.BILL_NO = dr["BILL_NO"].ToString();
                    // A direct unboxing cast, so a DBNull party id throws InvalidCastException
                    // here.
                    objSbt.AMS_ID = (int?)dr["AMS_ID"];
                    // Loads the party's details into static fields of clsAmsMemory. The GSTIN and
                    // state checks below read those fields, so this call has to come first.
                    GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
                    // A party with no GSTIN is billed as a sale invoice, and one with a GSTIN as a
                    // tax invoice.
                    if (string.IsNullOrEmpty(GstBilling.MemoryTable.clsAmsMemory.A_GSTIN))
                    {
                        objSbt.BIL_TAXABL = GstBilling.AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                    }
                    else
                    {
                        objSbt.BIL_TAXABL = GstBilling.AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                    }
                    // A party whose state code differs from the firm's STATE_CODE is billed with
                    // IGST rather than CGST+SGST.
                    if (GstBilling.AppClass.clsStaticMember.getStateCodeById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD) != GstBilling.AppClass.clsStaticMember.STATE_CODE)
                    {
                        Igst = true;
                    }
                    objSbt.F_CANCEL = false;
                    objSbt.CASH_CRDT = dr["CASH_CRDT"].ToString()[0];
                    objSbt.F_TIME = DateTime.Now;
                    objSbt.TCS1 = 0;
                    objSbt.TCS75 = 0;
                    DataRow dr1;
                    // Each grouped rate row fills the slots for its own rate. If two groups share
                    // a rate, the later one overwrites the earlier. Rates not matched by any
                    // branch are dropped and so are left out of the total.
                    for (int j = 0; j <= dtbl.Rows.Count - 1; j++)
                    {
                        dr1 = dtbl.Rows[j];
                        if ((Igst == false))
                        {
                            objSbt.F_BILLTYPE = GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL;
                            // In the local branch the CGST rate is half of the number in the field
                            // names, so 2.5 fills the ...5 slots, 6 the ...12, 9 the ...18 and 14
                            // the ...28.
                            if (Convert.ToDecimal(dr1["F_CGSTRATE"]) == 0)
                            {
                                // For the zero rate only the taxable amount is kept, since there
                                // is no tax to store.
                                objSbt.F_SGSTAM0 = Convert.ToDecimal(dr1["F_CGSTAMT"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_CGSTRATE"]) == 2.5m)
                            {
                                objSbt.F_TCSG5 = Convert.ToDecimal(dr1["F_CGSTAMT"]);
                                // SGST is set equal to the summed CGST, because the grouping query
                                // sums only the CGST column.
                                objSbt.F_SGST5 = Convert.ToDecimal(dr1["F_CGST"]);
                                objSbt.F_CGST5 = Convert.ToDecimal(dr1["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_CGSTRATE"]) == 6)
                            {
                                objSbt.F_TCSG12 = Convert.ToDecimal(dr1["F_CGSTAMT"]);
                                objSbt.F_SGST12 = Convert.ToDecimal(dr1["F_CGST"]);
                                objSbt.F_CGST12 = Convert.ToDecimal(dr1["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_CGSTRATE"]) == 9)
                            {
                                objSbt.F_TCSG18 = Convert.ToDecimal(dr1["F_CGSTAMT"]);
                                objSbt.F_SGST18 = Convert.ToDecimal(dr1["F_CGST"]);
                                objSbt.F_CGST18 = Convert.ToDecimal(dr1["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_CGSTRATE"]) == 14)
                            {
                                objSbt.F_TCSG28 = Convert.ToDecimal(dr1["F_CGSTAMT"]);
                                objSbt.F_SGST28 = Convert.ToDecimal(dr1["F_CGST"]);
                                objSbt.F_CGST28 = Convert.ToDecimal(dr1["F_CGST"]);
                            }
                        }
                        else
                        {
                            // In the IGST branch the full rates 5, 12, 18 and 28 select the slots
                            // directly.
                            objSbt.F_BILLTYPE = GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST;
                            if (Convert.ToDecimal(dr1["F_IGSTRATE"]) == 0)
                            {
                                // The zero-rate taxable amount goes into the same F_SGSTAM0 slot
                                // as in the local branch.
                                objSbt.F_SGSTAM0 = Convert.ToDecimal(dr1["F_CGSTAMT"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_IGSTRATE"]) == 5)
                            {
                                objSbt.F_IGSTAM5 = Convert.ToDecimal(dr1["F_IGSTAMT"]);
                                objSbt.F_IGST5 = Convert.ToDecimal(dr1["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_IGSTRATE"]) == 12)
                            {
                                objSbt.F_IGSTAM12 = Convert.ToDecimal(dr1["F_IGSTAMT"]);
                                objSbt.F_IGST12 = Convert.ToDecimal(dr1["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_IGSTRATE"]) == 18)
                            {
                                objSbt.F_IGSTAM18 = Convert.ToDecimal(dr1["F_IGSTAMT"]);
                                objSbt.F_IGST18 = Convert.ToDecimal(dr1["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(dr1["F_IGSTRATE"]) == 28)
                            {
                                objSbt.F_IGSTAM28 = Convert.ToDecimal(dr1["F_IGSTAMT"]);
                                objSbt.F_IGST28 = Convert.ToDecimal(dr1["F_IGST"]);
                            }
                        }
                    }
                    // The bill total is every taxable and tax slot added together. Example:
                    // 1000.40 taxable + 25 CGST + 25 SGST gives 1050.40.
                    decimal bAmt = objSbt.F_SGSTAM0 + objSbt.F_TCSG5 + objSbt.F_SGST5 + objSbt.F_CGST5 + objSbt.F_TCSG12 + objSbt.F_SGST12 + objSbt.F_CGST12 + objSbt.F_TCSG18 + objSbt.F_SGST18 + objSbt.F_CGST18 + objSbt.F_TCSG28 + objSbt.F_SGST28 + objSbt.F_CGST28 + objSbt.F_IGSTAM5 + objSbt.F_IGST5 + objSbt.F_IGSTAM12 + objSbt.F_IGST12 + objSbt.F_IGSTAM18 + objSbt.F_IGST18 + objSbt.F_IGSTAM28 + objSbt.F_IGST28;
                    // Math.Round on a decimal rounds half to even, so 1050.50 becomes 1050 and
                    // 1051.50 becomes 1052. Continuing the example above, 1050.40 becomes 1050 and
                    // F_ROUND is −0.40.
                    decimal Abill = Math.Round(bAmt);
                    objSbt.F_ROUND = Abill - bAmt;
                    objSbt.BIL_TOT_AM = Abill;
                    // SaveSBT returns the new header id, which is written onto the detail rows
                    // next.
                    int sid = objSbt.SaveSBT();
                    // Uses the same three keys as the sum query, so exactly the rows that were
                    // summed are linked. This also keeps them out of the SBT_ID IS NULL list on
                    // later runs.
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE SPT SET SBT_ID='" + sid + "' WHERE AMS_ID='" + dr["AMS_ID"] + "' AND BILL_NO='" + dr["BILL_NO"].ToString().Replace("'", "''") + "' AND F_DATE='" + GstBilling.AppClass.clsDate.getDateFormStr_British(dr["F_DATE"].ToString()).ToString("MM/dd/yyyy") + "'");
                    str.AppendLine(objSbt.BILL_NO);
                }
            }
            // Runs before the save prompt, so the stock linking happens even when the dialog is
            // cancelled.
            adjustStockRecsto();
            SaveFileDialog FD = new SaveFileDialog();
            FD.Filter = GstBilling.AppClass.clsFileFilter.TextFile;
            // Cancelling discards only the list of bill numbers; the database changes already made
            // stay in place.
            if (FD.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(FD.FileName, str.ToString());
            }
        }
        /// <summary>
        /// For each sold SPT row with a quantity but no stock key, looks for a PPT row with the
        /// same product, batch and MRP that has enough stock left. It adds the sold quantity to
        /// that row and copies the row's stock key back onto the sale.
        /// </summary>
        private void adjustStockRecsto()
        {
            DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT ID,PMS_ID,BAT_NO,F_MRP,S_QNT FROM SPT WHERE S_QNT>0 AND F_RECSTO=0");
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                DataRow dr = tbl.Rows[i];
                // Remaining stock is taken as P_QNT − F_QNT13 + F_BQNT13. Example: 100 − 60 + 5 =
                // 45, so a sale of 40 matches and a sale of 50 does not. TOP(1) has no ORDER BY,
                // so when several rows qualify the server decides which one is returned.
                int posrecsto = GstBilling.DbClass.clsQueryClass.ExecuteScalerInt("SELECT TOP(1) ID FROM PPT WHERE PMS_ID='" + dr["PMS_ID"] + "' AND BAT_NO='" + dr["BAT_NO"].ToString().Replace("'", "''") + "' AND F_MRP='" + dr["F_MRP"] + "' AND (P_QNT-F_QNT13+F_BQNT13)>=" + dr["S_QNT"] + "");
                // A result above zero is taken as the id of a matching purchase row.
                if (posrecsto > 0)
                {
                    // OUTPUT INSERTED.F_RECSTO returns the row's stock key from the same statement
                    // that raises its used quantity.
                    int recsto = GstBilling.DbClass.clsQueryClass.ExecuteScalerInt("UPDATE PPT SET F_QNT13=F_QNT13+" + dr["S_QNT"] + " OUTPUT INSERTED.F_RECSTO WHERE ID='" + posrecsto + "'");
                    if (recsto > 0)
                    {
                        // The SPT row is linked only when a positive stock key came back. Because
                        // each loop pass queries PPT again, quantities taken by earlier rows in
                        // this run are already counted.
                        GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE SPT SET F_RECSTO='" + recsto + "' WHERE ID='" + dr["ID"] + "'");
                    }
                }
            }
        }
        /// <summary>
        /// Copies each distinct non-empty SPT F_QNT into both F_SDEAL and F_PDEAL of every PPT row
        /// with the same product and batch.
        /// </summary>
        private void button86_Click(object sender, EventArgs e)
        {
            // When one product and batch has several distinct F_QNT values, each one is written in
            // turn and the last one stays. The ORDER BY sorts only on PMS_ID, so which value comes
            // last is not fixed.
            System.Data.DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT DISTINCT F_QNT,PMS_ID,BAT_NO FROM SPT WHERE F_QNT!='' ORDER BY PMS_ID");
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE PPT SET F_SDEAL='" + tbl.Rows[i]["F_QNT"].ToString().Replace("'", "''") + "',F_PDEAL='" + tbl.Rows[i]["F_QNT"].ToString().Replace("'", "''") + "' WHERE PMS_ID='" + tbl.Rows[i]["PMS_ID"] + "' AND BAT_NO='" + tbl.Rows[i]["BAT_NO"].ToString().Replace("'", "''") + "'");
            }
            MessageBox.Show("OK");
        }
        /// <summary>
        /// Fills zero tax rates on SPT rows from the PPT row that shares their stock key. SGST is
        /// set equal to CGST and IGST to twice that, so a CGST of 6 gives 6, 6 and 12.
        /// </summary>
        private void button87_Click(object sender, EventArgs e)
        {
            System.Data.DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT DISTINCT F_RECSTO FROM SPT WHERE F_CGSTRATE+F_SGSTRATE+F_IGSTRATE=0 ");
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                decimal cgstrate = GstBilling.DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT F_CGSTRATE FROM PPT WHERE F_RECSTO='" + tbl.Rows[i]["F_RECSTO"] + "'");
                // A PPT CGST rate of zero leaves the rows unchanged.
                if (cgstrate != 0)
                {
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE SPT SET F_CGSTRATE='" + cgstrate + "',F_SGSTRATE='" + cgstrate + "',F_IGSTRATE='" + cgstrate * 2 + "' WHERE F_RECSTO='" + tbl.Rows[i]["F_RECSTO"] + "'");
                }
            }
            MessageBox.Show("OK");
        }
        /// <summary>
        /// Rewrites the CGST, SGST and taxable slots of each linked SBT header from SPT sums
        /// grouped by header and CGST rate.
        /// </summary>
        private void button88_Click(object sender, EventArgs e)
        {
            DataTable dtbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT SUM(F_CGST) AS F_CGST,SUM(F_CGSTAMT) AS F_CGSTAMT,F_CGSTRATE,SBT_ID FROM SPT WHERE SBT_ID IS NOT NULL GROUP BY F_CGSTRATE,SBT_ID ");
            decimal cgstrate = 0;
            decimal cgst = 0;
            decimal tamt = 0;
            for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
            {
                cgstrate = Convert.ToDecimal(dtbl.Rows[i]["F_CGSTRATE"]);
                cgst = Convert.ToDecimal(dtbl.Rows[i]["F_CGST"]);
                tamt = Convert.ToDecimal(dtbl.Rows[i]["F_CGSTAMT"]);
                // Only the rates 2.5, 6, 9 and 14 are written. Zero-rate totals, IGST slots and
                // the bill totals are left as they are.
                if (cgstrate == 2.5m)
                {
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE SBT SET F_CGST5='" + cgst + "',F_SGST5='" + cgst + "',F_TCSG5='" + tamt + "' WHERE ID='" + dtbl.Rows[i]["SBT_ID"] + "'");
                }
                else if (cgstrate == 6)
                {
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE SBT SET F_CGST12='" + cgst + "',F_SGST12='" + cgst + "',F_TCSG12='" + tamt + "' WHERE ID='" + dtbl.Rows[i]["SBT_ID"] + "'");
                }
                else if (cgstrate == 9)
                {
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE SBT SET F_CGST18='" + cgst + "',F_SGST18='" + cgst + "',F_TCSG18='" + tamt + "' WHERE ID='" + dtbl.Rows[i]["SBT_ID"] + "'");
                }
                else if (cgstrate == 14)
                {
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE SBT SET F_CGST28='" + cgst + "',F_SGST28='" + cgst + "',F_TCSG28='" + tamt + "' WHERE ID='" + dtbl.Rows[i]["SBT_ID"] + "'");
                }
            }
            MessageBox.Show("OK");
        }
        /// <summary>
        /// Moves text in parentheses out of product names into new SALT rows and links each product
        /// to its salt.
        /// </summary>
        private void button89_Click(object sender, EventArgs e)
        {
            // DISTINCT runs over the id and name together. A product listed under two names is
            // handled twice, and each name adds its own SALT row even when the bracketed text is
            // the same.
            System.Data.DataTable dtbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT DISTINCT PMS_ID,P_NAME FROM PPT");
            string str = "";
            string pname = "";
            for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
            {
                // The bar is a non-short-circuit OR; either bracket alone is enough to enter the
                // block.
                if (dtbl.Rows[i]["P_NAME"].ToString().Contains("(") | dtbl.Rows[i]["P_NAME"].ToString().Contains(")"))
                {
                    int pmsid = Convert.ToInt32(dtbl.Rows[i]["PMS_ID"]);
                    // Split yields at least two parts once a bracket is present, so index 1
                    // exists. Example: "Tab (Para) 10" gives "Para", and the name becomes "Tab
                    // 10".
                    str = dtbl.Rows[i]["P_NAME"].ToString().Split('(', ')')[1];
                    // If there is only an opening bracket, "(text)" is not found and the name
                    // stays unchanged.
                    pname = dtbl.Rows[i]["P_NAME"].ToString().Replace("(" + str + ")", " ");
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("INSERT INTO SALT (F_SALT) VALUES ('" + str.Replace("'", "''") + "')");
                    // The highest SALT ID is taken to be the row just inserted.
                    int saltid = GstBilling.DbClass.clsQueryClass.ExecuteScalerInt("SELECT MAX(ID) FROM SALT");
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE PMS SET SALT_ID='" + saltid + "' WHERE ID='" + pmsid + "'");
                    // The cleaned name is written to both PMS and PPT so the two tables stay
                    // consistent.
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE PMS SET P_NAME='" + pname.Replace("'", "''") + "' WHERE ID='" + pmsid + "'");
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE PPT SET P_NAME='" + pname.Replace("'", "''") + "' WHERE PMS_ID='" + pmsid + "'");
                }
            }
            MessageBox.Show("OKKK");
        }
        /// <summary>
        /// Shows the id of each product whose PPT rows carry more than one distinct F_MFD.
        /// </summary>
        private void button90_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dtbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT DISTINCT F_MFD,PMS_ID FROM PPT ORDER BY PMS_ID");
            for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
            {
                // ItemArray[1] is PMS_ID, following the column order of the outer SELECT. The
                // outer list is distinct on (F_MFD, PMS_ID), so a product with three F_MFD values
                // is reported three times.
                if (GstBilling.DbClass.clsQueryClass.getDataTable("SELECT DISTINCT F_MFD FROM PPT WHERE PMS_ID='" + dtbl.Rows[i].ItemArray[1] + "'").Rows.Count > 1)
                {
                    MessageBox.Show(dtbl.Rows[i].ItemArray[1].ToString());
                }
            }
        }
        /// <summary>
        /// Shows the bill number of every non-cancelled SBT header whose F_CESSAMT differs from the
        /// summed F_TOTCESS of its SPT rows.
        /// </summary>
        private void button91_Click(object sender, EventArgs e)
        {
            System.Data.DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT ID,BILL_NO,F_CESSAMT FROM SBT WHERE F_CESSAMT>0 AND F_CANCEL='0'");
            DataRow dr;
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                dr = tbl.Rows[i];
                decimal totCess = GstBilling.DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(F_TOTCESS) FROM SPT WHERE SBT_ID='" + dr["ID"] + "'");
                if (totCess != Convert.ToDecimal(dr["F_CESSAMT"]))
                {
                    MessageBox.Show(dr["BILL_NO"].ToString());
                }
            }
            MessageBox.Show("OK.");
        }
        /// <summary>
        /// Fills F_DBCODE on SB entries in RPT with the AMS_ID of the PPT row that has the same
        /// stock key.
        /// </summary>
        private void button92_Click(object sender, EventArgs e)
        {
            // One PPT object is reused for every row. Its AMS_ID holds whatever
            // GetPPTDetailBy_Recsto last loaded into it.
            GstBilling.DbClass.PPT objPpt = new GstBilling.DbClass.PPT();
            DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT  ID,F_RECSTO FROM RPT WHERE F_DBCODE IS NULL AND F_ENTRY='SB'");
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                objPpt.F_RECSTO = Convert.ToInt32(tbl.Rows[i]["F_RECSTO"]);
                objPpt.GetPPTDetailBy_Recsto();
                GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE RPT SET F_DBCODE='" + objPpt.AMS_ID + "' WHERE ID='" + tbl.Rows[i]["ID"] + "'");
            }
            MessageBox.Show("OK.");
        }
        /// <summary>
        /// Lists PPT rows of the unsaleable fresh-goods return type, received on or after STDT,
        /// that have no RPT row with the same stock key.
        /// </summary>
        private void button93_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT  * FROM PPT WHERE F_NORMAL='" + GstBilling.EntryExupStaticMember.clsPptEntryMember.F_NORMAL_UNSALEBLE_FRESH_GOODS_RET + "' AND F_RECDT>='" + GstBilling.AppClass.clsStaticMember.STDT + "' ");
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                DataTable tbl1 = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT * FROM RPT WHERE F_RECSTO='" + tbl.Rows[i]["F_RECSTO"] + "'");
                if (tbl1.Rows.Count == 0)
                {
                    str.AppendLine("PPT ID=" + tbl.Rows[i]["ID"].ToString());
                }
            }
            // A file is offered only when at least one row was found; otherwise a message says
            // none were found.
            if ((str.Length > 0))
            {
                SaveFileDialog FD = new SaveFileDialog();
                FD.Filter = GstBilling.AppClass.clsFileFilter.TextFile;
                if (FD.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.WriteAllText(FD.FileName, str.ToString());
                }
            }
            else
            {
                MessageBox.Show("No Record Found....");
            }
        }
        /// <summary>
        /// Writes ID, F_DATE and F_RPTNO of RPT rows with no credit note to an XML file, with the
        /// table wrapped in a DataSet so WriteXml can be used.
        /// </summary>
        private void button94_Click(object sender, EventArgs e)
        {
            SaveFileDialog SD = new SaveFileDialog();
            SD.Filter = GstBilling.AppClass.clsFileFilter.XmlFile;
            if (SD.ShowDialog() == DialogResult.OK)
            {
                DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT ID,F_DATE,F_RPTNO  FROM RPT WHERE F_CRNOTE IS NULL");
                DataSet ds = new DataSet() { Tables = { tbl } };
                ds.WriteXml(SD.FileName);
                MessageBox.Show("Saved Successfully...");
            }
        }
        /// <summary>
        /// Reads an XML file back and writes each row's date and number onto RPT.
        /// </summary>
        private void button95_Click(object sender, EventArgs e)
        {
            OpenFileDialog OD = new OpenFileDialog();
            OD.Filter = GstBilling.AppClass.clsFileFilter.XmlFile;
            if (OD.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                DataTable tbl = new DataTable();
                // ReadXml without a schema infers the columns as text, so the date is parsed with
                // Convert.ToDateTime under the current culture.
                ds.ReadXml(OD.FileName);
                tbl = ds.Tables[0];
                DataRow dr;
                // The target is chosen by position, not by any ID in the file: row i updates RPT
                // ID 106 + i, so the first row goes to ID 106.
                int j = 105;
                for (int i = 0; i <= tbl.Rows.Count - 1; i++)
                {
                    dr = tbl.Rows[i];
                    j = j + 1;
                    DateTime dt = Convert.ToDateTime(dr["F_DATE"]);
                    // The DateTime is put into the SQL as current-culture text, so the server must
                    // read that format as a date.
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE RPT SET F_DATE='" + dt + "',F_RPTNO='" + dr["F_RPTNO"].ToString().Replace("'", "''") + "' WHERE ID='" + j + "'");
                }
                MessageBox.Show("Updated Successfully...");
            }
        }
        /// <summary>
        /// Opens the Excel view form as a child of this form's MDI parent.
        /// </summary>
        private void button96_Click(object sender, EventArgs e)
        {
            (new GstBilling.TEMP.fmExcelView()
            {
                MdiParent = MdiParent
            }).Show();
        }
        /// <summary>
        /// Deletes normal-type PIT headers that no PPT row refers to through PIT_ID.
        /// </summary>
        private void button97_Click(object sender, EventArgs e)
        {
            DataTable dtbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT * FROM PIT " + " WHERE F_BILLTYPE='" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_NORMAL + "' ");
            for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
            {
                DataTable dtbl1 = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT * FROM PPT WHERE PIT_ID='" + dtbl.Rows[i]["ID"] + "'");
                if (dtbl1.Rows.Count == 0)
                {
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("DELETE FROM PIT WHERE ID='" + dtbl.Rows[i]["ID"] + "'");
                }
            }
            MessageBox.Show("OK....");
        }
        /// <summary>
        /// Writes products of the SU and IT divisions into the dBase tables PMS25 and GSTST under
        /// generated codes, reading the folder chosen in the dialog.
        /// </summary>
        private void button98_Click(object sender, EventArgs e)
        {
            GstBilling.DbClass.PPT objPpt = new GstBilling.DbClass.PPT();
            FolderBrowserDialog FBD = new FolderBrowserDialog();
            if (FBD.ShowDialog() == DialogResult.OK)
            {
                GstBilling.OldDbaseImport.clsDbaseImportStaticMember.dbfPath = FBD.SelectedPath;
                GstBilling.OldDbaseImport.clsDbaseImportQueryClassDbase dbase = new GstBilling.OldDbaseImport.clsDbaseImportQueryClassDbase();
                dbase.GetDataTableDbf("SELECT P_CODE,P_NAME FROM PMS25");
                DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT ID,P_DIVISION FROM PMS WHERE P_DIVISION='SU' OR P_DIVISION='IT'");
                string iText = "PIT";
                string sText = "PSU";
                // The counters start differently: iCnt 0 and sCnt 1. After increment and padding,
                // the first IT code is PIT001 and the first SU code is PSU002.
                int iCnt = 0;
                int sCnt = 1;
                string prdCode = "";
                for (int i = 0; i <= tbl.Rows.Count - 1; i++)
                {
                    objPpt.PMS_ID = Convert.ToInt32(tbl.Rows[i]["ID"]);
                    // Looks up the last purchase row for the product. An ID of 0 means it has
                    // none.
                    objPpt.get_last_purchased_item_Id_by_ProductCode();
                    if (objPpt.ID != 0)
                    {
                        // Prices, rates and names come from that purchase row.
                        objPpt.GetPPTDetailByID();
                        if (tbl.Rows[i]["P_DIVISION"].ToString() == "IT")
                        {
                            iCnt++;
                            prdCode = iText + iCnt.ToString().PadLeft(3, '0');
                        }
                        else
                        {
                            sCnt++;
                            prdCode = sText + sCnt.ToString().PadLeft(3, '0');
                        }
                        // An existing code is reported and skipped. The counter has already moved
                        // on, so the next product gets the next number.
                        if (dbase.GetDataTableDbf("SELECT * FROM PMS25 WHERE P_CODE='" + prdCode + "'").Rows.Count == 0)
                        {
                            dbase.Ex_dbf("INSERT INTO PMS25(P_CODE,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_MRP,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_PDEAL) VALUES ('" + prdCode + "','" + objPpt.P_NAME.Replace("'", "''") + "','" + objPpt.P_PACKING.Replace("'", "''") + "','" + objPpt.F_CGSTRATE + "','" + objPpt.F_SGSTRATE + "','" + objPpt.F_IGSTRATE + "','" + objPpt.F_MRP + "','" + objPpt.F_MFD + "','" + objPpt.F_ORMFD + "','" + objPpt.F_STRATE + "','" + objPpt.F_TRADE + "','" + objPpt.F_PDEAL + "')");
                            // The GSTST row gets a fixed start-date literal and the HSN from the
                            // purchase row.
                            dbase.Ex_dbf("INSERT INTO GSTST(P_CODE,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_STDATE,F_HSN) VALUES ('" + prdCode + "','" + objPpt.P_NAME.Replace("'", "''") + "','" + objPpt.P_PACKING.Replace("'", "''") + "','" + objPpt.F_CGSTRATE + "','" + objPpt.F_SGSTRATE + "','" + objPpt.F_IGSTRATE + "','01/07/2017','" + objPpt.F_HSN + "')");
                        }
                        else
                        {
                            MessageBox.Show(prdCode + " Already Exits In PMS25.");
                        }
                    }
                    else
                    {
                        // With no purchase row, values come from the product master instead, and
                        // its GSTST insert has no HSN column.
                        objPms.ID = objPpt.PMS_ID;
                        objPms.GetPMSDetailByID();
                        dbase.Ex_dbf("INSERT INTO PMS25(P_CODE,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_MRP,F_MFD,F_ORMFD,F_STRATE,F_TRADE,F_PDEAL) VALUES ('" + prdCode + "','" + objPms.P_NAME.Replace("'", "''") + "','" + objPms.P_PACKING.Replace("'", "''") + "','" + objPms.F_CGST + "','" + objPms.F_SGST + "','" + objPms.F_IGST + "','" + objPms.F_MRP + "','" + objPms.F_MFD + "','" + objPms.F_ORMFD + "','" + objPms.F_STRATE + "','" + objPms.F_TRADE + "','" + objPms.F_PDEAL + "')");
                        dbase.Ex_dbf("INSERT INTO GSTST(P_CODE,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_STDATE) VALUES ('" + prdCode + "','" + objPms.P_NAME.Replace("'", "''") + "','" + objPms.P_PACKING.Replace("'", "''") + "','" + objPms.F_CGST + "','" + objPms.F_SGST + "','" + objPms.F_IGST + "','01/07/2017')");
                    }
                }
                MessageBox.Show("OK");
            }
        }
        /// <summary>
        /// Opens the SQL-to-dBase form as a child of this form's MDI parent.
        /// </summary>
        private void button99_Click(object sender, EventArgs e)
        {
            (new fmSqlToDbf()
            {
                MdiParent = MdiParent
            }).Show();
        }
        /// <summary>
        /// For each return header adjusted against a sale bill, posts ledger pairs that settle the
        /// credit note on that bill, then the credit-note postings and any rounding entry.
        /// </summary>
        private void button100_Click(object sender, EventArgs e)
        {
            GstBilling.DbClass.FAT objFat = new GstBilling.DbClass.FAT();
            GstBilling.DbClass.RBT objRbt = new GstBilling.DbClass.RBT();
            GstBilling.DbClass.SBT objSbt = new GstBilling.DbClass.SBT();
            // The first condition already admits every non-null F_ADJBILL, including empty text;
            // that value is then converted to the bill id.
            DataTable tbl = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT * FROM RBT WHERE (F_ADJBILL IS NOT NULL) OR (F_ADJBILL!='')");
            for (int i = 0; i <= tbl.Rows.Count - 1; i++)
            {
                DataRow dr = tbl.Rows[i];
                objRbt.ID = Convert.ToInt32(dr["ID"]);
                objRbt.GetRBTDetailByID();
                objSbt.ID = Convert.ToInt32(dr["F_ADJBILL"]);
                objSbt.GetSBTDetailByID();
                // One FAT object is reused for all entries. Fields set here, such as dates, bill,
                // V_NO, entry type and ref, carry into every SaveFAT call below that does not
                // overwrite them.
                objFat.F_DATE = objRbt.F_ADJDATE;
                objFat.F_BDATE = objSbt.F_DATE.Date;
                objFat.F_BILLNO = objSbt.BILL_NO;
                objFat.V_NO = GstBilling.EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                objFat.F_CONTROL = objSbt.ID;
                objFat.F_COMP = objSbt.F_COMP;
                objFat.ENTRY = GstBilling.AppClass.clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL;
                // F_CRNOTE.Value throws InvalidOperationException when the return has no credit
                // note number.
                objFat.REF_NO = objRbt.F_CRNOTE.Value.ToString();
                objFat.A_CODE = objSbt.AMS_ID;
                objFat.DBT_CDT = 'C';
                objFat.PARTICULAR = "By Credit Note " + objRbt.F_CRNOTE.Value.ToString() + " Adjuste On Bill No." + objSbt.BILL_NO;
                // Credits the bill's party with the return's total.
                objFat.AMOUNT = objRbt.F_TOTAMT;
                objFat.SaveFAT();
                objFat.A_CODE = GstBilling.EntryStaticMember.clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                objFat.DBT_CDT = 'D';
                objFat.PARTICULAR = "To Credit Note " + objRbt.F_CRNOTE.Value.ToString() + " Adjuste On Bill No." + objSbt.BILL_NO;
                // Debits the settlement account with the negated sum of the taxable slots.
                // Example: slots of 100 and 200 give −300.
                objFat.AMOUNT = -(objRbt.F_TCSG5 + objRbt.F_TCSG12 + objRbt.F_TCSG18 + objRbt.F_TCSG28);
                objFat.SaveFAT();
                GstBilling.DbClass.FatEntry.clsCreditNoteFat.fatSave(objRbt);
                // Posts a nonzero discount difference to the rounding account. A negative value is
                // credited as a positive amount, so −0.30 becomes C 0.30; a positive 0.20 is
                // debited with amount −0.20.
                if (objRbt.F_TDISC != 0)
                {
                    objFat.A_CODE = GstBilling.EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac;
                    if (objRbt.F_TDISC < 0)
                    {
                        objFat.PARTICULAR = "By Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = -objRbt.F_TDISC;
                    }
                    else
                    {
                        objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                        objFat.DBT_CDT = 'D';
                        objFat.AMOUNT = -objRbt.F_TDISC;
                    }
                    objFat.SaveFAT();
                }
            }
            MessageBox.Show("OK");
        }
        /// <summary>
        /// Copies PMS rows read through the _Ret connection into a table filled from PMS on the
        /// main connection.
        /// </summary>
        private void button101_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dtbl = GstBilling.DbClass.clsQueryClassDynmicConn.getDataTable("SELECT * FROM PMS", GstBilling.DbClass.clsConMgr_Ret.GetConnecion());
            System.Data.SqlClient.SqlConnection conn = GstBilling.DbClass.clsConMgr.GetConnecion();
            // The command builder creates the insert, update and delete commands for this adapter
            // from its SELECT.
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("SELECT * FROM PMS", conn);
            System.Data.SqlClient.SqlCommandBuilder cb = new System.Data.SqlClient.SqlCommandBuilder(da);
            System.Data.DataTable tbl = new System.Data.DataTable();
            da.Fill(tbl);
            System.Data.DataRow dr;
            for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
            {
                dr = tbl.NewRow();
                for (int j = 0; j <= dtbl.Columns.Count - 1; j++)
                {
                    // Columns are copied by position, so both PMS tables need the same column
                    // order and compatible types.
                    dr[j] = dtbl.Rows[i][j];
                }
                // Rows are added only to the in-memory table here; nothing in this method passes
                // them to the adapter.
                tbl.Rows.Add(dr);
            }
        }
    }
}
