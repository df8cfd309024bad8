using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// Copies balance-sheet heads from the dBase BAL table, skipping rows with no schedule and
    /// schedules that already exist.
    /// </summary>
    internal class clsBalImport
    {
        internal void Import()
        {
            clsDbaseImportQueryClassDbase dt = new clsDbaseImportQueryClassDbase();
            DataTable dtBalData = dt.GetDataTableDbf("SELECT F_HEADS,F_SCHEDULE,F_FALLON FROM BAL" + clsDbaseImportStaticMember.dBaseYear);

            if (dtBalData.Rows.Count > 0)
            {
                DataRow drBalData;
                BAL objBal = new BAL();
                for (int i = 0; i < dtBalData.Rows.Count; i++)
                {
                    drBalData = dtBalData.Rows[i];

                    int F_SHEDULE = drBalData["F_SCHEDULE"] == DBNull.Value ? 0 : Convert.ToInt32(drBalData["F_SCHEDULE"]);

                    if (F_SHEDULE != 0)
                    {
                        // Checking for an existing GL code makes a re-run skip heads that are
                        // already imported.
                        if (clsStaticMember.getBalIdByGlCode(F_SHEDULE) == 0)
                        {
                            objBal.F_HEADS = drBalData["F_HEADS"] == DBNull.Value ? "" : drBalData["F_HEADS"].ToString();
                            objBal.F_SHEDULE = F_SHEDULE;
                            // An empty F_FALLON string would throw on [0]. A null value defaults
                            // to 'F'.
                            objBal.F_FLLON = drBalData["F_FALLON"] == DBNull.Value ? 'F' : drBalData["F_FALLON"].ToString()[0];
                            objBal.SaveBAL();
                        }
                    }
                }
            }
        }
    }
}
