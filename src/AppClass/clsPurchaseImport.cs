/*
 * Reads a comma-separated purchase file into a product DataTable of fixed shape and into an array
 * of head fields, guided by per-company settings fetched through PURIMPITEM. The first settings
 * row says whether the file starts with a column-name line, and gives the marker text for item and
 * head lines and the expiry date format. The settings rows also map a target column name (COL) to
 * a field position (INDX). Each import method reads the settings and the file again on its own,
 * with readFile doing the raw line reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using GstBilling.DbClass;
using System.Windows.Forms;

namespace GstBilling.AppClass
{
    class clsPurchaseImport
    {
        /// <summary>
        /// Holds the expiry date format from the DTFORMAT setting. It is set by
        /// readPurchaseImport_ProductDetail and read by getExpiry, so a 10-character expiry is
        /// parsed with the company's format only after the product import has loaded it. Being
        /// static, it is shared by all callers.
        /// </summary>
        static string expFormat  = "";

        /// <summary>
        /// Builds one output row per item line, numbering the rows from 1 in sl. Each target column
        /// is filled from the field at its configured position, or gets a default ("" for text, "0"
        /// for numbers) when no position above 0 is set.
        /// </summary>
        internal static DataTable readPurchaseImport_ProductDetail(string fileName, string company_code)
        {

            DataTable dt = new DataTable();
            DbClass.PURIMPITEM pur = new PURIMPITEM();
            pur.COMP_CODE = company_code;
            // The settings are read before the try block, so a company with no settings rows makes
            // Rows[0] throw to the caller instead of showing a message.
            DataTable dtGrid = pur.SelectAllPURIMPITEM_ByCompanyCode();
            DataRow drPur = dtGrid.Rows[0];
            bool isFileWithColName = Convert.ToBoolean(drPur["IS_FILE_WITH_COL_NM"]);
            expFormat = drPur["DTFORMAT"].ToString();

            try
            {
                // The output schema is fixed; lpname, lpck and pmsid are created but not filled by
                // this method, so they stay DBNull.
                dt.Columns.Add("sl", typeof(int));
                dt.Columns.Add("pcode", typeof(string));
                dt.Columns.Add("pname", typeof(string));
                dt.Columns.Add("pck", typeof(string));
                dt.Columns.Add("lpname", typeof(string));
                dt.Columns.Add("lpck", typeof(string));
                dt.Columns.Add("pmsid", typeof(int));
                dt.Columns.Add("batch", typeof(string));
                dt.Columns.Add("exp", typeof(string));
                dt.Columns.Add("trade", typeof(decimal));
                dt.Columns.Add("strate", typeof(decimal));
                dt.Columns.Add("mrp", typeof(decimal));
                dt.Columns.Add("qnt", typeof(decimal));
                dt.Columns.Add("deal", typeof(string));
                dt.Columns.Add("dis1", typeof(decimal));
                dt.Columns.Add("dis2", typeof(decimal));
                dt.Columns.Add("disamt", typeof(decimal));
                dt.Columns.Add("cgstRate", typeof(decimal));
                dt.Columns.Add("sgstRate", typeof(decimal));
                dt.Columns.Add("igstRate", typeof(decimal));
                dt.Columns.Add("hsn", typeof(string));

                string[] productlines = readFile(fileName);
                string[] productCols;
                DataRow drDT;
                int sl = 0;
                int indx = 0;

                // Without a column-name line, item lines are those whose first field equals
                // ITEM_CHAR; lines with any other first field, such as head lines, are skipped.
                if (!isFileWithColName)
                {
                    for (int i = 0; i < productlines.Length; i++)
                    {
                        productCols = productlines[i].Split(',');
                        if (productCols[0] == drPur["ITEM_CHAR"].ToString())
                        {
                            sl++;
                            drDT = dt.NewRow();
                            drDT["sl"] = sl;
                            // getIndexValueOfColumn returns 0 for an unknown column and -1 for a
                            // null INDX, so only a position above 0 is used and field 0 is never
                            // mapped. A position beyond the line's field count throws
                            // IndexOutOfRangeException.
                            indx = getIndexValueOfColumn(dtGrid, "pcode");
                            if (indx > 0)
                            { drDT["pcode"] = productCols[indx]; }
                            else
                            { drDT["pcode"] = ""; }

                            indx = getIndexValueOfColumn(dtGrid, "pname");
                            if (indx > 0)
                            { drDT["pname"] = productCols[indx]; }
                            else
                            { drDT["pname"] = ""; }
                            indx = getIndexValueOfColumn(dtGrid, "pck");
                            if (indx > 0)
                            { drDT["pck"] = productCols[indx]; }
                            else
                            { drDT["pck"] = ""; }
                            indx = getIndexValueOfColumn(dtGrid, "batch");
                            if (indx > 0)
                            { drDT["batch"] = productCols[indx]; }
                            else
                            { drDT["batch"] = ""; }
                            // getExpiry turns expiry text into MM/yy where its length allows, e.g.
                            // "01032025" becomes "03/25".
                            indx = getIndexValueOfColumn(dtGrid, "exp");
                            if (indx > 0)
                            {
                                string expStr = productCols[indx];
                                drDT["exp"] = getExpiry(expStr);
                            }
                            else
                            { drDT["exp"] = ""; }
                            // Assigning text to a decimal column makes the DataRow convert it.
                            // Text that cannot convert throws, which ends the whole import at the
                            // catch below with only the earlier rows kept.
                            indx = getIndexValueOfColumn(dtGrid, "trade");
                            if (indx > 0)
                            { drDT["trade"] = productCols[indx]; }
                            else { drDT["trade"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "strate");
                            if (indx > 0)
                            { drDT["strate"] = productCols[indx]; }
                            else { drDT["strate"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "mrp");
                            if (indx > 0)
                            { drDT["mrp"] = productCols[indx]; }
                            else { drDT["mrp"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "qnt");
                            if (indx > 0)
                            { drDT["qnt"] = productCols[indx]; }
                            else { drDT["qnt"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "deal");
                            if (indx > 0)
                            { drDT["deal"] = productCols[indx]; }
                            else { drDT["deal"] = "0"; }
                            // An empty discount field is stored as "0", so it is not handed to the
                            // decimal conversion as empty text.
                            indx = getIndexValueOfColumn(dtGrid, "dis1");
                            if (indx > 0)
                            { drDT["dis1"] = productCols[indx].ToString()==""?"0": productCols[indx]; }
                            else { drDT["dis1"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "dis2");
                            if (indx > 0)
                            { drDT["dis2"] = productCols[indx].ToString() == "" ? "0" : productCols[indx]; }
                            else { drDT["dis2"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "disamt");
                            if (indx > 0)
                            { drDT["disamt"] = productCols[indx].ToString() == "" ? "0" : productCols[indx]; }
                            else { drDT["disamt"] = "0"; }
                            // A percent sign becomes a space and is trimmed away, so "9%" or "9 %"
                            // stores 9.
                            indx = getIndexValueOfColumn(dtGrid, "cgstRate");
                            if (indx > 0)
                            { drDT["cgstRate"] = productCols[indx].ToString()==""?"0":productCols[indx].Replace('%',' ').Trim(); }
                            else { drDT["cgstRate"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "sgstRate");
                            if (indx > 0)
                            { drDT["sgstRate"] = productCols[indx].ToString() == "" ? "0" : productCols[indx].Replace('%', ' ').Trim(); }
                            else { drDT["sgstRate"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "igstRate");
                            if (indx > 0)
                            { drDT["igstRate"] = productCols[indx].ToString() == "" ? "0" : productCols[indx].Replace('%', ' ').Trim(); }
                            else { drDT["igstRate"] = "0"; }

                            // HSN codes are cut to their first 8 characters, e.g. "3004901234"
                            // becomes "30049012".
                            indx = getIndexValueOfColumn(dtGrid, "hsn");
                            if (indx > 0)
                            {
                                string hsn=productCols[indx];
                                if (hsn.Length > 8)
                                { drDT["hsn"] = hsn.Substring(0, 8); }
                                else { drDT["hsn"] = productCols[indx]; }
                            }
                            else
                            { drDT["hsn"] = ""; }
                            dt.Rows.Add(drDT);
                        }
                    }
                }
                else
                {
                    // With a column-name line, the first line is skipped and only lines with at
                    // least 50 comma-separated fields become rows; shorter lines, blank ones
                    // included, are ignored. Columns are then mapped as in the branch above.
                    for (int i = 1; i < productlines.Length; i++)
                    {
                        productCols = productlines[i].Split(',');
                        if (productCols.Length >= 50)
                        {
                            sl++;
                            drDT = dt.NewRow();
                            drDT["sl"] = sl;
                            indx = getIndexValueOfColumn(dtGrid, "pcode");
                            if (indx > 0)
                            { drDT["pcode"] = productCols[indx]; }
                            else
                            { drDT["pcode"] = ""; }

                            indx = getIndexValueOfColumn(dtGrid, "pname");
                            if (indx > 0)
                            { drDT["pname"] = productCols[indx]; }
                            else
                            { drDT["pname"] = ""; }
                            indx = getIndexValueOfColumn(dtGrid, "pck");
                            if (indx > 0)
                            { drDT["pck"] = productCols[indx]; }
                            else
                            { drDT["pck"] = ""; }
                            indx = getIndexValueOfColumn(dtGrid, "batch");
                            if (indx > 0)
                            { drDT["batch"] = productCols[indx]; }
                            else
                            { drDT["batch"] = ""; }
                            indx = getIndexValueOfColumn(dtGrid, "exp");
                            if (indx > 0)
                            {
                                string expStr = productCols[indx];
                                drDT["exp"] = getExpiry(expStr);
                            }
                            else
                            { drDT["exp"] = ""; }
                            indx = getIndexValueOfColumn(dtGrid, "trade");
                            if (indx > 0)
                            { drDT["trade"] = productCols[indx]; }
                            else { drDT["trade"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "strate");
                            if (indx > 0)
                            { drDT["strate"] = productCols[indx]; }
                            else { drDT["strate"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "mrp");
                            if (indx > 0)
                            { drDT["mrp"] = productCols[indx]; }
                            else { drDT["mrp"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "qnt");
                            if (indx > 0)
                            { drDT["qnt"] = productCols[indx]; }
                            else { drDT["qnt"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "deal");
                            if (indx > 0)
                            { drDT["deal"] = productCols[indx]; }
                            else { drDT["deal"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "dis1");
                            if (indx > 0)
                            { drDT["dis1"] = productCols[indx].ToString() == "" ? "0" : productCols[indx]; }
                            else { drDT["dis1"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "dis2");
                            if (indx > 0)
                            { drDT["dis2"] = productCols[indx].ToString() == "" ? "0" : productCols[indx]; }
                            else { drDT["dis2"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "disamt");
                            if (indx > 0)
                            { drDT["disamt"] = productCols[indx].ToString() == "" ? "0" : productCols[indx]; }
                            else { drDT["disamt"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "cgstRate");
                            if (indx > 0)
                            { drDT["cgstRate"] = productCols[indx].ToString() == "" ? "0" : productCols[indx].Replace('%', ' ').Trim(); }
                            else { drDT["cgstRate"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "sgstRate");
                            if (indx > 0)
                            { drDT["sgstRate"] = productCols[indx].ToString() == "" ? "0" : productCols[indx].Replace('%', ' ').Trim(); }
                            else { drDT["sgstRate"] = "0"; }
                            indx = getIndexValueOfColumn(dtGrid, "igstRate");
                            if (indx > 0)
                            { drDT["igstRate"] = productCols[indx].ToString() == "" ? "0" : productCols[indx].Replace('%', ' ').Trim(); }
                            else { drDT["igstRate"] = "0"; }

                            indx = getIndexValueOfColumn(dtGrid, "hsn");
                            if (indx > 0)
                            {
                                string hsn = productCols[indx];
                                if (hsn.Length > 8)
                                { drDT["hsn"] = hsn.Substring(0, 8); }
                                else { drDT["hsn"] = productCols[indx]; }
                            }
                            else
                            { drDT["hsn"] = ""; }
                            dt.Rows.Add(drDT);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or converting shows the exception text, and the method
                // returns the rows built so far.
                MessageBox.Show(ex.ToString());
            }

            return dt;
        }

        /// head detail import
        internal static string[] readPurchaseImport_HeadDetail(string fileName,string company_code)
        {
            // Returns the fields of the head line. When the file has a column-name line this is
            // the second file line; otherwise it is the first line whose first field equals
            // HEAD_CHAR.
            DbClass.PURIMPITEM pur = new PURIMPITEM();
            pur.COMP_CODE = company_code;
            DataTable dtGrid = pur.SelectAllPURIMPITEM_ByCompanyCode();
            // As in the product import, an empty settings table throws here, outside the try
            // block.
            DataRow drPur = dtGrid.Rows[0];

            string[] headCols = null;
            try
            {
                string[] headlines = readFile(fileName);
                
                if (Convert.ToBoolean(drPur["IS_FILE_WITH_COL_NM"]))
                {
                    // A file holding only the column-name line, or no lines at all, leaves the
                    // result null.
                    if (headlines.Length > 1)
                    {
                        headCols = headlines[1].Split(',');
                    }
                }
                else
                {
                    // headCols is overwritten on every pass, so when no line matches, the fields
                    // of the last line are returned; an empty file returns null.
                    for (int i = 0; i < headlines.Length; i++)
                    {
                        headCols = headlines[i].Split(',');
                        if (headCols[0] == drPur["HEAD_CHAR"].ToString())
                        {

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // Null is also returned when readFile throws, after the message is shown.
            return headCols;
        }

        /// <summary>
        /// Scans the settings rows for the first whose COL equals colName exactly, case included.
        /// Returns its INDX, or -1 when INDX is null, or 0 when no row matches; callers treat
        /// anything not above 0 as unmapped.
        /// </summary>
        private static int getIndexValueOfColumn(DataTable dt,string colName)
        {
            int indx = 0;

            foreach (DataRow dr in dt.Rows)
            {
                if (dr["COL"].ToString() == colName)
                {
                    indx = dr["INDX"] == DBNull.Value ? -1 : Convert.ToInt32(dr["INDX"]);
                    break;
                }
            }

            return indx;
        }

        /// <summary>
        /// Returns the first settings row for the company, the same row both import methods use;
        /// with no rows, Rows[0] throws.
        /// </summary>
        internal static DataRow getHeadSetting(string company_code)
        {
       
            DbClass.PURIMPITEM pur = new PURIMPITEM();
            pur.COMP_CODE = company_code;
            DataTable dt = pur.SelectAllPURIMPITEM_ByCompanyCode();
            return dt.Rows[0];
        }


        /// <summary>
        /// Turns an expiry field into MM/yy text. The value is trimmed, a 7-character value gets a
        /// leading zero (e.g. "1032025" to "01032025"), and a value over 10 characters is shortened
        /// through clsStringFormating.removeIfMoreThanLength.
        /// </summary>
        private static string getExpiry(string expStr)
        {
            expStr = expStr.Trim();
            if(expStr.Length==7)
            { expStr = "0" + expStr; }

            if (expStr.Length > 10)
            {
                expStr = clsStringFormating.removeIfMoreThanLength(expStr, 10, "L");
            }

            
            // An 8-character value is read by position, with characters 3–4 as the month and 7–8
            // as the year, so "01032025" returns "03/25" with no date parsing.
            if (expStr.Length == 8)
            {
                return expStr.Substring(2, 2) +
                    "/" + expStr.Substring(6, 2);
            }
            else if(expStr.Length == 10)
            {
               // A 10-character value is parsed with expFormat and formatted as MM/yy; any other
               // length is returned unchanged, e.g. "03/25" stays as is.
               return clsDate.getDateFormStr_ByFormat(expStr,expFormat).ToString("MM/yy");
            }
           else { return expStr; }
        }


        /// <summary>
        /// Reads every line of the file, blank ones included, into an array. FileShare.ReadWrite
        /// lets the file be opened while another program still has it open for writing, and
        /// disposing the StreamReader also closes the FileStream. A missing file throws to the
        /// caller, whose catch shows it.
        /// </summary>
        private static string[] readFile(string fileName)
        {
            List<string> lines = new List<string>();
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using (StreamReader sr = new StreamReader(fs))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }

            return lines.ToArray();
        }
    }
}
