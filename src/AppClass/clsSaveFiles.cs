/*
 * Writes report text as UTF-16 to a temporary file in the application data folder, .PRN for PDF
 * and .CSV for Excel, then passes that file and the target name to the matching converter.
 */
using GstBilling.Converter;
using System;
using System.Text;

namespace GstBilling.AppClass
{
    class clsSaveFiles
    {
        internal static void savePdf(StringBuilder sb, string fileName)
        {
            // A new GUID per call gives each export its own temporary file, so repeated exports do
            // not overwrite one another.
            string csvFilePath = clsPath.appDataFolder + "\\" + Guid.NewGuid().ToString() + ".PRN";
            System.IO.File.WriteAllText(csvFilePath, sb.ToString(), System.Text.Encoding.Unicode);
            clsPrnToPdf c = new clsPrnToPdf();
            c.startConvert(csvFilePath, fileName);
        }

        internal static void saveExcel(StringBuilder sb, string fileName)
        {
            string csvFilePath = clsPath.appDataFolder + "\\" + Guid.NewGuid().ToString() + ".CSV";
            System.IO.File.WriteAllText(csvFilePath, sb.ToString(), System.Text.Encoding.Unicode);
            clsCsvToExcel c = new clsCsvToExcel();
            c.CsvToExcel(csvFilePath, fileName);

        }
    }
}
