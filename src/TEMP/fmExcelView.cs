using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using GstBilling.AppClass;

namespace GstBilling.TEMP
{
    /// <summary>
    /// Third Party Data Import > E-commerce: the order sheet that an e-commerce site gives as an
    /// Excel workbook is opened and its first sheet shown, the first row as the column captions.
    /// </summary>
    public partial class fmExcelView : Form
    {
        public fmExcelView()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = clsFileFilter.ExcelFile;
            if (open.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = open.FileName;
                showFile();
            }
        }

        internal void showFile()
        {
            DataTable dt = new DataTable();
            using (XLWorkbook book = new XLWorkbook(txtFile.Text))
            {
                IXLRange range = book.Worksheet(1).RangeUsed();
                if (range != null)
                {
                    foreach (IXLCell cell in range.FirstRow().Cells())
                        dt.Columns.Add(cell.GetString());
                    foreach (IXLRangeRow row in range.RowsUsed().Skip(1))
                        dt.Rows.Add(row.Cells(1, dt.Columns.Count).Select(c => (object)c.GetString()).ToArray());
                }
            }
            gridMain.DataSource = dt;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
