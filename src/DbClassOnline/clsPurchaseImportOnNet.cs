/*
 * Collects sale bills that other parties raised against this firm's GSTIN, read through
 * SBT_GODADDY, and drops those already recorded as imported purchases. It reads them for the first
 * firm and, when one is set, for a second firm. Each row is tagged with the BNAME_ID of the firm
 * it was fetched for, the two tables are merged, and every row is looked up in PIT by invoice
 * number, date and firm. Any exception goes to clsErrorReportToLocal, and the table is returned as
 * far as it was built.
 */
using GstBilling.DbClass;
using GstBilling.ErrorReporting;
using System;
using System.Data;

namespace GstBilling.DbClassOnline
{
    class clsPurchaseImportOnNet
    {

            internal static DataTable getUnImportedPurchase(bool IsNotyfied)
        {

            PIT pit = new PIT();
            pit.M_ID = AppClass.clsStaticMember.M_ID;


            SBT_GODADDY sbt = new SBT_GODADDY();

            DataTable dtBillOne = new DataTable();
            DataTable dtBillTwo = new DataTable();

            try
            {
                int firstFirmId = AppClass.clsStaticMember.getFirmIdOfFirstPakaa();
                int secondFirmId = AppClass.clsStaticMember.getFirmIdOfSecondPakaa();


                sbt.N_GSTIN = AppClass.clsStaticMember.getFirmGstin(firstFirmId);
                // The query receives this value, one day before the current time, together with
                // IS_NOTFID.
                sbt.F_DATE = DateTime.Now.AddDays(-1);
                sbt.IS_NOTFID = IsNotyfied;

                dtBillOne = sbt.getAllSaleAginstMe_ByNofication();

                dtBillOne.Columns.Add("BNAME_ID", typeof(int));
                dtBillOne.Columns["BNAME_ID"].ReadOnly = false;

                for (int i = 0; i < dtBillOne.Rows.Count; i++)
                {
                    dtBillOne.Rows[i]["BNAME_ID"] = firstFirmId;
                }


                // A second firm id of zero or less means there is only one firm. In that case
                // dtBillTwo stays empty and the merge adds nothing.
                if (secondFirmId > 0)
                {
                    sbt.N_GSTIN = AppClass.clsStaticMember.getFirmGstin(secondFirmId);
                    dtBillTwo.Merge(sbt.getAllSaleAginstMe_ByNofication());

                    dtBillTwo.Columns.Add("BNAME_ID", typeof(int));
                    dtBillTwo.Columns["BNAME_ID"].ReadOnly = false;

                    for (int i = 0; i < dtBillTwo.Rows.Count; i++)
                    {
                        dtBillTwo.Rows[i]["BNAME_ID"] = secondFirmId;
                    }
                }

                dtBillOne.Merge(dtBillTwo);

                // Walks backwards so RemoveAt does not shift rows that are still waiting to be
                // checked.
                for (int i = dtBillOne.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dtBillOne.Rows[i];

                    pit.INVOICE_NO = dr["BILL_NO"].ToString();
                    pit.INV_DATE = AppClass.clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    pit.BNAME_ID = Convert.ToInt32(dr["BNAME_ID"]);

                    pit.getIdPitPurchaseImp();

                    // A nonzero ID from the lookup marks the invoice as already imported for that
                    // firm.
                    if (pit.ID != 0)
                    {
                        dtBillOne.Rows.RemoveAt(i);
                    }
                }
            }
            catch (Exception er)
            {
                clsErrorReportToLocal.Report(er.ToString());
            }

            return dtBillOne;
        }
      }
}
