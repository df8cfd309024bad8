/*
 * Works out the financial year after the one in clsStaticMemberYT.M_ID_CURRENT, shifting both
 * parts of the "YYYY-YYYY" label by one and setting 1 April to 31 March dates. AddNextYear finds
 * or creates that year and stores its id and dates in clsStaticMemberYT. IsNextYearExits only
 * checks whether it exists.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.YearTransfer
{
    class clsAddAssesmentYearYT
    {
        internal void AddNextYear()
        {
            clsAcadmic masterClass = new clsAcadmic();
            masterClass.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            masterClass.GetAcdmicById();

            // Expects M_MIC like "2024-2025"; that gives year1 2025 and year2 2026, so the new
            // year runs from 01/04/2025 to 31/03/2026.
            string[] years = masterClass.M_MIC.Split('-');

            int year1 = Convert.ToInt32(years[0]) + 1;
            int year2 = Convert.ToInt32(years[1]) + 1;

            masterClass.M_MIC = year1 + "-" + year2;
            masterClass.M_STDT = clsDate.getDateFormStr_British("01/04/" + year1);
            masterClass.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + year2);
            masterClass.M_ISCLOSE = false;

            // The lookup is by the start and end dates set above; 0 means not found, so a new year
            // is added, otherwise the existing id is reused and nothing is duplicated.
            int id = masterClass.getIdByDate();
            if (id == 0)
            {
                clsStaticMemberYT.M_ID_NEXT = masterClass.AddAcadmic();
            }
            else
            {
                clsStaticMemberYT.M_ID_NEXT = id;
            }

            clsStaticMemberYT.STDT_NEXT = masterClass.M_STDT;
            clsStaticMemberYT.ENDDT_NEXT = masterClass.M_ENDDT;
        }

        internal bool IsNextYearExits()
        {
            clsAcadmic masterClass = new clsAcadmic();
            masterClass.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            masterClass.GetAcdmicById();

            string[] years = masterClass.M_MIC.Split('-');

            int year1 = Convert.ToInt32(years[0]) + 1;
            int year2 = Convert.ToInt32(years[1]) + 1;

            // M_MIC is left unchanged here, and only the dates drive the lookup.
            masterClass.M_STDT = clsDate.getDateFormStr_British("01/04/" + year1);
            masterClass.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + year2);

            int id = masterClass.getIdByDate();
            if (id == 0)
            {
               return false;
            }
            return true;
        }
    }
}
