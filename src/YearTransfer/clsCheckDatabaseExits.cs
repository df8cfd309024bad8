/*
 * Checks for the database of a neighbouring financial year, named "MAIN_" plus the years joined by
 * an underscore. IsNextYearDbExits tries to open a connection to the database for the year
 * containing today's date. The other methods derive the year from the record at
 * clsStaticMember.M_ID and compare names against the list from
 * clsDbExtension.getAssmentYearByDbName.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.YearTransfer
{
    class clsCheckDatabaseExits
    {
        internal bool IsNextYearDbExits()
        {
            bool isExits = false;
            try
            {
                string dbName = clsDate.GetFinancialYearFull(System.DateTime.Now.Date);
                // If GetFinancialYearFull gives "2025-2026", the name becomes "MAIN_2025_2026".
                dbName = dbName.Replace("-", "_");
                dbName = "MAIN_" + dbName;
                SqlConnection con = clsConMgr.GetConnecionDynmic(clsConMember.server, dbName, clsConMember.security, clsConMember.id, clsConMember.password);
                // Success of the open is the whole test; any exception, whether the database is
                // missing or the server cannot be reached, gives false.
                con.Open();
                con.Close();
                isExits = true;
            }
            catch
            {
                isExits = false;
            }
            return isExits;
        }

        internal bool IsNextYearDbExitsOtherThanStkTrnsf()
        {
            bool isExits = false;
            try
            {
                clsAcadmic masterClass = new clsAcadmic();
                masterClass.M_ID = clsStaticMember.M_ID;
                masterClass.GetAcdmicById();

                string[] years = masterClass.M_MIC.Split('-');

                int year1 = Convert.ToInt32(years[0]) + 1;
                int year2 = Convert.ToInt32(years[1]) + 1;

                // Example: a current label of "2024-2025" gives "MAIN_2025_2026".
                string dbName = "MAIN_" + year1 + "_" + year2;

                DataTable dt = clsDbExtension.getAssmentYearByDbName();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The comparison is exact and case-sensitive, and the loop stops at the first
                    // matching NAME.
                    if (dt.Rows[i]["NAME"].ToString() == dbName)
                    {
                        isExits = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, and the method returns false.
                MessageBox.Show(ex.ToString());
            }
            return isExits;
        }
        internal bool IsBackYearDbExits()
        {
            bool isExits = false;
            try
            {
                clsAcadmic masterClass = new clsAcadmic();
                masterClass.M_ID = clsStaticMember.M_ID;
                masterClass.GetAcdmicById();

                string[] years = masterClass.M_MIC.Split('-');

                // Same as the next-year check but one year earlier: "2024-2025" gives
                // "MAIN_2023_2024".
                int year1 = Convert.ToInt32(years[0]) - 1;
                int year2 = Convert.ToInt32(years[1]) - 1;

                string dbName = "MAIN_" + year1 + "_" + year2;

                DataTable dt = clsDbExtension.getAssmentYearByDbName();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["NAME"].ToString() == dbName)
                    {
                        isExits = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return isExits;
        }

        internal string BackYearDbName()
        {
            string dbName = "";

            try
            {
                clsAcadmic masterClass = new clsAcadmic();
                masterClass.M_ID = clsStaticMember.M_ID;
                masterClass.GetAcdmicById();

                string[] years = masterClass.M_MIC.Split('-');

                int year1 = Convert.ToInt32(years[0]) - 1;
                int year2 = Convert.ToInt32(years[1]) - 1;

                dbName = "MAIN_" + year1 + "_" + year2;
            }
            catch (Exception ex)
            {
                // On error the message is shown and an empty name is returned, so callers must
                // check for "".
                MessageBox.Show(ex.ToString());
            }

            return dbName;
        }
    }
}
