using System;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Amount and profit of the bill being made, by GST rate, from the items of the sale grid
    /// (dtMain); Escape hides it.
    /// </summary>
    public partial class ucSaleProfitTotal : UserControl
    {
        public ucSaleProfitTotal()
        {
            InitializeComponent();
        }
        internal bool IsIgst;
        internal DataTable dtMain;

        /// <summary>
        /// Sums the amount and profit of the items at each GST rate (IGST, or CGST plus SGST),
        /// with a total row.
        /// </summary>
        internal void fillDetails()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("GST %", typeof(decimal));
            dt.Columns.Add("Amount", typeof(decimal));
            dt.Columns.Add("Profit", typeof(decimal));
            foreach (DataRow dr in dtMain.Rows)
            {
                if (dr["pname"] == DBNull.Value || dr["pname"].ToString() == "")
                {
                    continue;
                }
                decimal rate = IsIgst ? toDec(dr["igst"]) : toDec(dr["cgst"]) + toDec(dr["sgst"]);
                DataRow[] found = dt.Select("[GST %]=" + rate.ToString(System.Globalization.CultureInfo.InvariantCulture));
                DataRow r = found.Length > 0 ? found[0] : dt.Rows.Add(rate, 0m, 0m);
                r["Amount"] = (decimal)r["Amount"] + toDec(dr["amt"]);
                r["Profit"] = (decimal)r["Profit"] + toDec(dr["profit"]);
            }
            dt.DefaultView.Sort = "[GST %]";
            dt = dt.DefaultView.ToTable();
            gridMainProfitDetail.DataSource = dt;
            decimal amt = 0, profit = 0;
            foreach (DataRow r in dt.Rows)
            {
                amt += (decimal)r["Amount"];
                profit += (decimal)r["Profit"];
            }
            lblTotal.Text = "Total Amount: " + amt.ToString("0.00") + "     Total Profit: " + profit.ToString("0.00");
        }

        private decimal toDec(object val)
        {
            decimal d;
            return val != null && decimal.TryParse(val.ToString(), out d) ? d : 0;
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }
    }
}
