using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GstBilling.CustomControl;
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
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
            }
        }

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
            MethodInfo onValidated = typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic);

            txtTaxVal5.Text = "1000";
            onValidated.Invoke(txtTaxVal5, new object[] { EventArgs.Empty });
            Assert.Equal(25m, pnl.Cgst2);
            Assert.Equal(25m, pnl.Sgst2);
            Assert.Equal(1050m, pnl.GrandTotal);

            txtAdjest.Text = "-0.50";
            onValidated.Invoke(txtAdjest, new object[] { EventArgs.Empty });
            Assert.Equal(1049.50m, pnl.GrandTotal);
        }

        [Fact]
        public void ReportScreensShowEachButtonOfTheirStripAndCloseFromIt()
        {
            foreach (string item in new[] { "saleRegisterToolStripMenuItem", "stockStatementNormalToolStripMenuItem", "partyOutstandingListToolStripMenuItem", "valuationAsOnDateToolStripMenuItem1" })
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
            Form fm = open("gSTMasterToolStripMenuItem");
            ucSavePanel1 pnl = (ucSavePanel1)fm.Controls.Find("ucSavePnl", true).Single();
            Assert.True(shown(pnl.BtnClose));
            pnl.BtnClose.PerformClick();
            Assert.True(fm.IsDisposed);
        }

        [Fact]
        public void PlainSaleShowsItsTaxHsnAndRemarkBoxes()
        {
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

        // The screen the main window's menu item of that name opens.
        private Form open(string item)
        {
            if (mdi == null)
                mdi = StartTests.LogIn();
            menuItem(mdi.MdiMenuStrip.Items, item).PerformClick();
            Application.DoEvents();
            return mdi.ActiveMdiChild;
        }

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

        // Visible, and inside each container up to its form.
        private static bool shown(Control c)
        {
            for (; c.Parent != null; c = c.Parent)
            {
                if (!c.Visible || !c.Parent.ClientRectangle.Contains(c.Bounds))
                    return false;
            }
            return true;
        }
    }
}
