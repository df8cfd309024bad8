/*
 * Moves party (AMS), product (PMS) and sales-line (SPT) records between the database and XML
 * files, and runs one-off repair routines that recompute or copy values inside tables. Export
 * handlers run a query, wrap the result in a DataSet and write it with WriteXml. Import handlers
 * take the first table of a chosen XML file, overwrite company and balance ids with the current
 * session's values, skip rows whose GSTIN or name already exists, and insert the rest with INSERT
 * text built column by column. DataSetIntoDBF writes a DataTable out as a dBASE file through the
 * Jet OLE DB provider, using GetConnection, ReplaceEscape and the path member. QuoteColumnName
 * brackets the names in the SQL column lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using GstBilling.OldDbaseImport;

namespace GstBilling.DatabaseTools
{
    public partial class fmDbTool : Form
    {
        /// <summary>
        /// Imports parties from an XML file into AMS under the current M_ID and the sundry-debtor
        /// balance id, then reports how many rows were inserted. The file must contain M_ID,
        /// BAL_ID, A_NAME and A_GSTIN columns, or the column indexers below throw.
        /// </summary>
        private void button68_Click(object sender, EventArgs e)
        {
            
            OpenFileDialog dig = new OpenFileDialog();
            dig.Filter = clsFileFilter.XmlFile;
            if (dig.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.ReadXml(dig.FileName); //--- path include the filename & extenstion
                dt = ds.Tables[0];
                // Assigning to a read-only DataColumn throws, so the flag is cleared before the
                // loop rewrites M_ID in every row.
                dt.Columns["M_ID"].ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                    dr["M_ID"] = clsStaticMember.M_ID;
                    dr["BAL_ID"] = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                }

                // The column list skips ID and STATE_CD and brackets each name. colCount only
                // decides whether a comma comes first. Example: columns ID, M_ID, A_NAME, STATE_CD
                // give "([M_ID],[A_NAME])".
                string insertColumns = "(";
                int colCount = 0;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName.ToUpper() != "ID" && dt.Columns[i].ColumnName.ToUpper() != "STATE_CD")
                    {
                        if (colCount == 0)
                        {
                            insertColumns = insertColumns + QuoteColumnName(dt.Columns[i].ColumnName);
                            colCount++;
                        }
                        else
                        {

                            insertColumns = insertColumns + "," + QuoteColumnName(dt.Columns[i].ColumnName);
                        }
                    }
                }
                insertColumns = insertColumns + ")";

                int count = 0;

                string partyGstNo;
                DataTable dtDup = null;
                // Only a GSTIN of two or more characters is checked against AMS. An empty or
                // one-character GSTIN gets an empty table, so that row is always inserted, even
                // when a party with the same name exists.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dtDup = null;
                    string partyName = dt.Rows[i]["A_NAME"].ToString();
                    partyGstNo = dt.Rows[i]["A_GSTIN"] == DBNull.Value ? "" : dt.Rows[i]["A_GSTIN"].ToString();
                    if (partyGstNo.Length > 1)
                    {
                        dtDup = clsQueryClass.getDataTable("SELECT * FROM AMS WHERE A_GSTIN='" + partyGstNo.Replace("'", "''") + "'");
                    }
                    else
                    {
                        dtDup = new DataTable();
                    }

                    if (dtDup.Rows.Count <= 0)
                    {
                        // Values follow the same skip rule as insertColumns, so each value sits in
                        // the same position as its column name. Null cells become NULL. Every
                        // other cell becomes a quoted string with apostrophes doubled, and the
                        // database converts it to the column's type.
                        string insertValues = "(";
                        int itemCount = 0;
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (dt.Columns[j].ColumnName.ToUpper() != "ID" && dt.Columns[j].ColumnName.ToUpper() != "STATE_CD")
                            {
                                if (itemCount == 0)
                                {
                                    insertValues = insertValues + (dt.Rows[i].IsNull(j) ? "NULL" : "'" + dt.Rows[i].ItemArray[j].ToString().Replace("'","''") + "'");
                                    itemCount++;
                                }
                                else
                                {

                                    insertValues = insertValues + "," + (dt.Rows[i].IsNull(j) ? "NULL" : "'" + dt.Rows[i].ItemArray[j].ToString().Replace("'", "''") + "'");
                                }
                            }
                        }
                        insertValues = insertValues + ")";

                        // count rises only when ExcuteQuery returns nonzero, so rows skipped as
                        // duplicates and failed inserts are not counted.
                        if (clsQueryClass.ExcuteQuery("INSERT INTO AMS " + insertColumns + " VALUES " + insertValues) != 0)
                        {
                            count++;
                        }
                    }
                }



                MessageBox.Show(count + ": Sucessfull...");
            }
        }

        /// <summary>
        /// Exports the whole PMS table to the chosen file. WriteXml with only a file name writes
        /// data without a schema, so a later ReadXml of this file infers string columns.
        /// </summary>
        private void button71_Click(object sender, EventArgs e)
        {
            
            SaveFileDialog dig = new SaveFileDialog();
            dig.Filter = clsFileFilter.XmlFile;
            if (dig.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = clsQueryClass.getDataTable("SELECT * FROM PMS");
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                ds.WriteXml(dig.FileName); //--- path include the filename & extenstion
                MessageBox.Show("Saved Successfully...");
            }
        }
        
        /// <summary>
        /// Product import into PMS. It works like the party import, but only M_ID is rewritten,
        /// only ID is left out of the column list, and duplicates are found by P_NAME instead of
        /// GSTIN.
        /// </summary>
        private void button70_Click(object sender, EventArgs e)
        {
            
            OpenFileDialog dig = new OpenFileDialog();
            dig.Filter = clsFileFilter.XmlFile;
            if (dig.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.ReadXml(dig.FileName); //--- path include the filename & extenstion
                dt = ds.Tables[0];
                dt.Columns["M_ID"].ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                    dr["M_ID"] = clsStaticMember.M_ID;
                }

                string insertColumns = "(";
                int colCount = 0;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName.ToUpper() != "ID")
                    {
                        if (colCount == 0)
                        {
                            insertColumns = insertColumns + QuoteColumnName(dt.Columns[i].ColumnName);
                            colCount++;
                        }
                        else
                        {

                            insertColumns = insertColumns + "," + QuoteColumnName(dt.Columns[i].ColumnName);
                        }
                    }
                }
                insertColumns = insertColumns + ")";

                int count = 0;

                string tradeName;
                DataTable dtDup = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dtDup = null;
                    // tradeName is escaped here, so it goes into the SELECT unchanged. Its length
                    // counts any doubled apostrophes, and names of zero or one character skip the
                    // duplicate check and are always inserted.
                    tradeName = dt.Rows[i]["P_NAME"] == DBNull.Value ? "" : dt.Rows[i]["P_NAME"].ToString().Replace("'","''");
                    if (tradeName.Length > 1)
                    {
                        dtDup = clsQueryClass.getDataTable("SELECT * FROM PMS WHERE P_NAME='" + tradeName + "'");
                    }
                    else
                    {
                        dtDup = new DataTable();
                    }

                    if (dtDup.Rows.Count <= 0)
                    {
                        string insertValues = "(";
                        int itemCount = 0;
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (dt.Columns[j].ColumnName.ToUpper() != "ID")
                            {
                                if (itemCount == 0)
                                {
                                    insertValues = insertValues + (dt.Rows[i].IsNull(j) ? "NULL" : "'" + dt.Rows[i].ItemArray[j].ToString().Replace("'", "''") + "'");
                                    itemCount++;
                                }
                                else
                                {

                                    insertValues = insertValues + "," + (dt.Rows[i].IsNull(j) ? "NULL" : "'" + dt.Rows[i].ItemArray[j].ToString().Replace("'", "''") + "'");
                                }
                            }
                        }
                        insertValues = insertValues + ")";
                        if (clsQueryClass.ExcuteQuery("INSERT INTO PMS " + insertColumns + " VALUES " + insertValues) != 0)
                        {
                            count++;
                        }
                    }
                }


                MessageBox.Show(count + ": Sucessfull...");
            }
        }

        /// <summary>
        /// Exports creditor parties: rows whose BAL_ID equals the sundry-creditors balance id and
        /// whose FIX_ID is null. The fixed column list has no ID, so the ID skip on import never
        /// applies to these files.
        /// </summary>
        private void button73_Click(object sender, EventArgs e)
        {
            
            SaveFileDialog dig = new SaveFileDialog();
            dig.Filter = clsFileFilter.XmlFile;
            if (dig.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = clsQueryClass.getDataTable("SELECT M_ID, BAL_ID, A_NAME, A_ADR, A_CITY, A_DIST, A_AREA, A_DUEDT, A_DL_NO, A_DL_NO2,  A_GSTIN, A_OTHRID, A_PH_OFF, A_MOBILE, A_EMAIL, A_PIN, A_RET_DL_NO, A_RET_DL_NO2, A_OPBAL, A_LIMIT, STATE_CD, FIX_ID, IS_TCS, A_PAN, A_PONO, A_FOODLIC, IS_DISTRB, PARTY_TYP, IS_ACT FROM AMS WHERE FIX_ID IS NULL AND (BAL_ID='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + "')");
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                ds.WriteXml(dig.FileName); //--- path include the filename & extenstion
                MessageBox.Show("Saved Successfully...");
            }
        }

        /// <summary>
        /// Creditor import. It matches button68_Click step for step, except that every row gets the
        /// sundry-creditors balance id.
        /// </summary>
        private void button72_Click(object sender, EventArgs e)
        {
            
            OpenFileDialog dig = new OpenFileDialog();
            dig.Filter = clsFileFilter.XmlFile;
            if (dig.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.ReadXml(dig.FileName); //--- path include the filename & extenstion
                dt = ds.Tables[0];
                dt.Columns["M_ID"].ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                    dr["M_ID"] = clsStaticMember.M_ID;
                    dr["BAL_ID"] = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS);
                }

                string insertColumns = "(";
                int colCount = 0;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName.ToUpper() != "ID" && dt.Columns[i].ColumnName.ToUpper() != "STATE_CD")
                    {
                        if (colCount == 0)
                        {
                            insertColumns = insertColumns + QuoteColumnName(dt.Columns[i].ColumnName);
                            colCount++;
                        }
                        else
                        {

                            insertColumns = insertColumns + "," + QuoteColumnName(dt.Columns[i].ColumnName);
                        }
                    }
                }
                insertColumns = insertColumns + ")";

                int count = 0;

                string partyGstNo;
                DataTable dtDup = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dtDup = null;
                    string partyName = dt.Rows[i]["A_NAME"].ToString();
                    partyGstNo = dt.Rows[i]["A_GSTIN"] == DBNull.Value ? "" : dt.Rows[i]["A_GSTIN"].ToString();
                    if (partyGstNo.Length > 1)
                    {
                        dtDup = clsQueryClass.getDataTable("SELECT * FROM AMS WHERE A_GSTIN='" + partyGstNo.Replace("'", "''") + "'");
                    }
                    else
                    {
                        dtDup = new DataTable();
                    }

                    if (dtDup.Rows.Count <= 0)
                    {
                        string insertValues = "(";
                        int itemCount = 0;
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (dt.Columns[j].ColumnName.ToUpper() != "ID" && dt.Columns[j].ColumnName.ToUpper() != "STATE_CD")
                            {
                                if (itemCount == 0)
                                {
                                    insertValues = insertValues + (dt.Rows[i].IsNull(j) ? "NULL" : "'" + dt.Rows[i].ItemArray[j].ToString().Replace("'", "''") + "'");
                                    itemCount++;
                                }
                                else
                                {

                                    insertValues = insertValues + "," + (dt.Rows[i].IsNull(j) ? "NULL" : "'" + dt.Rows[i].ItemArray[j].ToString().Replace("'", "''") + "'");
                                }
                            }
                        }
                        insertValues = insertValues + ")";

                        if (clsQueryClass.ExcuteQuery("INSERT INTO AMS " + insertColumns + " VALUES " + insertValues) != 0)
                        {
                            count++;
                        }
                    }
                }



                MessageBox.Show(count + ": Sucessfull...");
            }
        }

        /// <summary>
        /// Fills STATE_CD on AMS rows that lack it. The default is clsStaticMember.STATE_CODE. When
        /// the trimmed GSTIN is longer than two characters, its first two characters are parsed as
        /// an int and passed to getStateIdByCode, so "12ABC" looks up 12. A GSTIN of one or two
        /// characters keeps the default. A non-numeric prefix makes Convert.ToInt32 throw, which
        /// stops the loop after the earlier rows have been updated.
        /// </summary>
        private void button74_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM AMS WHERE STATE_CD IS NULL ORDER BY A_GSTIN");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int state_cd = clsStaticMember.STATE_CODE;
                    string gstCode = dt.Rows[i]["A_GSTIN"] == DBNull.Value ? "" : dt.Rows[i]["A_GSTIN"].ToString();
                    if (gstCode.Trim() == "")
                        state_cd = clsStaticMember.STATE_CODE;
                    else if (gstCode.Trim().Length > 2)
                    {
                        state_cd = clsStaticMember.getStateIdByCode(Convert.ToInt32(gstCode.Trim().Substring(0, 2)));
                    }
                    clsQueryClass.ExcuteQuery("UPDATE AMS SET STATE_CD='" + state_cd + "' WHERE ID='" + dt.Rows[i]["ID"].ToString() + "'");
                }
            }
            MessageBox.Show("OK..");
        }

        /// <summary>
        /// Changes nothing. For each purchase-return PIT row, it loads the PIT named by F_REC_PIT
        /// into the reused pit object and shows that bill's INVOICE_NO when the return's INV_TOT_AM
        /// is greater than the bill's F_PDAMT. It shows one message box per such row.
        /// </summary>
        private void button75_Click(object sender, EventArgs e)
        {
            PIT pit = new PIT();
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM PIT WHERE F_BILLTYPE='" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                pit.ID = Convert.ToInt32(dr["F_REC_PIT"]);
                pit.GetPITDetailByID();
                decimal dnt_bill = Convert.ToDecimal(dr["INV_TOT_AM"]);
                if (dnt_bill > pit.F_PDAMT)
                {
                    MessageBox.Show(pit.INVOICE_NO.ToString());
                }
            }
        }

        /// <summary>
        /// Sums INV_TOT_AM of the 'C' rows per party, note number and note date, then adds each sum
        /// to F_PDAMT of the PIT row whose INVOICE_NO, INV_DATE and AMS_ID match. Example: two rows
        /// of 100 and 50 for one note give a single update adding 150. Each run adds again, so
        /// running it twice doubles the addition.
        /// </summary>
        private void button76_Click(object sender, EventArgs e)
        {
            PIT pit = new PIT();
            DataTable dt = clsQueryClass.getDataTable("SELECT AMS_ID,SUM(INV_TOT_AM) AS INV_TOT_AM,F_CRNOTE,F_CRDATE  FROM PIT WHERE F_BILLTYPE='C' GROUP BY AMS_ID,F_CRNOTE,F_CRDATE");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                decimal dnt_bill = Convert.ToDecimal(dr["INV_TOT_AM"]);
                clsQueryClass.ExcuteQuery("UPDATE PIT SET F_PDAMT=F_PDAMT+'" + dnt_bill + "' WHERE INVOICE_NO='" + dr["F_CRNOTE"] + "' AND INV_DATE='" + dr["F_CRDATE"] + "' AND AMS_ID='" + dr["AMS_ID"] + "'");
            }
            MessageBox.Show("OK");
        }

        /// <summary>
        /// Sets the static dbfPath first, so the query class built next reads from the chosen
        /// folder. It then writes RPT23's discount columns to a fixed XML path.
        /// </summary>
        private void button77_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                clsDbaseImportStaticMember.dbfPath = f.SelectedPath;
                clsDbaseImportQueryClassDbase dbase = new clsDbaseImportQueryClassDbase();
                
                DataTable dtd = dbase.GetDataTableDbf("SELECT F_RPTNO,P_CODE,BAT_NO,S_QNT,F_SDISC FROM RPT23");
                DataSet ds = new DataSet();
                ds.Tables.Add(dtd);
                ds.WriteXml("E:\\RPT23.XML");
                MessageBox.Show("Saved Successfully...");
            }
        }

        /// <summary>
        /// Reads the RPT23 XML and copies each row's F_SDISC into RPT.F_DISC for the row matching
        /// F_RPTNO, product, BAT_NO and S_QNT. The PMS_OLD list is loaded once before the loop so
        /// getProductId can map each P_CODE to a product id without a query per row.
        /// </summary>
        private void button78_Click(object sender, EventArgs e)
        {

            OpenFileDialog f = new OpenFileDialog();
            f.Filter = clsFileFilter.XmlFile;
            if (f.ShowDialog() == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.ReadXml(f.FileName);
                dt = ds.Tables[0];
                DataRow dr;
                PMS_OLD pms = new PMS_OLD();
                DataTable dtb = pms.SelectAllPMS_OLD();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    int pCode = clsDbaseImportGetProductId.getProductId(dtb, dr["P_CODE"].ToString());
                    clsQueryClass.ExcuteQuery("UPDATE RPT SET F_DISC='" + dr["F_SDISC"].ToString().Replace("'", "''") + "' WHERE F_RPTNO='" + dr["F_RPTNO"].ToString().Replace("'", "''") + "' AND PMS_ID='" + pCode + "' AND BAT_NO='" + dr["BAT_NO"].ToString().Replace("'", "''") + "' AND S_QNT='" + dr["S_QNT"].ToString().Replace("'", "''") + "'");
                }
            }
        }

        /// <summary>
        /// Walks FAT rows whose PARTICULAR contains MEMO, highest ID first, and copies F_BILLNO,
        /// F_BDATE and REF_NO into the row whose ID is one lower. The extra i increment means only
        /// rows at positions 0, 2, 4 and so on act as sources. Example: IDs 10, 9, 8, 7 copy 10
        /// into 9 and 8 into 7.
        /// </summary>
        private void button79_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM FAT WHERE PARTICULAR LIKE '%MEMO%' ORDER BY ID DESC");
            DataRow dr;
            int id = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                id = Convert.ToInt32(dr["ID"])-1;
                clsQueryClass.ExcuteQuery("UPDATE FAT SET F_BILLNO='" + dr["F_BILLNO"] + "' , F_BDATE='" + dr["F_BDATE"] + "' , REF_NO='" + dr["REF_NO"] + "' WHERE ID='" + id + "'");
                i = i + 1;
            }
        }

        /// <summary>
        /// Writes one dBASE file per distinct PPT invoice that has a PIT_ID. Each file holds that
        /// bill's lines joined with the party's name and GSTIN, under the column aliases given in
        /// the SELECT.
        /// </summary>
        private void button80_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT DISTINCT INVOICE_NO AS BILL_NO FROM PPT WHERE PIT_ID IS NOT NULL ORDER BY BILL_NO");
            string sBillNo = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sBillNo = dt.Rows[i]["BILL_NO"].ToString();
                DataTable dtBill = clsQueryClass.getDataTable("SELECT PPT.INVOICE_NO AS [BILL_NO], F_DATE, CONVERT(VARCHAR(10),PPT.PMS_ID) AS [P_CODE], PPT.P_NAME, PPT.P_PACKING, PPT.P_QNT AS S_QNT, PPT.F_PDEAL AS F_QNT, PPT.F_STRATE AS F_RATE, PPT.F_DISC_BEF AS F_DISC, PPT.F_MRP, PPT.F_NORMAL AS [F_WHATTODO], PPT.BAT_NO, PPT.F_EXPDT, PPT.F_ORMFD, AMS.A_NAME AS [F_NAME], AMS.A_GSTIN AS [F_GSTIN] , PPT.F_CGSTRATE, PPT.F_SGSTRATE, PPT.F_IGSTRATE, PPT.F_HSN, PPT.F_TRADE FROM PPT INNER JOIN AMS ON PPT.AMS_ID = AMS.ID WHERE (PPT.PIT_ID IS NOT NULL) AND INVOICE_NO='" + sBillNo.Replace("'", "''") + "' ORDER BY BILL_NO ");
                // The dash is replaced only after the query, so the lookup uses the real bill
                // number and only the table and file name change. Example: "A-12" gives A_12.dbf.
                sBillNo = sBillNo.Replace('-','_');
                DataSetIntoDBF(sBillNo, dtBill);
            }
            MessageBox.Show("OK");
        }

        /// <summary>
        /// Replaces any existing fileName.dbf in the path folder, creates a table named fileName
        /// there and inserts every row of dt. path is concatenated directly, so it must end with a
        /// directory separator for the existence check to hit the file that Jet creates.
        /// </summary>
        public void DataSetIntoDBF(string fileName, DataTable dt)
        {
            System.Collections.ArrayList strArray = new System.Collections.ArrayList();

            if (File.Exists(path + fileName+".dbf"))
            {
                File.Delete(path + fileName+".dbf");
            }

            string strSql = "create table " + fileName + " (";
            foreach (DataColumn col in dt.Columns)
            {
                string colName = col.ColumnName;
                string colDat = col.DataType.ToString();
                // Maps .NET column types to dBASE column types. Decimal becomes Double and Boolean
                // becomes a one-character varchar. A type not listed, such as System.Int64, leaves
                // its .NET type name as the column type text.
                switch (colDat)
                {
                    case "System.String":
                        colDat = "varchar(100)";
                        break;
                    case "System.Boolean":
                        colDat = "varchar(1)";
                        break;
                    case "System.Int32":
                        colDat = "int";
                        break;
                    case "System.Double":
                        colDat = "Double";
                        break;
                    case "System.Decimal":
                        colDat = "Double";
                        break;

                    case "System.DateTime":
                        colDat = "TimeStamp";
                        break;

                }
                // strArray keeps the column names in creation order for the INSERT loop. The
                // trailing comma is cut before ")" is added, giving for example "create table A_12
                // ([BILL_NO] varchar(100),[P_NAME] varchar(100))".
                strSql = strSql + "[" + colName + "] " + colDat + ",";
                strArray.Add(colName);
            }

            strSql = strSql.Substring(0, strSql.Length - 1) + ")";
            // One connection and one command serve the CREATE TABLE and every INSERT. The
            // connection is closed only after the last row has been inserted.
            OleDbConnection oleDbCon = new OleDbConnection(GetConnection(path));
            OleDbCommand oleDbCom = new OleDbCommand();
            oleDbCom.Connection = oleDbCon;
            oleDbCon.Open();
            oleDbCom.CommandText = strSql;
            oleDbCom.ExecuteNonQuery();

            foreach (DataRow dr in dt.Rows)
            {
                string str = "insert into " + fileName + " values(";
                for (int i = 0; i < strArray.Count; i++)
                {
                    // Values come in strArray order, which matches the created table's column
                    // order. Every non-null value is quoted and trimmed, numbers and dates
                    // included, so Jet converts the text to each column's type.
                    str = str + (dr[strArray[i].ToString()] == DBNull.Value ? "NULL," : "'" + ReplaceEscape(dr[strArray[i].ToString()].ToString()).Trim() + "',");
                }

                str = str.Substring(0, str.Length - 1) + ")";
                oleDbCom.CommandText = str;
                oleDbCom.ExecuteNonQuery();
            }
            oleDbCon.Close();

        }

        /// <summary>
        /// Connection string for the Jet dBASE IV driver
        /// </summary>
        /// <param name="path">Specify the path of dbf file</param>
        private string GetConnection(string path)
        {
            // Data Source is the folder, not a file. With the dBASE IV extended property, each
            // .dbf file in that folder is a table.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=dBASE IV;";
        }

        /// <summary>
        /// Replace Escape string for insert like statement
        /// </summary>
        /// <param name="str">escape character like apostrophes="'"</param>
        public string ReplaceEscape(string str)
        {
            // Doubles each apostrophe so the value fits inside a single-quoted SQL literal.
            // Example: it's becomes it''s.
            str = str.Replace("'", "''");

            return str;
        }

        private static string QuoteColumnName(string name)
        {
            // Doubles any closing bracket inside the name so the bracketed identifier stays
            // intact. Example: a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Posts opening balances. For each party and F_COMP, it sums BIL_TOT_AM minus F_PDAMT,
        /// F_LASPDAMT and F_DISC over the 'O' SBT rows. For each nonzero sum it saves a FAT entry
        /// dated one day before STDT, with the amount negated. Example: bill 1000, paid 300,
        /// discount 0 gives BAL 700 and AMOUNT -700. A null in any summed column makes BAL null,
        /// and Convert.ToDecimal then throws on DBNull.
        /// </summary>
        private void button81_Click(object sender, EventArgs e)
        {
            FAT fat = new FAT();
            DataTable dt = clsQueryClass.getDataTable("SELECT AMS_ID,SUM(BIL_TOT_AM-(F_PDAMT+F_LASPDAMT+F_DISC)) AS BAL,F_COMP FROM SBT WHERE F_BILLTYPE='O' GROUP BY AMS_ID,F_COMP");
            DataRow dr;
            decimal bal;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                bal = Convert.ToDecimal(dr["BAL"]);
                if (bal != 0)
                {
                    // The same FAT object is reused on every pass, so each field is set again
                    // before SaveFAT.
                    fat.F_DATE = clsStaticMember.STDT.AddDays(-1);
                    fat.A_CODE = Convert.ToInt32(dr["AMS_ID"]);
                    fat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
                    // Only the first character of F_COMP is kept. An empty F_COMP string throws
                    // here.
                    fat.F_COMP = dr["F_COMP"].ToString()[0];
                    fat.PARTICULAR = "";
                    fat.DBT_CDT = 'D';
                    fat.AMOUNT = -bal;
                    fat.SaveFAT();
                }
            }
            MessageBox.Show("Completed...");
        }

        /// <summary>
        /// ROW_NUMBER, partitioned by PMS_ID and ordered by F_RATE descending, numbers the highest
        /// rate 1, so each product keeps only its top SPT rate. That rate is then written to
        /// F_TRADE on every PPT row of the product.
        /// </summary>
        private void button82_Click(object sender, EventArgs e)
        {
            DataTable dt = clsQueryClass.getDataTable("SELECT PMS_ID,F_RATE FROM(SELECT PMS_ID,F_RATE, ROW_NUMBER() OVER (PARTITION BY PMS_ID ORDER BY F_RATE DESC) AS POS FROM SPT ) X WHERE X.POS=1");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                clsQueryClass.ExcuteQuery("UPDATE PPT SET F_TRADE='" + dt.Rows[i]["F_RATE"] + "' WHERE PMS_ID='" + dt.Rows[i]["PMS_ID"] + "'");
            }
            MessageBox.Show("OK");
        }

        /// <summary>
        /// Exports sales lines that have an SBT_ID and a six-character BILL_NO. Joining AMS_OLD and
        /// PMS_OLD puts the old party and product codes in place of the ids, and F_RECSTO is always
        /// 0.
        /// </summary>
        private void button83_Click(object sender, EventArgs e)
        {
            SaveFileDialog dig = new SaveFileDialog();
            dig.Filter = clsFileFilter.XmlFile;
            if (dig.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = clsQueryClass.getDataTable("SELECT SPT.F_DATE, SPT.BAT_NO, SPT.S_QNT, SPT.F_QNT, SPT.AMOUNT, SPT.F_DISC, SPT.F_DISC2, SPT.F_DISC3, SPT.F_RATE, SPT.F_MRP, SPT.F_SERIAL, SPT.F_STTYPE, SPT.CASH_CRDT, SPT.F_EXPDT,0 AS [F_RECSTO], SPT.F_WHATTODO, SPT.F_NETP, SPT.F_BILLTYPE, SPT.F_BOX, SPT.F_PTR, SPT.F_ACD, SPT.F_RCD, SPT.S_QNT1, SPT.F_HSN, SPT.F_CGSTRATE, SPT.F_CGSTAMT, SPT.F_CGST, SPT.F_SGSTRATE, SPT.F_SGSTAMT, SPT.F_SGST, SPT.F_IGSTRATE, SPT.F_IGSTAMT, SPT.F_IGST, SPT.F_CESSAMT, SPT.F_CESSRATE, SPT.BILL_NO, SPT.F_TOTCESS, AMS_OLD.AMS_CODE, PMS_OLD.PMS_CODE FROM AMS_OLD INNER JOIN SPT ON AMS_OLD.AMS_ID = SPT.AMS_ID INNER JOIN PMS_OLD ON SPT.PMS_ID = PMS_OLD.PMS_ID WHERE SBT_ID IS NOT NULL AND LEN(BILL_NO)=6");
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                ds.WriteXml(dig.FileName); //--- path include the filename & extenstion
                MessageBox.Show("Saved Successfully...");
            }
        }

        /// <summary>
        /// Sales-line import. Old codes are mapped back to current ids, and the columns are renamed
        /// to AMS_ID and PMS_ID to match SPT. A SqlCommandBuilder-backed adapter then inserts the
        /// rows. Every column in the XML must also exist in SPT, or the row indexer throws.
        /// </summary>
        private void button84_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            dig.Filter = clsFileFilter.XmlFile;
            if (dig.ShowDialog() == DialogResult.OK)
            {
                AMS_OLD ams = new AMS_OLD();
                DataTable dtAms = ams.SelectAllAMS_OLD();
                PMS_OLD pms = new PMS_OLD();
                DataTable dtPms = pms.SelectAllPMS_OLD();
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                ds.ReadXml(dig.FileName);
                dt = ds.Tables[0];
                DataRow dr;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    // The looked-up ids replace the codes in the same columns. When the file has
                    // no schema these columns are strings, and the values are converted when
                    // copied into the typed SPT row below.
                    dr["AMS_CODE"] = clsDbaseImportGetPartyId.getPartyId(dtAms, dr["AMS_CODE"].ToString());
                    dr["PMS_CODE"] = clsDbaseImportGetProductId.getProductId(dtPms, dr["PMS_CODE"].ToString());
                }

                dt.Columns["AMS_CODE"].ColumnName = "AMS_ID";
                dt.Columns["PMS_CODE"].ColumnName = "PMS_ID";
                SqlConnection con = clsConMgr.GetConnecion();
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM SPT", con);
                SqlCommandBuilder cb = new SqlCommandBuilder(da);
                DataTable dtSales = new DataTable();
                // Filling all of SPT gives dtSales the table's schema and lets the command builder
                // generate the INSERT command.
                da.Fill(dtSales);
                for (int ii = 0; ii < dt.Rows.Count; ii++)
                {
                    DataRow rw = dtSales.NewRow();
                    for (int jj = 0; jj < dt.Columns.Count; jj++)
                    {
                        rw[dt.Columns[jj].ToString()] = dt.Rows[ii][dt.Columns[jj].ToString()];
                    }
                    dtSales.Rows.Add(rw);
                }
                // Update sends only rows in the Added state, so only the new XML rows are inserted
                // and the rows loaded by Fill are left unchanged.
                da.Update(dtSales);
                MessageBox.Show("OK...");
            }
        }
    }
}
