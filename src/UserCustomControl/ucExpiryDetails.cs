/*
 * Fills a side panel with the firm's header details and two single-column lists. fillDetails loads
 * the header from the in-memory firm record, then fills the top grid with batches already past
 * their expiry date (in red) and the lower grid with batches near expiry. When either scan adds no
 * rows, that grid instead lists non-zero account balances as on today: sundry debtors in the top
 * grid, sundry creditors in the lower one. Every grid change goes through Control.Invoke, so the
 * control's window handle must exist before fillDetails runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    public partial class ucExpiryDetails : UserControl
    {
        /// <summary>
        /// objPpt supplies the batch list with expiry dates; objFat is set up afresh before each
        /// balance query.
        /// </summary>
        DbClass.PPT objPpt = new DbClass.PPT();
        DbClass.FAT objFat = new DbClass.FAT();

        public ucExpiryDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point that does the whole load. Each fill method adds its "item" column every time
        /// it runs.
        /// </summary>
        internal void fillDetails()
        {
            // Replaces the Gainsboro background set in the designer once the data is loaded.
            this.BackColor = Color.WhiteSmoke;
            fillFirmDetails();
            fillExpiry();
            fillNearExp();
            // Adding rows leaves a cell selected, so selection is cleared last, after both grids
            // are filled.
            gridExpiry.ClearSelection();
            gridNearExpiry.ClearSelection();
        }

        void fillFirmDetails()
        {
            // Loads the first firm's details into static fields; those fields are only read after
            // this call.
            MemoryTable.clsBnameMemory.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());
            lblFirmName.Text = MemoryTable.clsBnameMemory.N_NAME;
            lblFirmAdr.Text = MemoryTable.clsBnameMemory.N_ADD;
            lblFirmCity.Text = MemoryTable.clsBnameMemory.N_CITY;
            lblFirmGstin.Text = "GSTIN:" + MemoryTable.clsBnameMemory.N_GSTIN;
        }

        /// <summary>
        /// Errors anywhere in this method are caught and shown, so fillNearExp still runs
        /// afterwards.
        /// </summary>
        void fillExpiry()
        {
            try
            {
                gridExpiry.Invoke(new Action(() => { gridExpiry.ReadOnly = true; }));
                gridExpiry.Invoke(new Action(() => { gridExpiry.Columns.Add("item", ""); }));
                // Makes the single column nearly as wide as the grid, e.g. a 335-pixel grid gives
                // a 315-pixel column.
                gridExpiry.Invoke(new Action(() => { gridExpiry.Columns["item"].Width = gridExpiry.Width-20; }));
                gridExpiry.Invoke(new Action(() => { gridExpiry.AllowUserToAddRows = false; }));
                gridExpiry.Invoke(new Action(() => { GstBilling.GridClass.clsGridDesign.GridDesign_veryLowFontTrueFont(gridExpiry,false); }));
                gridExpiry.Invoke(new Action(() => { gridExpiry.ReadOnly = true; }));
                // The same list is fetched again in fillNearExp; each method filters it with its
                // own test.
                DataTable dt = objPpt.getListOfExpiryItemsAllFirms();
                if (dt.Rows.Count > 0)
                {

                    DataGridViewRow gr;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A non-string F_EXPDT value reaches IsExpired as null because of the "as"
                        // cast. Today's date is passed as the reference date.
                        if (AppClass.clsExpiryWork.IsExpired(dt.Rows[i]["F_EXPDT"] as string, DateTime.Now.Date))
                        {
                            gridExpiry.Invoke(new Action(() => { gridExpiry.Rows.Add(); }));
                            // Invoke runs synchronously, so the new row is already the last one,
                            // and the lambdas read i and gr before the loop moves on.
                            gr = gridExpiry.Rows[gridExpiry.Rows.Count - 1];
                            // Builds one text line: name cut to 20, packing to 5, expiry to 5, and
                            // stock formatted to one decimal (12 becomes "12.0") cut to 5.
                            gridExpiry.Invoke(new Action(() => { gr.Cells["item"].Value = AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["P_NAME"].ToString(), 20, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["P_PACKING"].ToString(), 5, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["F_EXPDT"].ToString(), 5, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(Convert.ToDecimal(dt.Rows[i]["STOCK"]).ToString("0.0"), 5, "R"); }));
                            gridExpiry.Invoke(new Action(() => { gr.DefaultCellStyle.ForeColor = Color.Red; }));
                        }
                    }
                }
                
                // Fallback used only when no expired batch was found.
                if(gridExpiry.Rows.Count == 0)
                {
                    objFat.F_COMP = (char?)null;
                    objFat.M_ID = AppClass.clsStaticMember.M_ID;
                    objFat.BAL_ID = AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_DEBTOR_AC);
                    // Both entry codes are sent as one string, each wrapped in single quotes and
                    // separated by a comma.
                    objFat.ENTRY = "'" + AppClass.clsFatStaticMember.CASH_SALE + "','" + AppClass.clsFatStaticMember.CASH_PURCHASE + "'";
                    objFat.F_DATE = DateTime.Now.Date;
                    dt = objFat.getSundryDebtorsList_AsOnDate();

                    decimal amt = 0;
                    string amtStr = "";
                    DataGridViewRow gr;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        amt = Convert.ToDecimal(dt.Rows[i]["AMOUNT"]);
                        // Zero balances are skipped, so a settled account adds no row.
                        if (amt != 0)
                        {
                            gridExpiry.Invoke(new Action(() => { gridExpiry.Rows.Add(); }));
                            gr = gridExpiry.Rows[gridExpiry.Rows.Count - 1];
                            if (amt > 0)
                            {
                                // A positive amount shows as "CR" and is coloured red here. For
                                // example, 1500 becomes "1500.0 CR", while -250 becomes "250.0 DB"
                                // in the default colour.
                                amtStr = amt.ToString("0.0") + " CR";
                                gridExpiry.Invoke(new Action(() => { gr.DefaultCellStyle.ForeColor = Color.Red; }));
                            }
                            else
                            {
                                amtStr = (-amt).ToString("0.0") + " DB";
                            }
                            // The ADR text is cut to 25 and the amount text to 12.
                            gridExpiry.Invoke(new Action(() => { gr.Cells["item"].Value = AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["ADR"].ToString(), 25, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(amtStr, 12, "R"); }));
                        }
                    }
                }
                gridExpiry.Invoke(new Action(() => { gridExpiry.PerformLayout(); }));
            }
            catch(Exception ex)
            {
                // Shows the full exception text. Any rows added before the failure stay in the
                // grid.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Mirrors fillExpiry for the lower grid. It has no try/catch, so failures reach the caller
        /// of fillDetails.
        /// </summary>
        void fillNearExp()
        {
            gridNearExpiry.Invoke(new Action(() => { gridNearExpiry.ReadOnly = true; }));
            gridNearExpiry.Invoke(new Action(() => { gridNearExpiry.Columns.Add("item", ""); }));
            gridNearExpiry.Invoke(new Action(() => { gridNearExpiry.Columns["item"].Width = gridNearExpiry.Width-20; }));
            gridNearExpiry.Invoke(new Action(() => { gridNearExpiry.AllowUserToAddRows = false; }));
            gridNearExpiry.Invoke(new Action(() => { GstBilling.GridClass.clsGridDesign.GridDesign_veryLowFontTrueFont(gridNearExpiry, false); }));
            DataTable dt = objPpt.getListOfExpiryItemsAllFirms();
            if (dt.Rows.Count > 0)
            {
                DataGridViewRow gr;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // IsNearExpiry gets only the expiry text and no reference date. Matching rows
                    // keep the default colour.
                    if (AppClass.clsExpiryWork.IsNearExpiry(dt.Rows[i]["F_EXPDT"] as string))
                    {
                        gridNearExpiry.Invoke(new Action(() => { gridNearExpiry.Rows.Add(); }));
                        gr = gridNearExpiry.Rows[gridNearExpiry.Rows.Count - 1];
                        gridNearExpiry.Invoke(new Action(() => { gr.Cells["item"].Value = AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["P_NAME"].ToString(), 20, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["P_PACKING"].ToString(), 5, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["F_EXPDT"].ToString(), 5, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(Convert.ToDecimal(dt.Rows[i]["STOCK"]).ToString("0.0"), 5, "R"); }));
                    }
                }
            }
            // Fallback used only when no near-expiry batch was found.
            if (gridNearExpiry.Rows.Count == 0)
            {
                objFat.F_COMP = (char?)null;
                objFat.M_ID = AppClass.clsStaticMember.M_ID;
                // Same query as the top grid's fallback, but pointed at the sundry-creditor group.
                objFat.BAL_ID = AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_CREADITORS);
                objFat.ENTRY = "'" + AppClass.clsFatStaticMember.CASH_SALE + "','" + AppClass.clsFatStaticMember.CASH_PURCHASE + "'";
                objFat.F_DATE = DateTime.Now.Date;
                dt = objFat.getSundryDebtorsList_AsOnDate();

                decimal amt = 0;
                string amtStr = "";
                DataGridViewRow gr;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    amt = Convert.ToDecimal(dt.Rows[i]["AMOUNT"]);
                    if (amt != 0)
                    {
                        gridNearExpiry.Invoke(new Action(() => { gridNearExpiry.Rows.Add(); }));
                        gr = gridNearExpiry.Rows[gridNearExpiry.Rows.Count - 1];
                        if (amt > 0)
                        {
                            amtStr = amt.ToString("0.0") + " CR";
                        }
                        else
                        {
                            amtStr = (-amt).ToString("0.0") + " DB";
                            // Colouring is the reverse of the top grid here: negative ("DB") rows
                            // are red, positive ("CR") rows are not.
                            gridNearExpiry.Invoke(new Action(() => { gr.DefaultCellStyle.ForeColor = Color.Red; }));
                        }
                        gridNearExpiry.Invoke(new Action(() => { gr.Cells["item"].Value = AppClass.clsStringFormating.removeIfMoreThanLength(dt.Rows[i]["ADR"].ToString(), 25, "L") + " " + AppClass.clsStringFormating.removeIfMoreThanLength(amtStr, 12, "R"); }));
                    }
                }
            }
            gridNearExpiry.Invoke(new Action(() => { gridNearExpiry.PerformLayout(); }));
        }
    }
}
