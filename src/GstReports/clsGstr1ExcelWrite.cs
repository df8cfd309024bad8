using System.Windows.Forms;
using GstBilling.AppClass;
using Excel = Microsoft.Office.Interop.Excel;

namespace GstBilling.GstReports
{
    /// <summary>
    /// The GSTR-1 counterpart of clsGstr2ExcelWrite: the ticked sections' grid rows written into
    /// their sheets of a copy of the blank GSTR-1 workbook, saved back over that copy.
    /// </summary>
    class clsGstr1ExcelWrite
    {
        private Excel.Application xlApp;
        private Excel.Workbook xlWorkBook;

        private string xlFile;

        public clsGstr1ExcelWrite(string _xlFlie)
        {
            this.xlFile = _xlFlie;
        }

        /// <summary>
        /// The sheets stand where clsGstr2ExcelWrite's csvFileArr puts them: b2b 2, b2cs 6, cdnr 8,
        /// cdnur 10, exemp 18, hsn 19, docs 20. Given gridHsnB2c (version 3.2.2), gridHsn holds the
        /// tax invoices' HSN summary for hsn(b2b) at 19, and gridHsnB2c goes to hsn(b2c) at 21.
        /// </summary>
        public void invoke(DataGridView gridB2B, DataGridView gridB2CS, DataGridView gridCDNR, DataGridView gridCDNUR, DataGridView gridExemp, DataGridView gridHsn, DataGridView gridDoc, DataGridView gridHsnB2c)
        {
            xlApp = new Excel.ApplicationClass();
            xlWorkBook = xlApp.Workbooks.Open(xlFile, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
            writeToSheet(clsGstReportStaticMember.IsB2b_GSTR1_EXL, gridB2B, 2);
            writeToSheet(clsGstReportStaticMember.IsB2cs_GSTR1_EXL, gridB2CS, 6);
            writeToSheet(clsGstReportStaticMember.IsCdnr_GSTR1_EXL, gridCDNR, 8);
            writeToSheet(clsGstReportStaticMember.IsCdnur_GSTR1_EXL, gridCDNUR, 10);
            writeToSheet(clsGstReportStaticMember.IsExemp_GSTR1_EXL, gridExemp, 18);
            writeToSheet(gridHsnB2c == null ? clsGstReportStaticMember.IsHsn_GSTR1_EXL : clsGstReportStaticMember.IsHsn_GSTR1_EXL_B2B, gridHsn, 19);
            writeToSheet(clsGstReportStaticMember.IsDocs_GSTR1_EXL, gridDoc, 20);
            if (gridHsnB2c != null)
            {
                writeToSheet(clsGstReportStaticMember.IsHsn_GSTR1_EXL_B2C, gridHsnB2c, 21);
            }
            xlApp.ActiveWorkbook.SaveCopyAs(xlFile);
            xlApp.ActiveWorkbook.Saved = true;
            xlApp.Quit();
        }

        /// <summary>
        /// A ticked grid's rows from row 5, below the workbook's header rows.
        /// </summary>
        private void writeToSheet(bool isTicked, DataGridView grid, int sheetNo)
        {
            if (isTicked && grid.Rows.Count > 0)
            {
                Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(sheetNo);
                Excel.Range RS = xlWorkSheet.Cells[5, 1];
                Excel.Range RE = xlWorkSheet.Cells[grid.Rows.Count + 4, grid.Columns.Count];
                xlWorkSheet.get_Range(RS, RE).Value2 = clsDataTableWork.getObjectArrayFromGrid(grid);
            }
        }
    }
}
