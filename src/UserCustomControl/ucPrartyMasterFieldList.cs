/*
 * Offers a fixed list of party master fields that the user can tick, keeping the choices in a
 * table the host reads. The constructor builds dt with a display label (TXT), a field code (ID)
 * and a flag (CHK) per field, then adds the labels to the checked list box in the same order, so
 * list item i matches dt row i. Each tick or untick is copied to CHK of that row, and Escape hides
 * the list and gives focus back to ctr.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace GstBilling.UserCustomControl
{
    public partial class ucPrartyMasterFieldList : UserControl
    {
        /// <summary>
        /// ctr must be set by the host before Escape is pressed, since focus is returned to it; dt
        /// holds the field rows and their checked flags.
        /// </summary>
        public Control ctr; public DataTable dt;
        public ucPrartyMasterFieldList()
        {
            // The table and list are filled in the constructor, so they are ready before the
            // control is first shown.
            InitializeComponent(); fillFieldList();
        }
        public CheckedListBox chkListCtrl {
            get { return chkFieldList; }
        }
        private void fillFieldList()
        {
            // Rows are added in display order, and ItemCheck maps a list index straight to a row,
            // so a new field must be added here before the loop that fills the list and not to
            // only one of the two.
            dt= new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("CHK", typeof(bool));
            DataRow dr = dt.NewRow();
            dr["ID"] = "A_NAME";
            dr["TXT"] = "Party Name";
            dr["CHK"] = false;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ID"] = "A_ADR";
            dr["TXT"] = "Address";
            dr["CHK"] = false;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ID"] = "A_CITY";
            dr["TXT"] = "City";
            dr["CHK"] = false;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ID"] = "A_DIST";
            dr["TXT"] = "District";
            dr["CHK"] = false;
            dt.Rows.Add(dr);

            
                
                dr = dt.NewRow();
                dr["ID"] = "A_AREA";
                dr["TXT"] = "Area";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_DUEDT";
                dr["TXT"] = "Due Date";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_DL_NO";
                dr["TXT"] = "DL No.";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_DL_NO2";
                dr["TXT"] = "DL No.2";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_DL_VAL";
                dr["TXT"] = "DL Val";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_OTHRID";
                dr["TXT"] = "Other Id";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_PH_OFF";
                dr["TXT"] = "Office Phone";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_MOBILE";
                dr["TXT"] = "Mobile";
                dr["CHK"] = false;
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["ID"] = "A_EMAIL";
                dr["TXT"] = "Email";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "A_PIN";
                dr["TXT"] = "Pin Code";
                dr["CHK"] = false;
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["ID"] = "A_RET_DL_NO";
                dr["TXT"] = "Retail DL No.";
                dr["CHK"] = false;
                dt.Rows.Add(dr); dr = dt.NewRow();
                dr["ID"] = "A_RET_DL_NO2";
                dr["TXT"] = "Retail DL No.2";
                dr["CHK"] = false;
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["ID"] = "A_RET_DL_VAL";
                dr["TXT"] = "Retail DL Val";
                dr["CHK"] = false;
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["ID"] = "A_FOODLIC";
                dr["TXT"] = "Food Lic.";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "PARTY_TYP";
                dr["TXT"] = "W/R/S";
                dr["CHK"] = false;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["ID"] = "IS_ACT";
                dr["TXT"] = "Active";
                dr["CHK"] = false;
                dt.Rows.Add(dr);


                // 20 rows are added above; each label goes in unticked, matching the CHK value of
                // false that every row starts with.
                for (int i = 0; i < dt.Rows.Count; i++)
            {
                chkFieldList.Items.Add(dt.Rows[i]["TXT"].ToString(), false);
            }
        }

        private void ucPrartyMasterFieldList_Load(object sender, EventArgs e)
        {
            // Hidden until the host shows it.
            this.Hide();
        }

        private void chkFieldList_Enter(object sender, EventArgs e)
        {
            chkFieldList.Focus();

        }

        private void chkFieldList_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is the only key handled here; ticking uses the list's own key handling.
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                ctr.Focus();
            }
        }

        private void chkFieldList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // ItemCheck fires before the item's state changes, so NewValue is the state being
                // set; for example, ticking Email, item 12, writes to dt.Rows[12]["CHK"].
                DataRow dr= dt.Rows[e.Index];
                dr["CHK"] = e.NewValue;
            }
            catch
            {
                ;
            }
        }
    }
}
