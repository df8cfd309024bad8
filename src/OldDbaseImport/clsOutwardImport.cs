/*
 * Copies outward bills from the legacy dBase SBTS table for clsDbaseImportStaticMember.dBaseYear
 * into the SQL SBT table, then posts ledger entries for them. Import reads the whole .DBF into
 * memory and resolves each bill's two party codes against the old AMS master. It builds new SBT
 * rows with null legacy columns defaulted and sends them in one adapter update. Bills whose party
 * codes cannot both be resolved are left out. Only after that update does fatMemberValSet run: it
 * reads SBT back and saves debit, credit, tax and rounding entries through one reused FAT
 * instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using GstBilling.DbClass;
namespace GstBilling.OldDbaseImport
{
    class clsOutwardImport
    {
        /// <summary>
        /// Uses bg only to report per-row progress. When the SBTS file for the year does not exist,
        /// it returns without touching SQL Server and without posting any ledger entries.
        /// </summary>
        internal void Import(BackgroundWorker bg)
        {
            // With a dBaseYear of 24, the name is SBTS24 and the file checked is
            // dbfPath\SBTS24.DBF. The same name without the extension is used as the table in the
            // dBase query.
            string file_Name_Sbts = "SBTS" + clsDbaseImportStaticMember.dBaseYear;
            if (System.IO.File.Exists(clsDbaseImportStaticMember.dbfPath + "\\" + file_Name_Sbts + ".DBF") == true)
            {

                // oldAms is the lookup table that getPartyId searches for each legacy party code;
                // it is read once here and reused for every bill.
                AMS_OLD oldams = new AMS_OLD();
                //old ams master table
                DataTable oldAms = oldams.SelectAllAMS_OLD();

                PMS_OLD oldpms = new PMS_OLD();
                //old pms master table
                oldpms.SelectAllPMS_OLD();


                //dbase QUERY CLASS INSTANCE FOR GET ALL
                clsDbaseImportQueryClassDbase clsDbaseImportQueryDbase = new clsDbaseImportQueryClassDbase();

                //DBASE SBTS TABLE DATATABLE
                DataTable sbtDtTable = clsDbaseImportQueryDbase.GetDataTableDbf("SELECT * FROM " + file_Name_Sbts);


                //DATABASE CONNECTION
                SqlConnection connection = DbClass.clsConMgr.GetConnecion();

                //SQL ADAPTER
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM SBT", connection);

                //SQL COMMAND BUILDER
                SqlCommandBuilder c = new SqlCommandBuilder(adapter);

                //DATABASE SBT  TABLE DATATABLE
                DataTable sbtDbTable = new DataTable();
                // Fill loads every existing SBT row. Those rows stay Unchanged, so the later
                // Update only sends the rows added in the loop, as INSERTs generated by the
                // command builder.
                adapter.Fill(sbtDbTable);

                DataRow row;
                // Walks every legacy bill, including the ones skipped below, so the progress
                // counter also counts skipped rows.
                for (int i = 0; i < sbtDtTable.Rows.Count; i++)
                {
                    // i is zero-based, so with 250 legacy rows the text runs from SBTS : 0/250 to
                    // SBTS : 249/250.
                    clsDbaseImportStaticMember.StatusStrOfImport = "SBTS : " + i.ToString() + "/" + sbtDtTable.Rows.Count.ToString();
                    // The percent and user state passed are both 0; the row position is carried
                    // only in StatusStrOfImport, which is set just before.
                    bg.ReportProgress(0, 0);
                    row = sbtDtTable.Rows[i];
                    // getPartyId maps a legacy party code to an id using oldAms; a result of 0 is
                    // treated below as not found.
                    int pcode_ams_id = clsDbaseImportGetPartyId.getPartyId(oldAms, row["F_PCODE"].ToString());
                    int acd_ams_id = clsDbaseImportGetPartyId.getPartyId(oldAms, row["F_ACD"].ToString());
                    // Both the party code and the F_ACD code must resolve. Otherwise the bill is
                    // dropped without any message, so it never reaches SBT or the ledger pass.
                    if (pcode_ams_id != 0 && acd_ams_id != 0)
                    {
                        var rowInsert = sbtDbTable.NewRow();

                    // Every imported bill is stamped with the current clsStaticMember.M_ID.
                    rowInsert["M_ID"] = GstBilling.AppClass.clsStaticMember.M_ID;
                    // F_COMP must be written before BNAME_ID, because the firm id is looked up
                    // from the converted value stored here.
                    rowInsert["F_COMP"] =clsDbaseImportStaticMember.getSttypeOfSql((row["F_COMP"]) as string);
                    rowInsert["BNAME_ID"] = AppClass.clsStaticMember.getFirmId(rowInsert["F_COMP"].ToString());
                    // A missing date falls back to the moment of import rather than staying null;
                    // F_ORDDT, F_GRDT, F_CHQDT and F_CNDATE follow the same rule.
                    rowInsert["F_DATE"] = row["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_DATE"]);
                    rowInsert["BILL_NO"] = row["BILL_NO"] == DBNull.Value ? "" : Convert.ToString(row["BILL_NO"]);
                    rowInsert["AMS_ID"] = pcode_ams_id;
                    rowInsert["CASH_CRDT"] = row["CASH_CRDT"] == DBNull.Value ? ' ' : Convert.ToChar(row["CASH_CRDT"]);
                    rowInsert["BIL_TOT_AM"] = row["BIL_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(row["BIL_TOT_AM"]);
                    rowInsert["F_CST"] = row["F_CST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CST"]);
                    rowInsert["F_PDAMT"] = row["F_PDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_PDAMT"]);
                    // Stores the first character of the integer's text. 1 becomes '1', a null
                    // becomes 0 and so '0', and -1 becomes '-'.
                    rowInsert["BIL_TAXABL"] = (row["BIL_TAXABL"] == DBNull.Value ? 0 : Convert.ToInt32(row["BIL_TAXABL"])).ToString()[0];
                    // The legacy column is spelled F_CANSEL; a null counts as not cancelled.
                    rowInsert["F_CANCEL"] = row["F_CANSEL"] != DBNull.Value && Convert.ToBoolean(row["F_CANSEL"]);
                    rowInsert["F_CRAMT"] = row["F_CRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CRAMT"]);
                    rowInsert["F_CBAMT"] = row["F_CBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CBAMT"]);
                    rowInsert["F_DBAMT"] = row["F_DBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_DBAMT"]);
                    rowInsert["F_TNETP"] = row["F_TNETP"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TNETP"]);
                    // The raw legacy character is written first so the branches below can inspect
                    // it; it is then overwritten with one of the two SQL bill-type codes.
                    rowInsert["F_BILLTYPE"] = row["F_BILLTYPE"] == DBNull.Value ? ' ' : Convert.ToChar(row["F_BILLTYPE"]);
                    // A space, including one that came from a null legacy value, maps to local
                    // services, and so does N. Any other character, for example 'I', maps to IGST
                    // services.
                    if (rowInsert["F_BILLTYPE"].ToString()[0] == ' ')
                    {
                        rowInsert["F_BILLTYPE"] = AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL;
                    }
                    else if (rowInsert["F_BILLTYPE"].ToString()[0] == 'N')
                    {
                        rowInsert["F_BILLTYPE"] = AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL;
                    }
                    else
                    {
                        rowInsert["F_BILLTYPE"] = AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST;

                    }
                    rowInsert["F_SPAMT"] = row["F_SPAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SPAMT"]);
                    rowInsert["F_LASPDAMT"] = row["F_LASPDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_LASPDAMT"]);
                    rowInsert["F_ROUND"] = row["F_ROUND"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_ROUND"]);
                    rowInsert["F_ORDNO"] = row["F_ORDNO"] == DBNull.Value ? "" : Convert.ToString(row["F_ORDNO"]);
                    rowInsert["F_ORDDT"] = row["F_ORDDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_ORDDT"]);
                    rowInsert["F_PVTMARK"] = row["F_PVTMRK"] == DBNull.Value ? "" : Convert.ToString(row["F_PVTMRK"]);
                    rowInsert["F_CARRIER"] = row["F_CARRIER"] == DBNull.Value ? "" : Convert.ToString(row["F_CARRIER"]);
                    rowInsert["F_GRNO"] = row["F_GRNO"] == DBNull.Value ? "" : Convert.ToString(row["F_GRNO"]);
                    rowInsert["F_GRDT"] = row["F_GRDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_GRDT"]);
                    rowInsert["F_NOOFCASE"] = row["F_NOOFCASE"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_NOOFCASE"]);
                    // F_PCODE2, F_DOCT, F_MCD, F_RCD and F_DISC are not carried over and get fixed
                    // zeros, while F_NAME1 is left null.
                    rowInsert["F_PCODE2"] = 0;
                    rowInsert["F_DOCT"] = 0;
                    rowInsert["F_NAME1"] = DBNull.Value;
                    rowInsert["F_WEIGHT"] = row["F_WEIGHT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_WEIGHT"]);
                    rowInsert["F_QUOT"] = row["F_QUOT"] == DBNull.Value ? "" : Convert.ToString(row["F_QUOT"]);
                    rowInsert["F_FRAMT"] = row["F_FRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_FRAMT"]);
                    rowInsert["F_COMPANY"] = row["F_COMPANY"] == DBNull.Value ? "" : Convert.ToString(row["F_COMPANY"]);
                    // F_DUEDT is stored as an integer, not a date, with 0 when null.
                    rowInsert["F_DUEDT"] = row["F_DUEDT"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_DUEDT"]);
                    rowInsert["F_ACD"] = acd_ams_id;
                    rowInsert["F_MCD"] = 0;
                    rowInsert["F_RCD"] = 0;
                    // F_DBNO and F_TQTY are zeroed here but are read again further down, so they
                    // keep their legacy values.
                    rowInsert["F_DBNO"] = 0;
                    rowInsert["F_TQTY"] = 0;
                    rowInsert["F_DISC"] = 0;
                    rowInsert["F_CHQAMT"] = row["F_CHQAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CHQAMT"]);
                    rowInsert["F_CHQNO"] = row["F_CHQNO"] == DBNull.Value ? "" : Convert.ToString(row["F_CHQNO"]);
                    rowInsert["F_CHQDT"] = row["F_CHQDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_CHQDT"]);
                    rowInsert["F_ORDTHU"] = row["F_ORDTHU"] == DBNull.Value ? "" : Convert.ToString(row["F_ORDTHU"]);
                    rowInsert["F_DBNO"] = row["F_DBNO"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_DBNO"]);
                    rowInsert["F_CNDATE"] = row["F_CNDATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_CNDATE"]);
                    rowInsert["F_FORM31"] = row["F_FORM31"] == DBNull.Value ? "" : Convert.ToString(row["F_FORM31"]);
                    rowInsert["F_TQTY"] = row["F_TQTY"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_TQTY"]);
					
                    // Tax columns are copied as they stand, with null as 0. Because
                    // fatMemberValSet sums and posts these values, a null here drops that rate
                    // from the ledger entries.
                    rowInsert["F_SGSTAM0"] = row["F_SGSTAM0"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGSTAM0"]);
                    rowInsert["F_CGST5"] = row["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST5"]);
                    rowInsert["F_CGST12"] = row["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST12"]);
                    rowInsert["F_CGST18"] = row["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST18"]);
                    rowInsert["F_CGST28"] = row["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST28"]);
                    rowInsert["F_SGST5"] = row["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST5"]);
                    rowInsert["F_SGST12"] = row["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST12"]);
                    rowInsert["F_SGST18"] = row["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST18"]);
                    rowInsert["F_SGST28"] = row["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST28"]);
                    rowInsert["F_TCSG5"] = row["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG5"]);
                    rowInsert["F_TCSG12"] = row["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG12"]);
                    rowInsert["F_TCSG18"] = row["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG18"]);
                    rowInsert["F_TCSG28"] = row["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG28"]);
                    rowInsert["F_IGSTAM5"] = row["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM5"]);
                    rowInsert["F_IGST5"] = row["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST5"]);
                    rowInsert["F_IGSTAM12"] = row["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM12"]);
                    rowInsert["F_IGST12"] = row["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST12"]);
                    rowInsert["F_IGSTAM18"] = row["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM18"]);
                    rowInsert["F_IGST18"] = row["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST18"]);
                    rowInsert["F_IGSTAM28"] = row["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM28"]);
                    rowInsert["F_IGST28"] = row["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST28"]);
                    rowInsert["F_CESSAMT"] = row["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CESSAMT"]);
                    // Rows are only added to the in-memory table here; nothing reaches SQL Server
                    // until Update runs after the loop.
                    sbtDbTable.Rows.Add(rowInsert);

                }
                }
                // All imported bills are inserted in a single Update call. If it throws,
                // fatMemberValSet is never reached and no ledger entries are posted.
                adapter.Update(sbtDbTable);
                // Clearing both tables drops the imported rows from memory before the ledger pass
                // reads SBT back from the database.
                sbtDbTable.Clear();
                sbtDtTable.Clear();
                // Must run after Update, because it reads the bills from SBT, not from sbtDbTable.
                fatMemberValSet(bg);
            }
        }

        /// <summary>
        /// For each SBT row returned by SelectAllSBT_NonCancel_Outward, it can post a party debit
        /// for credit bills and a credit of summed amount columns to the F_ACD account. It also
        /// posts per-rate GST credits and a rounding entry. ENTRY, V_NO, F_COMP, F_BDATE and
        /// F_BILLNO are set once per bill and shared by every save for that bill.
        /// </summary>
        void fatMemberValSet(BackgroundWorker bg)
        {
            // STDT is passed to the query through the F_DATE of an otherwise unset SBT object.
            DataTable dt = new SBT() { F_DATE = AppClass.clsStaticMember.STDT }.SelectAllSBT_NonCancel_Outward();
            {
                DataRow row;
                // One FAT object serves all bills and all entries. SaveFAT is called on it
                // repeatedly, and A_CODE, DBT_CDT and AMOUNT are overwritten before each call.
                FAT fat = new FAT();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    row = dt.Rows[i];
                    string bill_no = row["BILL_NO"].ToString();
                    int ams_id = Convert.ToInt32(row["AMS_ID"]);
                    int acd = Convert.ToInt32(row["F_ACD"]);
                    DateTime F_DATE = Convert.ToDateTime(row["F_DATE"]);
                    string cash_credit = row["CASH_CRDT"].ToString();
                    // Only the first character of F_COMP is kept; an empty F_COMP string makes
                    // this index throw.
                    char comp = row["F_COMP"].ToString()[0];

                    fat.F_DATE = F_DATE.Date;
                    // V_NO is set to the party id, the same value used as A_CODE for the party
                    // entry.
                    fat.V_NO = ams_id;
                    // Only R marks a credit bill. Every other value, including the space written
                    // for a null flag during import, is treated as a cash sale.
                    if (cash_credit == "R")
                    {
                        fat.PARTICULAR = "By Credit Sale Bill No. " + bill_no;
                        fat.ENTRY = AppClass.clsFatStaticMember.CREDIT_SALE;
                    }
                    else
                    {
                        fat.PARTICULAR = "By Cash Sale Bill No. " + bill_no;
                        fat.ENTRY = AppClass.clsFatStaticMember.CASH_SALE;
                    }
                    fat.F_COMP = comp;
                    fat.F_BDATE = F_DATE.Date;
                    fat.F_BILLNO = bill_no;

                    fat.A_CODE = ams_id;
                    // Only credit bills get a party entry. With a BIL_TOT_AM of 1180, the party is
                    // debited ('D') with an AMOUNT of -1180, and the minus sign is kept.
                    if (cash_credit == "R")
                    {
                        fat.DBT_CDT = 'D';
                        fat.AMOUNT = -Convert.ToDecimal(row["BIL_TOT_AM"]);
                        fat.SaveFAT();
                    }

                    // tax adds F_SGSTAM0 to the four rate columns of the bill's scheme. For an
                    // IGST bill with F_SGSTAM0 0, F_IGSTAM5 100 and F_IGSTAM18 500, tax is 600,
                    // credited to the F_ACD account.
                    decimal tax = 0;
                    if (row["F_BILLTYPE"].ToString()[0] == AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST)
                    {
                        tax = Convert.ToDecimal(row["F_SGSTAM0"]) + Convert.ToDecimal(row["F_IGSTAM5"]) + Convert.ToDecimal(row["F_IGSTAM12"]) + Convert.ToDecimal(row["F_IGSTAM18"]) + Convert.ToDecimal(row["F_IGSTAM28"]);

                        // The F_ACD credit is skipped when the bill total is zero, even if tax is
                        // not.
                        if (Convert.ToDecimal(row["BIL_TOT_AM"]) != 0)
                        {
                            fat.A_CODE = acd;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = tax;
                            fat.SaveFAT();
                        }
                    }
                    else
                    {
                        // Bills of any other type sum the local columns, F_TCSG5 to F_TCSG28,
                        // instead.
                        tax = Convert.ToDecimal(row["F_SGSTAM0"]) + Convert.ToDecimal(row["F_TCSG5"]) + Convert.ToDecimal(row["F_TCSG12"]) + Convert.ToDecimal(row["F_TCSG18"]) + Convert.ToDecimal(row["F_TCSG28"]);
                        if (Convert.ToDecimal(row["BIL_TOT_AM"]) != 0)
                        {
                            fat.A_CODE = acd;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = tax;
                            fat.SaveFAT();
                        }
                    }
                    // Only the local code takes this branch; every other bill type, not just IGST,
                    // falls through to the IGST postings below.
                    if (row["F_BILLTYPE"].ToString()[0] == AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL)
                    {
                        // A rate posts only when its F_TCSG column is nonzero. The amounts
                        // credited, though, come from that rate's separate F_CGST and F_SGST
                        // columns, one entry per tax account.
                        if (Convert.ToDecimal(row["F_TCSG5"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_CGST5"]);
                            fat.SaveFAT();

                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_SGST5"]);
                            fat.SaveFAT();
                        }
                        if (Convert.ToDecimal(row["F_TCSG12"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_CGST12"]);
                            fat.SaveFAT();

                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_SGST12"]);
                            fat.SaveFAT();
                        }
                        if (Convert.ToDecimal(row["F_TCSG18"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_CGST18"]);
                            fat.SaveFAT();

                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_SGST18"]);
                            fat.SaveFAT();
                        }
                        if (Convert.ToDecimal(row["F_TCSG28"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_CGST28"]);
                            fat.SaveFAT();

                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_SGST28"]);
                            fat.SaveFAT();
                        }
                    }
                    else
                    {

                        // Same pattern as the local branch: the F_IGSTAM column decides whether to
                        // post, and the F_IGST column is the amount credited.
                        if (Convert.ToDecimal(row["F_IGSTAM5"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_5Percent__Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_IGST5"]);
                            fat.SaveFAT();
                        }
                        if (Convert.ToDecimal(row["F_IGSTAM12"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_12Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_IGST12"]);
                            fat.SaveFAT();
                        }
                        if (Convert.ToDecimal(row["F_IGSTAM18"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_18Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_IGST18"]);
                            fat.SaveFAT();
                        }
                        if (Convert.ToDecimal(row["F_IGSTAM28"]) != 0)
                        {
                            fat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_28Percent_Ac;
                            fat.DBT_CDT = 'C';
                            fat.AMOUNT = Convert.ToDecimal(row["F_IGST28"]);
                            fat.SaveFAT();
                        }
                    }
                    // PARTICULAR is overwritten here, so only the rounding entry carries this
                    // text; the next bill sets it again.
                    if (Convert.ToDecimal(row["F_ROUND"]) != 0)
                    {
                        // Credit bills get "By" text and cash bills get "To" text, whatever the
                        // sign of the rounding.
                        if (cash_credit == "R")
                        {
                            fat.PARTICULAR = "By Rounding Off Bill No. " + bill_no;
                        }
                        else
                        {
                            fat.PARTICULAR = "To Rounding Off Bill No. " + bill_no;
                        }
                        fat.A_CODE = EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac;
                        // The sign picks the side and stays in AMOUNT. For example, 0.40 is
                        // credited as 0.40, and -0.30 is debited as -0.30.
                        if (Convert.ToDecimal(row["F_ROUND"]) > 0)
                        {
                            fat.DBT_CDT = 'C';
                        }
                        else
                        {
                            fat.DBT_CDT = 'D';
                        }
                        fat.AMOUNT = Convert.ToDecimal(row["F_ROUND"]);
                        fat.SaveFAT();
                    }

                }

            }
        }

    }
}
