/*
 * Turns a CSV file into an Excel file. clsCsvToDataTable parses the file into a table plus header,
 * footer and type lists. clsCsvToExcelExtension then lays out the header, the column captions, the
 * footer and the data in that call order before closing the workbook. Any exception is shown in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.Converter
{
    class clsCsvToExcel
    {

        internal void CsvToExcel(string csvName, string exclName)
        {
            try
            {
                clsCsvToDataTable csvObj = new clsCsvToDataTable();
                DataTable dtCsv = csvObj.Csv(csvName);

                List<string> hList = csvObj.hList;
                List<string> fList = csvObj.fList;
                List<string> tList = csvObj.tList;

                clsCsvToExcelExtension excelObj = new clsCsvToExcelExtension(exclName);
                excelObj.HeaderMakeDesign(hList, dtCsv.Columns.Count);
                excelObj.ColumnDesign(dtCsv, hList.Count);
                // The footer row comes from the counts; for example, 10 data rows and 4 header
                // lines give row 16.
                int dataLastRow = dtCsv.Rows.Count + hList.Count + 2;
                excelObj.FooterMakeDesign(fList, dtCsv.Columns.Count, dataLastRow);
                excelObj.WriteData(dtCsv, hList.Count, tList);
                excelObj.CloseExcl();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
