/*
 * Lets an operator pick an employee and tick which entries of the application's shared menu strip
 * that employee gets. Choosing a user from the centred list panel fills three grids from that
 * strip: its top-level items, the drop-down of the clicked top-level item, and the drop-down of
 * the clicked second-level item. Each tick change is written at once through saveMenu, and stored
 * ticks are read back through setMemberTicks. The second-level grid is built from
 * gridMainMenu_Name, so a main-menu row must be clicked before a submenu row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;


namespace GstBilling.SpecialManagement
{
    public partial class fmUserMenuConfiguration : Form
    {
        /// <summary>
        /// One record object serves every save and query, so each use first overwrites the fields
        /// it needs, EMP_ID and TYP included.
        /// </summary>
        MENU objMenu = new MENU();
        /// <summary>
        /// The chosen employee; its ID is stamped on every entry saved or queried by this form.
        /// </summary>
        EMP objEmp = new EMP();
        clsUserMenuConfigExt objExt = new clsUserMenuConfigExt();

        private ucFormHeaderPanel pnlTitle;
        private ucUserList pnlUserLst;
        /// <summary>
        /// Name of the last clicked main-menu row, set in onMainGridCellClick; fillSub_2_Menu uses
        /// it to find the parent of the chosen submenu.
        /// </summary>
        private String gridMainMenu_Name;
        private String gridSubMenu_Name;
        private String gridSub_2_Menu_Name;

        public fmUserMenuConfiguration()
        {

            InitializeComponent();
            // All three menu groups stay hidden until a user is picked from the list panel.
            grpMainMenu.Hide();
            grpSubMenu.Hide();
            grpSubMenu2.Hide();

            pnlTitle = new ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "User Menu Configuration";

            pnlUserLst = new ucUserList();
            // The form has no border and a client size of 1016 by 640, so a list panel W wide is
            // placed at x = (1016 - W) / 2.
            pnlUserLst.Location = new System.Drawing.Point((Width - pnlUserLst.Width) / 2, (Height - pnlUserLst.Height) / 2);
            Controls.Add(pnlUserLst);
            pnlUserLst.Show();
            pnlUserLst.BringToFront();

            pnlUserLst.onItemSelect += pnlUserLst_onItemSelect;
        }



        #region Control Events
        private void pnlUserLst_onItemSelect(Object sender, EventArgs e)
        {
            // The ID must be set before the detail lookup, and before any save, because saveMenu
            // and setMemberTicks both copy it.
            objEmp.ID = pnlUserLst.EMP_ID;
            objEmp.GetEMPDetailByID();
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " [" + objEmp.E_NAME + "]";

            // Columns are built before the rows are filled, because the fill methods write to the
            // "menu" and "name" cells by column name.
            setAllGridCol();

            fillMainMenu();
            grpMainMenu.Show();
            gridMainMenu.Focus();

            // Runs after the grid is filled, since it can only tick rows that already exist.
            setMemberTicks(gridMainMenu, clsMenuEntryMember.TYP_MAIN_MENU);
        }



        #region FooterPanel:----

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        #endregion

        #endregion

        #region Form Events:------

        private void fmPasswordManagment_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region Methods: -----

        private void setAllGridCol()
        {
            objExt.mainGridColumn(gridMainMenu);
            objExt.mainGridColumn(gridSubMenu);
            objExt.mainGridColumn(gridSub2Menu);
        }
        private void fillMainMenu()
        {
            DataGridViewRow row;

            // Each top-level item becomes one row: its Text is shown in "menu" and its Name is
            // kept in "name", and the name is what gets saved.
            foreach (System.Windows.Forms.ToolStripMenuItem itm in clsMenuStaticMember.mainMenuStip.Items)
            {
                gridMainMenu.Rows.Add();
                row = gridMainMenu.Rows[gridMainMenu.Rows.Count - 1];
                row.Cells["menu"].Value = itm.Text;
                row.Cells["name"].Value = itm.Name;
            }
        }
        private void fillSubMenu(string strMenuName)
        {
            gridSubMenu.Rows.Clear();
            DataGridViewRow row;
            System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1;
            // ToolStripItemCollection's string indexer looks the item up by Name, so this takes
            // the "name" cell value and not the caption.
            ToolStripMenuItem1 = clsMenuStaticMember.mainMenuStip.Items[strMenuName] as ToolStripMenuItem;

            foreach (Object o in ToolStripMenuItem1.DropDownItems)
            {
                // Drop-down entries that are not menu items, such as separators, get no row.
                if (o is System.Windows.Forms.ToolStripMenuItem)
                {
                    gridSubMenu.Rows.Add();
                    row = gridSubMenu.Rows[gridSubMenu.Rows.Count - 1];
                    row.Cells["menu"].Value = ((System.Windows.Forms.ToolStripMenuItem)o).Text;
                    row.Cells["name"].Value = ((System.Windows.Forms.ToolStripMenuItem)o).Name;
                }
            }
            // When the item has no drop-down entries, the group stays hidden, because the caller
            // hides it before refilling.
            if (gridSubMenu.Rows.Count > 0)
            {
                grpSubMenu.Show();
            }
        }
        private void fillSub_2_Menu(string strMenuName)
        {
            gridSub2Menu.Rows.Clear();
            DataGridViewRow row;

            // The parent is found through gridMainMenu_Name and not a parameter. Only a submenu
            // whose Name equals strMenuName under that main item adds rows.
            foreach (System.Windows.Forms.ToolStripMenuItem itm in clsMenuStaticMember.mainMenuStip.Items)
            {
                if (itm.Name == gridMainMenu_Name)
                {
                    foreach (Object submenu in itm.DropDownItems)
                    {
                        if (submenu is System.Windows.Forms.ToolStripMenuItem)
                        {
                            if (((System.Windows.Forms.ToolStripMenuItem)submenu).Name == strMenuName)
                            {
                                foreach (Object o in ((System.Windows.Forms.ToolStripMenuItem)submenu).DropDownItems)
                                {
                                    if (o is System.Windows.Forms.ToolStripMenuItem)
                                    {
                                        gridSub2Menu.Rows.Add();
                                        row = gridSub2Menu.Rows[gridSub2Menu.Rows.Count - 1];
                                        row.Cells["menu"].Value = ((System.Windows.Forms.ToolStripMenuItem)o).Text;
                                        row.Cells["name"].Value = ((System.Windows.Forms.ToolStripMenuItem)o).Name;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            if (gridSub2Menu.Rows.Count > 0)
            {
                grpSubMenu2.Show();
            }
        }

        #region gridMainMenuEvents
        private void gridMainMenu_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            onMainGridCellClick(sender, e);
        }
        private void gridMainMenu_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header have a row or column index of -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            String col = gridMainMenu.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            if (col == "v")
            {
                // A checkbox edit is normally committed only when the cell loses focus. Committing
                // here raises CellValueChanged on the click itself, so the tick is saved straight
                // away.
                gridMainMenu.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        private void gridMainMenu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Values set by code while another grid holds focus, as in the untick loop below, are
            // ignored here.
            if (!gridMainMenu.Focused)
                return;

            if (gridMainMenu.Rows[e.RowIndex].Cells["name"].Value == null)
                return;

            String name = gridMainMenu.Rows[e.RowIndex].Cells["name"].Value.ToString();
            Boolean isChecked = Convert.ToBoolean(gridMainMenu.Rows[e.RowIndex].Cells["v"].Value);
            // Whether this was a tick is decided from the current cell's column, not from
            // e.ColumnIndex.
            String CellName = gridMainMenu.CurrentCell.OwningColumn.Name;

            if (CellName == "v")
            {
                saveMenu(clsMenuEntryMember.TYP_MAIN_MENU, name, isChecked);
            }

            // Runs before the untick loop, so gridSubMenu has just been refilled from this row and
            // the loop clears this menu's submenu rows.
            onMainGridCellClick(sender, e);

            // Unticking a main menu clears all of its submenu entries.
            if (CellName == "v" && !isChecked)
            {
                foreach (DataGridViewRow r in gridSubMenu.Rows)
                {
                    r.Cells["v"].Value = false;
                    saveMenu(clsMenuEntryMember.TYP_SUB_MENU, r.Cells["name"].Value.ToString(), false);
                }
            }
        }

        /// <summary>
        /// This also runs on plain clicks, not just tick changes. Selecting a ticked main menu row
        /// saves every one of its submenu entries as ticked; an unticked row shows the stored
        /// submenu ticks.
        /// </summary>
        private void onMainGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            String col = gridMainMenu.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            // Clicks in other columns, such as the hidden "name", change nothing.
            if (col == "menu" || col == "v")
            {
                grpSubMenu.Hide();
                grpSubMenu2.Hide();

                // Must be stored before any submenu click, because fillSub_2_Menu reads it.
                gridMainMenu_Name = gridMainMenu.Rows[e.RowIndex].Cells["name"].Value.ToString();

                fillSubMenu(gridMainMenu_Name);
                grpSubMenu.Text = "Sub Menu [ Under " + gridMainMenu.Rows[e.RowIndex].Cells["menu"].Value.ToString() + " ]";

                // Convert.ToBoolean returns false for a null cell, so a row never ticked counts as
                // unticked.
                Boolean isChecked = Convert.ToBoolean(gridMainMenu.Rows[e.RowIndex].Cells["v"].Value);
                if (isChecked)
                {
                    // While read-only, the submenu handlers do nothing, so grpSubMenu2 cannot be
                    // opened under a ticked main menu.
                    gridSubMenu.ReadOnly = true;
                }
                else
                {
                    gridSubMenu.ReadOnly = false;
                }

                //update sub menu items
                if (isChecked)
                {
                    foreach (DataGridViewRow r in gridSubMenu.Rows)
                    {
                        r.Cells["v"].Value = true;
                        // A ticked main menu saves each of its submenu entries as ticked.
                        saveMenu(clsMenuEntryMember.TYP_SUB_MENU, r.Cells["name"].Value.ToString(), true);
                    }
                }
                else
                {
                    // An unticked main menu shows the submenu ticks already stored. fillSubMenu
                    // has just made the rows, so the others stay unticked.
                    setMemberTicks(gridSubMenu, clsMenuEntryMember.TYP_SUB_MENU);
                }
            }

        }
        #endregion

        #region gridSubMenuEvents

        private void gridSubMenu_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // When the main menu is ticked, submenu rows are locked and clicks neither open Sub
            // Menu-2 nor save anything.
            if (!gridSubMenu.ReadOnly)
            {
                onSubGridCellClick(sender, e);
            }
        }

        private void gridSubMenu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!gridSubMenu.ReadOnly)
            {
                // The ticks set by onMainGridCellClick and setMemberTicks land while the main grid
                // has focus, so this return keeps them from being saved again here.
                if (!gridSubMenu.Focused)
                    return;

                if (gridSubMenu.Rows[e.RowIndex].Cells["name"].Value == null)
                    return;

                String name = gridSubMenu.Rows[e.RowIndex].Cells["name"].Value.ToString();
                Boolean isChecked = Convert.ToBoolean(gridSubMenu.Rows[e.RowIndex].Cells["v"].Value);
                String CellName = gridSubMenu.CurrentCell.OwningColumn.Name;

                if (CellName == "v")
                {
                    saveMenu(clsMenuEntryMember.TYP_SUB_MENU, name, isChecked);
                }

                onSubGridCellClick(sender, e);
            }
        }

        private void onSubGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (!gridSubMenu.ReadOnly)
            {
                String col = gridSubMenu.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
                if (col == "menu" || col == "v")
                {
                    // The second-level group is hidden first and shown again by fillSub_2_Menu
                    // only if the clicked submenu has items.
                    grpSubMenu2.Hide();

                    gridSubMenu_Name = gridSubMenu.Rows[e.RowIndex].Cells["name"].Value.ToString();

                    fillSub_2_Menu(gridSubMenu_Name);
                    grpSubMenu2.Text = "Sub Menu-2 [ Under " + gridSubMenu.Rows[e.RowIndex].Cells["menu"].Value.ToString() + " ]";
                }
            }

        }


        private void gridSubMenu_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (!gridSubMenu.ReadOnly)
            {
                String col = gridSubMenu.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
                if (col == "v")
                {
                    gridSubMenu.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }

        }

        #endregion


        #region GridSubMenuEvents:----
        /// <summary>
        /// Every entry is stored with IS_HIDE, IS_MOD and IS_DEL set to true. The call named
        /// deleteByTypEmpName runs for every change, and only a ticked entry is saved again, so
        /// unticking ends with just that delete.
        /// </summary>
        private void saveMenu(String TYP, String name, Boolean IsChecked)
        {
            objMenu.MENU_NME = name;
            objMenu.EMP_ID = objEmp.ID;
            objMenu.TYP = TYP;
            objMenu.IS_HIDE = true;
            objMenu.IS_MOD = true;
            objMenu.IS_DEL = true;
            objMenu.deleteByTypEmpName();

            if (IsChecked)
            {
                objMenu.SaveMENU();
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Ticks the rows of grid that have a stored entry of type typ. Rows without one are left
        /// as they are.
        /// </summary>
        private void setMemberTicks(DataGridView grid, String typ)
        {
            // These overwrite the shared objMenu fields that saveMenu also sets, so the next save
            // sets them again before use.
            objMenu.EMP_ID = objEmp.ID;
            objMenu.TYP = typ;
            DataTable dtMember = objMenu.SelectAllByEmpAndTyp();
            String name = "";
            foreach (DataRow dr in dtMember.Rows)
            {
                name = dr["MENU_NME"].ToString();

                // Rows whose TYP differs from typ are skipped, even though the query was already
                // limited by type.
                if (dr["TYP"].ToString() == typ)
                {
                    foreach (DataGridViewRow r in grid.Rows)
                    {
                        // Only the first row with a matching name is ticked. For example, with
                        // rows A, B and C and one stored entry named B, only B is ticked, and A
                        // and C keep their values.
                        if (r.Cells["name"].Value.ToString() == name)
                        {
                            r.Cells["v"].Value = true;
                            break;
                        }
                    }
                }

            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void gridSub2Menu_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            String col = gridSub2Menu.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            if (col == "v")
            {
                // Same commit as in the main grid, so the tick is saved on the click itself.
                gridSub2Menu.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void gridSub2Menu_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            onSubGrid_2_CellClick(sender, e);
        }

        private void gridSub2Menu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Values set while this grid lacks focus are not saved.
            if (!gridSub2Menu.Focused)
                return;

            if (gridSub2Menu.Rows[e.RowIndex].Cells["name"].Value == null)
                return;

            String name = gridSub2Menu.Rows[e.RowIndex].Cells["name"].Value.ToString();
            Boolean isChecked = Convert.ToBoolean(gridSub2Menu.Rows[e.RowIndex].Cells["v"].Value);
            String CellName = gridSub2Menu.CurrentCell.OwningColumn.Name;

            if (CellName == "v")
            {
                // Second-level entries are stored under TYP_SUB_2, kept apart from main and
                // submenu entries of the same name.
                saveMenu(clsMenuEntryMember.TYP_SUB_2, name, isChecked);
            }

            onSubGrid_2_CellClick(sender, e);
        }

        private void onSubGrid_2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            String col = gridSub2Menu.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            if (col == "menu" || col == "v")
            {
                // Only the name is recorded here; a click on this grid builds no further grid.
                gridSub_2_Menu_Name = gridSub2Menu.Rows[e.RowIndex].Cells["name"].Value.ToString();
            }
        }
    }
}
