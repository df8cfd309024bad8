/*
 * Checks the shared input controls and entry panels that the screens are built on, and that
 * screens opened from a logged-in main window's menus show their button strips and boxes whole and
 * close from them. Protected handlers are reached through a subclass or by reflection, and key
 * presses and list picks are simulated the same way. The first test that opens a screen logs the
 * main window in and keeps it in a field. Dispose removes that window as a message filter and
 * disposes every open form, so the next test starts with none.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;
using Xunit;

namespace GstBilling.Tests
{
    // Rules of the shared controls that the entry screens rest on, and their place on the
    // screens that a logged-in main window's menus open.
    [Collection("Database")]
    public class ControlTests : IDisposable
    {
        private fmMdi mdi;

        public void Dispose()
        {
            if (mdi != null)
            {
                Application.RemoveMessageFilter(mdi);
                // Copied with ToList because disposing a form removes it from OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
            }
        }

        /// <summary>
        /// Subclass only to reach IntTextBox's protected handlers; Press returns true when the
        /// character is let through (not marked Handled), and Validate returns true when validation
        /// is not cancelled.
        /// </summary>
        class IntBox : IntTextBox
        {
            internal bool Press(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return !e.Handled;
            }
            internal bool Validate()
            {
                CancelEventArgs e = new CancelEventArgs();
                OnValidating(e);
                return !e.Cancel;
            }
        }

        [Fact]
        public void IntTextBoxTakesDigitsOnlyAndARequiredOneCannotBeLeftEmpty()
        {
            // Digits and backspace pass, while letters, the decimal point and minus are blocked;
            // an empty box validates until IsRequired is set, and then it needs text.
            IntBox box = new IntBox();
            Assert.True(box.Press('7'));
            Assert.True(box.Press('\b'));
            Assert.False(box.Press('a'));
            Assert.False(box.Press('.'));
            Assert.False(box.Press('-'));

            Assert.True(box.Validate());
            box.IsRequired = true;
            Assert.False(box.Validate());
            box.Text = "12";
            Assert.True(box.Validate());
        }

        [Fact]
        public void PlainPurchaseAmountsSplitGstInHalvesAndAddUpToTheGrandTotal()
        {
            ucPurchaseInwardIntraState pnl = new ucPurchaseInwardIntraState();
            TextBox txtTaxVal5 = (TextBox)pnl.Controls["txtTaxVal5"];
            TextBox txtAdjest = (TextBox)pnl.Controls["txtAdjest"];
            // OnValidated is protected, so it is invoked by reflection to run what the panel does
            // when focus leaves a box.
            MethodInfo onValidated = typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic);

            // 1000 taxable at 5% gives 50 of tax, split into 25 CGST and 25 SGST, for a grand
            // total of 1050.
            txtTaxVal5.Text = "1000";
            onValidated.Invoke(txtTaxVal5, new object[] { EventArgs.Empty });
            Assert.Equal(25m, pnl.Cgst2);
            Assert.Equal(25m, pnl.Sgst2);
            Assert.Equal(1050m, pnl.GrandTotal);

            // The adjustment is added to the grand total: 1050 - 0.50 = 1049.50.
            txtAdjest.Text = "-0.50";
            onValidated.Invoke(txtAdjest, new object[] { EventArgs.Empty });
            Assert.Equal(1049.50m, pnl.GrandTotal);
        }

        [Fact]
        public void ReportScreensShowEachButtonOfTheirStripAndCloseFromIt()
        {
            // Each item opens a report screen whose strip must show its Show, Print, Export and
            // Close buttons whole, and whose Close must dispose the screen.
            foreach (string item in new[] { "saleRegisterToolStripMenuItem", "stockStatementNormalToolStripMenuItem", "partyOutstandingListToolStripMenuItem", "valuationAsOnDateToolStripMenuItem1", "toolStripMenuItem6" })
            {
                Form fm = open(item);
                ucReportButton strip = (ucReportButton)fm.Controls.Find("pnlReportBtn", true).Single();
                foreach (Button btn in new[] { strip.BtnShow, strip.BtnPrint, strip.BtnExport, strip.BtnClose })
                    Assert.True(shown(btn), item + ": " + btn.Text);
                strip.BtnClose.PerformClick();
                Assert.True(fm.IsDisposed, item);
            }
        }

        [Fact]
        public void MasterScreenShowsTheSavePanelsCloseAndClosesFromIt()
        {
            // The save panel's Close button must be shown whole and must dispose the screen when
            // clicked.
            Form fm = open("gSTMasterToolStripMenuItem");
            ucSavePanel1 pnl = (ucSavePanel1)fm.Controls.Find("ucSavePnl", true).Single();
            Assert.True(shown(pnl.BtnClose));
            pnl.BtnClose.PerformClick();
            Assert.True(fm.IsDisposed);
        }

        [Fact]
        public void DeleteMasterScreensShowEachButtonOfTheirStripAndCloseFromIt()
        {
            // Each delete screen's strip must show Show, Refresh and Close whole, and its Close
            // must dispose the screen.
            foreach (string item in new[] { "deletePartyMasterToolStripMenuItem", "deleteProductMasterToolStripMenuItem" })
            {
                Form fm = open(item);
                ucShowPanel1 strip = (ucShowPanel1)fm.Controls.Find("pnlShow", true).Single();
                foreach (Button btn in new[] { strip.BtnShow, strip.BtnRefresh, strip.BtnClose })
                    Assert.True(shown(btn), item + ": " + btn.Text);
                strip.BtnClose.PerformClick();
                Assert.True(fm.IsDisposed, item);
            }
        }

        [Fact]
        public void PlainSaleShowsItsTaxHsnAndRemarkBoxes()
        {
            // Each tax, HSN and remark box must be shown whole and take focus; Focus returns false
            // for a control that cannot receive it.
            Form fm = open("plainSaleEntryToolStripMenuItem");
            ucSaleOutwardIntraState pnl = (ucSaleOutwardIntraState)fm.Controls.Find("pnlLocal", true).Single();
            foreach (string box in new[] { "txtSgst2", "txtSgst6", "txtSgst9", "txtSgst14", "txtHSN", "txtRemark" })
                Assert.True(shown(pnl.Controls[box]) && pnl.Controls[box].Focus(), box);
            // Inter-state: the IGST panel in its place.
            ((CheckBox)fm.Controls.Find("chkIgst", true).Single()).Checked = true;
            Control igst = fm.Controls.Find("pnlIgst", true).Single();
            foreach (string box in new[] { "txtIgst28", "txtHSN", "txtRemark" })
                Assert.True(shown(igst.Controls[box]) && igst.Controls[box].Focus(), box);
        }

        [Fact]
        public void PlainPurchaseAndInwardServicesShowTheirTaxHsnAndRemarkBoxes()
        {
            // A supplier with its GSTIN: picking it opens the amounts panel.
            Form fm = open("palinPurchaseSaleEntryToolStripMenuItem");
            addSupplier();
            fm.Controls.OfType<ucInteraVsInterState>().Single().BtnLocal.PerformClick();
            pickParty(fm, "txtPartyName");
            ucPurchaseInwardIntraState pnl = fm.Controls.OfType<ucPurchaseInwardIntraState>().Single();
            foreach (string box in new[] { "txtSgst2", "txtSgst6", "txtSgst9", "txtSgst14", "txtHSN", "txtRemark" })
                Assert.True(shown(pnl.Controls[box]) && pnl.Controls[box].Focus(), box);
            // Inter-state: the IGST panel, whole, after the supplier and the account.
            fm = open("inwardServicesOthersToolStripMenuItem");
            fm.Controls.OfType<ucInteraVsInterState>().Single().BtnExup.PerformClick();
            pickParty(fm, "txtPartyName");
            pickParty(fm, "txtAccount");
            Control igst = fm.Controls.OfType<ucPurchaseInwardInterState>().Single();
            Assert.True(shown(igst));
            foreach (string box in new[] { "txtIgst28", "txtHSN", "txtRemark" })
                Assert.True(shown(igst.Controls[box]) && igst.Controls[box].Focus(), box);
        }

        [Fact]
        public void PartyListKeepsAPartyInUseAndItsDiscountsWhenItsDeleteIsRefused()
        {
            Form fm = open("palinPurchaseSaleEntryToolStripMenuItem");
            int ams = addSupplier();
            // An order from the supplier, and its discount.
            clsQueryClass.ExcuteQuery("INSERT INTO ORD(M_ID,AMS_ID,F_QTY) VALUES(1," + ams + ",10)");
            new DIS { M_ID = 1, AMS_ID = ams, F_DISC = 5, ENTRY = "P" }.SaveDIS();
            fm.Controls.OfType<ucInteraVsInterState>().Single().BtnLocal.PerformClick();
            // Delete pressed on it in the list, and "Are You Sure" answered Yes.
            deleteInList(fm, "txtPartyName", "SHYAM");
            // The refused delete leaves both the party and its discount row in place.
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM AMS WHERE ID=" + ams));
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM DIS WHERE AMS_ID=" + ams));
        }

        [Fact]
        public void PartyListRefusesToDeleteAFixedAccount()
        {
            Form fm = open("inwardServicesOthersToolStripMenuItem");
            fm.Controls.OfType<ucInteraVsInterState>().Single().BtnLocal.PerformClick();
            // Delete pressed on the data script's BANK CHARGES A/C in the account list, and
            // "Are You Sure" (if asked) answered Yes.
            deleteInList(fm, "txtAccount", "BANK CHARGES");
            // Looked up by the name the data script gives the account.
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM AMS WHERE A_NAME='BANK CHARGES A/C'"));
        }

        // The name typed into the box, Delete pressed on its line in the list, and each message
        // box answered Yes.
        private static void deleteInList(Form fm, string box, string name)
        {
            // A timer of its own, since this class has none answering boxes; the using block
            // disposes it, which stops it once the pick returns.
            using (Timer yes = new Timer { Interval = 50 })
            {
                yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                yes.Start();
                pickParty(fm, box, Keys.Delete, name);
            }
        }

        /// <summary>
        /// Inserts a supplier under the sundry creditors group in state code 9, with a GSTIN, and
        /// returns its ID.
        /// </summary>
        private static int addSupplier()
        {
            clsQueryClass.ExcuteQuery("INSERT INTO AMS(M_ID,BAL_ID,A_NAME,A_ADR,A_CITY,A_DIST,A_AREA,A_DUEDT,A_DL_NO,A_DL_NO2,A_GSTIN,A_OTHRID,A_PH_OFF,A_MOBILE,A_EMAIL,A_PIN,A_RET_DL_NO,A_RET_DL_NO2,A_OPBAL,A_LIMIT,A_FOODLIC,STATE_CD,FIX_ID,IS_TCS,IS_DISTRB,A_PAN,A_PONO,PARTY_TYP,IS_ACT,A_CODE,A_PODT) VALUES(1," + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + ",'SHYAM DISTRIBUTORS','MAIN ROAD','LUCKNOW','','',0,'','','09AAACS9999B1Z2','','','','','','','',0,0,'',9,0,'0','0','','','','1','','20260401')");
            // Read back by name; pickParty's default text SHYAM is the start of this name.
            return clsQueryClass.ExecuteScalerInt("SELECT ID FROM AMS WHERE A_NAME='SHYAM DISTRIBUTORS'");
        }

        // The screen the main window's menu item of that name opens.
        private Form open(string item)
        {
            // Logged in on the first call and reused by later opens in the same test.
            if (mdi == null)
                mdi = StartTests.LogIn();
            menuItem(mdi.MdiMenuStrip.Items, item).PerformClick();
            // DoEvents runs the messages queued by the click, so the new child is active before it
            // is returned.
            Application.DoEvents();
            return mdi.ActiveMdiChild;
        }

        /// <summary>
        /// Searches depth-first through each menu item and its drop-down and returns the first item
        /// of that name, or null; OfType skips separators and other non-menu items.
        /// </summary>
        private static ToolStripItem menuItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem i in items.OfType<ToolStripMenuItem>())
            {
                ToolStripItem found = i.Name == name ? i : menuItem(i.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        // The supplier's name (or the name given) typed into the box letter by letter, and its
        // line in the list that opens picked with Enter (or the key given).
        internal static void pickParty(Form fm, string box, Keys key = Keys.Return, string name = "SHYAM")
        {
            // Appended one letter at a time, so each change raises TextChanged as typing would.
            foreach (char letter in name)
                fm.Controls.Find(box, true).Single().Text += letter;
            // Only the visible list is used, since the form may hold more than one.
            ListView list = (ListView)fm.Controls.OfType<ucPartyListSimple>().Single(l => l.Visible).Controls["listView1"];
            list.FocusedItem = list.Items[0];
            // OnKeyDown is protected, so it is invoked by reflection on the list, with the first
            // item focused, using the given key.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new KeyEventArgs(key) });
        }

        // Visible, and whole inside the client area of each container up to its form (seen on the
        // screen: a container may run past its own, as Delete Product Master's button strip runs
        // 2 px below its header panel's border).
        private static bool shown(Control c)
        {
            // The control's bounds in screen coordinates, computed once, so each ancestor's client
            // area is compared with the control itself and not with the container below it.
            Rectangle r = c.Parent.RectangleToScreen(c.Bounds);
            for (; c.Parent != null; c = c.Parent)
            {
                // Fails on the first hidden control or container, or on the first client area that
                // does not hold the whole rectangle; the loop stops at the form, which has no
                // parent.
                if (!c.Visible || !c.Parent.RectangleToScreen(c.Parent.ClientRectangle).Contains(r))
                    return false;
            }
            return true;
        }
    }
}
