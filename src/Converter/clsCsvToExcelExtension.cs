using System.Collections.Generic;
using System.Data;
using ClosedXML.Excel;

namespace GstBilling.Converter
{
    /// <summary>
    /// Writes the sheet that clsCsvToExcel lays out: header lines, one caption row, the data rows
    /// and the footer lines, then saves the .xlsx file (through ClosedXML). Text is set as text
    /// (SetValue), so ClosedXML does not read "8-15" or "03/27" as a date; the CSV's leading
    /// apostrophe, which marks text for Excel, is left out.
    /// </summary>
    class clsCsvToExcelExtension
    {
        XLWorkbook book = new XLWorkbook();
        IXLWorksheet sheet;
        string fileName;

        internal clsCsvToExcelExtension(string exclName)
        {
            fileName = exclName;
            sheet = book.Worksheets.Add("Sheet1");
        }

        internal void HeaderMakeDesign(List<string> hList, int colCount)
        {
            for (int i = 0; i < hList.Count; i++)
            {
                sheet.Cell(i + 1, 1).SetValue(hList[i]);
                if (colCount > 1)
                {
                    sheet.Range(i + 1, 1, i + 1, colCount).Merge();
                }
                sheet.Cell(i + 1, 1).Style.Font.Bold = true;
                sheet.Cell(i + 1, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            }
        }

        internal void ColumnDesign(DataTable dt, int headerCount)
        {
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                sheet.Cell(headerCount + 1, c + 1).SetValue(dt.Columns[c].ColumnName);
                sheet.Cell(headerCount + 1, c + 1).Style.Font.Bold = true;
            }
        }

        internal void FooterMakeDesign(List<string> fList, int colCount, int dataLastRow)
        {
            for (int i = 0; i < fList.Count; i++)
            {
                sheet.Cell(dataLastRow + i, 1).SetValue(fList[i]);
                sheet.Cell(dataLastRow + i, 1).Style.Font.Bold = true;
            }
        }

        internal void WriteData(DataTable dt, int headerCount, List<string> tList)
        {
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    object value = dt.Rows[r][c];
                    IXLCell cell = sheet.Cell(headerCount + 2 + r, c + 1);
                    string type = c < tList.Count ? tList[c].Trim() : "C";
                    decimal number;
                    if (type.StartsWith("N") && decimal.TryParse(value.ToString(), out number))
                    {
                        cell.Value = number;
                        cell.Style.NumberFormat.Format = type == "N0" ? "0" : "0." + "".PadLeft(type.Length > 1 ? int.Parse(type.Substring(1)) : 2, '0');
                    }
                    else
                    {
                        // A leading apostrophe marks the text as text, as Excel takes it, and is not shown.
                        string text = System.Convert.ToString(value);
                        cell.SetValue(value is System.DateTime ? value : text.StartsWith("'") ? text.Substring(1) : text);
                    }
                }
            }
        }

        internal void CloseExcl()
        {
            sheet.Columns().AdjustToContents();
            // Written under the name given, whatever its extension, as Excel's SaveAs does (List Of
            // Account asks for .xml); ClosedXML's SaveAs of a file name takes .xlsx and the like only.
            using (System.IO.FileStream stream = System.IO.File.Create(fileName))
            {
                book.SaveAs(stream);
            }
            book.Dispose();
        }
    }
}
