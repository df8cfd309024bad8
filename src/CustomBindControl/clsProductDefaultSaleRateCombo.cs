/*
 * Builds a fixed three-row TXT/ID table of sale-rate choices (Trade 1, Distribution Rate 2, M.R.P.
 * 3) and binds it to a combo box, which shows TXT and returns ID as the selected value.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace GstBilling.CustomBindControl
{
    class clsProductDefaultSaleRateCombo
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dt = getSaleRateDatatable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
        /// <summary>
        /// A new table is built on each call, so one combo's data never affects another's.
        /// </summary>
        public DataTable getSaleRateDatatable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(String));
            dt.Columns.Add("ID", typeof(Int32));
            DataRow dr = dt.NewRow();
            dr[0] = "Trade";
            dr[1] = 1;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Distribution Rate";
            dr[1] = 2;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "M.R.P.";
            dr[1] = 3;
            dt.Rows.Add(dr);
            
            return dt;
        
        }
    }
}
