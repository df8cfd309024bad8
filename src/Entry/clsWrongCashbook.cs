/*
 * Warns about days on which a firm's running cash balance comes out positive. It does this for
 * every firm except estimate-type firms. getWrongDate lists each date from the start date to today
 * and gets the firm's opening balance. For each date, it adds that balance to the negated sum of
 * cash book amounts dated before that date. It shows one warning at the first positive result,
 * then moves on to the next firm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
namespace GstBilling.Entry
{
    class clsWrongCashbook
    {
        internal void getWrongDate()
        {
            // Starting one day early makes STDT the first date added. For example, STDT 1 April
            // and today 3 April give 1, 2 and 3 April.
            DateTime stDt = clsStaticMember.STDT.AddDays(-1);
            DateTime enDt = DateTime.Now;

            int inc = 1; DateTime dtI;
            List<DateTime> dt = new List<DateTime>();
            while (stDt.AddDays(inc) <= enDt)
            {
                stDt = stDt.AddDays(1);
                dt.Add(stDt);
            }

            clsCashBookExtension clsCashBookExtensionMember = new clsCashBookExtension();
            System.Data.DataTable dtFirm = clsStaticMember.dtFirmMain;
            for (int par = 0; par < dtFirm.Rows.Count; par++)
            {
                if (dtFirm.Rows[par]["F_STTYPE"].ToString()[0] != clsBnameEntryMember.F_STTYPE_ESTIMATE)
                {
                    clsCashBookExtensionMember.F_DATE = clsStaticMember.STDT;
                    clsCashBookExtensionMember.F_COMP = dtFirm.Rows[par]["F_STTYPE"].ToString()[0];
                    clsCashBookExtensionMember.A_CODE = clsAmsStaticMember.OPENING_CASH;
                    clsCashBookExtensionMember.ENTRY = clsFatStaticMember.OPENING_BALANCE;
                    decimal open = clsCashBookExtensionMember.getOpeingBalance();

                    for (int cur = 0; cur < dt.Count; cur++)
                    {
                        dtI = dt[cur];
                        decimal c1 = getCashbook(dtI.Date, dtFirm.Rows[par]["F_STTYPE"].ToString()[0]);
                        c1 = c1 * -1;
                        // Opening 500 with earlier amounts summing to 700 gives -200, which
                        // passes; a sum of 300 gives 200, which is flagged.
                        decimal clbal = c1 + open;
                        if (clbal > 0)
                        {
                            string F_NAME = clsStaticMember.getFirmName(clsStaticMember.getFirmId(dtFirm.Rows[par]["F_STTYPE"].ToString()));
                            // The previous day is shown because the sum covers only entries before
                            // dtI.
                            MessageBox.Show("Cash Balance of " + F_NAME + " Is Not Proper On " + dtI.AddDays(-1).ToString("dd/MM/yyyy") + " Please Check Your Cash Book.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }
                }
            }
        }

        private decimal getCashbook(DateTime date, char sttype)
        {
            decimal bal = 0;
            try
            {
                object obj = clsStaticMember.dtFatCashBook.Compute("SUM(AMOUNT)", "F_DATE<'" + date + "'  AND F_COMP='" + sttype + "'");
                // When no rows match, Compute gives DBNull and the sum stays 0.
                if (obj != DBNull.Value)
                {
                    bal = Convert.ToDecimal(obj);
                }
            }
            catch { }
            return bal;
        }
    }
}
