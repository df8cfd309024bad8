/*
 * Deletes SPT rows that have no SBT_ID, are not marked 'R' in F_WHATTODO, and whose F_EXPDT
 * clsExpiryWork.IsExpired accepts against a date six months before today. Candidates are read
 * once, filtered in memory, then deleted one ID at a time over a single opened connection.
 * Failures surface only as a message box and are not rethrown.
 */
using GstBilling.DbClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.Setting.DbUpdate
{
    class clsDeleteOldSpt_UpDb
    {
        internal static void deleteOldSpt()
        {
            try
            {
                // Rows whose F_WHATTODO is NULL also drop out here, because comparing NULL with !=
                // is not true in SQL.
                DataTable dt = clsQueryClass.getDataTable("SELECT ID,F_EXPDT FROM SPT WHERE SBT_ID IS NULL AND F_WHATTODO!='R'");
                if (dt.Rows.Count > 0)
                {
                    List<int> idList = new List<int>();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (AppClass.clsExpiryWork.IsExpired(dt.Rows[i]["F_EXPDT"].ToString(), DateTime.Now.Date.AddMonths(-6)))
                        {
                            idList.Add(Convert.ToInt32(dt.Rows[i]["ID"]));
                        }
                    }
                    if (idList.Count > 0)
                    {
                        SqlConnection conn = clsConMgr.GetConnecion();
                        SqlCommand cmd = new SqlCommand();
                        conn.Open();
                        for (int i = 0; i < idList.Count; i++)
                        {
                            cmd.CommandText = "DELETE FROM SPT WHERE ID=@ID";
                            // The command is reused for each ID, so the previous @ID must be
                            // removed before adding the next one, or the command would hold a
                            // duplicate parameter.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@ID", idList[i]);
                            cmd.Connection = conn;
                            cmd.ExecuteNonQuery();
                        }
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Deletes that ran before a failure stay committed, since there is no transaction.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
