/*
 * Fills an Excel GSTR-2 template from arrays through Office interop and saves the result over the
 * same file path. invoke opens the workbook, then writes each array that has rows to a fixed sheet
 * index. The B2B, EXEMP and HSN arrays are written only when their flag in
 * clsGstReportStaticMember is set. The dtData field hands the current array from invoke to
 * writeToSheet, and SaveExcel then writes the file and quits Excel.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace GstBilling.GstReports.Gstr2
{
    class clsGstr2ExcelWrite
    {
        private Excel.Application xlApp;
        private Excel.Workbook xlWorkBook;
        private Excel.Worksheet xlWorkSheet;

        private string[,] csvFileArr;

        private string xlFile;
        private object dtData;
      
        public clsGstr2ExcelWrite(string _xlFlie)
        {
            this.xlFile = _xlFlie;


            csvFileArr = new string[,] { {"b2b","2"}   ,
			{"b2ba","3"}   ,
			{"b2cl","4"}   ,
			{"b2cla","5"}  ,
			{"b2cs","6"}   ,
			{"b2csa","7"}  ,
			{"cdnr","8"}   ,
			{"cdnra","9"}  ,
			{"cdnur","10"} ,
			{"cdnura","11"},
			{"exp","12"}   ,
			{"expa","13"}  ,
			{"at","14"}    ,
			{"ata","15"}   ,
			{"atadj","16"} ,
			{"atadja","17"},
			{"exemp","18"} ,
			{"hsn","19"}   ,
			{"docs","20" }
			};
        }

        /// <summary>
        /// The sheet positions used are B2B 2, B2BUR 3, EXEMP 10 and HSN 12. Each argument is cast
        /// to Array and measured with GetLength(0) and GetLength(1), so it is expected to be
        /// two-dimensional.
        /// </summary>
        public void invoke(object lB2B, object lB2BUR, object lEXEMP, object lHSN)
        {

            OpenExelFile();

            if (clsGstReportStaticMember.IsB2b_GSTR2_EXL && ((Array)lB2B).GetLength(0) > 0)
            {
                dtData = lB2B;
                writeToSheet(2);
            }
            // Unlike the other three arrays, B2BUR has no flag and is written whenever it has
            // rows.
            if (((Array)lB2BUR).GetLength(0) > 0)
            {
                dtData = lB2BUR;
                writeToSheet(3);
            }
            if (clsGstReportStaticMember.IsExemp_GSTR2_EXL && ((Array)lEXEMP).GetLength(0) > 0)
            {
                dtData = lEXEMP;
                writeToSheet(10);
            }
            if (clsGstReportStaticMember.IsHsn_GSTR2_EXL && ((Array)lHSN).GetLength(0) > 0)
            {
                dtData = lHSN;
                writeToSheet(12);
            }



            SaveExcel();


        }

        private void writeToSheet(int sheetNo)
        {
            // Any error while writing one sheet is swallowed, so the other sheets are still
            // written and the file is still saved.
            try
            {
                OpenExelSheet(sheetNo);


                if (sheetNo <= 20)
                {
                    // The block starts at row 5, column 1, and matches the array's size: 3 rows by
                    // 4 columns fills A5 to D7. Value2 writes the whole array in one assignment.
                    int rowsCount = ((Array)dtData).GetLength(0);
                    int colsCount = ((Array)dtData).GetLength(1);

                    Excel.Range RS = xlWorkSheet.Cells[5, 1];
                    Excel.Range RE = xlWorkSheet.Cells[rowsCount + 4, colsCount];
                    Excel.Range range = xlWorkSheet.get_Range(RS, RE);
                    range.Value2 = dtData;
                }
                else if (sheetNo == 10 )
                {
                    //this is one dims array
                    int rowsCount = ((Array)dtData).Length;
                    int colsCount = ((Array)dtData).Rank;
                    Excel.Range RS = xlWorkSheet.Cells[5, 2];
                    Excel.Range RE = xlWorkSheet.Cells[rowsCount+4, colsCount];
                    Excel.Range range = xlWorkSheet.get_Range(RS, RE);
                    range.Value2= dtData ;
                }


               
            }
            catch (Exception)
            {
            }
        }
      
        private void OpenExelFile()
        {

            xlApp = new Excel.ApplicationClass();
            // The third argument opens the workbook read-only, which is why SaveExcel writes the
            // output with SaveCopyAs rather than Save.
            xlWorkBook = xlApp.Workbooks.Open(xlFile, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

            
       
        }

        private void OpenExelSheet(int sheet)
        {
            // With an integer, get_Item picks a worksheet by its 1-based position in the workbook,
            // not by its name.
            xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(sheet);
            
        }
     

        private void SaveExcel()
        {
            try
            {             
            // The copy is written to the path the workbook was read from. Setting Saved to true
            // lets Quit close Excel without asking to save.
            xlApp.ActiveWorkbook.SaveCopyAs(xlFile);
            xlApp.ActiveWorkbook.Saved = true;
            
            xlApp.Quit();

            
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

          


        }

  
    }
}
