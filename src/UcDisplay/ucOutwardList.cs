/*
 * Shows the outward service bills of two bill types in a grid, or hides itself when there are
 * none. A caller sets objSbt and then calls fillList, which fetches a table through objSbt, binds
 * it to the grid and only then styles the columns that binding generated, by their names.
 */
using GstBilling.DbClass;
using GstBilling.GridClass;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.UcDisplay
{
    public partial class ucOutwardList : UserControl
    {
        internal SBT objSbt;
        internal DataGridView GridOutwardList
        {
            get { return gridOutwardServicesList; }
            set { gridOutwardServicesList = value; }
        }

        /// <summary>
        /// Needs the bound table to have columns named Bill No., Date, Party Name/Address, Account
        /// Of and Amount. A missing name makes the column lookup return null, and the width
        /// assignment then throws.
        /// </summary>
        private void gridCol()
        {
            gridOutwardServicesList.AllowUserToAddRows = false;
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridOutwardServicesList, true);
            gridOutwardServicesList.Columns["Bill No."].Width = 100;
            gridOutwardServicesList.Columns["Date"].Width = 110;
            gridOutwardServicesList.Columns["Party Name/Address"].Width = 150;
            gridOutwardServicesList.Columns["Account Of"].Width = 140;
            gridOutwardServicesList.Columns["Amount"].Width = 100;
            gridOutwardServicesList.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Rows grow in height so that the wrapped name/address and account text set below
            // stays fully visible.
            gridOutwardServicesList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            gridOutwardServicesList.Columns["Party Name/Address"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridOutwardServicesList.Columns["Account Of"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        public ucOutwardList()
        {
            InitializeComponent();
        }

        #region Fill List
        /// <summary>
        /// objSbt must be set before this is called, or the query call throws a
        /// NullReferenceException.
        /// </summary>
        public void fillList()
        {
            // Unbinding first means a refresh that finds no rows leaves no stale rows behind the
            // hidden control.
            gridOutwardServicesList.DataSource = null;

            var business = AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL;
            var local1 = AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST;

            // Joins the two bill types into one quoted, comma-separated string such as 'A','B',
            // which getOutwardServiceList receives as a single argument.
            var ptype = "'" + business + "','" + local1 + "'";
            DataTable dt = objSbt.getOutwardServiceList(ptype);

            // gridCol runs only after binding, because the columns it styles exist only once the
            // table is the DataSource.
            if (dt.Rows.Count > 0)
            {
                gridOutwardServicesList.DataSource = dt;
                gridCol();
                Show();
            }
            else
            {
                Hide();
            }
        }
        #endregion Fill List
    }

}
