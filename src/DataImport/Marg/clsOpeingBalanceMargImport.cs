/*
 * Imports opening balances from the ORDER.DBF table as FAT ledger entries. Each row with a
 * non-zero OPNING amount is matched to a party through the AMS_OLD rows by its ORDNO. It is then
 * saved as a debit entry dated the day before clsStaticMember.STDT. Any exception ends the import
 * and is shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbfReader;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.OldDbaseImport;

using OblaVio.DataImport;

namespace GstBilling.DataImport.Marg
{
    class clsOpeingBalanceMargImport
    {
        internal void Import(BackgroundWorker bg)
        {
            try
            {                
                DataTable dtbl = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "ORDER.DBF");
                try
                {
                    // If no row has a non-zero balance, CopyToDataTable throws and the empty catch
                    // keeps the full table; the AMOUNT check in the loop still skips zero rows.
                    dtbl = dtbl.AsEnumerable().Where(r => r.Field<decimal>("OPNING") != 0).CopyToDataTable();
                }
                catch { }
                dtbl = clsDataTableWork.trimColumnValue(dtbl);
                AMS_OLD amsold = new AMS_OLD();
                DataTable dtblAms = amsold.SelectAllAMS_OLD();
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    DataRow row = dtbl.Rows[i];
                    FAT fat = new FAT();
                    int aCode = clsDbaseImportGetPartyId.getPartyId(dtblAms, row["ORDNO"].ToString());
                    // Dating the entry one day before STDT places it ahead of every entry from
                    // STDT onward.
                    fat.F_DATE = clsStaticMember.STDT.AddDays(-1);
                    fat.A_CODE = aCode;
                    fat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
                    fat.PARTICULAR = "";
                    fat.F_COMP = 'F';
                    fat.AMOUNT = Convert.ToDecimal(row["OPNING"]);
                    fat.DBT_CDT = 'D';
                    if (fat.AMOUNT != 0)
                    {
                        fat.SaveFAT();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
