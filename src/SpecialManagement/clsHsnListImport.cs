/*
 * Imports HSN codes into the HSNLST table, either from a file the user picks or from a JSON file
 * at a given path. HsnImportLocal chooses its path by the row count of the in-memory dtHsnLst: a
 * small list is replaced from JSON, a mid-sized one gets only the codes it lacks from an Excel
 * sheet, and a larger one is left alone. JSON items are deserialized into clsHsnMember objects and
 * written through a SqlDataAdapter whose commands come from a SqlCommandBuilder. Both methods end
 * by calling fillHsnLst after the database write.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Data.SqlClient;

namespace GstBilling.SpecialManagement
{
    class clsHsnListImport
    {
        #region "METHODS"
        /// <summary>
        /// The branch depends on the row count of dtHsnLst. Up to 17940 rows gives a full JSON
        /// replace. From 17941 to 22122 rows gives an Excel top-up after a Yes/No prompt that
        /// defaults to No. Above that, only a notice is shown. For example, 20000 rows leads to the
        /// Excel path.
        /// </summary>
        internal static void HsnImportLocal()
        {
            if (AppClass.clsStaticMember.dtHsnLst.Rows.Count <= 17940)
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = AppClass.clsFileFilter.JsonFile;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string jsonStr = File.ReadAllText(openFile.FileName);
                        var serializer = new JavaScriptSerializer();
                        // Raises the serializer's character limit so a large list can be read. A
                        // longer file makes Deserialize throw, and the catch below then shows the
                        // error.
                        serializer.MaxJsonLength = 5000000;
                        var hsnLst = serializer.Deserialize<clsHsnMember[]>(jsonStr);

                        // Fill loads the current rows and the schema. Only rows added below are in
                        // the Added state, so Update sends inserts for those rows alone, using the
                        // INSERT that the command builder generates.
                        SqlDataAdapter sqlDAHsnLst = new SqlDataAdapter("SELECT * FROM HSNLST", DbClass.clsConMgr.GetConnecion());
                        SqlCommandBuilder sqlCBHsnLst = new SqlCommandBuilder(sqlDAHsnLst);
                        DataTable dtHSNLST = new DataTable();
                        sqlDAHsnLst.Fill(dtHSNLST);

                        DataRow drHsnLst;
                        int recordCount = 0;
                        for (int i = 0; i < hsnLst.Length; i++)
                        {
                            drHsnLst = dtHSNLST.NewRow();
                            // Each JSON item's c becomes CODE and its n becomes TXT.
                            drHsnLst["CODE"] = hsnLst[i].c;
                            drHsnLst["TXT"] = hsnLst[i].n;
                            dtHSNLST.Rows.Add(drHsnLst);
                            recordCount++;
                        }
                        // Every stored code is deleted once the whole file is read, before its rows
                        // are inserted, so this branch replaces the whole list rather than merging.
                        DbClass.HSNLST cHSNLST = new DbClass.HSNLST();
                        cHSNLST.DeleteAll();
                        sqlDAHsnLst.Update(dtHSNLST);
                        AppClass.clsMdiLoad cMdiLoad = new AppClass.clsMdiLoad();
                        cMdiLoad.fillHsnLst();
                        MessageBox.Show(recordCount + " --> HSN Code Imported Successfully.", "HSN List Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception er)
                    {
                        // Reading, parsing and database errors all end here as the full exception
                        // text. If Update is what failed, DeleteAll has already run.
                        MessageBox.Show(er.ToString());
                    }
                }
            }
            else if (AppClass.clsStaticMember.dtHsnLst.Rows.Count <= 22122)
            {
                DialogResult dr = MessageBox.Show("Data Already Imported, Want To Import Extra?", "HSN List Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    OpenFileDialog openFile = new OpenFileDialog();
                    openFile.Filter = AppClass.clsFileFilter.ExcelFile;
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        // Reads the sheet named HSN from the workbook. Its HSN Code and HSN
                        // Description columns are used below.
                        DataTable dtImport = AppClass.clsExcelFile.getDataTable(openFile.FileName, "HSN$");

                        // Existing codes are looked up in a copy of the in-memory list taken
                        // before the loop. Rows saved during the loop are not added to this copy.
                        DataTable dtAdd = AppClass.clsStaticMember.dtHsnLst.Copy();
                        DbClass.HSNLST cHSNLST = new DbClass.HSNLST();
                        Boolean rowIsExist;
                        int recordCount = 0;
                        for (int i = 0; i < dtImport.Rows.Count; i++)
                        {
                            rowIsExist = false;
                            for (int j = 0; j < dtAdd.Rows.Count; j++)
                            {
                                // Codes are compared as trimmed strings, so " 0101 " matches a
                                // stored "0101". Each imported row scans the whole copy.
                                if (dtImport.Rows[i]["HSN Code"].ToString().Trim() == dtAdd.Rows[j]["CODE"].ToString().Trim())
                                {
                                    rowIsExist = true;
                                    break;
                                }
                            }
                            if (rowIsExist == false)
                            {
                                cHSNLST.CODE = dtImport.Rows[i]["HSN Code"].ToString().Trim();
                                cHSNLST.TXT = dtImport.Rows[i]["HSN Description"].ToString().Trim();
                                // New codes are saved one row at a time, unlike the batched Update
                                // of the JSON path.
                                cHSNLST.SaveHSNLST();
                                //To Manage Three Digit Code Missing Issue - Start
                                if (cHSNLST.CODE.ToString().StartsWith("0"))
                                {
                                    // For a saved code such as "0101", CODE becomes "101" before
                                    // DeleteByCode runs, so the call gets the code without its
                                    // leading zero. The count still rises by one.
                                    cHSNLST.CODE = cHSNLST.CODE.ToString().Remove(0, 1);
                                    cHSNLST.DeleteByCode();
                                }
                                //To Manage Three Digit Code Missing Issue - End
                                recordCount++;
                            }
                        }

                        // recordCount counts the codes saved, not the calls made in the
                        // leading-zero step.
                        MessageBox.Show(recordCount + " --> HSN Code Imported Successfully.", "HSN List Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        AppClass.clsMdiLoad cMdiLoad = new AppClass.clsMdiLoad();
                        cMdiLoad.fillHsnLst();
                    }
                }
            }
            else
            {
                MessageBox.Show("Data Already Imported.", "HSN List Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        internal static void HsnImportRemote(string fileFullName)
        {
            try
            {
                // A missing file does nothing, and any read, parse or database error is swallowed,
                // so the caller gets no sign of failure.
                if (File.Exists(fileFullName))
                {
                    string jsonStr = File.ReadAllText(fileFullName);
                    var serializer = new JavaScriptSerializer();
                    serializer.MaxJsonLength = 5000000;
                    var hsnLst = serializer.Deserialize<clsHsnMember[]>(jsonStr);

                    SqlDataAdapter sqlDAHsnLst = new SqlDataAdapter("SELECT * FROM HSNLST", DbClass.clsConMgr.GetConnecion());
                    SqlCommandBuilder sqlCBHsnLst = new SqlCommandBuilder(sqlDAHsnLst);
                    DataTable dtHSNLST = new DataTable();
                    sqlDAHsnLst.Fill(dtHSNLST);

                    DataRow drHsnLst;
                    int recordCount = 0;
                    for (int i = 0; i < hsnLst.Length; i++)
                    {
                        drHsnLst = dtHSNLST.NewRow();
                        drHsnLst["CODE"] = hsnLst[i].c;
                        drHsnLst["TXT"] = hsnLst[i].n;
                        dtHSNLST.Rows.Add(drHsnLst);
                        recordCount++;
                    }
                    // Unlike the local JSON path, no rows are deleted first, so the imported rows
                    // are inserted alongside those already stored.
                    sqlDAHsnLst.Update(dtHSNLST);
                    AppClass.clsMdiLoad cMdiLoad = new AppClass.clsMdiLoad();
                    cMdiLoad.fillHsnLst();
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
