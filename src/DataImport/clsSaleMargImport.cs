/*
 * Imports sale lines from DIS.DBF into SPT, groups them into SBT invoices with flags taken from
 * MDIS.DBF, books their quantities against PPT purchase batches and posts ledger rows into FAT.
 * Import runs on a BackgroundWorker and saves one SPT row per DBF line, then calls makeSbtFromSpt,
 * adjustStockRecsto and fatMemberValSet in that order. The later steps depend on state left by the
 * earlier ones. sptIdBeforeImport, taken before any line is saved, limits stock booking to this
 * run's lines. importedSbtIds, filled as invoices are saved, limits ledger posting to this run's
 * invoices. Old party and product code tables turn DBF codes into ids. Errors are shown in a
 * message box and are not rethrown.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.DbfReader;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using GstBilling.OldDbaseImport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using OblaVio.DataImport;

namespace GstBilling.DataImport
{
    /// <summary>
    /// The connection and the two tracking fields are instance state shared by the methods below.
    /// importedSbtIds is only ever added to, so a second Import on the same instance still holds
    /// the invoice ids of the first run. sptIdBeforeImport is replaced at the start of each run
    /// that finds sale rows.
    /// </summary>
    class clsSaleMargImport
    {
        /// <summary>
        /// Used by getDataTable, executeScalarInt, executeNonQuery and the commands built in
        /// makeSbtFromSpt and adjustStockRecsto. Each helper opens it only when it is not open and
        /// closes it only if it opened it, so every call leaves the connection as it found it.
        /// fatMemberValSet uses a connection of its own.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        // Highest SPT id before this import's lines are saved.
        int sptIdBeforeImport = 0;
        // Ids of the SBT invoices saved by makeSbtFromSpt in this import.
        HashSet<int> importedSbtIds = new HashSet<int>();
        /// <summary>
        /// bg must have WorkerReportsProgress enabled, because ReportProgress throws otherwise. The
        /// status text travels through clsMargDataImportStaticMember.StatusStrOfImport, and both
        /// ReportProgress arguments are always zero.
        /// </summary>
        internal void Import(BackgroundWorker bg)
        {
            try
            {
                new clsMdiLoad().fillAmsList();
                DataTable DataFromDBF = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "DIS.DBF");
                // Keeps only rows whose FLG marks a sale or a sale estimate. CopyToDataTable
                // throws InvalidOperationException when no row matches. A DIS.DBF with no such
                // rows therefore ends in the catch below with a message, before the Rows.Count
                // check is ever reached.
                DataFromDBF = DataFromDBF.AsEnumerable().Where(r => r.Field<string>("FLG") == clsMargDataImportStaticMember.FLG_SALE || r.Field<string>("FLG") == clsMargDataImportStaticMember.FLG_SALE_ESTIMATE).CopyToDataTable();
                DataFromDBF = clsDataTableWork.trimColumnValue(DataFromDBF);
                AMS_OLD _AMS_OLD = new AMS_OLD();
                // The old party and product tables are loaded once here and passed to each code
                // lookup in the loop.
                DataTable Old_AMS_Table = _AMS_OLD.SelectAllAMS_OLD();
                PMS_OLD _PMS_OLD = new PMS_OLD();
                DataTable Old_PMS_Table = _PMS_OLD.SelectAllPMS_OLD();
                if (DataFromDBF.Rows.Count > 0)
                {
                    DataRow DR;
                    // Read before the first SaveSPT so that adjustStockRecsto can select only
                    // lines with a higher ID; this relies on SPT ids growing with each insert.
                    // ISNULL gives 0 for an empty table, and every new line then lies above it.
                    sptIdBeforeImport = executeScalarInt(new SqlCommand("SELECT ISNULL(MAX(ID),0) FROM SPT", con));
                    // One SPT object is reused for all rows. Every property this loop writes is
                    // assigned again on every row, so none of those values carries over from the
                    // previous row.
                    SPT _SPT = new SPT();
                    int PMS_ID = 0;
                    string Vtype = "";
                    for (int i = 0; i < DataFromDBF.Rows.Count; i++)
                    {
                        // The counter is zero-based, so the first row shows 0/n and the last shows
                        // n-1/n.
                        clsMargDataImportStaticMember.StatusStrOfImport = "Sale : " + i.ToString() + "/" + DataFromDBF.Rows.Count.ToString();
                        bg.ReportProgress(0, 0);
                        DR = DataFromDBF.Rows[i];
                        Vtype = DR["FLG"].ToString();
                        PMS_ID = clsDbaseImportGetProductId.getProductId(Old_PMS_Table, DR["CODE"].ToString());
                        // A CODE with no product id is reported in a modal box and its row is
                        // skipped. The import goes on, and each missing code raises its own box.
                        if (PMS_ID == 0)
                        {
                            MessageBox.Show(DR["CODE"] + " : Product Not Found...");
                            continue;
                        }
                        clsPmsMemory.getDetailById(PMS_ID);
                        _SPT.BILL_NO = DR["VCN"] == DBNull.Value ? "" : Convert.ToString(DR["VCN"]);
                        _SPT.AMS_ID = clsDbaseImportGetPartyId.getPartyId(Old_AMS_Table, DR["CODEP"].ToString());
                        // Must run before the state code check further down, which reads
                        // clsAmsMemory.STATE_CD for this row's party.
                        clsAmsMemory.getDetailById(_SPT.AMS_ID.Value);
                        _SPT.F_DATE = (DateTime)DR["DATE"];
                        // Left null so that makeSbtFromSpt picks this line up as not yet invoiced.
                        _SPT.SBT_ID = null;
                        _SPT.PMS_ID = PMS_ID;
                        // Single quotes are removed and the value is trimmed. adjustStockRecsto
                        // later matches BAT_NO exactly against PPT, so this cleaned value is what
                        // must match the stored batch.
                        _SPT.BAT_NO = DR["BATCH"] == DBNull.Value ? "" : Convert.ToString(DR["BATCH"]).Replace("'", "").Trim();
                        _SPT.S_QNT = DR["QTY"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["QTY"]);
                        _SPT.F_QNT = DR["RSM"] == DBNull.Value ? "" : Convert.ToString(DR["RSM"]);
                        _SPT.F_DISC = DR["DISC1"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["DISC1"]);
                        _SPT.F_DISC2 = DR["DISC2"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["DISC2"]);
                        _SPT.F_DISC3 = 0;
                        _SPT.F_RATE = DR["RATE"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["RATE"]);
                        _SPT.F_MRP = DR["MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["MRP"]);
                        _SPT.F_SERIAL = 0;
                        // 'C' marks a sale estimate and 'F' a sale. makeSbtFromSpt copies this
                        // letter into the invoice's F_COMP and uses it to look up the firm.
                        if (Vtype == clsMargDataImportStaticMember.FLG_SALE_ESTIMATE)
                        {
                            _SPT.F_STTYPE = 'C';
                        }
                        else
                        {
                            _SPT.F_STTYPE = 'F';
                        }
                        // Every line starts as credit 'R'. The invoice's own cash or credit flag
                        // is decided later from MDIS.DBF in makeSbtFromSpt.
                        _SPT.CASH_CRDT = 'R';
                        string e = DR["EXP"] == DBNull.Value ? "" : Convert.ToString(DR["EXP"]);
                        // An empty EXP stays empty. Otherwise the date is parsed with
                        // getDateFormStr_British and kept as month and two-digit year, so month 7
                        // of a year ending in 26 is stored as 07/26.
                        if (e == "")
                        {
                            _SPT.F_EXPDT = e;
                        }
                        else
                        {
                            _SPT.F_EXPDT = clsDate.getDateFormStr_British(e).ToString("MM/yy");
                        }
                        // Stays 0 unless adjustStockRecsto finds a fitting batch whose F_RECSTO is
                        // positive.
                        _SPT.F_RECSTO = 0;
                        _SPT.F_WHATTODO = 'N';
                        // Every line is stored as local wholesale, even for an out-of-state party.
                        // The invoice bill type is set again from the party's state in
                        // makeSbtFromSpt.
                        _SPT.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL;
                        _SPT.F_BOX = "B";
                        _SPT.F_HSN = "";
                        // The line's value before tax. It becomes the CGST/SGST or the IGST
                        // taxable amount below, and it is the base of AMOUNT.
                        decimal ammount = Convert.ToDecimal(DR["AMMMOUNT"]);
                        // Same state as the firm. CGST and SGST each get the DBF's CGST rate, the
                        // full taxable value and CGSTAMO as the tax, and the IGST amounts stay 0.
                        // The IGST rate is filled in as twice the CGST rate, so CGST 9 gives IGST
                        // rate 18. This gives a local line the same rate pair as an out-of-state
                        // line in the same slab, and the GROUP BY in makeSbtFromSpt relies on
                        // that.
                        if (clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD) == clsStaticMember.STATE_CODE)
                        {
                            _SPT.F_IGSTRATE = 0;
                            _SPT.F_IGSTAMT = 0;
                            _SPT.F_IGST = 0;
                            _SPT.F_CGSTRATE = DR["CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["CGST"]);
                            _SPT.F_CGSTAMT = ammount;
                            _SPT.F_CGST = DR["CGSTAMO"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["CGSTAMO"]);
                            // SGST copies CGST exactly, so CGSTAMO is counted twice in AMOUNT.
                            _SPT.F_SGSTRATE = _SPT.F_CGSTRATE;
                            _SPT.F_SGSTAMT = _SPT.F_CGSTAMT;
                            _SPT.F_SGST = _SPT.F_CGST;
                            // Only a non-zero CGST rate is doubled. A zero rate keeps the IGST
                            // rate of 0 set above, so zero-rated lines get the pair (0, 0).
                            if (_SPT.F_CGSTRATE != 0)
                            {
                                _SPT.F_IGSTRATE = _SPT.F_CGSTRATE * 2;
                            }
                        }
                        else
                        {
                            // Other state. Only IGST figures are kept, taken from SSTA and
                            // SSTAAMO. The CGST and SGST amounts are 0 and their rates become half
                            // the IGST rate, so SSTA 12 gives 6 and 6.
                            _SPT.F_CGSTRATE = 0;
                            _SPT.F_CGSTAMT = 0;
                            _SPT.F_CGST = 0;
                            _SPT.F_SGSTRATE = 0;
                            _SPT.F_SGSTAMT = 0;
                            _SPT.F_SGST = 0;
                            _SPT.F_IGSTRATE = DR["SSTA"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["SSTA"]);
                            _SPT.F_IGSTAMT = ammount;
                            _SPT.F_IGST = DR["SSTAAMO"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["SSTAAMO"]);
                            // A zero IGST rate leaves both half rates at 0, matching the local
                            // zero pair.
                            if (_SPT.F_IGSTRATE != 0)
                            {
                                _SPT.F_CGSTRATE = _SPT.F_IGSTRATE / 2;
                                _SPT.F_SGSTRATE = _SPT.F_IGSTRATE / 2;
                            }
                        }
                        // Line total including tax. A local ammount of 1000 with CGSTAMO 90 gives
                        // 1000+90+90+0 = 1180. Out of state, 1000 with SSTAAMO 180 gives
                        // 1000+0+0+180 = 1180.
                        _SPT.AMOUNT = ammount + _SPT.F_CGST + _SPT.F_SGST + _SPT.F_IGST;
                        _SPT.IS_BILMK = true;
                        // Each line is saved on its own as soon as it is built. A later exception
                        // shows the message in the catch, but lines already saved here are not
                        // undone by this method.
                        _SPT.SaveSPT();
                    }
                    // These three steps run only when at least one sale row was read, and only in
                    // this order. Invoices must exist first: adjustStockRecsto relies on
                    // sptIdBeforeImport, and fatMemberValSet relies on the importedSbtIds that
                    // makeSbtFromSpt fills.
                    makeSbtFromSpt();
                    adjustStockRecsto();
                    fatMemberValSet(bg);
                }
            }
            catch (Exception EX)
            {
                // Shows the full exception text, stack trace included. Import then returns
                // normally, so its caller sees no exception.
                MessageBox.Show(EX.ToString());
            }
        }
        /// <summary>
        /// Fill opens a closed connection and closes it again afterwards, so this works whether con
        /// is open or closed.
        /// </summary>
        DataTable getDataTable(SqlCommand cmd)
        {
            DataTable table = new DataTable();
            new SqlDataAdapter(cmd).Fill(table);
            return table;
        }
        /// <summary>
        /// Returns the first column of the first row as an int, or 0 when there is no row or the
        /// value is NULL. Callers treat 0 as nothing found, so a real value of 0 cannot be told
        /// apart from none.
        /// </summary>
        int executeScalarInt(SqlCommand cmd)
        {
            // Records whether this call opened the connection, so that finally closes it only then
            // and leaves an already open connection open.
            bool wasClosed = con.State != ConnectionState.Open;
            if (wasClosed)
            {
                con.Open();
            }
            try
            {
                object result = cmd.ExecuteScalar();
                return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
            finally
            {
                if (wasClosed)
                {
                    con.Close();
                }
            }
        }
        /// <summary>
        /// Uses the same open-and-restore pattern as executeScalarInt. The count of affected rows
        /// is discarded.
        /// </summary>
        void executeNonQuery(SqlCommand cmd)
        {
            bool wasClosed = con.State != ConnectionState.Open;
            if (wasClosed)
            {
                con.Open();
            }
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (wasClosed)
                {
                    con.Close();
                }
            }
        }
        /// <summary>
        /// Turns every SPT line with no SBT_ID into SBT invoices, one per party, bill number and
        /// date, with taxable amounts and tax summed per rate slab. It then stamps those lines with
        /// the new invoice id. The cancel and cash flags come from the matching MDIS.DBF row, when
        /// there is one.
        /// </summary>
        void makeSbtFromSpt()
        {
            // MDIS.DBF is read in full once. getMDisRow then searches it for each invoice by bill
            // number, date and party code.
            DataTable DataFromDBF = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "MDIS.DBF");
            DataFromDBF = clsDataTableWork.trimColumnValue(DataFromDBF);
            AMS_OLD _AMS_OLD = new AMS_OLD();
            // Used to turn the party id back into the DBF party code, which MDIS.DBF stores in
            // CODEP.
            DataTable Old_AMS_Table = _AMS_OLD.SelectAllAMS_OLD();
            SBT _SBT;
            // Lists the distinct invoice keys of all un-invoiced lines, not only this run's. The
            // date comes back as dd/mm/yyyy text (style 103) and is parsed back wherever it
            // becomes a parameter. F_BILLTYPE and F_STTYPE are part of the DISTINCT but not of the
            // queries below. So one party, bill and date with both 'C' and 'F' lines gives two
            // rows here. The first row groups and stamps all of those lines, and the second then
            // finds none and is skipped.
            DataTable InvoiceData =
            clsQueryClass.getDataTable("SELECT DISTINCT AMS_ID,BILL_NO,CONVERT(VARCHAR(10),F_DATE,103) AS F_DATE,F_BILLTYPE,F_STTYPE FROM SPT WHERE SBT_ID IS NULL");
            for (int invCnt = 0; invCnt < InvoiceData.Rows.Count; invCnt++)
            {
                // Reset for each invoice and set from the party's state, not from the lines.
                bool IsIgst = false;
                DataRow InvDr = InvoiceData.Rows[invCnt];
                // A new SBT for each invoice, so slab fields not assigned below start from a new
                // object and not from the previous invoice.
                _SBT = new SBT();
                // Returns one row per rate pair, with the taxable amounts and tax summed for this
                // party, bill and date. Import makes the IGST rate twice the CGST rate and the
                // reverse, so a slab has the same pair whether it is local or not, for example (9,
                // 18). Zero-rated lines form (0, 0).
                SqlCommand partionalCmd = new SqlCommand("SELECT SUM(AMOUNT) AS AMOUNT,SUM(F_CGSTAMT) AS F_CGSTAMT,SUM(F_CGST) AS F_CGST,SUM(F_IGSTAMT) AS F_IGSTAMT,SUM(F_IGST) AS F_IGST,F_CGSTRATE,F_IGSTRATE FROM SPT WHERE AMS_ID=@AMS_ID AND BILL_NO=@BILL_NO AND F_DATE=@F_DATE AND SBT_ID IS NULL GROUP BY F_CGSTRATE,F_IGSTRATE", con);
                partionalCmd.Parameters.AddWithValue("@AMS_ID", InvDr["AMS_ID"]);
                partionalCmd.Parameters.AddWithValue("@BILL_NO", InvDr["BILL_NO"].ToString());
                partionalCmd.Parameters.AddWithValue("@F_DATE", clsDate.getDateFormStr_British(InvDr["F_DATE"].ToString()).Date);
                DataTable partionalSbt = getDataTable(partionalCmd);
                // Empty only when an earlier row of InvoiceData has already stamped these lines.
                if (partionalSbt.Rows.Count > 0)
                {
                    _SBT.M_ID = clsStaticMember.M_ID;
                    // For lines saved by Import, the first letter of F_STTYPE is 'C' for an
                    // estimate or 'F' for a sale. It becomes the invoice's company letter and
                    // chooses the firm through getFirmId.
                    _SBT.F_COMP = InvDr["F_STTYPE"].ToString()[0];
                    _SBT.BNAME_ID = clsStaticMember.getFirmId(_SBT.F_COMP.ToString());
                    _SBT.F_DATE = clsDate.getDateFormStr_British(InvDr["F_DATE"].ToString());
                    _SBT.BILL_NO = InvDr["BILL_NO"].ToString();
                    _SBT.AMS_ID = (int)InvDr["AMS_ID"];
                    // Loaded here because A_GSTIN and STATE_CD below are read from clsAmsMemory
                    // for this invoice's party.
                    clsAmsMemory.getDetailById(_SBT.AMS_ID.Value);
                    // A party without a GSTIN gets the sale-invoice type, and a party with one
                    // gets the tax-invoice type.
                    if (String.IsNullOrEmpty(clsAmsMemory.A_GSTIN))
                    {
                        _SBT.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                    }
                    else
                    {
                        _SBT.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                    }
                    // Uses the same state comparison as Import. As long as the party's state is
                    // unchanged between the two steps, an invoice uses the IGST fields exactly
                    // when its lines were saved with IGST figures.
                    if (clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD) != clsStaticMember.STATE_CODE)
                    {
                        IsIgst = true;
                    }
                    string partyCode = clsDbaseImportGetPartyId.getPartyCode(Old_AMS_Table, _SBT.AMS_ID.Value);
                    // Null when no MDIS.DBF row matches. The else branch then keeps the invoice
                    // live and marks it cash.
                    var MDisRow = getMDisRow(DataFromDBF, _SBT.BILL_NO, _SBT.F_DATE, partyCode);
                    if (MDisRow != null)
                    {
                        var FINAL = Convert.ToDecimal(MDisRow["FINAL"]);
                        var CASH = Convert.ToDecimal(MDisRow["CASH"]);

                        _SBT.F_CANCEL = false;
                        // FINAL 500 with CASH 0 gives a live credit bill. FINAL 500 with CASH 500
                        // gives a live cash bill. FINAL 0 with CASH 0 marks the bill cancelled and
                        // leaves it credit.
                        if (FINAL == 0 && CASH == 0)
                        {
                            _SBT.F_CANCEL = true;
                        }

                        _SBT.CASH_CRDT = 'R';
                        // Any positive CASH makes a cash bill, even when FINAL is larger than
                        // CASH.
                        if (CASH > 0)
                        {
                            _SBT.CASH_CRDT = 'C';
                        }
                    }
                    else
                    {
                        // Without an MDIS.DBF row, the invoice is kept live and treated as cash.
                        _SBT.F_CANCEL = false;
                        _SBT.CASH_CRDT = 'C';

                    }
                    // Stamped with the time of the import run, not the time of the bill.
                    _SBT.F_TIME = DateTime.Now;
                    // Both TCS fields are zero for imported invoices.
                    _SBT.TCS1 = 0;
                    _SBT.TCS75 = 0;
                    // Each recognised rate writes its own group of header fields. A local rate
                    // other than 0, 2.5, 6, 9 or 14, or an IGST rate other than 0, 5, 12, 18 or
                    // 28, matches no branch. Its amounts then go into no header field and are also
                    // missing from the total below.
                    for (int i = 0; i < partionalSbt.Rows.Count; i++)
                    {
                        DataRow r = partionalSbt.Rows[i];
                        if (!IsIgst)
                        {
                            // Set on every row but depends only on IsIgst, so each write gives the
                            // same value.
                            _SBT.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL;
                            if (Convert.ToDecimal(r["F_CGSTRATE"]) == 0)
                            {
                                // Zero-rated taxable value goes into F_SGSTAM0 on both local and
                                // IGST invoices.
                                _SBT.F_SGSTAM0 = Convert.ToDecimal(r["F_CGSTAMT"]);
                            }
                            else if (Convert.ToDecimal(r["F_CGSTRATE"]) == 2.5M)
                            {
                                // CGST rate 2.5 is the 5 percent slab. F_TCSG5 holds the taxable
                                // sum, and the SGST and CGST fields both take the summed F_CGST,
                                // because Import stores SGST equal to CGST.
                                _SBT.F_TCSG5 = Convert.ToDecimal(r["F_CGSTAMT"]);
                                _SBT.F_SGST5 = Convert.ToDecimal(r["F_CGST"]);
                                _SBT.F_CGST5 = Convert.ToDecimal(r["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(r["F_CGSTRATE"]) == 6)
                            {
                                _SBT.F_TCSG12 = Convert.ToDecimal(r["F_CGSTAMT"]);
                                _SBT.F_SGST12 = Convert.ToDecimal(r["F_CGST"]);
                                _SBT.F_CGST12 = Convert.ToDecimal(r["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(r["F_CGSTRATE"]) == 9)
                            {
                                _SBT.F_TCSG18 = Convert.ToDecimal(r["F_CGSTAMT"]);
                                _SBT.F_SGST18 = Convert.ToDecimal(r["F_CGST"]);
                                _SBT.F_CGST18 = Convert.ToDecimal(r["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(r["F_CGSTRATE"]) == 14)
                            {
                                _SBT.F_TCSG28 = Convert.ToDecimal(r["F_CGSTAMT"]);
                                _SBT.F_SGST28 = Convert.ToDecimal(r["F_CGST"]);
                                _SBT.F_CGST28 = Convert.ToDecimal(r["F_CGST"]);
                            }
                        }
                        else
                        {
                            _SBT.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST;
                            // IGST invoices read the IGST taxable amount and tax. The slab is
                            // chosen by the full IGST rate of 5, 12, 18 or 28.
                            if (Convert.ToDecimal(r["F_IGSTRATE"]) == 0)
                            {
                                _SBT.F_SGSTAM0 = Convert.ToDecimal(r["F_IGSTAMT"]);
                            }
                            else if (Convert.ToDecimal(r["F_IGSTRATE"]) == 5)
                            {
                                _SBT.F_IGSTAM5 = Convert.ToDecimal(r["F_IGSTAMT"]);
                                _SBT.F_IGST5 = Convert.ToDecimal(r["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(r["F_IGSTRATE"]) == 12)
                            {
                                _SBT.F_IGSTAM12 = Convert.ToDecimal(r["F_IGSTAMT"]);
                                _SBT.F_IGST12 = Convert.ToDecimal(r["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(r["F_IGSTRATE"]) == 18)
                            {
                                _SBT.F_IGSTAM18 = Convert.ToDecimal(r["F_IGSTAMT"]);
                                _SBT.F_IGST18 = Convert.ToDecimal(r["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(r["F_IGSTRATE"]) == 28)
                            {
                                _SBT.F_IGSTAM28 = Convert.ToDecimal(r["F_IGSTAMT"]);
                                _SBT.F_IGST28 = Convert.ToDecimal(r["F_IGST"]);
                            }
                        }
                    }
                    // Invoice total before rounding: taxable value plus tax across every slab. A
                    // local invoice with 1000 at 18 percent and CGST 90 gives 1000 + 90 + 90 =
                    // 1180.
                    var total = _SBT.F_SGSTAM0
                                + _SBT.F_TCSG5 + _SBT.F_SGST5 + _SBT.F_CGST5
                                + _SBT.F_TCSG12 + _SBT.F_SGST12 + _SBT.F_CGST12
                                + _SBT.F_TCSG18 + _SBT.F_SGST18 + _SBT.F_CGST18
                                + _SBT.F_TCSG28 + _SBT.F_SGST28 + _SBT.F_CGST28
                                + _SBT.F_IGSTAM5 + _SBT.F_IGST5
                                + _SBT.F_IGSTAM12 + _SBT.F_IGST12
                                + _SBT.F_IGSTAM18 + _SBT.F_IGST18
                                + _SBT.F_IGSTAM28 + _SBT.F_IGST28;
                    // Math.Round on a decimal rounds halves to even. 1180.40 gives 1180 and
                    // F_ROUND -0.40, and 1180.60 gives 1181 and +0.40. 1180.50 gives 1180, while
                    // 1181.50 gives 1182.
                    var roTotal = Math.Round(total);
                    _SBT.F_ROUND = roTotal - total;
                    // BIL_TOT_AM holds the rounded total, and fatMemberValSet posts it as the
                    // party amount of a credit bill.
                    _SBT.BIL_TOT_AM = roTotal;
                    // The returned id is kept so that fatMemberValSet posts only invoices created
                    // in this run.
                    int SBT_ID = _SBT.SaveSBT();
                    importedSbtIds.Add(SBT_ID);
                    // Stamps every un-invoiced line of this party, bill and date with the new
                    // invoice id, so a rerun does not group them again.
                    SqlCommand updateCmd = new SqlCommand("UPDATE SPT SET SBT_ID=@SBT_ID WHERE AMS_ID=@AMS_ID AND BILL_NO=@BILL_NO AND F_DATE=@F_DATE AND SBT_ID IS NULL", con);
                    updateCmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                    updateCmd.Parameters.AddWithValue("@AMS_ID", InvDr["AMS_ID"]);
                    updateCmd.Parameters.AddWithValue("@BILL_NO", InvDr["BILL_NO"].ToString());
                    // The WHERE clause is the same as the slab query's, so exactly the lines
                    // summed above are stamped.
                    updateCmd.Parameters.AddWithValue("@F_DATE", clsDate.getDateFormStr_British(InvDr["F_DATE"].ToString()).Date);
                    executeNonQuery(updateCmd);
                }
            }
        }
        /// <summary>
        /// Returns the first MDIS.DBF row whose VCN, DATE and CODEP equal the given bill number,
        /// date and party code, or null. CopyToDataTable throws when nothing matches, and the empty
        /// catch turns that into null. Any other exception in the search, such as reading a null
        /// DATE as DateTime, also gives null. DATE must equal InvDate exactly, time included.
        /// </summary>
        DataRow getMDisRow(DataTable mdis, string InvNo, DateTime InvDate, string PartyCode)
        {
            DataRow r = null;
            try
            {
                r = mdis.AsEnumerable().Where(r1 => r1.Field<string>("VCN") == InvNo && r1.Field<DateTime>("DATE") == InvDate
        && r1.Field<string>("CODEP") == PartyCode).CopyToDataTable().Rows[0];
            }
            catch
            {

            }

            return r;
        }
        /// <summary>
        /// Books every SPT line of this import with a positive quantity against a purchase batch
        /// with the same product, batch and MRP. The whole quantity must fit in one batch: it is never split
        /// across batches. A line with no such batch leaves stock and F_RECSTO unchanged.
        /// </summary>
        void adjustStockRecsto()
        {
            // Reads only the SPT lines saved by this import, so lines from earlier runs are not
            // booked again.
            SqlCommand sptCmd = new SqlCommand("SELECT ID,PMS_ID,BAT_NO,F_MRP,S_QNT FROM SPT WHERE S_QNT>0 AND ID>@ID", con);
            // Lines at or below the id captured in Import are skipped. Lines with zero or negative
            // quantity are not booked by this method.
            sptCmd.Parameters.AddWithValue("@ID", sptIdBeforeImport);
            DataTable spt = getDataTable(sptCmd);
            // Lines are handled one at a time, and each update runs before the next search. A
            // batch filled by one line therefore shows less free quantity to the lines after it.
            for (int i = 0; i < spt.Rows.Count; i++)
            {
                DataRow r = spt.Rows[i];
                // A batch's free quantity is P_QNT - F_QNT13 + F_BQNT13. With P_QNT 100, F_QNT13
                // 30 and F_BQNT13 5, 75 are free, so a line of 75 fits and a line of 80 does not.
                // When several batches fit, TOP(1) without ORDER BY leaves the choice to the
                // server.
                SqlCommand findCmd = new SqlCommand("SELECT TOP(1) ID FROM PPT WHERE PMS_ID=@PMS_ID AND BAT_NO=@BAT_NO AND F_MRP=@F_MRP AND (P_QNT-F_QNT13+F_BQNT13)>=@S_QNT", con);
                findCmd.Parameters.AddWithValue("@PMS_ID", r["PMS_ID"]);
                findCmd.Parameters.AddWithValue("@BAT_NO", r["BAT_NO"].ToString());
                // F_MRP must match exactly, so a batch with the same number but a different MRP is
                // not used.
                findCmd.Parameters.AddWithValue("@F_MRP", r["F_MRP"]);
                findCmd.Parameters.AddWithValue("@S_QNT", r["S_QNT"]);
                int id = executeScalarInt(findCmd);
                if (id > 0)
                {
                    // Adds the sold quantity to F_QNT13 and returns the batch's F_RECSTO in the
                    // same statement. In the example above, 30 + 75 makes F_QNT13 105 and leaves 0
                    // free.
                    SqlCommand stockCmd = new SqlCommand("UPDATE PPT SET F_QNT13=F_QNT13+@S_QNT OUTPUT INSERTED.F_RECSTO WHERE ID=@ID", con);
                    stockCmd.Parameters.AddWithValue("@S_QNT", r["S_QNT"]);
                    stockCmd.Parameters.AddWithValue("@ID", id);
                    int recsto = executeScalarInt(stockCmd);
                    // The sale line gets the batch's F_RECSTO only when it is positive. A zero or
                    // NULL value leaves the line at the 0 set in Import, even though the stock
                    // update has already run.
                    if (recsto > 0)
                    {
                        SqlCommand recstoCmd = new SqlCommand("UPDATE SPT SET F_RECSTO=@F_RECSTO WHERE ID=@ID", con);
                        recstoCmd.Parameters.AddWithValue("@F_RECSTO", recsto);
                        recstoCmd.Parameters.AddWithValue("@ID", r["ID"]);
                        executeNonQuery(recstoCmd);
                    }
                }
            }
        }
        /// <summary>
        /// Builds FAT ledger rows for the non-cancelled SBT invoices of this import, then inserts
        /// them all in one adapter update at the end. Reading uses its own connection from clsConMgr.
        /// </summary>
        void fatMemberValSet(BackgroundWorker bg)
        {
            try
            {
                SBT _SBT = new SBT();
                _SBT.F_DATE = clsStaticMember.STDT;
                // The date set here is a filter on the selection. Invoices already posted in
                // earlier runs are read again as well, and skipped in the loop below.
                DataTable SbtTable = _SBT.SelectAllSBT_NonCancel();
                clsSaleBillGenrateMember _clsSaleBillGenrateMember;
                DataRow R;
                int AMS_ID = 0;
                string CashCrTp = "";
                DateTime BDATE = DateTime.Now;
                // This local con hides the class field, so the adapter below never shares the
                // connection that the helper methods open and close.
                SqlConnection con = clsConMgr.GetConnecion();
                // Fill loads every existing FAT row, which gives Table the FAT schema for NewRow.
                // Those rows stay Unchanged, so the final Update inserts only the rows added here.
                // SqlCommandBuilder generates the INSERT from this SELECT.
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM FAT", con);
                SqlCommandBuilder builder = new SqlCommandBuilder(da);
                DataTable Table = new DataTable();
                da.Fill(Table);
                for (int s = 0; s < SbtTable.Rows.Count; s++)
                {
                    clsDbaseImportStaticMember.StatusStrOfImport = "Sale FAT : " + s.ToString() + "/" + SbtTable.Rows.Count.ToString();
                    bg.ReportProgress(0, 0);
                    // A new member object for each invoice, so amounts from the previous invoice
                    // do not carry over.
                    _clsSaleBillGenrateMember = new clsSaleBillGenrateMember();
                    R = SbtTable.Rows[s];
                    // Invoices not saved by makeSbtFromSpt in this run are skipped here, after
                    // progress has already been reported for them.
                    if (!importedSbtIds.Contains(Convert.ToInt32(R["ID"])))
                    {
                        continue;
                    }
                    BDATE = Convert.ToDateTime(R["F_DATE"]);
                    CashCrTp = R["CASH_CRDT"].ToString();
                    // A NULL party becomes 0, which later writes NULL into V_NO and A_CODE.
                    AMS_ID = R["AMS_ID"] == DBNull.Value ? 0 : Convert.ToInt32(R["AMS_ID"]);
                    _clsSaleBillGenrateMember.BNAME_ID = Convert.ToInt32(R["BNAME_ID"]);
                    _clsSaleBillGenrateMember.F_STTYPE = R["F_COMP"].ToString();
                    _clsSaleBillGenrateMember.F_BILLNO = R["BILL_NO"].ToString();
                    _clsSaleBillGenrateMember.SBT_ID = Convert.ToInt32(R["ID"]);
                    _clsSaleBillGenrateMember.ExemputedSale = Convert.ToDecimal(R["F_SGSTAM0"]);

                    // The first character of the bill type decides which slab fields are read.
                    // Both IGST types read the IGST columns into the TaxVal and Igst members.
                    // Every other type reads the CGST/SGST columns, with the 5, 12, 18 and 28
                    // percent slabs going to Cgst2/Sgst2, Cgst6/Sgst6, Cgst9/Sgst9 and
                    // Cgst14/Sgst14.
                    if (R["F_BILLTYPE"].ToString()[0] == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST || R["F_BILLTYPE"].ToString()[0] == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST)
                    {
                        _clsSaleBillGenrateMember.TaxVal5 = Convert.ToDecimal(R["F_IGSTAM5"]);
                        _clsSaleBillGenrateMember.TaxVal12 = Convert.ToDecimal(R["F_IGSTAM12"]);
                        _clsSaleBillGenrateMember.TaxVal18 = Convert.ToDecimal(R["F_IGSTAM18"]);
                        _clsSaleBillGenrateMember.TaxVal28 = Convert.ToDecimal(R["F_IGSTAM28"]);
                        _clsSaleBillGenrateMember.Igst5 = Convert.ToDecimal(R["F_IGST5"]);
                        _clsSaleBillGenrateMember.Igst12 = Convert.ToDecimal(R["F_IGST12"]);
                        _clsSaleBillGenrateMember.Igst18 = Convert.ToDecimal(R["F_IGST18"]);
                        _clsSaleBillGenrateMember.Igst28 = Convert.ToDecimal(R["F_IGST28"]);
                    }
                    else
                    {
                        _clsSaleBillGenrateMember.TaxVal5 = Convert.ToDecimal(R["F_TCSG5"]);
                        _clsSaleBillGenrateMember.TaxVal12 = Convert.ToDecimal(R["F_TCSG12"]);
                        _clsSaleBillGenrateMember.TaxVal18 = Convert.ToDecimal(R["F_TCSG18"]);
                        _clsSaleBillGenrateMember.TaxVal28 = Convert.ToDecimal(R["F_TCSG28"]);
                        _clsSaleBillGenrateMember.Cgst2 = Convert.ToDecimal(R["F_CGST5"]);
                        _clsSaleBillGenrateMember.Cgst6 = Convert.ToDecimal(R["F_CGST12"]);
                        _clsSaleBillGenrateMember.Cgst9 = Convert.ToDecimal(R["F_CGST18"]);
                        _clsSaleBillGenrateMember.Cgst14 = Convert.ToDecimal(R["F_CGST28"]);
                        _clsSaleBillGenrateMember.Sgst2 = Convert.ToDecimal(R["F_SGST5"]);
                        _clsSaleBillGenrateMember.Sgst6 = Convert.ToDecimal(R["F_SGST12"]);
                        _clsSaleBillGenrateMember.Sgst9 = Convert.ToDecimal(R["F_SGST18"]);
                        _clsSaleBillGenrateMember.Sgst14 = Convert.ToDecimal(R["F_SGST28"]);
                    }
                    // Both values come straight from the saved invoice: the rounded total and the
                    // F_ROUND computed in makeSbtFromSpt.
                    _clsSaleBillGenrateMember.Total = Convert.ToDecimal(R["BIL_TOT_AM"]);
                    _clsSaleBillGenrateMember.RoundOff = Convert.ToDecimal(R["F_ROUND"]);
                    // Ledger rows use a pending-row pattern. _DRow is filled first with the fields
                    // every posting of the bill shares. Each posting then sets A_CODE, DBT_CDT and
                    // AMOUNT, adds the row, and prepares the next pending row the same way. Only
                    // rows passed to Table.Rows.Add are inserted. The pending row left after the
                    // last posting is dropped when the next invoice starts.
                    DataRow _DRow = Table.NewRow();
                    _DRow["M_ID"] = clsStaticMember.M_ID;
                    // The bill date, with its time removed, fills both F_DATE and F_BDATE of every
                    // ledger row of the bill.
                    _DRow["F_DATE"] = BDATE.Date;
                    if (AMS_ID == 0)
                    {
                        _DRow["V_NO"] = DBNull.Value;
                    }
                    else
                    {
                        _DRow["V_NO"] = AMS_ID;
                    }
                    // 'R' means credit. Any other CASH_CRDT value, such as 'C', is treated as
                    // cash.
                    if (CashCrTp == "R")
                    {
                        _DRow["PARTICULAR"] = "To Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                        _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                    }
                    else
                    {
                        _DRow["PARTICULAR"] = "To Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                        _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                    }
                    _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                    _DRow["F_BDATE"] = BDATE.Date;
                    _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                    // A_CODE starts as the party, so the first row, which is the party debit of a
                    // credit bill, needs no other account. Later postings overwrite it.
                    if (AMS_ID == 0)
                    {
                        _DRow["A_CODE"] = DBNull.Value;
                    }
                    else
                    {
                        _DRow["A_CODE"] = AMS_ID;
                    }
                    // Only a credit bill gets a party debit row. Its AMOUNT is the bill total
                    // negated, so a total of 1180 is stored as -1180 with 'D'. A cash bill adds no
                    // party row, and its first credit posting below uses the pending row above
                    // with the 'To Cash Sale' text.
                    if (CashCrTp == "R")
                    {
                        _DRow["DBT_CDT"] = 'D';
                        _DRow["AMOUNT"] = -_clsSaleBillGenrateMember.Total;
                        Table.Rows.Add(_DRow);
                        // The next pending row again carries the 'To Credit Sale' text. So the
                        // first credit posting of a credit bill reads 'To ...' and the later ones
                        // read 'By ...'.
                        _DRow = Table.NewRow();
                        _DRow["M_ID"] = clsStaticMember.M_ID;
                        _DRow["F_DATE"] = BDATE.Date;
                        if (AMS_ID == 0)
                        {
                            _DRow["V_NO"] = DBNull.Value;
                        }
                        else
                        {
                            _DRow["V_NO"] = AMS_ID;
                        }

                        if (CashCrTp == "R")
                        {
                            _DRow["PARTICULAR"] = "To Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            _DRow["PARTICULAR"] = "To Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                        }
                        _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                        _DRow["F_BDATE"] = BDATE.Date;
                        _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                    }
                    // Exempt sales are credited to the 0 percent sale account when F_SGSTAM0 is
                    // non-zero. For IGST invoices, this also holds the zero-rated IGST taxable
                    // value stored by makeSbtFromSpt.
                    if (_clsSaleBillGenrateMember.ExemputedSale != 0)
                    {
                        _DRow["A_CODE"] = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                        _DRow["DBT_CDT"] = 'C';
                        _DRow["AMOUNT"] = _clsSaleBillGenrateMember.ExemputedSale;
                        Table.Rows.Add(_DRow);
                        _DRow = Table.NewRow();
                        _DRow["M_ID"] = clsStaticMember.M_ID;
                        _DRow["F_DATE"] = BDATE.Date;

                        if (AMS_ID == 0)
                        {
                            _DRow["V_NO"] = DBNull.Value;
                        }
                        else
                        {
                            _DRow["V_NO"] = AMS_ID;
                        }

                        if (CashCrTp == "R")
                        {
                            _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                        }
                        _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                        _DRow["F_BDATE"] = BDATE.Date;
                        _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                    }

                    // Uses the same bill-type test as above. IGST invoices credit two accounts per
                    // slab: the sale account with the taxable value and the IGST account with the
                    // tax. Local invoices credit three: sale, CGST and SGST.
                    if (R["F_BILLTYPE"].ToString()[0] == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST || R["F_BILLTYPE"].ToString()[0] == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST)
                    {
                        // A slab is posted only when its taxable value is non-zero. Tax on a slab
                        // whose taxable value is zero is not posted.
                        if (_clsSaleBillGenrateMember.TaxVal5 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal5;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            // The slab's second posting reuses the pending row just prepared, now
                            // pointed at the IGST account with the tax amount.
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_5Percent__Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Igst5;
                            Table.Rows.Add(_DRow);
                            // Pending row for whatever comes next: the next slab, the round-off
                            // row, or nothing, in which case it is dropped.
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }
                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        // The 12 percent slab makes the same two postings as the 5 percent one, so
                        // taxable 500 with IGST 60 gives credits of 500 and 60.
                        if (_clsSaleBillGenrateMember.TaxVal12 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal12;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_12Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Igst12;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        // For the 18 percent slab, taxable 1000 with IGST 180 adds credits of 1000
                        // and 180. Together with a party debit of -1180, AMOUNT nets to zero.
                        if (_clsSaleBillGenrateMember.TaxVal18 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal18;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_18Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Igst18;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }
                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        // The 28 percent slab is the last IGST slab. After it, the pending row is
                        // either used for round-off or dropped.
                        if (_clsSaleBillGenrateMember.TaxVal28 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal28;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.IGST_28Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Igst28;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }
                    }
                    else
                    {
                        // On local invoices, the 5 percent slab credits the sale account with
                        // TaxVal5 and the 2.5 percent CGST and SGST accounts with Cgst2 and Sgst2.
                        if (_clsSaleBillGenrateMember.TaxVal5 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal5;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Cgst2;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            // The SGST half of the slab. Cgst2 and Sgst2 are equal for lines saved
                            // by Import, because SGST copies CGST there.
                            _DRow["A_CODE"] = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Sgst2;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        // In the 12 percent slab, taxable 500 with CGST 30 and SGST 30 gives three
                        // credits of 500, 30 and 30.
                        if (_clsSaleBillGenrateMember.TaxVal12 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal12;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Cgst6;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Sgst6;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        // In the 18 percent slab, taxable 1000 with CGST 90 and SGST 90 gives
                        // credits totalling 1180. These offset a credit bill's party debit of
                        // -1180 when there is no round-off.
                        if (_clsSaleBillGenrateMember.TaxVal18 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal18;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Cgst9;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Sgst9;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        // The 28 percent slab is the last local slab. After it, the pending row is
                        // either used for round-off or dropped.
                        if (_clsSaleBillGenrateMember.TaxVal28 != 0)
                        {
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.TaxVal28;
                            Table.Rows.Add(_DRow);

                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Cgst14;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                            _DRow["A_CODE"] = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                            _DRow["DBT_CDT"] = 'C';
                            _DRow["AMOUNT"] = _clsSaleBillGenrateMember.Sgst14;
                            Table.Rows.Add(_DRow);
                            _DRow = Table.NewRow();
                            _DRow["M_ID"] = clsStaticMember.M_ID;
                            _DRow["F_DATE"] = BDATE.Date;
                            if (AMS_ID == 0)
                            {
                                _DRow["V_NO"] = DBNull.Value;
                            }
                            else
                            {
                                _DRow["V_NO"] = AMS_ID;
                            }

                            if (CashCrTp == "R")
                            {
                                _DRow["PARTICULAR"] = "By Credit Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                _DRow["PARTICULAR"] = "By Cash Sale Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                                _DRow["ENTRY"] = clsFatStaticMember.CASH_SALE;
                            }
                            _DRow["F_COMP"] = _clsSaleBillGenrateMember.F_STTYPE[0];
                            _DRow["F_BDATE"] = BDATE.Date;
                            _DRow["F_BILLNO"] = _clsSaleBillGenrateMember.F_BILLNO;
                        }

                    }
                    // Round-off is posted on the pending row left after the last slab, so it keeps
                    // that row's shared fields. Only PARTICULAR, A_CODE, DBT_CDT and AMOUNT are
                    // replaced.
                    decimal rOFF = Convert.ToDecimal(_clsSaleBillGenrateMember.RoundOff);
                    if (rOFF != 0)
                    {
                        // Credit bills get 'By Rounding Off' and cash bills get 'To Rounding Off'.
                        if (CashCrTp == "R")
                        {
                            _DRow["PARTICULAR"] = "By Rounding Off Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        else
                        {
                            _DRow["PARTICULAR"] = "To Rounding Off Bill No. " + _clsSaleBillGenrateMember.F_BILLNO;
                        }
                        _DRow["A_CODE"] = clsAmsStaticMember.Rounding_Off_Ac;
                        // The sign picks the side, and AMOUNT keeps the sign. F_ROUND +0.40, from
                        // 1180.60 rounded up to 1181, gives 'C' with 0.40. F_ROUND -0.40, from
                        // 1180.40 rounded down to 1180, gives 'D' with -0.40.
                        if (rOFF > 0)
                        {
                            _DRow["DBT_CDT"] = 'C';
                        }
                        else
                        {
                            _DRow["DBT_CDT"] = 'D';
                        }
                        _DRow["AMOUNT"] = _clsSaleBillGenrateMember.RoundOff;
                        Table.Rows.Add(_DRow);

                        // An empty new row that the next invoice replaces at once, so it is never
                        // added.
                        _DRow = Table.NewRow();
                    }

                }
                clsDbaseImportStaticMember.StatusStrOfImport = "Uploading Sale FAT.";
                bg.ReportProgress(0, 0);
                // All FAT rows of the run are inserted in this single call. An exception anywhere
                // in the loop jumps to the catch before this line, so FAT then receives no rows
                // from this run.
                da.Update(Table);

            }
            catch (Exception EX)
            {
                // The exception is shown here and does not reach Import's catch.
                MessageBox.Show(EX.ToString());
            }
        }
    }
}
