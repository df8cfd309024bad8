using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;

namespace GstBilling.Reports
{
    /// <summary>
    /// The Particular, Debit and Credit grid of the sundry debtors' and creditors' lists and of the
    /// trial balances: a negative balance on the debit side and a positive one on the credit side.
    /// </summary>
    static class clsDebitCreditList
    {
        internal static void gridColumn(DataGridView gridMain)
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["particular"].Width = 650;
            gridMain.Columns["db"].Width = 140;
            gridMain.Columns["cr"].Width = 140;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// The parties of the group with the GL code (fmSundryDebitorList, fmSundryCreditorList), as on
        /// the date (asOnDate) or at the opening of the year.
        /// </summary>
        internal static void fillGrid(DataGridView gridMain, DbClass.FAT objFat, int glCode, char? F_STTYPE, bool asOnDate, System.DateTime date)
        {
            gridMain.Rows.Clear();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_COMP = F_STTYPE;
            objFat.BAL_ID = clsStaticMember.getBalIdByGlCode(glCode);
            objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";
            DataTable dt;
            if (asOnDate)
            {
                objFat.F_DATE = date;
                dt = objFat.getSundryDebtorsList_AsOnDate();
            }
            else
            {
                objFat.F_DATE = clsStaticMember.STDT;
                dt = objFat.getSundryDebtorsList_Opeing();
            }
            foreach (DataRow dr in dt.Rows)
            {
                addRow(gridMain, dr["ADR"].ToString(), System.Convert.ToDecimal(dr["AMOUNT"]));
            }
        }

        internal static void addRow(DataGridView gridMain, string particular, decimal amount)
        {
            if (amount == 0)
            {
                return;
            }
            gridMain.Rows.Add();
            DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
            row.Cells["sl"].Value = gridMain.Rows.Count;
            row.Cells["particular"].Value = particular;
            if (amount < 0)
            {
                row.Cells["db"].Value = (-amount).ToString("0.00");
            }
            else
            {
                row.Cells["cr"].Value = amount.ToString("0.00");
            }
        }
    }
}
