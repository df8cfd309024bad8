using System.ComponentModel;
using System.Windows.Forms;
using GstBilling.CustomControl;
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
    }
}
