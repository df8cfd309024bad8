/*
 * Copies rows from PMS_OLD joined to PMS into a dBASE table through Jet OLE DB, rewriting each
 * product code on the way. The Export button reads the rows with clsQueryClass, reformats P_CODE
 * in the DataTable, wraps the table in a DataSet and passes it to DataSetIntoDBF. That method
 * builds a CREATE TABLE statement from the table's columns, drops any earlier table of the same
 * name, creates the table and inserts one row per DataRow.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.DataExport
{
    public partial class fmSqlToDbfExport : System.Windows.Forms.Form
    {
        public fmSqlToDbfExport()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The join keeps only old codes whose PMS_ID still matches a PMS row, and aliases the
            // old code as P_CODE so the loop below and the DBF column share that name.
            DataTable table = clsQueryClass.getDataTable("SELECT PMS_OLD.PMS_CODE AS [P_CODE], PMS.P_NAME, PMS.P_PACKING "+ 
"FROM   PMS_OLD INNER JOIN PMS ON PMS_OLD.PMS_ID = PMS.ID");

            for (int i = 0; i < table.Rows.Count; i++) {
                DataRow r = table.Rows[i];
                string stb = r["P_CODE"].ToString();
                // Zero-pads the code to four characters, prefixes "A", then left-pads with "P" to
                // six: code 7 gives "0007", "A0007", then "PA0007". A five-digit code such as
                // 12345 is left unpadded, so "A12345" is already six characters and gets no "P".
                stb = stb.PadLeft(4, '0');
                stb = "A"+stb;
                r["P_CODE"] = stb.PadLeft(6, 'P');
                
            }


            DataSet set = new DataSet(); 
            set.Tables.Add(table);
            // The target name PMS21 becomes a table file in the folder given by GetConnection.
            DataSetIntoDBF("PMS21", set);
        }

        private void fmSqlToDbfExport_Load(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Only the DataSet's first table is read. Its column order fixes both the CREATE TABLE
		/// column order and the order of values in each positional INSERT.
		/// </summary>
		public static void DataSetIntoDBF(string fileName, DataSet dataSet)
        {
            ArrayList colNames = new ArrayList();
            string createTableQuery = "create table " + fileName + " (";

            foreach (DataColumn dc in dataSet.Tables[0].Columns)
            {
                string colName = dc.ColumnName;
                string colType = dc.DataType.ToString();

                // The switch maps five .NET column types to Jet column type names.
                switch (colType)
                { 
                    case "System.String":
                        colType = "varchar(100)";
                        break;
                    case "System.Boolean":
                        colType = "varchar(10)";
                        break;
                    case "System.Int32":
                        colType = "int";
                        break;
                    case "System.Double":
                        colType = "Double";
                        break;
                    case "System.DateTime":
                        colType = "TimeStamp";
                        break;
                }

                createTableQuery = createTableQuery + "[" + colName + "] " + colType + ",";
                colNames.Add(colName);
            }

            //////Remove comma last and add ) for complete query
            
            createTableQuery = createTableQuery.Substring(0, createTableQuery.Length - 1) + ")";

            using (System.Data.OleDb.OleDbConnection con = new System.Data.OleDb.OleDbConnection(GetConnection()))
            {
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                cmd.Connection = con;
                con.Open();
                
            
                try
                {
                    // The table is dropped first so that a second export replaces the earlier file
                    // instead of failing on CREATE TABLE.
                    cmd.CommandText = "drop table " + fileName;
                    cmd.ExecuteNonQuery();
                }
                catch (System.Data.OleDb.OleDbException)
                {
                    // No earlier table to replace.
                }

                cmd.CommandText = createTableQuery;
                cmd.ExecuteNonQuery();

                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    string insertQuery = "insert into " + fileName + " values(";
                    for (int i = 0; i < colNames.Count; i++)
                    {
                        // Each value, whatever its column type, is written as a single-quoted
                        // literal with its quotes doubled. A DBNull value's ToString is empty, so
                        // a null becomes ''.
                        insertQuery = insertQuery + "'" + ReplaceEscape(dr[colNames[i].ToString()].ToString()) + "',";
                    }
                    // Drops the last comma and closes the VALUES list.
                    insertQuery = insertQuery.Substring(0, insertQuery.Length - 1) + ")";

                    cmd.CommandText = insertQuery;
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }


        }


        private static string GetConnection()
        {
            // Jet's dBASE driver treats the Data Source folder as the database, so each table
            // becomes a file in that folder: the program's own, as a user who is not elevated may
            // not create files in the drive root.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + ";Extended Properties=dBASE IV;";
            
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal: 10' PIPE
        /// becomes 10'' PIPE.
        /// </summary>
        public static string ReplaceEscape(string str)
        {
            str = str.Replace("'", "''");
            return str;
        }

        private void fmSqlToDbfExport_Load_1(object sender, EventArgs e)
        {

        }

        private void fmSqlToDbfExport_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has no border or control box: Escape closes it.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
