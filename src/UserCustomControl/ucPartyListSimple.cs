/*
 * A pop-up party search list: fillList looks up parties matching the typed text through AMS and
 * can drop cash or credit parties by a bracketed marker in the name. It fills a details-view
 * ListView and shows itself only when rows remain. Enter or double-click stores the chosen party's
 * ID in objAms.ID, raises onItemSelect and hides the list. Delete removes a party only when its
 * only uses are its own discount rows, Alt with a shortcut key creates a WhatsApp ledger message,
 * and Escape hides the list and returns focus to ctr. When enabled, party balances are written
 * into the list afterwards by a background thread.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using GstBilling.WhatsApp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    public class ucPartyListSimple : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView1;

        /// <summary>
        /// Used only to reload the cached balance table when balances are shown in the list.
        /// </summary>
        private FAT objFat = new FAT();
        private FTA objFta = new FTA();
        private AMS_OLD objAmsOld = new AMS_OLD();
        /// <summary>
        /// Filter mode for cash and credit parties: "C" drops parties whose bracket marker starts
        /// with D, "R" drops those starting with B, and an empty value skips the filter.
        /// </summary>
        internal string SALE_CACR;
        /// <summary>
        /// Control that gets focus back when Escape closes the list, so it must be assigned before
        /// Escape is pressed.
        /// </summary>
        internal Control ctr;
        /// <summary>
        /// Shared by search, delete and selection; when onItemSelect fires, its ID holds the chosen
        /// party's ID.
        /// </summary>
        internal AMS objAms;

        public ucPartyListSimple()
        {
            InitializeComponent();
            // Replaces the WhiteSmoke colour set in InitializeComponent.
            listView1.BackColor = Color.LightYellow;


            objAms = new AMS();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(2, 2);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(882, 197);
            this.listView1.TabIndex = 29;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // ucPartyListSimple
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Navy;
            this.Controls.Add(this.listView1);
            this.Name = "ucPartyListSimple";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(886, 201);
            this.Load += new System.EventHandler(this.ucPartyList_Load);
            this.VisibleChanged += new System.EventHandler(this.ucPartyList_VisibleChanged);
            this.Enter += new System.EventHandler(this.ucPartyList_Enter);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds seven columns in a fixed order whose sub-item indices are used elsewhere: 4 is the
        /// party ID and 6 is the balance. Zero-width columns carry data without showing it.
        /// </summary>
        private void listColumn()
        {
            // The balance column gets visible width only when balances are part of the search
            // list; the name and address columns shrink to make room.
            if (clsStaticMember.IS_PARTY_BAL_IN_SEARCH_LIST)
            {
                listView1.Columns.Add("Party Name", 300);
                listView1.Columns.Add("Address", 260);
                listView1.Columns.Add("City", 0);
                listView1.Columns.Add("Gstin", 175);
                listView1.Columns.Add("ID", 0);
                listView1.Columns.Add("mob", 0);
                listView1.Columns.Add("bal", 130);
            }
            else
            {
                listView1.Columns.Add("Party Name", 400);
                listView1.Columns.Add("Address", 290);
                listView1.Columns.Add("City", 0);
                listView1.Columns.Add("Gstin", 175);
                listView1.Columns.Add("ID", 0);
                listView1.Columns.Add("mob", 0);
                listView1.Columns.Add("bal", 0);
            }
            listView1.HeaderStyle = ColumnHeaderStyle.None;
            listView1.BorderStyle = BorderStyle.None;
        }

        private void ucPartyList_Load(object sender, EventArgs e)
        {
            // Stays hidden until a search finds rows; the columns are added once, here.
            this.Hide();
            listColumn();
        }

        internal void fillList(string _searchTxt, PARTY_TYPE pt)
        {
            try
            {
                // Empty search text hides the list and returns without clearing the old items.
                if (_searchTxt == "")
                {
                    this.Hide();
                    return;
                }
                listView1.Items.Clear();

                objAms.M_ID = clsStaticMember.M_ID;
                objAms.A_NAME = _searchTxt;

                DataTable dt = null;
                if (clsStaticMember.IS_DEBTOR_AND_CREDITOR_PARTY_LIST)
                {
                    // With the combined option on, a debtor-only or creditor-only search is
                    // widened to both, and pt keeps the widened value for the colouring below.
                    if (pt == PARTY_TYPE.ALL_DEBTOR || pt == PARTY_TYPE.ALL_CREDTOR)
                    {
                        pt = PARTY_TYPE.ALL_DEBTOR_AND_CREDITOR_ALL;
                    }
                }
                dt = objAms.getSearchParty(pt);
                try
                {
                    if (clsStaticMember.DifferentiateCashCreditParty)
                    {
                        if (SALE_CACR != "")
                        {
                            // Walks backwards so RemoveAt does not shift rows that have not been
                            // checked yet.
                            for (int i = dt.Rows.Count - 1; i >= 0; i--)
                            {
                                string partyName = dt.Rows[i]["A_NAME"].ToString();
                                if (partyName.Contains('[') && partyName.Contains(']'))
                                {
                                    // Takes the first character after the first '['; for example
                                    // "Ram [D]" gives "D", which is removed when SALE_CACR is "C".
                                    // Any exception in this filter is swallowed, so rows already
                                    // removed stay removed and the rest are kept.
                                    string whichType = partyName.Split('[')[1].ToString()[0].ToString();
                                    if (SALE_CACR == "C" && whichType == "D")
                                    {
                                        dt.Rows.RemoveAt(i);
                                    }
                                    else if (SALE_CACR == "R" && whichType == "B")
                                    {
                                        dt.Rows.RemoveAt(i);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                { }

                if (dt.Rows.Count > 0)
                {
                    this.Enable(true);
                    this.Show();
                    this.BringToFront();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        ListViewItem lvwitem = new ListViewItem(dr["A_NAME"].ToString());
                        // The visible address joins address and city, e.g. "12 Main Rd" and "Pune"
                        // give "12 Main Rd, Pune".
                        lvwitem.SubItems.Add(dr["A_ADR"].ToString() + ", " + dr["A_CITY"].ToString());
                        lvwitem.SubItems.Add(dr["A_CITY"].ToString());
                        lvwitem.SubItems.Add(dr["A_GSTIN"].ToString());
                        lvwitem.SubItems.Add(dr["ID"].ToString());
                        lvwitem.SubItems.Add(dr["A_PH_OFF"].ToString() + ", " + dr["A_MOBILE"].ToString());

                        // Placeholder at index 6, later filled by fillBalance when balances are
                        // enabled.
                        lvwitem.SubItems.Add("");

                        listView1.Items.Add(lvwitem);

                        // Colours rows by schedule only for an all-party search: green for sundry
                        // debtors and purple for sundry creditors.
                        if (pt == PARTY_TYPE.ALL_PARTY)
                        {
                            if (Convert.ToInt32(dt.Rows[i]["F_SHEDULE"]) == clsBalStaticMember.SUNDRY_DEBTOR_AC)
                            {
                                lvwitem.ForeColor = Color.Green;
                            }
                            else if (Convert.ToInt32(dt.Rows[i]["F_SHEDULE"]) == clsBalStaticMember.SUNDRY_CREADITORS)
                            {
                                lvwitem.ForeColor = Color.Purple;
                            }
                        }
                    }

                    if (clsStaticMember.IS_PARTY_BAL_IN_SEARCH_LIST)
                    {
                        objFat.M_ID = clsStaticMember.M_ID;
                        // Refreshes the shared balance table before fillBalance starts;
                        // fillBalance returns at once while the rows fill in later.
                        clsStaticMember.dtFatBalance = objFat.getPartyBalanceAll();
                        fillBalance();
                    }
                }
                else
                {
                    // No matches: the list was already cleared, so it is hidden empty.
                    this.Hide();
                }
            }
            catch (Exception r)
            {
                MessageBox.Show(r.ToString());
            }
        }

        private void ucPartyList_Enter(object sender, EventArgs e)
        {
            listView1.Focus();
            // Selects the first row whenever the control gets focus, so Enter picks it without
            // further navigation.
            listView1.Items[0].Selected = true;
        }
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                onListViewItemSelect(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Reads the party ID from hidden sub-item 4 of the focused row.
                int x = listView1.FocusedItem.Index;
                objAms.ID = Convert.ToInt32(listView1.Items[x].SubItems[4].Text);
                objAms.GetAMSDetailByID();
                // A non-null FIX_ID blocks deletion with the fixed-master message.
                if (objAms.FIX_ID == null)
                {
                    DialogResult dr = MessageBox.Show("Are You Sure Want To Delete Selected Party?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        // Please Don't  change Delete SeQuence
                        // The account is removed only when no use of it is counted but its own
                        // discounts (DIS), which go first; AMS_OLD goes before AMS, and the list
                        // row only after both.
                        if (clsMasterUsesCount.getPartyCount(objAms.ID) == new DIS().SelectAllDIS().Select("AMS_ID=" + objAms.ID).Length)
                        {
                            // Runs only when the counts match; for example, 3 uses with 3 DIS rows
                            // deletes the party, while 4 uses with 3 DIS rows shows the
                            // transaction message instead.
                            clsQueryClass.ExcuteQuery("DELETE FROM DIS WHERE AMS_ID='" + objAms.ID + "'");
                            objAmsOld.AMS_ID = objAms.ID;
                            objAmsOld.DeleteAMS_OLD();
                            objAms.DeleteAMS(true);
                            // The row is removed by the index taken before the database deletes.
                            listView1.Items.RemoveAt(x);
                        }
                        else
                        {
                            MessageBox.Show("Transection Exits, Unable To Delete Selected Party.", "Party List", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Fixed Master, Unable To Delete Selected Party.", "Party List", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (e.Alt && e.KeyCode == clsShortKeys.PARTY_LEDER_WHATSAPP)
            {
                int x = listView1.FocusedItem.Index;
                objAms.ID = Convert.ToInt32(listView1.Items[x].SubItems[4].Text);
                clsAmsMemory.getDetailById(objAms.ID);
                // Either phone field longer than 9 characters counts as a number; for example, a
                // 10-digit mobile passes.
                if (clsAmsMemory.A_PH_OFF.Length > 9 || clsAmsMemory.A_MOBILE.Length > 9)
                {
                    DialogResult dr = MessageBox.Show("Are You Want To Send Party Ledger To WhatsApp?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        clsWpaStaticMember.partyLegerMessageCreate(objAms.ID);
                        MessageBox.Show("WhatsApp Message Created.", "WhatsApp", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show("Mobile Number Not Found, Unable To Send WhatsApp Message.", "WhatsApp", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                ctr.Focus();
            }
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onListViewItemSelect(sender, e);
        }

        /// <summary>
        /// Private backing delegate; onItemSelect only adds and removes handlers on it.
        /// </summary>
        private event EventHandler aee;
        public event EventHandler onItemSelect
        {
            add { aee += value; }
            remove { aee -= value; }
        }

        /// <summary>
        /// Does nothing unless a handler is attached to onItemSelect, so with no subscribers Enter
        /// and double-click leave the list open.
        /// </summary>
        private void onListViewItemSelect(object sender, EventArgs e)
        {
            try
            {
                if (aee != null)
                {
                    int x = listView1.FocusedItem.Index;
                    // Sets the ID before raising the event so handlers can read the chosen party
                    // from objAms.
                    objAms.ID = Convert.ToInt32(listView1.Items[x].SubItems[4].Text);
                    aee(this, e);
                    this.Hide();

                    // With the right-panel option on, and only when this list sits directly on a
                    // form that has an MDI parent, the parent's pnlRightFull is cleared and given
                    // a new details control for the party.
                    if (clsStaticMember.IsMdiRightPanel && this.Parent is Form)
                    {
                        ucPartyDetails ucPartyDetails = new ucPartyDetails();
                        Form form = (Form)this.Parent;
                        Form main = form.MdiParent;
                        if (main != null)
                        {
                            Panel pnl = (Panel)main.Controls["pnlRightFull"];
                            pnl.Controls.Clear();
                            pnl.Controls.Add(ucPartyDetails);
                            ucPartyDetails.fillDetails(objAms.ID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Handler wired in InitializeComponent with no body.
        /// </summary>
        private void ucPartyList_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {

        }
        /// <summary>
        /// Walks the items on a background thread, so the thread does not keep the process alive.
        /// Each update goes through Invoke, which runs on the UI thread and blocks until it
        /// finishes, so the captured i is read before the loop moves on. Errors are swallowed per
        /// item, so one failed row does not stop the rest.
        /// </summary>
        private void fillBalance()
        {
            new System.Threading.Thread(() =>
            {
                System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
                System.Threading.Thread.CurrentThread.IsBackground = true;
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    try
                    {
                        listView1.Invoke(new Action(delegate ()
                        {
                            listView1.Items[i].SubItems[6].Text = getPartyBal(Convert.ToInt32(listView1.Items[i].SubItems[4].Text));
                        }));
                    }
                    catch
                    {

                    }
                }
            }).Start();
        }
        /// <summary>
        /// Formats one decimal place with a side label: 0 gives an empty string, 1250.46 gives
        /// "1250.5 CR", and -1250.46 is negated to give "1250.5 DB".
        /// </summary>
        private string getPartyBal(int ams_id)
        {
            decimal bal = new decimal(0);
            bal = clsStaticMember.getPartyBalance(ams_id);
            if (bal == 0)
            {
                return "";
            }
            else if (bal >= 0)
            {
                return bal.ToString("0.0") + " CR";
            }
            else
            {
                return (bal * new decimal(-1)).ToString("0.0") + " DB";
            }
        }

        /// <summary>
        /// Handler wired in InitializeComponent with no body.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
