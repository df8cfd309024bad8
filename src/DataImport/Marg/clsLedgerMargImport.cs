/*
 * Reads GLEDGER.DBF from the Marg import folder, drops rows whose BOOK is S, and saves each
 * remaining row as a journal FAT record. The party codes in CODE and CODE1 are turned into account
 * ids through the AMS_OLD table, which is loaded once before the loop. Any exception ends the
 * import and is shown in a message box.
 */
using System;
using System.Data;
using System.Linq;

using OblaVio.DataImport;

namespace GstBilling.DataImport.Marg
{
    class clsLedgerMargImport
    {
        internal void Import(System.ComponentModel.BackgroundWorker bg)
        {
            try
            {
                DataTable dtGledger = GstBilling.DbfReader.ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "GLEDGER.DBF");
                // If every row has BOOK S, CopyToDataTable throws on the empty result and the
                // catch below reports it.
                dtGledger = dtGledger.AsEnumerable().Where(r => r.Field<string>("BOOK") != "S").CopyToDataTable();
                dtGledger = AppClass.clsDataTableWork.trimColumnValue(dtGledger);

                DbClass.AMS_OLD dbAms = new DbClass.AMS_OLD();
                // Loaded once so that each row's two party lookups search this table and do not
                // query again.
                DataTable dtAms = dbAms.SelectAllAMS_OLD();

                DbClass.FAT objFat;
                DataRow dr;
                DateTime vDate;
                int? debitAMS_CODE, creditAMS_CODE;
                for (int i = 0; i < dtGledger.Rows.Count; i++)
                {
                    dr = dtGledger.Rows[i];
                    objFat = new DbClass.FAT();

                    vDate = (DateTime)dr["DATE"];

                    debitAMS_CODE = OldDbaseImport.clsDbaseImportGetPartyId.getPartyId(dtAms, dr["CODE"].ToString());
                    creditAMS_CODE = OldDbaseImport.clsDbaseImportGetPartyId.getPartyId(dtAms, dr["CODE1"].ToString());

                    objFat.F_DATE = vDate;
                    objFat.A_CODE = debitAMS_CODE;
                    objFat.V_NO = creditAMS_CODE;
                    objFat.ENTRY = AppClass.clsFatStaticMember.JOURNAL_BOOK;
                    objFat.PARTICULAR = dr["REMARK1"].ToString() + " " + dr["REMARK2"].ToString();
                    objFat.F_COMP = 'F';

                    Decimal debitAmount = 0, creditAmount = 0;
                    debitAmount = Convert.ToDecimal(dr["DEBIT"]);
                    creditAmount = Convert.ToDecimal(dr["CREDIT"]);

                    // A positive DEBIT wins when both sides are set. The debit is stored
                    // negated and marked 'D'. A credit is stored as a positive amount marked 'C'.
                    if (debitAmount > 0)
                    {
                        objFat.AMOUNT = -debitAmount;
                        objFat.DBT_CDT = 'D';
                    }
                    else if (creditAmount > 0)
                    {
                        objFat.AMOUNT = creditAmount;
                        objFat.DBT_CDT = 'C';
                    }
                    // Only a nonzero amount is saved; for example DEBIT 0 and CREDIT 250 saves 250
                    // marked C, while a row with neither side positive keeps the new FAT's
                    // starting AMOUNT.
                    if (objFat.AMOUNT != 0)
                    {
                        objFat.SaveFAT();
                    }
                }


            }
            catch (Exception ex)
            {
                // Rows already saved before the failure are not undone here.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        }
    }
}
