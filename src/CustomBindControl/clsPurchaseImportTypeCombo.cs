/*
 * Fills a purchase-type combo box with a Normal Purchase entry first, then one CSV-import entry
 * for each row of clsStaticMember.getPurchaseImpStyle. Each import entry uses COMP_CODE as its
 * value and also as part of its text.
 */
using System.Data;
using System.Windows.Forms;

using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.CustomBindControl
{
    class clsPurchaseImportTypeCombo
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dtPurType = new DataTable();
            dtPurType.Columns.Add("TXT", typeof(string));
            dtPurType.Columns.Add("ID", typeof(string));

            DataRow dr = dtPurType.NewRow();
            dr[0] = "Normal Purchase";
            dr[1] = clsPurchaseImportStaticMember.Normal_Purchase;
            dtPurType.Rows.Add(dr);

            DataTable dt = clsStaticMember.getPurchaseImpStyle();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dtPurType.NewRow();
                // For example, a COMP_CODE of X1 shows as "Import From CSV (Style- X1)" and has
                // the value X1.
                dr[0] = "Import From CSV (Style- " + dt.Rows[i]["COMP_CODE"] + ")";
                dr[1] = dt.Rows[i]["COMP_CODE"];
                dtPurType.Rows.Add(dr);
            }

            cmb.DataSource = dtPurType;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
    }
}
