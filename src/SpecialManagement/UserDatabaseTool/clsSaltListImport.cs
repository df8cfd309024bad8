/*
 * Imports salt names into the SALT table from a text file, taking one trimmed name per line and
 * skipping names the database already returns an id for. The whole table is loaded through a
 * SqlDataAdapter whose SqlCommandBuilder supplies the insert command. New rows are added in memory
 * and written with one Update call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.SpecialManagement.UserDatabaseTool
{
    class clsSaltListImport
    {
        #region SaltListImport
        internal static void ImportSalt()
        {
            SALT s = new SALT();
            // The import is offered only while the table holds fewer than 3508 rows. Otherwise the
            // user is told it is already imported.
            if (s.SelectAllSALT().Rows.Count < 3508)
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = clsFileFilter.TextFile;
                if (open.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string[] fileContent = File.ReadAllLines(open.FileName);
                        System.Data.SqlClient.SqlDataAdapter SDA = new System.Data.SqlClient.SqlDataAdapter("SELECT * FROM SALT", clsConMgr.GetConnecion());
                        System.Data.SqlClient.SqlCommandBuilder SCB = new System.Data.SqlClient.SqlCommandBuilder(SDA);
                        DataTable dt = new DataTable();
                        SDA.Fill(dt);
                        DataRow dr;
                        int count = 0;
                        for (int i = 0; i < fileContent.Length; i++)
                        {

                            s.F_SALT = fileContent[i].Trim();
                            // GetIdByName queries through s using the F_SALT just set. A result of
                            // 0 means the name is absent.
                            if (s.GetIdByName() == 0)
                            {
                                dr = dt.NewRow();
                                dr["F_SALT"] = fileContent[i].Trim();
                                dt.Rows.Add(dr);
                                count = count + 1;
                            }



                        }
                        // All added rows are sent in one Update. On any failure, the full
                        // exception text is shown and no count is reported.
                        SDA.Update(dt);
                        MessageBox.Show(count + " --> SALT List Imported Successfully.", "SALT", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("SALT List Already Imported.", "SALT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
