/*
 * Imports outstanding bills from Marg DBF files into SBT bill records, using the date
 * clsStaticMember.STDT to split the work between the two methods. ImportOld reads PENDINGS.DBF and
 * creates opening-balance bills for rows dated before STDT. ImportCurrent reads PEND.DBF and, for
 * rows dated on or after STDT whose FINAL is zero, marks an existing matching bill as fully paid.
 * Both methods map each row's ORD code to a party id through the AMS_OLD table. Any exception
 * shows a message box and ends that method's loop, so rows after the failing one are not
 * processed.
 */
using GstBilling.DataImport.Marg;
using GstBilling.DbClass;
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.OldDbaseImport;
using GstBilling.MemoryTable;

using OblaVio.DataImport;

namespace GstBilling.DataImport.Marg 
{
	class clsPendingsMargImport
	{
        internal void ImportOld(BackgroundWorker bg)
        {
            try
            {
                DataTable dtpndold = DbfReader.ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "PENDINGS.DBF");
                // Only bills with a positive total and a positive balance still owed are kept; if
                // none qualify, CopyToDataTable throws and the catch below reports it.
                dtpndold = dtpndold.AsEnumerable().Where(r => r.Field<decimal>("FINAL") > 0 && r.Field<decimal>("BALANCE") > 0).CopyToDataTable();
                dtpndold = AppClass.clsDataTableWork.trimColumnValue(dtpndold);
                AMS_OLD ams1 = new AMS_OLD();
                DataTable amsoldtb1 = ams1.SelectAllAMS_OLD();
                for (int i = 0; i < dtpndold.Rows.Count; i++)
                {
                    DataRow dr = dtpndold.Rows[i];
                    SBT sbt1 = new SBT();
                    // No DBNull check here, unlike ImportCurrent, so a row without DDATE throws
                    // and stops the import.
                    DateTime BLDT1 = (DateTime)dr["DDATE"];
                    int PRTYID1 = clsDbaseImportGetPartyId.getPartyId(amsoldtb1, dr["ORD"].ToString());
                    if (BLDT1 < clsStaticMember.STDT)
                    {
                        sbt1.M_ID = clsStaticMember.M_ID;
                        sbt1.F_COMP = 'F';
                        sbt1.BNAME_ID = AppClass.clsStaticMember.getFirmId(sbt1.F_COMP.ToString());
                        sbt1.F_DATE = BLDT1;
                        sbt1.BILL_NO = dr["VCN"].ToString();
                        sbt1.AMS_ID = PRTYID1;

                        // The checks below read clsAmsMemory.A_GSTIN and BAL_ID after this call,
                        // so it must come before them.
                        clsAmsMemory.getDetailById(sbt1.AMS_ID.Value);
                        // A party with no GSTIN gets the sale-invoice type; one with a GSTIN gets
                        // the tax-invoice type.
                        if (string.IsNullOrEmpty(clsAmsMemory.A_GSTIN))
                        {
                            sbt1.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                        }
                        else
                        {
                            sbt1.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                        }
                        sbt1.F_CANCEL = false;
                        sbt1.CASH_CRDT = 'R';
                        sbt1.F_TIME = DateTime.Now;
                        sbt1.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_OPEING;

                        sbt1.BIL_TOT_AM = Convert.ToDecimal(dr["FINAL"]);
                        // The amount already paid is the total minus the remaining balance, e.g.
                        // FINAL 1000 and BALANCE 250 give 750.
                        sbt1.F_LASPDAMT = sbt1.BIL_TOT_AM - Convert.ToDecimal(dr["BALANCE"]);
                      
                        // The bill is saved only when the party sits in the sundry debtor balance
                        // group; every other party's rows are built but dropped.
                        if (clsAmsMemory.BAL_ID == clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC))
                        {
                            sbt1.SaveSBT();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        internal void ImportCurrent(BackgroundWorker bg)
        {
            try
            {
                DataTable dtpend = DbfReader.ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "PEND.DBF");
                dtpend = AppClass.clsDataTableWork.trimColumnValue(dtpend);
                AMS_OLD ams1 = new AMS_OLD();
                DataTable amsoldtb1 = ams1.SelectAllAMS_OLD();
                for (int i = 0; i < dtpend.Rows.Count; i++)
                {
                    DataRow dr = dtpend.Rows[i];
                    // Rows without a date are skipped before the cast below could fail.
                    if (dr["DDATE"] != DBNull.Value)
                    {

                        SBT sbt1 = new SBT();
                        DateTime CLAIMDT1 = (DateTime)dr["DDATE"];
                        int PRTYID1 = clsDbaseImportGetPartyId.getPartyId(amsoldtb1, dr["ORD"].ToString());
                        // Only rows on or after STDT are handled here, the complement of
                        // ImportOld's date range.
                        if (CLAIMDT1 >= clsStaticMember.STDT)
                        {
                            decimal BAL_AMT = Convert.ToDecimal(dr["FINAL"]);
                            // Single quotes in the bill number are doubled so the SQL string
                            // literal stays valid, and the date is written as MM/dd/yyyy.
                            int sbtid1 = clsQueryClass.ExecuteScalerInt("SELECT ID FROM SBT WHERE BILL_NO='" + dr["VCN"].ToString().Replace("'", "''") + "' AND F_DATE!='" +
                            CLAIMDT1.ToString("MM/dd/yyyy") + "' AND AMS_ID='" + PRTYID1 + "'");
                            // A matching bill (id above zero) is marked fully paid only when the
                            // Marg row shows a zero FINAL amount.
                            if (sbtid1 > 0 && BAL_AMT == 0)
                            {
                                clsQueryClass.ExcuteQuery("UPDATE SBT SET F_PDAMT=BIL_TOT_AM WHERE ID='" + sbtid1 + "'");
                            }
                        }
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
