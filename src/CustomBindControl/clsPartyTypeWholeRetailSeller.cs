/*
 * Binds a combo box to a fixed in-memory table of three party types, showing "Whole Seller",
 * "Retailer" or "Both" while SelectedValue yields the single-letter code W, R or B.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
	class clsPartyTypeWholeRetailSeller
	{
		public void fillCombo(ComboBox cmb)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("TXT", typeof(string));
			dt.Columns.Add("ID", typeof(string));
			DataRow dr = dt.NewRow();
			dr[0] = "Whole Seller";
			dr[1] = "W";
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr[0] = "Retailer";
			dr[1] = "R";
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr[0] = "Both";
			dr[1] = "B";
			dt.Rows.Add(dr);
			cmb.DataSource = dt;
			cmb.DisplayMember = "TXT";
			cmb.ValueMember = "ID";
		}
	}
}
