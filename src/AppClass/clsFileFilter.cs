/*
 * Holds file-dialog filter strings in the Windows Forms "Description|pattern" form, ready to
 * assign to a dialog's Filter property.
 */
namespace GstBilling.AppClass
{
    class clsFileFilter
    {
        /// <summary>
        /// Static but not readonly, so any code can reassign these shared values.
        /// </summary>
        static internal string ExcelFile = "Excel Files|*.xlsx";
        static internal string PdfFile = "PDF Files|*.pdf";
        static internal string JsonFile = "JSON Files|*.json";
        static internal string CsvFile = "CSV Files|*.csv";
        static internal string XmlFile = "XML Files|*.xml";
        static internal string JpgJpegFile = "Image File |*.JPG;*.JPEG";
        static internal string DatabaseBackupFile = "Database Backup Files|*.BAK";
        static internal string TextFile = "Text Files|*.txt";
    }
}
