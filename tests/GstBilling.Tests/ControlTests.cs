using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using GstBilling.CustomControl;
using GstBilling.UserCustomControl;
using Xunit;

namespace GstBilling.Tests
{
    // Rules of the shared controls that the entry screens rest on.
    public class ControlTests
    {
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
    }
}
