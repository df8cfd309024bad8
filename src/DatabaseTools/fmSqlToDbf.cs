/*
 * Two dBASE maintenance tools sit behind a borderless form. DataSetIntoDBF writes a DataTable out
 * as a new dBASE IV table in the folder held by path, through the Jet OLE DB provider. It drops
 * any old file, issues one CREATE TABLE built from the column types, then runs one INSERT per row
 * on the same connection. The CREATE DBF button instead recodes customer codes in a folder the
 * user picks, rewriting CMS25.C_CODE and the matching PPT25.F_PCODE together so both tables keep
 * the same code. ReplaceEscape doubles quotes for values placed inside SQL literals.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.GridClass;
using GstBilling.OldDbaseImport;
namespace GstBilling.DatabaseTools
{
    public partial class fmSqlToDbf :Form
    {

        /// <summary>
        /// Folder that DataSetIntoDBF both deletes from and passes as the Jet Data Source; with
        /// dBASE IV each table is one .dbf file in that folder, so table fileName lives at
        /// path\fileName.dbf.
        /// </summary>
        string path = "C:\\INV";
        public fmSqlToDbf()
        {
            InitializeComponent();
        }
        private void fmSqlToDbf_Load(object sender, EventArgs e)
        {
        }
        public void DataSetIntoDBF(string fileName, DataTable dt)
        {
            try
            {
                ArrayList colList = new ArrayList();

                //-------Delete Exist File  
                if (File.Exists(Path.Combine(path, fileName + ".dbf")) == true)
                {
                    File.Delete(Path.Combine(path, fileName + ".dbf"));
                }

                // For columns Name (string) and Qty (int) this grows to: create table X ([Name]
                // varchar(100),[Qty] int, and the trailing comma is cut after the loop. Brackets
                // let column names containing spaces pass.
                string sqlFildDes = "create table " + fileName + " (";

                foreach (DataColumn dc in dt.Columns)
                {
                    string column = dc.ColumnName;
                    string type = dc.DataType.ToString();
                    switch (type)
                    {
                        case "System.String":
                            {
                                type = "varchar(100)";
                                break;
                            }
                        // Booleans become text columns, and the INSERTs below store their ToString
                        // form, such as True or False.
                        case "System.Boolean":
                            {
                                type = "varchar(10)";
                                break;
                            }
                        case "System.Int32":
                            {
                                type = "int";
                                break;
                            }
                        case "System.Double":
                            {
                                type = "Double";
                                break;
                            }
                        // Decimal shares the Double column type, so values keep only the precision
                        // a Double holds.
                        case "System.Decimal":
                            {
                                type = "Double";
                                break;
                            }
                        case "System.DateTime":
                            {
                                type = "TimeStamp";
                                break;
                            }

                    }

                    sqlFildDes = sqlFildDes + "[" + column + "] " + type + ",";
                    // colList records column order because the INSERT names no columns; its values
                    // must line up with the CREATE TABLE column order.
                    colList.Add(column);
                }

                sqlFildDes = sqlFildDes.Substring(0, sqlFildDes.Length - 1) + ")";
                {
                    var dbfCon = new OleDbConnection(GetConnection(path));
                    {
                        OleDbCommand sCmd = new OleDbCommand();
                        sCmd.Connection = dbfCon;
                        dbfCon.Open();

                        sCmd.CommandText = sqlFildDes;
                        // The table has to exist before the row inserts run on this same open
                        // connection.
                        sCmd.ExecuteNonQuery();
                        foreach (DataRow dr in dt.Rows)
                        {
                            string sqlInsert = "insert into " + fileName + " values(";

                            // Every value is sent as quoted, trimmed text whatever the column
                            // type. DBNull becomes NULL.
                            for (int i = 0, loopTo = colList.Count - 1; i <= loopTo; i++)
                                sqlInsert = sqlInsert + (dr[colList[i].ToString()] == DBNull.Value ? "NULL," : "'" + ReplaceEscape(dr[colList[i].ToString()].ToString()).Trim() + "',");

                            sqlInsert = sqlInsert.Substring(0, sqlInsert.Length - 1) + ")";
                            sCmd.CommandText = sqlInsert;
                            sCmd.ExecuteNonQuery();
                        }

                        dbfCon.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, from deleting the file to a single INSERT, stops the export and is
                // only shown, not passed to the caller; rows inserted before it stay in the file.
                MessageBox.Show(ex.ToString());
            }
        }

        public string ReplaceEscape(string str)
        {
            // Doubles each single quote so that it's becomes it''s inside a quoted SQL literal.
            str = str.Replace("'", "''");
            return str;
        }

        private string GetConnection(string path)
        {
            // Jet with dBASE IV treats the Data Source folder as the database and each .dbf file
            // in it as a table.
            return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";Extended Properties=dBASE IV;";
        }

        private void button80_Click(object sender, EventArgs e)
        {
            // New codes are this prefix plus the row's one-based position padded to three digits:
            // the fifth row (i = 4) gets CAA005; past 999 the number just grows, giving CAA1000.
            string charCode = "CAA";
            string charCheckNum = string.Empty;
            var folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The import query class reads its folder from this static member, so it is set
                // before that class is created and used.
                clsDbaseImportStaticMember.dbfPath = folderBrowserDialog1.SelectedPath;
                var clsDbaseImportQueryClassDbase1 = new clsDbaseImportQueryClassDbase();

                System.Data.DataTable dt = clsDbaseImportQueryClassDbase1.GetDataTableDbf("SELECT C_CODE FROM CMS25");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows that already start with C are left alone but still use up their index,
                    // so numbering follows row position, not the count of changed codes.
                    if (dt.Rows[i]["C_CODE"].ToString().StartsWith("C") == false)
                    {
                        charCheckNum = (charCode + (i + 1).ToString().PadLeft(3, '0'));

                        // Both updates match on the old code and run back to back, so PPT25
                        // references follow the renamed CMS25 code.
                        clsDbaseImportQueryClassDbase1.Ex_dbf("UPDATE CMS25 SET C_CODE='" + charCheckNum + "' WHERE C_CODE='" + ReplaceEscape(dt.Rows[i]["C_CODE"].ToString()) + "'");

                        clsDbaseImportQueryClassDbase1.Ex_dbf("UPDATE PPT25 SET F_PCODE='" + charCheckNum + "' WHERE F_PCODE='" + ReplaceEscape(dt.Rows[i]["C_CODE"].ToString()) + "'");
                    }
                }
            }

            // Shown whether or not a folder was chosen.
            MessageBox.Show("OK..");
        }
    }
}
