// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel): no registry serves it and
// Excel can't run here. Only the types and members that the program calls. The cells are kept in
// memory in a ClosedXML workbook, which reads the .xlsx file on Open (or starts empty on Add) and
// writes it on SaveCopyAs.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlWindows = 2
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        public Workbook ActiveWorkbook { get; internal set; }

        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application application;
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook book = new Workbook(new XLWorkbook(Filename));
            books.Add(book);
            application.ActiveWorkbook = book;
            return book;
        }

        // A new workbook of one sheet, as Excel makes it.
        public Workbook Add(object Template)
        {
            XLWorkbook xl = new XLWorkbook();
            xl.Worksheets.Add("Sheet1");
            Workbook book = new Workbook(xl);
            books.Add(book);
            application.ActiveWorkbook = book;
            return book;
        }

        internal void CloseAll()
        {
            foreach (Workbook book in books)
            {
                book.Book.Dispose();
            }
            books.Clear();
            application.ActiveWorkbook = null;
        }
    }

    public class Workbook
    {
        internal Workbook(XLWorkbook book)
        {
            Book = book;
            Worksheets = new Sheets(book);
        }

        internal XLWorkbook Book { get; private set; }

        public Sheets Worksheets { get; private set; }

        public bool Saved { get; set; }

        public void SaveCopyAs(object Filename)
        {
            Book.SaveAs((string)Filename);
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        // Index is the 1-based position of the sheet in the workbook.
        public object get_Item(object Index)
        {
            return new Worksheet(book.Worksheet(Convert.ToInt32(Index)));
        }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        // All the cells of the sheet; Cells[row, column] is the one cell there.
        public Range Cells
        {
            get { return new Range(sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        // The block from the top-left cell of Cell1 to the bottom-right cell of Cell2.
        public Range get_Range(object Cell1, object Cell2)
        {
            Range first = (Range)Cell1;
            Range last = (Range)Cell2;
            return new Range(sheet, first.Row, first.Column, last.LastRow, last.LastColumn);
        }
    }

    public class Range
    {
        private readonly IXLWorksheet sheet;

        internal Range(IXLWorksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        internal int Row { get; private set; }

        internal int Column { get; private set; }

        internal int LastRow { get; private set; }

        internal int LastColumn { get; private set; }

        // The cell at the 1-based row and column counted from this range's top-left cell.
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1;
                int c = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        // A two-dimensional array fills the block cell by cell (cells past its ends get #N/A, as
        // in Excel); any other value goes into every cell.
        public object Value2
        {
            set
            {
                Array values = value as Array;
                for (int r = Row; r <= LastRow; r++)
                {
                    for (int c = Column; c <= LastColumn; c++)
                    {
                        object cellValue = value;
                        if (values != null && values.Rank == 2)
                        {
                            int i = values.GetLowerBound(0) + r - Row;
                            int j = values.GetLowerBound(1) + c - Column;
                            cellValue = i <= values.GetUpperBound(0) && j <= values.GetUpperBound(1) ? values.GetValue(i, j) : "#N/A";
                        }
                        sheet.Cell(r, c).Value = cellValue == null || cellValue is DBNull ? "" : cellValue;
                    }
                }
            }
        }
    }
}
