/*
 * A pop-up product stock list for lookups. On load it hides itself and builds the grid's columns
 * once from the schema of a stock query. fillList then rebinds the grid for each search text and
 * shows the control only when rows come back. Several cells can be edited in place, and each
 * finished edit is written straight back through the shared PPT or PMS object for the current row.
 * The key and double-click handlers pass through onListViewItemSelect, which raises onItemSelect
 * only for a read-only cell, while shortcut keys toggle a product's order flag or drop a record
 * from stock correction. gridColumn must run before fillList, because binding maps each result
 * column onto an existing grid column by name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    public partial class ucProductListStock : UserControl
    {
        /// <summary>
        /// Control that gets focus back when Escape hides the list; the host must set it first, as
        /// it is used without a null check.
        /// </summary>
        internal Control ctr;
        /// <summary>
        /// Stock data object shared by every query and update here; its properties are set just
        /// before each call and keep their values afterwards.
        /// </summary>
        internal PPT objPpt;
        /// <summary>
        /// Product master object, used for company and order-flag updates keyed by the row's
        /// PMS_ID.
        /// </summary>
        PMS objPms;
        Font normalFont = new Font("Verdana", 11.25F, FontStyle.Regular);
        Font bigFont = new Font("Verdana", 12.25F, FontStyle.Bold);
        /// <summary>
        /// Packing text colour that marks a row whose IS_ORD flag is set, both after binding and
        /// when the order shortcut sets the flag.
        /// </summary>
        Color orderForeColor = Color.Maroon;
        /// <summary>
        /// Key for the column-layout settings read in gridColumn; null or empty is replaced by the
        /// sale product list key.
        /// </summary>
        public string SCRL_TYP { get; set; }
        /// <summary>
        /// Raised with this control as sender when a read-only cell is chosen.
        /// </summary>
        internal event EventHandler onItemSelect;
        /// <summary>
        /// Creates the data objects before any handler can use them and turns on double buffering
        /// so redraws of the list flicker less; a style failure is shown in a message box rather
        /// than thrown.
        /// </summary>
        public ucProductListStock()
        {
            InitializeComponent();
            objPpt = new PPT();
            objPms = new PMS();
            try
            {
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
                this.UpdateStyles();
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Exposes the inner grid so a subscriber to onItemSelect can read the current row.
        /// </summary>
        public DataGridView GridSaleItem
        {
            get { return grdPrdLst; }
        }
        /// <summary>
        /// Builds the grid's column set once, from the columns of a stock query rather than its
        /// rows, then applies visibility, edit rights, input limits, alignment and the saved
        /// layout. Columns.Add(name, header) creates text box columns, so the MaxInputLength casts
        /// below succeed.
        /// </summary>
        void gridColumn()
        {
            objPpt.M_ID = AppClass.clsStaticMember.M_ID;
            // The name is fixed and the query runs with "N" and a blank char; only the result's
            // column names are used, its rows are ignored.
            objPpt.P_NAME = "JAISHRIRAM";
            DataTable dtbl = objPpt.SelectAllPpt_Stock_By_Pname("N", ' ');
            for (int i = 0; i < dtbl.Columns.Count; i++)
            {
                grdPrdLst.Columns.Add(dtbl.Columns[i].ColumnName, dtbl.Columns[i].ColumnName);
            }
            if (AppClass.clsStaticMember.APP_TYPE == EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PAINT)
            {
                // Only the header text changes; the column Name stays "Batch", so every lookup by
                // name and the layout settings still match it.
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Batch"].HeaderText = "Shade"; }));
            }
            // These key and flag columns stay in the grid so fillList can bind them and the
            // handlers can read them, but they are not shown.
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Phone Office"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["PMS_ID"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["AMS_ID"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["ID"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["F_RECSTO"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["PUR_QNT"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["F_UNIT"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["IS_ORD"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["DEF_SALE_OPT"].Visible = false; }));
            if (!AppClass.clsStaticMember.IS_CESS_ENABLED)
            {
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["CESS%"].Visible = false; }));
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["CES.UNIT.FACT."].Visible = false; }));
            }
            // Every column is locked first and the editable ones reopened after; the lambda
            // captures i, which works because Invoke runs it synchronously before i changes.
            for (int i = 0; i < grdPrdLst.Columns.Count; i++)
            {
                grdPrdLst.Invoke(new Action(() => grdPrdLst.Columns[i].ReadOnly = true));
            }
            // These are the columns CellEndEdit writes back; since onListViewItemSelect acts only
            // on read-only cells, pressing Enter on one of them does not choose the row.
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Trade"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["M.R.P."].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Batch"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Expiry"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Company"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["HSN"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Sale-Deal"].ReadOnly = false; }));
            // Typed input is capped per column, e.g. Expiry takes at most 5 characters, HSN and
            // Sale-Deal 8, Batch and Company 16.
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Trade"]).MaxInputLength = 10; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["M.R.P."]).MaxInputLength = 10; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Batch"]).MaxInputLength = 16; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Expiry"]).MaxInputLength = 5; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Company"]).MaxInputLength = 16; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["HSN"]).MaxInputLength = 8; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Sale-Deal"]).MaxInputLength = 8; }));
            // Numeric columns are right-aligned so digits line up.
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Stock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["M.R.P."].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["St.Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Trade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Dist.Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Box"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Net.Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Discount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Discount 2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["CGST"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["SGST"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["IGST"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Case"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            if (SCRL_TYP == null || SCRL_TYP == "") { SCRL_TYP = EntryStaticMember.clsScrlStaticMember.SALE_PRODUCT_LIST; }
            // Each settings row carries CNAME, VSBLE and INDX for one column.
            DataTable dtblSetting = AppClass.clsStaticMember.getScrlByType(SCRL_TYP);
            if (dtblSetting.Rows.Count > 0)
            {
                for (int i = 0; i < dtblSetting.Rows.Count; i++)
                {
                    DataRow dr = dtblSetting.Rows[i];
                    for (int j = 0; j < grdPrdLst.Columns.Count; j++)
                    {
                        // Matching is by column Name, not header text, so a renamed header does
                        // not break it.
                        if (grdPrdLst.Columns[j].Name == dr["CNAME"].ToString())
                        {
                            // A true VSBLE hides the column and its INDX is not applied; only a
                            // false VSBLE sets DisplayIndex. Example: CNAME Box, VSBLE true hides
                            // Box; CNAME Stock, VSBLE false, INDX 2 moves Stock to display
                            // position 2.
                            if (Convert.ToBoolean(dr["VSBLE"]))
                            {
                                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns[j].Visible = false; }));
                            }
                            else
                            {
                                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns[j].DisplayIndex = Convert.ToInt32(dr["INDX"]); }));
                            }
                            // Column names are unique, so the scan stops at the first match.
                            break;
                        }
                    }
                }
            }
            // The list is for choosing and editing existing rows, so the blank new-row line is
            // turned off.
            grdPrdLst.AllowUserToAddRows = false;
            GstBilling.GridClass.clsGridDesign.GridDesignListView(grdPrdLst, false);
        }
        /// <summary>
        /// Starts hidden so the list appears only when fillList finds rows; the columns are built
        /// here because the handle exists by Load, which the Invoke calls require.
        /// </summary>
        private void ucPartyList_Load(object sender, EventArgs e)
        {
            this.Hide();
            gridColumn();
        }
        /// <summary>
        /// Runs a stock search for the text and shows the list only when it returns rows. _nrf and
        /// _retwho go unchanged to every query; qnt picks a fallback: with no match and qnt 3,
        /// stock is queried by quantity 3; with no match, qnt 0 and IS_GET_ALL_STOCK_SALE set, by
        /// quantity 1. Any exception is shown in a message box.
        /// </summary>
        public void fillList(string _searchTxt, string _nrf, char _retwho, decimal qnt)
        {
            try
            {
                // Empty text hides the list and returns before the grid is unbound.
                if (_searchTxt == "") { this.Hide(); return; }
                // Unbinding before the query means a search that finds nothing leaves the hidden
                // grid empty instead of holding the previous rows.
                grdPrdLst.DataSource = null;
                objPpt.P_NAME = _searchTxt;
                DataTable dtbl = objPpt.SelectAllPpt_Stock_By_Pname(_nrf, _retwho);
                if (dtbl.Rows.Count == 0 && qnt > 0)
                {
                    dtbl = objPpt.SelectAllPpt_Stock_All_Qnt(_nrf, _retwho, qnt);
                }
                // The qnt > 0 and qnt == 0 tests exclude each other, so at most one fallback runs;
                // a negative qnt gets none.
                if (AppClass.clsStaticMember.IS_GET_ALL_STOCK_SALE && dtbl.Rows.Count == 0 && qnt == 0)
                {
                    dtbl = objPpt.SelectAllPpt_Stock_All_Qnt(_nrf, _retwho, 1);
                }
                if (dtbl.Rows.Count > 0)
                {
                    this.Show();
                    this.BringToFront();
                    for (int i = 0; i < dtbl.Columns.Count; i++)
                    {
                        // Each result column is mapped onto the grid column of the same name; a
                        // result column the grid lacks gives a null lookup, and the exception
                        // reaches the outer catch.
                        grdPrdLst.Columns[dtbl.Columns[i].ColumnName].DataPropertyName = dtbl.Columns[i].ColumnName;
                    }
                    // Off so that binding adds no columns beyond those built in gridColumn.
                    grdPrdLst.AutoGenerateColumns = false;
                    grdPrdLst.DataSource = dtbl;
                    // Rows that share a PMS_ID but differ in M.R.P. are highlighted. Example: A
                    // (PMS_ID 5, 100), B (PMS_ID 5, 110), C (PMS_ID 7, 50): comparing A with B
                    // marks B, comparing B with A marks A, and C stays plain; a row never marks
                    // itself, since its own M.R.P. is equal.
                    if (AppClass.clsStaticMember.APP_TYPE != EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PAINT)
                    {
                        // A conversion failure ends this highlighting pass without a message and
                        // leaves later rows unmarked, but the list is still shown.
                        try
                        {
                            for (int i = 0; i < grdPrdLst.Rows.Count; i++)
                            {
                                DataGridViewRow dgrow = grdPrdLst.Rows[i];
                                decimal rateMrp = Convert.ToDecimal(dgrow.Cells["M.R.P."].Value);
                                int _pms_id = Convert.ToInt32(dgrow.Cells["PMS_ID"].Value);
                                for (int j = 0; j < grdPrdLst.Rows.Count; j++)
                                {
                                    if (Convert.ToInt32(grdPrdLst.Rows[j].Cells["PMS_ID"].Value) == _pms_id && Convert.ToDecimal(grdPrdLst.Rows[j].Cells["M.R.P."].Value) != rateMrp)
                                    {
                                        grdPrdLst.Invoke(new Action(() => grdPrdLst.Rows[j].DefaultCellStyle.BackColor = Color.LightSteelBlue));
                                        grdPrdLst.Invoke(new Action(() => grdPrdLst.Rows[j].DefaultCellStyle.ForeColor = Color.Black));
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    // The format carries QNT_POINT decimal places, e.g. QNT_POINT 3 gives "0.000",
                    // so a stock of 2.5 shows as 2.500.
                    grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Stock"].DefaultCellStyle.Format = "0." + "".PadLeft(AppClass.clsStaticMember.QNT_POINT, '0'); }));
                    for (int i = 0; i < grdPrdLst.Rows.Count; i++)
                    {
                        DataGridViewRow dgrow = grdPrdLst.Rows[i];
                        // Styles are set after binding, since the rows exist only once DataSource
                        // is assigned.
                        if (Convert.ToBoolean(dgrow.Cells["IS_ORD"].Value))
                        {
                            grdPrdLst.Invoke(new Action(() => dgrow.Cells["Packing"].Style.ForeColor = orderForeColor));
                        }
                    }

                }
                else { this.Hide(); }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Reapplies a column setup close to gridColumn's to the already built grid. It differs in
        /// three ways: when _retwho is 'R' the rate columns are hidden, Sale-Deal stays read-only,
        /// and the layout always comes from the sale product list settings with only INDX applied,
        /// ignoring SCRL_TYP and VSBLE. It also repeats the M.R.P. highlight over the rows
        /// currently bound.
        /// </summary>
        void runTread(char _retwho)
        {
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Phone Office"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["PMS_ID"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["AMS_ID"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["ID"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["F_RECSTO"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["PUR_QNT"].Visible = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["F_UNIT"].Visible = false; }));
            // For 'R' the St.Rate, Trade, Dist.Rate, Box and Discount 2 columns are hidden.
            if (_retwho == 'R')
            {
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["St.Rate"].Visible = false; }));
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Trade"].Visible = false; }));
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Dist.Rate"].Visible = false; }));
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Box"].Visible = false; }));
                grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Discount 2"].Visible = false; }));
            }
            // Same synchronous capture of i as in gridColumn.
            for (int i = 0; i < grdPrdLst.Columns.Count; i++)
            {
                grdPrdLst.Invoke(new Action(() => grdPrdLst.Columns[i].ReadOnly = true));
            }
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Trade"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["M.R.P."].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Batch"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Expiry"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Company"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["HSN"].ReadOnly = false; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Trade"]).MaxInputLength = 10; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["M.R.P."]).MaxInputLength = 10; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Batch"]).MaxInputLength = 16; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Expiry"]).MaxInputLength = 5; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["Company"]).MaxInputLength = 16; }));
            grdPrdLst.Invoke(new Action(() => { ((DataGridViewTextBoxColumn)grdPrdLst.Columns["HSN"]).MaxInputLength = 8; }));
            // Same pass as in fillList: rows sharing a PMS_ID with a different M.R.P. are marked,
            // and any conversion failure ends the pass without a message.
            if (AppClass.clsStaticMember.APP_TYPE != EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PAINT)
            {
                try
                {
                    for (int i = 0; i < grdPrdLst.Rows.Count; i++)
                    {
                        DataGridViewRow dgrow = grdPrdLst.Rows[i];
                        decimal rateMrp = Convert.ToDecimal(dgrow.Cells["M.R.P."].Value);
                        int _pms_id = Convert.ToInt32(dgrow.Cells["PMS_ID"].Value);
                        for (int j = 0; j < grdPrdLst.Rows.Count; j++)
                        {
                            if (Convert.ToInt32(grdPrdLst.Rows[j].Cells["PMS_ID"].Value) == _pms_id && Convert.ToDecimal(grdPrdLst.Rows[j].Cells["M.R.P."].Value) != rateMrp)
                            {
                                grdPrdLst.Invoke(new Action(() => grdPrdLst.Rows[j].DefaultCellStyle.BackColor = Color.LightSteelBlue));
                                grdPrdLst.Invoke(new Action(() => grdPrdLst.Rows[j].DefaultCellStyle.ForeColor = Color.Black));
                            }
                        }
                    }
                }
                catch { }
            }
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Stock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["M.R.P."].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["St.Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Trade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Dist.Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Box"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Net.Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Discount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Discount 2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["CGST"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["SGST"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["IGST"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Case"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }));
            // Stock shows QNT_POINT decimal places, as in fillList.
            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns["Stock"].DefaultCellStyle.Format = "0." + "".PadLeft(AppClass.clsStaticMember.QNT_POINT, '0'); }));
            DataTable dtblSetting = AppClass.clsStaticMember.getScrlByType(EntryStaticMember.clsScrlStaticMember.SALE_PRODUCT_LIST);
            if (dtblSetting.Rows.Count > 0)
            {
                for (int i = 0; i < dtblSetting.Rows.Count; i++)
                {
                    DataRow dr = dtblSetting.Rows[i];
                    for (int j = 0; j < grdPrdLst.Columns.Count; j++)
                    {
                        if (grdPrdLst.Columns[j].Name == dr["CNAME"].ToString())
                        {
                            // Only display order is set here; visibility is left as the code above
                            // made it.
                            grdPrdLst.Invoke(new Action(() => { grdPrdLst.Columns[j].DisplayIndex = Convert.ToInt32(dr["INDX"]); }));
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Return chooses the current row, Delete is refused with a message, and Escape hides the
        /// list and returns focus to ctr.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { onListViewItemSelect(sender, e); }
            else if (e.KeyCode == Keys.Delete)
            {
                MessageBox.Show("Only Allowed To Super Admin.");
            }
            else if (e.KeyCode == Keys.Escape) { this.Hide(); ctr.Focus(); }
        }
        /// <summary>
        /// A double-click chooses the row the same way as Return.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onListViewItemSelect(sender, e);
        }
        /// <summary>
        /// Chooses only from a read-only cell, so an editable cell keeps its key for editing. The
        /// list hides only when onItemSelect has a subscriber; with none, nothing changes. Failures
        /// such as no current cell are swallowed.
        /// </summary>
        private void onListViewItemSelect(object sender, EventArgs e)
        {
            try
            {
                if (grdPrdLst.CurrentCell.ReadOnly)
                {
                    if (onItemSelect != null)
                    {
                        onItemSelect(this, e);
                        this.Hide();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes each finished edit to the database at once, keyed by the row's hidden ID; a row
        /// whose ID cell is null is skipped. The branch comes from the current cell's column name,
        /// and each branch loads only the fields its Modify call needs into the shared objects.
        /// </summary>
        private void grdPrdLst_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (grdPrdLst.CurrentRow.Cells["ID"].Value != null)
            {
                objPpt.ID = Convert.ToInt32(grdPrdLst.CurrentRow.Cells["ID"].Value);
                string _cellName = grdPrdLst.CurrentCell.OwningColumn.Name;
                if (_cellName == "Trade")
                {
                    // Convert.ToDecimal turns a null cell into 0, but text that does not parse
                    // throws.
                    objPpt.F_TRADE = Convert.ToDecimal(grdPrdLst.CurrentRow.Cells["Trade"].Value);
                    objPpt.ModifyTrade();
                }
                else if (_cellName == "M.R.P.")
                {
                    objPpt.F_MRP = Convert.ToDecimal(grdPrdLst.CurrentRow.Cells["M.R.P."].Value);
                    objPpt.ModifyMrp();
                }
                else if (_cellName == "Batch")
                {
                    // The string branches call ToString on the cell value, so the value must not
                    // be null.
                    objPpt.BAT_NO = grdPrdLst.CurrentRow.Cells["Batch"].Value.ToString();
                    objPpt.ModifyBatch();
                }
                else if (_cellName == "Expiry")
                {
                    objPpt.F_EXPDT = grdPrdLst.CurrentRow.Cells["Expiry"].Value.ToString();
                    objPpt.ModifyExpiry();
                }
                else if (_cellName == "Company")
                {
                    // The company is saved on both the stock row and its product master, found by
                    // PMS_ID.
                    objPpt.F_MFD = grdPrdLst.CurrentRow.Cells["Company"].Value.ToString();
                    objPpt.ModifyMfd();
                    objPms.ID = Convert.ToInt32(grdPrdLst.CurrentRow.Cells["PMS_ID"].Value);
                    objPms.F_MFD = grdPrdLst.CurrentRow.Cells["Company"].Value.ToString();
                    objPms.ModifyMfd();
                }
                else if (_cellName == "HSN")
                {
                    // HSN also needs the product's PMS_ID alongside the stock ID.
                    objPpt.F_HSN = grdPrdLst.CurrentRow.Cells["HSN"].Value.ToString();
                    objPpt.PMS_ID = Convert.ToInt32(grdPrdLst.CurrentRow.Cells["PMS_ID"].Value);
                    objPpt.ModifyHsn();
                }
                else if (_cellName == "Sale-Deal")
                {
                    // Sale-Deal is saved with the product's PMS_ID and the row's batch as well.
                    objPpt.F_SDEAL = grdPrdLst.CurrentRow.Cells["Sale-Deal"].Value.ToString();
                    objPpt.PMS_ID = Convert.ToInt32(grdPrdLst.CurrentRow.Cells["PMS_ID"].Value);
                    objPpt.BAT_NO = grdPrdLst.CurrentRow.Cells["Batch"].Value.ToString();
                    objPpt.ModifySaleDeal();
                }
            }
        }
        /// <summary>
        /// The grid reuses one editing TextBox, so the handler is removed before it is added;
        /// otherwise each edit would attach it again and a key press would be checked several
        /// times.
        /// </summary>
        private void grdPrdLst_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textbox_cell = e.Control as TextBox;
            if (textbox_cell != null)
            {
                textbox_cell.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                textbox_cell.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }
        void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Trade and M.R.P. filter keys through the decimal check; other editable columns
            // are limited only by their length caps.
            string _cellName = grdPrdLst.CurrentCell.OwningColumn.Name;
            if (_cellName == "Trade" || _cellName == "M.R.P.")
            {
                GstBilling.GridClass.clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Ctrl plus the stock-correction key asks for confirmation, defaulting to No, and shows
        /// the row's F_RECSTO in the prompt. On Yes that record number and the stock-correct chalan
        /// constant are set before updateNoStockCheck; the grid is not reloaded afterwards.
        /// </summary>
        private void grdPrdLst_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == AppClass.clsShortKeys.Sale_StockCorrection)
            {
                DialogResult din = MessageBox.Show("Are You Want To Remove Current Product From Stcok Correction(Rec-" + grdPrdLst.CurrentRow.Cells["F_RECSTO"].Value.ToString() + ")?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (din == DialogResult.Yes)
                {
                    objPpt.F_RECSTO = Convert.ToInt32(grdPrdLst.CurrentRow.Cells["F_RECSTO"].Value);
                    objPpt.F_CHALAN = EntryExupStaticMember.clsPptEntryMember.F_CHALAN_STOCK_CORRECT;
                    objPpt.updateNoStockCheck();
                }
            }
        }

        /// <summary>
        /// Runs before the grid's own key handling. The calculator key toggles the order flag of
        /// the current row and returns true in every case, even when the user answers No, so the
        /// key never reaches the grid.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == AppClass.clsShortKeys.CalculatorKey && grdPrdLst.CurrentRow != null)
            {
                objPms.ID = Convert.ToInt32(grdPrdLst.CurrentRow.Cells["PMS_ID"].Value);
                bool isorder = Convert.ToBoolean(grdPrdLst.CurrentRow.Cells["IS_ORD"].Value);
                if (isorder)
                {
                    // Removing an order needs confirmation, defaulting to No; placing one does
                    // not.
                    DialogResult din = MessageBox.Show("Are You Want Remove Current Product From Order?", "Order", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (din == DialogResult.Yes)
                    {
                        objPms.IS_ORD = false;
                        objPms.ModifyOrder();
                        // The bound cell is updated to match the saved flag, so the next press
                        // toggles back without a new query. Example: IS_ORD false, press, flag
                        // true and Packing maroon; press again, confirm, flag false and Packing
                        // white.
                        grdPrdLst.Invoke(new Action(() => grdPrdLst.CurrentRow.Cells["IS_ORD"].Value = false));
                        grdPrdLst.Invoke(new Action(() => grdPrdLst.CurrentRow.Cells["Packing"].Style.ForeColor = Color.White));
                    }
                }
                else
                {
                    objPms.IS_ORD = true;
                    objPms.ModifyOrder();
                    grdPrdLst.Invoke(new Action(() => grdPrdLst.CurrentRow.Cells["IS_ORD"].Value = true));
                    grdPrdLst.Invoke(new Action(() => grdPrdLst.CurrentRow.Cells["Packing"].Style.ForeColor = orderForeColor));

                    MessageBox.Show("Order Placed Successfully.", "Order From Sale", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return true;
            }
            // Other keys go through normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
