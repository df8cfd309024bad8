/*
 * Copies each printer row of the current year to the next year during year transfer. It does so
 * only when the next year has no printer rows yet, so a repeat run adds no duplicates.
 */
using System;
using System.Data;
using GstBilling.DbClass;
namespace GstBilling.YearTransfer
{
    class clsPrinterYT
    {
        internal void transfer()
        {
            PRINTER objPrinter = new PRINTER();
            objPrinter.M_ID = clsStaticMemberYT.M_ID_NEXT;
            DataTable dtNextYear = objPrinter.SelectAllPrinterByMid();
            if(dtNextYear.Rows.Count==0)
            {
                objPrinter.M_ID = clsStaticMemberYT.M_ID_CURRENT;
                DataTable dtPrinter = objPrinter.SelectAllPrinterByMid();

                for (int i = 0; i < dtPrinter.Rows.Count; i++)
                {
                    // M_ID is reset on each pass because the previous pass left the shared object
                    // set to the next year.
                    objPrinter.M_ID = clsStaticMemberYT.M_ID_CURRENT;
                    objPrinter.BNAME_ID = Convert.ToInt32(dtPrinter.Rows[i]["BNAME_ID"]);
                    objPrinter.GetPRINTERDetailByBnameId();

                    objPrinter.M_ID = clsStaticMemberYT.M_ID_NEXT;
                    objPrinter.SavePRINTER();
                }



            }
        }
    }
}
