/*
 * Lists products in a checkbox grid, optionally filtered by the company box, and deletes the
 * checked products whose IDs appear in none of the ORD, PPT, SPT or IMPORT tables. The constructor
 * adds the title panel, autocomplete and a hidden wait panel, and wires the show panel's buttons,
 * relabelling Refresh as Delete. Load builds the columns and caches two rate tables. Show then
 * runs fillGrid, which reads those cached tables for each row, and Delete runs deleteSelected. In
 * the grid, the A key toggles all checkboxes and F11 shows the hidden id.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Printing.Listing;
using GstBilling.UserCustomControl;
using GstBilling.UcDisplay;
using GstBilling.GridClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.Master
{
    public partial class fmDeleteProductMaster
    {
        /// <summary>
        /// pnlTitle and pnlWait are created here rather than in InitializeComponent, so they exist
        /// only once this constructor has run.
        /// </summary>
        public fmDeleteProductMaster()
        {
            InitializeComponent();

            this.pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(this.pnlTitle);
            pnlTitle.LblTitle.Text = "Delete Product Master";

            new clsAutoComplete().ProductCompany(txtCompany);

            pnlShow.BtnShow.Click += new System.EventHandler(this.BtnShow_Click);
            pnlShow.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            pnlShow.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            pnlShow.BtnRefresh.Text = "Delete";

            pnlWait = new ucWaitPanel();
            // Centres the wait panel using the form's size; for example, a 300-pixel-wide panel on
            // the 1016-wide form gets x = (1016 - 300) / 2 = 358.
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }

        /// <summary>
        /// objPms is shared state: fillGrid sets F_MFD on it before listing, and deleteSelected
        /// overwrites its ID for each checked row before deleting.
        /// </summary>
        private PMS objPms = new PMS();
        private PPT objPpt = new PPT();
        private Printing.Listing.clsProductListingPrint objPrint = new clsProductListingPrint();

        void BtnRefresh_Click(object sender, EventArgs e)
        {
            deleteSelected();
        }

        /// <summary>
        /// Runs on the UI thread, so the wait panel is shown and this.Refresh() forces a repaint
        /// before the blocking loop starts.
        /// </summary>
        void deleteSelected()
        {
            pnlWait.Show();
            pnlWait.BringToFront();
            pnlWait.Enable(true);
            this.Refresh();

            DataGridViewRow gridRw;
            int cntRec = 0;
            PMS_OLD objoldPms = new PMS_OLD();
            List<DataGridViewRow> lstRemove = new List<DataGridViewRow>();

            // Collects every PMS_ID referenced by the four tables into one table, then removes
            // duplicates by PMS_ID; any checked product found here is skipped, and it is neither
            // counted nor removed from the grid.
            DataTable dtInPit = clsQueryClass.getDataTable("SELECT DISTINCT PMS_ID FROM ORD");
            dtInPit.Merge(clsQueryClass.getDataTable("SELECT DISTINCT PMS_ID FROM PPT"));
            dtInPit.Merge(clsQueryClass.getDataTable("SELECT DISTINCT PMS_ID FROM SPT"));
            dtInPit.Merge(clsQueryClass.getDataTable("SELECT DISTINCT PMS_ID FROM IMPORT"));
            dtInPit = AppClass.clsDataTableWork.RemoveDuplicateRows(dtInPit, "PMS_ID");

            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                gridRw = gridMain.Rows[i];
                // Convert.ToBoolean accepts both the checkbox's bool and the 1 or 0 the A key
                // writes; a null cell converts to false, so untouched rows are skipped.
                if (Convert.ToBoolean(gridRw.Cells["Select"].Value) == true)
                {
                    objPms.ID = Convert.ToInt32(gridRw.Cells["id"].Value);


                    DataRow dr = getCountRow(dtInPit, objPms.ID);
                    if (dr == null)
                    {
                        // The product's GSTST and DIS rows are deleted before the product itself.
                        clsQueryClass.ExcuteQuery("DELETE FROM GSTST WHERE PMS_ID='" + objPms.ID + "';DELETE FROM DIS WHERE PMS_ID='" + objPms.ID + "'");

                        //Delete Old Pms 
                        objoldPms.PMS_ID = objPms.ID;
                        // One PMS_OLD object is reused across iterations; its PMS_ID is reassigned
                        // each time, so no state from the previous product is used.
                        objoldPms.DeletePMS_OLD();

                        // A row counts as deleted when the product's own row is deleted; only the
                        // old-data imports make a PMS_OLD row for it. Otherwise the row stays in
                        // the grid and is not counted, though the tax and discount rows are gone.
                        if (objPms.DeletePMS() == 1)
                        {
                            cntRec += 1;
                            lstRemove.Add(gridRw);
                        }
                    }
                }
            }

            // Rows are removed only after the loop, because removing inside the index loop would
            // shift the rows and skip the one after each removal.
            lstRemove.ForEach(d =>
            {
                gridMain.Rows.Remove(d);
            });

            pnlWait.Hide();
            // For example, with 5 rows checked, 2 of them in use and 3 deleted, the message reads
            // "3 : Deleted Successfully".
            MessageBox.Show(cntRec + " : Deleted Successfully", "Delete Product Master", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the first row whose PMS_ID matches, or null. CopyToDataTable throws when nothing
        /// matches, and the empty catch turns that, or any other exception, into null, which
        /// deleteSelected reads as "not in use".
        /// </summary>
        public DataRow getCountRow(DataTable dt, int PMS_ID)
        {
            DataRow dr = null;

            try
            {
                dr = dt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID).CopyToDataTable().Rows[0];
            }
            catch { }
            return dr;
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// The column names set here ("Select", "id" and the rate columns) are the keys that
        /// fillGrid and deleteSelected use. Only Select is left editable, and id stays hidden.
        /// </summary>
        void gridColumn()
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();

            // Add Check box
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "Select", false);

            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("mfd", "Company");
            gridMain.Columns.Add("ormfd", "Original Manuf.");
            gridMain.Columns.Add("id", "id");

            gridMain.Columns["Select"].Width = 60;
            gridMain.Columns["pname"].Width = 220;
            gridMain.Columns["pck"].Width = 90;
            gridMain.Columns["mfd"].Width = 150;
            gridMain.Columns["ormfd"].Width = 170;

            gridMain.Columns.Add("stRate", "St.Rate");
            gridMain.Columns.Add("trade", "Trade");
            gridMain.Columns.Add("mrp", "M.R.P.");

            gridMain.Columns["stRate"].Width = 100;
            gridMain.Columns["trade"].Width = 100;
            gridMain.Columns["mrp"].Width = 100;

            gridMain.Columns["stRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["trade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);

            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["mfd"].ReadOnly = true;
            gridMain.Columns["ormfd"].ReadOnly = true;
            gridMain.Columns["stRate"].ReadOnly = true;
            gridMain.Columns["trade"].ReadOnly = true;
            gridMain.Columns["mrp"].ReadOnly = true;
            gridMain.Columns["id"].Visible = false;

            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        void fillGrid()
        {
            gridMain.Rows.Clear();

            // Reset to null first, so a company filter from an earlier Show does not carry over
            // when the box is now empty.
            objPms.F_MFD = null;
            if (!string.IsNullOrEmpty(txtCompany.Text))
                objPms.F_MFD = txtCompany.Text;

            DataTable dt = objPms.SelectAllPMS_For_Listing();

            if (dt.Rows.Count > 0)
            {
                // The Delete button is enabled only when the listing returned rows and disabled
                // otherwise, so it cannot act on an empty grid.
                pnlShow.BtnRefresh.Enabled = true;

                DataRow dr;
                DataGridViewRow gridRw;
                int PMS_ID;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    gridRw = gridMain.Rows[gridMain.Rows.Count - 1];
                    dr = dt.Rows[i];

                    gridRw.Cells["pname"].Value = dr["P_NAME"];
                    gridRw.Cells["pck"].Value = dr["P_PACKING"];
                    gridRw.Cells["mfd"].Value = dr["F_MFD"];
                    gridRw.Cells["ormfd"].Value = dr["F_ORMFD"];

                    PMS_ID = Convert.ToInt32(dr["ID"]);
                    // Rates come from the cached PPT row when one exists, otherwise from the
                    // cached PMS row. If neither table has the product, the three rate cells stay
                    // empty.
                    dr = getLastPptRow(PMS_ID);

                    if (dr != null)
                    {
                        gridRw.Cells["stRate"].Value = dr["F_STRATE"];
                        gridRw.Cells["trade"].Value = dr["F_TRADE"];
                        gridRw.Cells["mrp"].Value = dr["F_MRP"];
                    }
                    else
                    {
                        dr = getLastPmsRow(PMS_ID);
                        if (dr != null)
                        {
                            gridRw.Cells["stRate"].Value = dr["F_STRATE"];
                            gridRw.Cells["trade"].Value = dr["F_TRADE"];
                            gridRw.Cells["mrp"].Value = dr["F_MRP"];
                        }
                    }

                    // The hidden id cell is the only link from a grid row back to its product;
                    // deleteSelected reads it to set objPms.ID.
                    gridRw.Cells["id"].Value = PMS_ID;
                }
            }
            else
            {
                pnlShow.BtnRefresh.Enabled = false;
                MessageBox.Show("No Record Found.");
            }
        }

        /// <summary>
        /// Both rate tables are loaded once here, so rates shown after later Show clicks reflect
        /// the data as it was when the form opened.
        /// </summary>
        void fmProductListing_Load(object sender, EventArgs e)
        {
            gridColumn();

            DtPms = objPms.get_StRate_Trade_Mrp();
            DtPpt = objPpt.get_StRate_Trade_Mrp_LastRecord();
        }

        void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridColumn();
        }

        DataTable DtPpt;
        DataTable DtPms;

        DataRow getLastPptRow(int PMS_ID)
        {
            DataRow dr = null;

            try
            {
                // FirstOrDefault returns null when no PPT row matches; an exception is shown in a
                // message box and also yields null, so fillGrid falls back to the PMS table.
                dr =
                (from myRow in DtPpt.AsEnumerable()
                 where myRow.Field<int>("PMS_ID") == PMS_ID
                 select myRow).FirstOrDefault();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return dr;
        }

        DataRow getLastPmsRow(int PMS_ID)
        {
            DataRow dr = null;

            try
            {
                // Matches on the ID column of the cached PMS table, whereas the PPT lookup matches
                // on PMS_ID.
                dr =
                (from myRow in DtPms.AsEnumerable()
                 where myRow.Field<int>("ID") == PMS_ID
                 select myRow).FirstOrDefault();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return dr;
        }

        void fmProductListing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        void fmProductListing_Shown(object sender, EventArgs e)
        {
            txtCompany.Focus();
        }

        /// <summary>
        /// Records what the last A press did, not the checkboxes' real state, so after the user
        /// clicks boxes by hand, the next A press may check or clear them all regardless.
        /// </summary>
        bool IsAllChkd = false;
        void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
            {
                if (IsAllChkd)
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        // DataGridView looks up columns by name without regard to case, so
                        // "select" finds the "Select" column.
                        gridMain.Rows[i].Cells["select"].Value = 0;
                    }
                    IsAllChkd = false;
                }
                else
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        gridMain.Rows[i].Cells["select"].Value = 1;
                    }
                    IsAllChkd = true;
                }
            }
            else if (e.KeyCode == Keys.F11)
            {
                try
                {
                    // The empty catch ignores the exception raised when there is no current row or
                    // its id cell is empty.
                    MessageBox.Show(gridMain.CurrentRow.Cells["id"].Value.ToString());
                }
                catch
                {
                }
            }
        }
    }
}
