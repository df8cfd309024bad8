/*
 * Copies one year's sale bills and their item lines from the old dBase tables into the SQL SBT and
 * SPT tables, then posts ledger rows for those bills into FAT and fixes links and bill types with
 * SQL updates. Import drives the work in a fixed order: SBT rows are saved first, then SPT rows,
 * then FAT rows are built from SBT rows read back through SelectAllSBT_NonCancel, and last come
 * the updates that fill SPT.SBT_ID and rewrite SBT bill types outside a known set. Old party,
 * product and document codes become new IDs through the AMS_OLD, PMS_OLD and DOCT lookup tables,
 * which are loaded once at the start. Each stage fills a DataTable from the whole target table,
 * appends new rows in memory and saves them with a single DataAdapter.Update that uses a
 * SqlCommandBuilder. Progress is shown by writing clsDbaseImportStaticMember.StatusStrOfImport and
 * calling ReportProgress on the BackgroundWorker passed in.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// The only state is the three data-access objects below. All work starts in Import. Its
    /// private steps must run in the order Import calls them, because later steps read or update
    /// rows that earlier steps saved.
    /// </summary>
    class clsSaleImportFastMode
    {
        /// <summary>
        /// These objects are used once, in Import, to load the AMS_OLD, PMS_OLD and DOCT lookup
        /// tables. The party, product and document IDs written to SBT and SPT come from those
        /// tables.
        /// </summary>
        DbClass.AMS_OLD objNewAMSTable = new DbClass.AMS_OLD();
        DbClass.PMS_OLD objNewPmsTable = new DbClass.PMS_OLD();
        DbClass.DOCT objNewDocTable = new DbClass.DOCT();

        /// <summary>
        /// Runs the whole sale import on the BackgroundWorker's thread: load the lookups, map each
        /// dBase SBT row to a new SQL SBT row, save them, then run importSpt, fatMemberValSet and
        /// the three SQL updates. The order matters. FAT rows are built from saved SBT rows, and
        /// the SBT_ID updates join SPT to SBT, so both need every insert done first. Nothing here
        /// catches errors from the SBT stage, so a failure there leaves Import before SPT is
        /// touched.
        /// </summary>
        internal void Import(BackgroundWorker bg)
        {
            // The lookups are loaded once and passed down to importSpt, so each per-row lookup
            // scans these in-memory tables instead of querying the database again.
            DataTable dtAmsOld = objNewAMSTable.SelectAllAMS_OLD();
            DataTable dtPMSOld = objNewPmsTable.SelectAllPMS_OLD();
            // dtDoc is used only through getDocIdByName, and dtPMSOld only inside importSpt.
            DataTable dtDoc = objNewDocTable.SelectAllDOCT();

            // The dBase table name is SBT followed by clsDbaseImportStaticMember.dBaseYear, so
            // that member must be set before Import runs. Every column of that table is read.
            DataTable dtOld = new clsDbaseImportQueryClassDbase().GetDataTableDbf("SELECT * FROM SBT" + clsDbaseImportStaticMember.dBaseYear);

            // SqlDataAdapter opens a closed connection for Fill and Update and closes it again
            // afterwards, and it leaves an already open connection open.
            SqlConnection conn = clsConMgr.GetConnecion();

            string selectQuerySBT = "SELECT * FROM SBT";

            // Filling dtNew with every existing SBT row gives it the table's schema, so NewRow
            // yields rows with the right columns. The filled rows stay Unchanged, so Update later
            // sends only the rows added in the loop.
            SqlDataAdapter daNew = new SqlDataAdapter(selectQuerySBT, conn);
            // The builder attaches itself to daNew and supplies the INSERT command that
            // daNew.Update uses. It must exist before Update is called, even though the variable
            // is never read again.
            SqlCommandBuilder cmdBuilderNew = new SqlCommandBuilder(daNew);
            DataTable dtNew = new DataTable();
            daNew.Fill(dtNew);

            int rowCount = dtOld.Rows.Count;
            for (int row = 0; row < rowCount; row++)
            {
                DataRow drOld, drNew;

                #region Import All SBT

                // row is zero-based, so for a 250-row table the text runs from "SBT : 0/250" to
                // "SBT : 249/250". The percentage passed to ReportProgress is always 0, so this
                // static string carries the only progress detail.
                clsDbaseImportStaticMember.StatusStrOfImport = "SBT : " + row + "/" + dtOld.Rows.Count.ToString();
                // ReportProgress throws InvalidOperationException unless the BackgroundWorker has
                // WorkerReportsProgress set to true.
                bg.ReportProgress(0, 0);
                drOld = dtOld.Rows[row];
                // getPartyId maps an old party code to a new AMS ID using dtAmsOld, and the code
                // below treats 0 as no match. F_QUOT goes through the same lookup to give
                // AMS_ID_QUOT.
                int AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drOld["F_PCODE"].ToString());
                int AMS_ID_QUOT = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drOld["F_QUOT"].ToString());

                drNew = dtNew.NewRow();
                // Every imported bill is stamped with the current clsStaticMember.M_ID.
                drNew["M_ID"] = clsStaticMember.M_ID;

                // The "as string" cast yields null when F_COMP is DBNull or not a string, and
                // getSttypeOfSql then receives null.
                drNew["F_COMP"] = clsDbaseImportStaticMember.getSttypeOfSql(drOld["F_COMP"] as string);
                // getFirmId is given the converted F_COMP value just stored, not the raw dBase
                // text, so this line must stay after the one above.
                drNew["BNAME_ID"] = clsStaticMember.getFirmId(drNew["F_COMP"].ToString());

                // A missing bill date becomes the moment of the import, time part included,
                // through DateTime.Now.
                drNew["F_DATE"] = drOld["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOld["F_DATE"]);
                // Bill numbers go through getRetailBillNoFormated here and in importSpt alike. The
                // SQL updates at the end join SPT to SBT on BILL_NO, so both sides need the same
                // formatting for the link to match.
                drNew["BILL_NO"] = drOld["BILL_NO"] == DBNull.Value ? "" : clsSaleBillNo.getRetailBillNoFormated(drOld["BILL_NO"].ToString());

                // A zero party ID is stored as DBNull, not 0. updateSptWithSbtId_WholeSale's
                // equality join on AMS_ID never matches NULL, and fatMemberValSet reads DBNull
                // back as 0.
                if (AMS_ID != 0)
                {
                    drNew["AMS_ID"] = AMS_ID;
                }
                else
                {
                    drNew["AMS_ID"] = DBNull.Value;
                }
                // For string values, Convert.ToChar needs exactly one character, and any other
                // length throws. This loop has no catch, and Update runs only after the loop, so
                // such a throw leaves Import with no SBT rows saved. DBNull becomes a space.
                // F_BILLTYPE below follows the same rule.
                drNew["CASH_CRDT"] = drOld["CASH_CRDT"] == DBNull.Value ? ' ' : Convert.ToChar(drOld["CASH_CRDT"]);
                drNew["BIL_TOT_AM"] = drOld["BIL_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["BIL_TOT_AM"]);
                drNew["F_CST"] = drOld["F_CST"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CST"]);

                decimal F_PDAMT = drOld["F_PDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_PDAMT"]);
                decimal F_LASPDAMT = drOld["F_LASPDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_LASPDAMT"]);

                // The stored paid amount is the old paid amount plus the old last-paid amount:
                // F_PDAMT 100 and F_LASPDAMT 50 give 150. F_LASPDAMT is also kept in its own
                // column further down.
                drNew["F_PDAMT"] = F_PDAMT + F_LASPDAMT;

                // Only the first character of the integer's decimal text is kept. 1 gives '1', 0
                // or DBNull gives '0', 12 gives '1' and -3 gives '-'.
                drNew["BIL_TAXABL"] = (drOld["BIL_TAXABL"] == DBNull.Value ? 0 : Convert.ToInt32(drOld["BIL_TAXABL"])).ToString()[0];
                // The old column is spelled F_CANSEL and the new one F_CANCEL. Convert.ToBoolean
                // accepts a bool, and accepts a string only when it reads true or false.
                drNew["F_CANCEL"] = drOld["F_CANSEL"] == DBNull.Value ? false : Convert.ToBoolean(drOld["F_CANSEL"]);
                drNew["F_CRAMT"] = drOld["F_CRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CRAMT"]);
                drNew["F_CBAMT"] = drOld["F_CBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CBAMT"]);
                drNew["F_DBAMT"] = drOld["F_DBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_DBAMT"]);
                drNew["F_TNETP"] = drOld["F_TNETP"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_TNETP"]);
                drNew["F_BILLTYPE"] = drOld["F_BILLTYPE"] == DBNull.Value ? ' ' : Convert.ToChar(drOld["F_BILLTYPE"]);
                drNew["F_SPAMT"] = drOld["F_SPAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SPAMT"]);
                drNew["F_LASPDAMT"] = drOld["F_LASPDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_LASPDAMT"]);
                drNew["F_ROUND"] = drOld["F_ROUND"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_ROUND"]);
                drNew["F_ORDNO"] = drOld["F_ORDNO"] == DBNull.Value ? "" : Convert.ToString(drOld["F_ORDNO"]);
                // F_ORDDT, F_GRDT, F_CHQDT and F_CNDATE fall back to DateTime.Now in the same way
                // as F_DATE.
                drNew["F_ORDDT"] = drOld["F_ORDDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOld["F_ORDDT"]);
                // This is another renamed column: old F_PVTMRK feeds new F_PVTMARK.
                drNew["F_PVTMARK"] = drOld["F_PVTMRK"] == DBNull.Value ? "" : Convert.ToString(drOld["F_PVTMRK"]);
                drNew["F_CARRIER"] = drOld["F_CARRIER"] == DBNull.Value ? "" : Convert.ToString(drOld["F_CARRIER"]);
                drNew["F_GRNO"] = drOld["F_GRNO"] == DBNull.Value ? "" : Convert.ToString(drOld["F_GRNO"]);
                drNew["F_GRDT"] = drOld["F_GRDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOld["F_GRDT"]);
                drNew["F_NOOFCASE"] = drOld["F_NOOFCASE"] == DBNull.Value ? 0 : Convert.ToInt32(drOld["F_NOOFCASE"]);
                // Unlike AMS_ID, a failed quotation-party lookup is stored as 0 here, not as
                // DBNull.
                drNew["F_PCODE2"] = AMS_ID_QUOT;
                string NAME_DEFINE = drOld["F_DOCT"] == DBNull.Value ? "" : drOld["F_DOCT"].ToString();
                // getDocIdByName returns 0 when no DOCT row has exactly this NAME, so unmatched
                // document names are saved as 0.
                drNew["F_DOCT"] = getDocIdByName(dtDoc, NAME_DEFINE);
                drNew["F_NAME1"] = DBNull.Value;
                drNew["F_WEIGHT"] = drOld["F_WEIGHT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_WEIGHT"]);
                // F_QUOT keeps the raw old code text, while F_PCODE2 above holds the ID looked up
                // from the same code.
                drNew["F_QUOT"] = drOld["F_QUOT"] == DBNull.Value ? "" : Convert.ToString(drOld["F_QUOT"]);
                drNew["F_FRAMT"] = drOld["F_FRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_FRAMT"]);
                drNew["F_COMPANY"] = drOld["F_COMPANY"] == DBNull.Value ? "" : Convert.ToString(drOld["F_COMPANY"]);
                // F_DUEDT is written as an integer, not a date. A missing value becomes 0.
                drNew["F_DUEDT"] = drOld["F_DUEDT"] == DBNull.Value ? 0 : Convert.ToInt32(drOld["F_DUEDT"]);
                // F_ACD, F_MCD, F_RCD, F_DISC, TCS1 and TCS75 are not read from the old row. They
                // start at 0 for every imported bill.
                drNew["F_ACD"] = 0;
                drNew["F_MCD"] = 0;
                drNew["F_RCD"] = 0;
                // F_DBNO and F_TQTY, set to 0 here, are overwritten from the old row further
                // down.
                drNew["F_DBNO"] = 0;
                drNew["F_TQTY"] = 0;
                drNew["F_DISC"] = 0;
                drNew["F_CHQAMT"] = drOld["F_CHQAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CHQAMT"]);
                drNew["F_CHQNO"] = drOld["F_CHQNO"] == DBNull.Value ? "" : Convert.ToString(drOld["F_CHQNO"]);
                drNew["F_CHQDT"] = drOld["F_CHQDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOld["F_CHQDT"]);
                drNew["F_ORDTHU"] = drOld["F_ORDTHU"] == DBNull.Value ? "" : Convert.ToString(drOld["F_ORDTHU"]);
                drNew["F_DBNO"] = drOld["F_DBNO"] == DBNull.Value ? 0 : Convert.ToInt32(drOld["F_DBNO"]);
                drNew["F_CNDATE"] = drOld["F_CNDATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOld["F_CNDATE"]);
                drNew["F_FORM31"] = drOld["F_FORM31"] == DBNull.Value ? "" : Convert.ToString(drOld["F_FORM31"]);
                // For numeric values, Convert.ToInt32 rounds to the nearest integer with halves
                // going to even, so 2.5 gives 2 and 3.5 gives 4.
                drNew["F_TQTY"] = drOld["F_TQTY"] == DBNull.Value ? 0 : Convert.ToInt32(drOld["F_TQTY"]);

                // The tax columns are copied one to one, with DBNull as 0. fatMemberValSet reads
                // these same columns back from SBT: F_SGSTAM0 as the exempt value, F_TCSG* and
                // F_IGSTAM* as taxable values, and F_CGST*, F_SGST* and F_IGST* as tax amounts.
                drNew["F_SGSTAM0"] = drOld["F_SGSTAM0"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGSTAM0"]);
                drNew["F_CGST5"] = drOld["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CGST5"]);
                drNew["F_CGST12"] = drOld["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CGST12"]);
                drNew["F_CGST18"] = drOld["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CGST18"]);
                drNew["F_CGST28"] = drOld["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CGST28"]);
                drNew["F_SGST5"] = drOld["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGST5"]);
                drNew["F_SGST12"] = drOld["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGST12"]);
                drNew["F_SGST18"] = drOld["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGST18"]);
                drNew["F_SGST28"] = drOld["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGST28"]);
                drNew["F_TCSG5"] = drOld["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_TCSG5"]);
                drNew["F_TCSG12"] = drOld["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_TCSG12"]);
                drNew["F_TCSG18"] = drOld["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_TCSG18"]);
                drNew["F_TCSG28"] = drOld["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_TCSG28"]);
                drNew["F_IGSTAM5"] = drOld["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGSTAM5"]);
                drNew["F_IGST5"] = drOld["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGST5"]);
                drNew["F_IGSTAM12"] = drOld["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGSTAM12"]);
                drNew["F_IGST12"] = drOld["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGST12"]);
                drNew["F_IGSTAM18"] = drOld["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGSTAM18"]);
                drNew["F_IGST18"] = drOld["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGST18"]);
                drNew["F_IGSTAM28"] = drOld["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGSTAM28"]);
                drNew["F_IGST28"] = drOld["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGST28"]);
                drNew["F_CESSAMT"] = drOld["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CESSAMT"]);

                drNew["TCS1"] = 0;
                drNew["TCS75"] = 0;
                // The row is only added in memory here. Nothing reaches SQL until the Update after
                // the loop.
                dtNew.Rows.Add(drNew);

                #endregion
            }

            // One Update inserts all new bills. ContinueUpdateOnError keeps its default of false
            // here, so the first failing insert throws out of Import. Rows sent before it are not
            // rolled back by this code, and SPT, FAT and the updates never run.
            daNew.Update(dtNew);
            // Clearing both tables releases their rows before the later stages load tables of
            // their own.
            dtNew.Clear();
            dtOld.Clear();

            // SPT lines are inserted with SBT_ID left NULL. They are tied to their bills only by
            // the two update calls below, after FAT has been built from the saved SBT rows.
            importSpt(bg, dtAmsOld, dtPMSOld);

            //Importing FAT Entry of Sale
            fatMemberValSet(bg);
            // The party-aware pass runs first, so SPT rows take the ID of the bill whose date,
            // bill number and party all match. The retail pass then touches only rows that are
            // still NULL.
            updateSptWithSbtId_WholeSale();
            updateSptWithSbtId_Retail();
            // This runs after fatMemberValSet, so the FAT postings were chosen from the bill types
            // as imported: any type outside the five IGST codes went through the local CGST/SGST
            // branch.
            updateUnkownBillType();
        }

        //Import all SPT
        private void importSpt(BackgroundWorker bg, DataTable dtAmsOld, DataTable dtPmsOld)
        {
            // importSpt reads only the listed SPT columns for the same dBase year. It adds one SQL
            // SPT row for each old line that has a nonzero F_RECSTO and a product found in
            // dtPmsOld, and skips other lines without notice.
            DataTable dtOld = new clsDbaseImportQueryClassDbase().GetDataTableDbf("SELECT BILL_NO,F_PCODE, F_DATE, P_CODE, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE FROM SPT" + clsDbaseImportStaticMember.dBaseYear);

            //Table Selection and binding
            SqlConnection conn = clsConMgr.GetConnecion();
            // As in Import, filling the whole SPT table supplies the schema, and only the rows
            // added below are inserted by Update.
            SqlDataAdapter daNew = new SqlDataAdapter("SELECT * FROM SPT", conn);
            SqlCommandBuilder cmdBuilderNew = new SqlCommandBuilder(daNew);
            DataTable dtNew = new DataTable();
            daNew.Fill(dtNew);

            int rowCount = dtOld.Rows.Count;
            for (int row = 0; row < rowCount; row++)
            {
                DataRow drOld;

                #region Import All SPT

                // This uses the same zero-based counter as the SBT stage, here counting item
                // lines.
                clsDbaseImportStaticMember.StatusStrOfImport = "SPT : " + row + "/" + dtOld.Rows.Count.ToString();
                bg.ReportProgress(0, 0);

                drOld = dtOld.Rows[row];
                // DBNull counts as 0, and a 0 makes the check below skip the line.
                int F_RECSTO = drOld["F_RECSTO"] == DBNull.Value ? 0 : Convert.ToInt32(drOld["F_RECSTO"]);
                // getProductId maps the old product code through dtPmsOld. A result of 0 means not
                // found, and the line is then skipped.
                int P_CODE = clsDbaseImportGetProductId.getProductId(dtPmsOld, drOld["P_CODE"].ToString());
                int F_PCODE = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drOld["F_PCODE"].ToString());

                if (F_RECSTO != 0 && P_CODE != 0)
                {
                    // A failure inside this try drops only the current line. The exception text is
                    // shown in a MessageBox, which blocks this worker thread until it is closed,
                    // and the loop then moves to the next line. The row is added last, so a line
                    // that fails never reaches dtNew.
                    try
                    {
                        DataRow drNew;
                        drNew = dtNew.NewRow();

                        //Assigning Value
                        drNew["BILL_NO"] = drOld["BILL_NO"] == DBNull.Value ? "" : clsSaleBillNo.getRetailBillNoFormated(drOld["BILL_NO"].ToString());
                        drNew["F_DATE"] = drOld["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOld["F_DATE"]);
                        // Set to NULL here. updateSptWithSbtId_WholeSale and
                        // updateSptWithSbtId_Retail fill it once all inserts are done, by joining
                        // on F_DATE and BILL_NO.
                        drNew["SBT_ID"] = DBNull.Value;
                        drNew["PMS_ID"] = P_CODE;

                        // A missing party is stored as NULL, not 0, so such a line can only be
                        // linked by the retail update, which ignores AMS_ID.
                        if (F_PCODE == 0)
                        {
                            drNew["AMS_ID"] = DBNull.Value;
                        }
                        else
                        {
                            drNew["AMS_ID"] = F_PCODE;
                        }

                        drNew["BAT_NO"] = drOld["BAT_NO"] == DBNull.Value ? "" : Convert.ToString(drOld["BAT_NO"]);


                        // If Convert.ToDecimal throws on the S_QNT value, clsStringFormating.Val
                        // is tried on its text. A quantity in an odd format therefore gets a
                        // second attempt before the outer catch would drop the line.
                        try
                        {
                            drNew["S_QNT"] = drOld["S_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["S_QNT"]);
                        }
                        catch
                        {
                            drNew["S_QNT"] = clsStringFormating.Val(drOld["S_QNT"].ToString());
                        }

                        // F_QNT is kept as text, unlike S_QNT.
                        drNew["F_QNT"] = drOld["F_QNT"] == DBNull.Value ? "" : Convert.ToString(drOld["F_QNT"]);
                        drNew["AMOUNT"] = drOld["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["AMOUNT"]);
                        drNew["F_DISC"] = drOld["F_DISC"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_DISC"]);
                        drNew["F_DISC2"] = drOld["F_DISC2"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_DISC2"]);
                        drNew["F_DISC3"] = drOld["F_DISC3"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_DISC3"]);
                        drNew["F_RATE"] = drOld["F_RATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_RATE"]);
                        drNew["F_MRP"] = drOld["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_MRP"]);
                        drNew["F_SERIAL"] = drOld["F_SERIAL"] == DBNull.Value ? 0 : Convert.ToInt32(drOld["F_SERIAL"]);

                        // Here a string that is not exactly one character throws into the per-line
                        // catch, so the line is reported and skipped, and the import goes on.
                        drNew["CASH_CRDT"] = drOld["CASH_CRDT"] == DBNull.Value ? ' ' : Convert.ToChar(drOld["CASH_CRDT"]);


                        // F_STTYPE goes through the same getSttypeOfSql conversion as SBT.F_COMP.
                        // DBNull or non-string values reach it as null.
                        drNew["F_STTYPE"] = clsDbaseImportStaticMember.getSttypeOfSql(drOld["F_STTYPE"] as string);

                        drNew["F_WHATTODO"] = drOld["F_WHATTODO"] == DBNull.Value ? ' ' : Convert.ToChar(drOld["F_WHATTODO"]);

                        drNew["F_BILLTYPE"] = drOld["F_BILLTYPE"] == DBNull.Value ? ' ' : Convert.ToChar(drOld["F_BILLTYPE"]);

                        drNew["F_EXPDT"] = drOld["F_EXPDT"] == DBNull.Value ? "" : Convert.ToString(drOld["F_EXPDT"]);
                        drNew["F_BOX"] = drOld["F_BOX"] == DBNull.Value ? "" : Convert.ToString(drOld["F_BOX"]);

                        drNew["F_HSN"] = drOld["F_HSN"] == DBNull.Value ? "" : Convert.ToString(drOld["F_HSN"]);

                        // This reuses the value already checked to be nonzero.
                        drNew["F_RECSTO"] = F_RECSTO;
                        drNew["F_NETP"] = drOld["F_NETP"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_NETP"]);
                        drNew["F_PTR"] = drOld["F_PTR"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_PTR"]);

                        // F_ACD and F_RCD are fixed values, not read from the old line.
                        drNew["F_ACD"] = "0";
                        drNew["F_RCD"] = 0;
                        drNew["S_QNT1"] = drOld["S_QNT1"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["S_QNT1"]);

                        drNew["F_CGSTRATE"] = drOld["F_CGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CGSTRATE"]);
                        drNew["F_CGSTAMT"] = drOld["F_CGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CGSTAMT"]);
                        drNew["F_CGST"] = drOld["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CGST"]);

                        drNew["F_SGSTRATE"] = drOld["F_SGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGSTRATE"]);
                        drNew["F_SGSTAMT"] = drOld["F_SGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGSTAMT"]);
                        drNew["F_SGST"] = drOld["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_SGST"]);

                        drNew["F_IGSTRATE"] = drOld["F_IGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGSTRATE"]);
                        drNew["F_IGSTAMT"] = drOld["F_IGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGSTAMT"]);
                        drNew["F_IGST"] = drOld["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_IGST"]);
                        drNew["F_CESSAMT"] = drOld["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CESSAMT"]);
                        drNew["F_CESSRATE"] = drOld["F_CESSRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drOld["F_CESSRATE"]);


                        dtNew.Rows.Add(drNew);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }


                #endregion
            }


            // No progress is reported while Update runs, so this stays the status until
            // fatMemberValSet starts.
            clsDbaseImportStaticMember.StatusStrOfImport = "Uploading SPT.";
            bg.ReportProgress(0, 0);

            // With ContinueUpdateOnError on, an INSERT that fails marks that row with a RowError
            // and Update goes on with the rest. No exception or message is raised for those lines.
            daNew.ContinueUpdateOnError = true;
            daNew.Update(dtNew);

            // Clearing also discards any RowError left by failed inserts.
            dtNew.Clear();
            dtOld.Clear();
        }

        /// <summary>
        /// Builds ledger rows in FAT for each sale bill that SelectAllSBT_NonCancel returns, after
        /// the SBT object's F_DATE is set to clsStaticMember.STDT. A credit bill (CASH_CRDT "R")
        /// debits the party with the bill total as a negative amount. The exempt value, each
        /// nonzero taxable value with its tax, and any round-off are then posted. All rows stay in
        /// memory until one Update at the end.
        /// </summary>
        private void fatMemberValSet(BackgroundWorker bg)
        {
            // Everything, the final Update included, sits inside one try. Any exception while
            // building rows shows a MessageBox and returns before Update, so no FAT rows are saved
            // for that run. A DBNull in any column read with Convert below, such as F_SGSTAM0 or
            // BNAME_ID, raises such an exception.
            try
            {
                SBT objSbt = new SBT();
                objSbt.F_DATE = clsStaticMember.STDT;
                // Every row returned here is posted, whether it was imported in this run or was
                // already in SBT.
                DataTable dtSbtRecord = objSbt.SelectAllSBT_NonCancel();

                // objVal is replaced with a new instance for every bill, so values such as Igst5
                // from an IGST bill never carry over into the next bill.
                clsSaleBillGenrateMember objVal = new clsSaleBillGenrateMember();
                DataRow drSale;
                string CASH_CRDT = "";
                int AMS_ID = 0;
                DateTime F_Date = DateTime.Now;

                // As in the other stages, filling all of FAT supplies the schema, and only the
                // rows added below are inserted.
                SqlConnection conn = clsConMgr.GetConnecion();
                string selectQuery = "SELECT * FROM FAT";

                SqlDataAdapter da = new SqlDataAdapter(selectQuery, conn);
                SqlCommandBuilder cmdBuilder = new SqlCommandBuilder(da);
                DataTable dt = new DataTable();
                da.Fill(dt);
                for (int i1 = 0; i1 < dtSbtRecord.Rows.Count; i1++)
                {
                    // The counter is zero-based and counts bills, not the ledger rows each bill
                    // produces.
                    clsDbaseImportStaticMember.StatusStrOfImport = "Sale FAT : " + i1 + "/" + dtSbtRecord.Rows.Count.ToString();
                    bg.ReportProgress(0, 0);

                    objVal = new clsSaleBillGenrateMember();
                    drSale = dtSbtRecord.Rows[i1];
                    // Convert.ToDateTime throws on DBNull, which ends the whole method through the
                    // outer catch.
                    F_Date = Convert.ToDateTime(drSale["F_DATE"]);
                    // CASH_CRDT is compared to "R" throughout. "R" gets credit-sale text and a
                    // party debit row. Every other value gets cash-sale text and no party row.
                    CASH_CRDT = drSale["CASH_CRDT"].ToString();

                    // A NULL party becomes 0 here, and 0 is written back as DBNull into V_NO and
                    // A_CODE.
                    AMS_ID = drSale["AMS_ID"] == DBNull.Value ? 0 : Convert.ToInt32(drSale["AMS_ID"]);

                    // BNAME_ID and ID go through Convert.ToInt32 with no DBNull check. F_STTYPE on
                    // objVal holds the bill's F_COMP text, which is later cut to its first
                    // character for FAT.F_COMP.
                    objVal.BNAME_ID = Convert.ToInt32(drSale["BNAME_ID"]);
                    objVal.F_STTYPE = drSale["F_COMP"].ToString();
                    objVal.F_BILLNO = drSale["BILL_NO"].ToString();
                    objVal.SBT_ID = Convert.ToInt32(drSale["ID"]);
                    objVal.ExemputedSale = Convert.ToDecimal(drSale["F_SGSTAM0"]);

                    // A NULL F_BILLTYPE gives an empty string from ToString. Indexing it throws
                    // IndexOutOfRangeException, which stops the method through the outer catch.
                    char billType = drSale["F_BILLTYPE"].ToString()[0];
                    // For IGST types, TaxVal* come from F_IGSTAM* and the tax from F_IGST*. For
                    // all others, TaxVal* come from F_TCSG*, and the CGST and SGST amounts come
                    // from F_CGST* and F_SGST*: Cgst2/Sgst2 take the 5 columns, Cgst6/Sgst6 the
                    // 12, Cgst9/Sgst9 the 18 and Cgst14/Sgst14 the 28.
                    bool isIgst = billType == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST || billType == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST
                        || billType == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST || billType == clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST
                        || billType == clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST;
                    if (isIgst)
                    {
                        objVal.TaxVal5 = Convert.ToDecimal(drSale["F_IGSTAM5"]);
                        objVal.TaxVal12 = Convert.ToDecimal(drSale["F_IGSTAM12"]);
                        objVal.TaxVal18 = Convert.ToDecimal(drSale["F_IGSTAM18"]);
                        objVal.TaxVal28 = Convert.ToDecimal(drSale["F_IGSTAM28"]);

                        objVal.Igst5 = Convert.ToDecimal(drSale["F_IGST5"]);
                        objVal.Igst12 = Convert.ToDecimal(drSale["F_IGST12"]);
                        objVal.Igst18 = Convert.ToDecimal(drSale["F_IGST18"]);
                        objVal.Igst28 = Convert.ToDecimal(drSale["F_IGST28"]);
                    }
                    else
                    {
                        objVal.TaxVal5 = Convert.ToDecimal(drSale["F_TCSG5"]);
                        objVal.TaxVal12 = Convert.ToDecimal(drSale["F_TCSG12"]);
                        objVal.TaxVal18 = Convert.ToDecimal(drSale["F_TCSG18"]);
                        objVal.TaxVal28 = Convert.ToDecimal(drSale["F_TCSG28"]);

                        objVal.Cgst2 = Convert.ToDecimal(drSale["F_CGST5"]);
                        objVal.Cgst6 = Convert.ToDecimal(drSale["F_CGST12"]);
                        objVal.Cgst9 = Convert.ToDecimal(drSale["F_CGST18"]);
                        objVal.Cgst14 = Convert.ToDecimal(drSale["F_CGST28"]);

                        objVal.Sgst2 = Convert.ToDecimal(drSale["F_SGST5"]);
                        objVal.Sgst6 = Convert.ToDecimal(drSale["F_SGST12"]);
                        objVal.Sgst9 = Convert.ToDecimal(drSale["F_SGST18"]);
                        objVal.Sgst14 = Convert.ToDecimal(drSale["F_SGST28"]);
                    }
                    // Total becomes the party's debit and RoundOff the final posting. Both are
                    // read without a DBNull check.
                    objVal.Total = Convert.ToDecimal(drSale["BIL_TOT_AM"]);
                    objVal.RoundOff = Convert.ToDecimal(drSale["F_ROUND"]);



#region Setting FAT Value


                    // Every posting below follows one pattern. A row first gets header fields
                    // (M_ID, F_DATE, V_NO, PARTICULAR, ENTRY, F_COMP, F_BDATE, F_BILLNO). A
                    // posting block then sets A_CODE, DBT_CDT and AMOUNT, adds the row, and at
                    // once starts the next row with a fresh header. So drFat always holds a
                    // header-only row waiting for its posting.
                    DataRow drFat;

                    drFat = dt.NewRow();

                    drFat["M_ID"] = clsStaticMember.M_ID;

                    // F_DATE and F_BDATE both get the bill date with the time removed.
                    drFat["F_DATE"] = F_Date.Date;

                    if (AMS_ID != 0)
                    {
                        drFat["V_NO"] = AMS_ID;
                    }
                    else
                    {
                        drFat["V_NO"] = DBNull.Value;
                    }

                    // The first header uses "To ..." text, and the headers made after each added
                    // row use "By ..." text, which is how the party row's text differs from the
                    // credit rows'.
                    if (CASH_CRDT == "R")
                    {
                        drFat["PARTICULAR"] = "To Credit Sale Bill No. " + objVal.F_BILLNO;
                        // ENTRY is CREDIT_SALE or CASH_SALE on every row of a bill, chosen by the
                        // same CASH_CRDT test as the text.
                        drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                    }
                    else
                    {
                        drFat["PARTICULAR"] = "To Cash Sale Bill No. " + objVal.F_BILLNO;
                        drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                    }

                    // Only the first character of the bill's F_COMP string is kept. An empty value
                    // throws and ends the method through the outer catch.
                    drFat["F_COMP"] = objVal.F_STTYPE[0];
                    drFat["F_BDATE"] = F_Date.Date;
                    drFat["F_BILLNO"] = objVal.F_BILLNO;

                    //Debit Party

                    if (AMS_ID != 0)
                    {
                        drFat["A_CODE"] = AMS_ID;
                    }
                    else
                    {
                        drFat["A_CODE"] = DBNull.Value;
                    }

                    // Only credit bills add the party row, with DBT_CDT 'D' and the total as a
                    // negative AMOUNT. For any other CASH_CRDT the header row is not added here.
                    // Its A_CODE is overwritten by the next posting that is added, which therefore
                    // carries the "To Cash Sale" text.
                    if (CASH_CRDT == "R")
                    {
                        drFat["DBT_CDT"] = 'D';
                        // Take a local credit bill with Total 1180, TaxVal18 1000, Cgst9 90, Sgst9
                        // 90, and no exempt value or round-off. The rows are D -1180 to the party,
                        // C 1000 to the 18% sale account, C 90 to CGST and C 90 to SGST, so the
                        // AMOUNTs sum to 0.
                        drFat["AMOUNT"] = -objVal.Total;
                        dt.Rows.Add(drFat);

                        drFat = dt.NewRow();
                        drFat["M_ID"] = clsStaticMember.M_ID;

                        drFat["F_DATE"] = F_Date.Date;

                        if (AMS_ID != 0)
                        {
                            drFat["V_NO"] = AMS_ID;
                        }
                        else
                        {
                            drFat["V_NO"] = DBNull.Value;
                        }

                        // CASH_CRDT is "R" inside this branch, so this new header always takes the
                        // credit-sale "To" text.
                        if (CASH_CRDT == "R")
                        {
                            drFat["PARTICULAR"] = "To Credit Sale Bill No. " + objVal.F_BILLNO;
                            drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            drFat["PARTICULAR"] = "To Cash Sale Bill No. " + objVal.F_BILLNO;
                            drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                        }

                        drFat["F_COMP"] = objVal.F_STTYPE[0];
                        drFat["F_BDATE"] = F_Date.Date;
                        drFat["F_BILLNO"] = objVal.F_BILLNO;
                    }

                    // A nonzero exempt value (F_SGSTAM0) is credited to GST_0_Percent_SALE_Ac
                    // before any taxed postings.
                    if (objVal.ExemputedSale != 0)
                    {
                        drFat["A_CODE"] = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                        drFat["DBT_CDT"] = 'C';
                        drFat["AMOUNT"] = objVal.ExemputedSale;
                        dt.Rows.Add(drFat);

                        drFat = dt.NewRow();
                        drFat["M_ID"] = clsStaticMember.M_ID;

                        drFat["F_DATE"] = F_Date.Date;

                        if (AMS_ID != 0)
                        {
                            drFat["V_NO"] = AMS_ID;
                        }
                        else
                        {
                            drFat["V_NO"] = DBNull.Value;
                        }

                        if (CASH_CRDT == "R")
                        {
                            drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                            drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                            drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                        }

                        drFat["F_COMP"] = objVal.F_STTYPE[0];
                        drFat["F_BDATE"] = F_Date.Date;
                        drFat["F_BILLNO"] = objVal.F_BILLNO;
                    }
#endregion


                    #region Setting FAT Value
                    // Only the IGST bill types (wholesale, distribution, retail, services and
                    // plain) post through IGST accounts. Every other type goes through the
                    // CGST/SGST branch below. isIgst is the same test that filled objVal above.
                    if (isIgst) //Interstate Sale Entry
                    {
                        // Each rate posts two rows, but only when its taxable value is nonzero:
                        // the taxable value to the rate's IGST sale account, then the IGST amount
                        // to the rate's IGST account. The tax row is written even when its amount
                        // is 0, and a tax amount with a zero taxable value is not posted.
                        if (objVal.TaxVal5 != 0)
                        {
                            drFat["A_CODE"] = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal5;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;

                            // The tax row goes to the 5% IGST account with Igst5. The header was
                            // refreshed just before, so it carries the same "By" text as the value
                            // row.
                            drFat["A_CODE"] = clsAmsStaticMember.IGST_5Percent__Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Igst5;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }

                        // Same two-row pattern for 12%, using TaxVal12 and Igst12.
                        if (objVal.TaxVal12 != 0)
                        {
                            drFat["A_CODE"] = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal12;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;

                            drFat["A_CODE"] = clsAmsStaticMember.IGST_12Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Igst12;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }
                        // Same two-row pattern for 18%, using TaxVal18 and Igst18.
                        if (objVal.TaxVal18 != 0)
                        {
                            drFat["A_CODE"] = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal18;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;


                            drFat["A_CODE"] = clsAmsStaticMember.IGST_18Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Igst18;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }
                        // Same two-row pattern for 28%, using TaxVal28 and Igst28. After it, drFat
                        // again holds a header-only row for the round-off.
                        if (objVal.TaxVal28 != 0)
                        {
                            drFat["A_CODE"] = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal28;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;


                            drFat["A_CODE"] = clsAmsStaticMember.IGST_28Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Igst28;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }
                    }
                    else //Local Sale
                    {
                        //Output CGST and SGST of 5% on Sale Entry
                        if (objVal.TaxVal5 != 0)
                        {
                            // Local bills post three rows for each nonzero taxable value: the
                            // value to the rate's CGST/SGST sale account, then the CGST amount and
                            // the SGST amount to their own accounts. As with IGST, a zero taxable
                            // value skips all three rows.
                            drFat["A_CODE"] = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal5;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;

                            // This CGST row for 5% uses Cgst2, which was filled from F_CGST5.
                            drFat["A_CODE"] = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Cgst2;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;

                            // This SGST row uses Sgst2, filled from F_SGST5. After it is added, a
                            // fresh header row waits for the next rate.
                            drFat["A_CODE"] = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Sgst2;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }

                        //Output CGST and SGST of 12% on Sale Entry
                        if (objVal.TaxVal12 != 0)
                        {
                            // Same three-row pattern for 12%, with Cgst6 and Sgst6.
                            drFat["A_CODE"] = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal12;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;


                            drFat["A_CODE"] = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Cgst6;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;

                            drFat["A_CODE"] = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Sgst6;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }
                        //Output CGST and SGST of 18% on Sale Entry
                        if (objVal.TaxVal18 != 0)
                        {
                            // Same three-row pattern for 18%, with Cgst9 and Sgst9.
                            drFat["A_CODE"] = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal18;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;


                            drFat["A_CODE"] = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Cgst9;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;

                            drFat["A_CODE"] = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Sgst9;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }
                        //Output CGST and SGST of 28% on Sale Entry
                        if (objVal.TaxVal28 != 0)
                        {
                            // Same three-row pattern for 28%, with Cgst14 and Sgst14.
                            drFat["A_CODE"] = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.TaxVal28;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;


                            drFat["A_CODE"] = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Cgst14;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;

                            drFat["A_CODE"] = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                            drFat["DBT_CDT"] = 'C';
                            drFat["AMOUNT"] = objVal.Sgst14;
                            dt.Rows.Add(drFat);

                            drFat = dt.NewRow();

                            drFat["M_ID"] = clsStaticMember.M_ID;

                            drFat["F_DATE"] = F_Date.Date;

                            if (AMS_ID != 0)
                            {
                                drFat["V_NO"] = AMS_ID;
                            }
                            else
                            {
                                drFat["V_NO"] = DBNull.Value;
                            }

                            if (CASH_CRDT == "R")
                            {
                                drFat["PARTICULAR"] = "By Credit Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                drFat["PARTICULAR"] = "By Cash Sale Bill No. " + objVal.F_BILLNO;
                                drFat["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }

                            drFat["F_COMP"] = objVal.F_STTYPE[0];
                            drFat["F_BDATE"] = F_Date.Date;
                            drFat["F_BILLNO"] = objVal.F_BILLNO;
                        }
                    }

                    #endregion

                    // The round-off goes into the waiting header row. A positive amount is a
                    // credit and a negative one a debit, and AMOUNT keeps its sign, so -0.40 is
                    // stored as D -0.40.
                    decimal RoundOff = Convert.ToDecimal(objVal.RoundOff);
                    if (RoundOff != 0)
                    {
                        // PARTICULAR is rewritten here, replacing the header text. ENTRY keeps the
                        // value set with the header.
                        if (CASH_CRDT == "R")
                        {
                            drFat["PARTICULAR"] = "By Rounding Off Bill No. " + objVal.F_BILLNO;
                        }
                        else
                        {
                            drFat["PARTICULAR"] = "To Rounding Off Bill No. " + objVal.F_BILLNO;
                        }


                        // Only A_CODE, DBT_CDT and AMOUNT are new. V_NO, the dates and the bill
                        // number come from the header already on the row.
                        drFat["A_CODE"] = clsAmsStaticMember.Rounding_Off_Ac;

                        // Take a credit bill with Total 1180, TaxVal18 999.66, Cgst9 89.97, Sgst9
                        // 89.97 and RoundOff 0.40. It gives D -1180, then C 999.66, C 89.97, C
                        // 89.97 and C 0.40, which sum to 0.
                        if (RoundOff > 0)
                        {
                            drFat["DBT_CDT"] = 'C';
                        }
                        else
                        {
                            drFat["DBT_CDT"] = 'D';
                        }

                        drFat["AMOUNT"] = objVal.RoundOff;
                        dt.Rows.Add(drFat);

                        // This new row has no header and is never added. The next bill replaces
                        // drFat with its own row, and rows from NewRow that are not added to dt
                        // are not saved.
                        drFat=dt.NewRow();
                    }
                }

                clsDbaseImportStaticMember.StatusStrOfImport = "Uploading Sale FAT.";
                bg.ReportProgress(0, 0);

                // Every FAT row built above is inserted in this one call. ContinueUpdateOnError
                // keeps its default, so a failing insert throws into the catch below after earlier
                // rows have been sent.
                da.Update(dt);
            }
            catch (Exception ex)
            {
                // The exception text is shown and the method returns normally, so Import still
                // runs the SBT_ID updates and the bill-type rewrite even when no FAT rows were
                // saved.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Sets SBT_ID on every SPT row that has an SBT row with the same F_DATE, BILL_NO and
        /// AMS_ID, rows already linked included. NULL AMS_ID values never match in this equality
        /// join. If several bills match one line, the statement does not fix which bill's ID is
        /// used.
        /// </summary>
        private void updateSptWithSbtId_WholeSale()
        {
            clsQueryClass.ExcuteQuery("UPDATE SPT SET SPT.SBT_ID= SBT.ID FROM SPT INNER JOIN SBT ON SBT.F_DATE=SPT.F_DATE AND SBT.BILL_NO=SPT.BILL_NO AND SBT.AMS_ID=SPT.AMS_ID");
        }

        /// <summary>
        /// This second pass covers SPT rows still without SBT_ID and matches on F_DATE and BILL_NO
        /// alone. It is what links lines whose AMS_ID is NULL or differs from the bill's. When two
        /// bills share a date and a number, the statement does not fix which one's ID is used.
        /// </summary>
        private void updateSptWithSbtId_Retail()
        {
            clsQueryClass.ExcuteQuery("UPDATE SPT SET SPT.SBT_ID= SBT.ID FROM SPT INNER JOIN SBT ON SBT.F_DATE=SPT.F_DATE AND SBT.BILL_NO=SPT.BILL_NO WHERE SPT.SBT_ID IS NULL");
        }

        /// <summary>
        /// Sets F_BILLTYPE to F_BILLTYPE_WHOLE_SALE_LOCAL on every SBT row, not only imported ones,
        /// whose type is none of the eleven listed codes. Rows with a NULL F_BILLTYPE are left
        /// alone, because each &lt;&gt; comparison with NULL is unknown rather than true. The codes
        /// are pasted into the SQL text inside single quotes.
        /// </summary>
        private void updateUnkownBillType()
        {
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_BILLTYPE='" +
                clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' WHERE " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST + "' AND " +
                " F_BILLTYPE<>'" + clsSbtEntryMember.F_BILLTYPE_OPEING + "' ");
        }

        /// <summary>
        /// Returns the ID of the first DOCT row, in table order, whose NAME equals docName exactly,
        /// with a case-sensitive comparison. First throws when nothing matches, and the catch turns
        /// that, or a failed cast in Field&lt;int&gt; or Field&lt;string&gt;, into 0. A NULL NAME
        /// never equals a non-null docName.
        /// </summary>
        private int getDocIdByName(DataTable dtDoc, string docName)
        {
            try
            {
                return (from r in dtDoc.AsEnumerable()
                        where r.Field<string>("NAME") == docName
                        select r.Field<int>("ID")).First();
            }
            catch
            {
                return 0;
            }
        }


    }
}
