/*
 * Supplies a two-row table, Net Rate and Trade, whose display text and value are the same string,
 * and binds it to a combo box.
 */
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsNetRateTradeCombo
    {

        internal void fillCmb(ComboBox cmb)
        {
            DataTable dtCombo = getTable();
            cmb.DataSource = dtCombo;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        /// <summary>
        /// A new table is built on every call, so each combo gets rows of its own.
        /// </summary>
        internal DataTable getTable()
        {
            DataTable dtCombo = new DataTable();
            dtCombo.Columns.Add("TXT", typeof(string));
            dtCombo.Columns.Add("ID", typeof(string));
            DataRow dr = dtCombo.NewRow();
            dr[0] = "Net Rate";
            dr[1] = "Net Rate";
            dtCombo.Rows.Add(dr);
            dr = dtCombo.NewRow();
            dr[0] = "Trade";
            dr[1] = "Trade";
            dtCombo.Rows.Add(dr);
            return dtCombo;
        }
    }
}
