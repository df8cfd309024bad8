/*
 * Walks down nested container controls through each one's active control and returns the innermost
 * control that holds focus.
 */
using System.Windows.Forms;

namespace GstBilling.AppClass
{
    class clsControl
    {
        public static Control FindFocusedControl(Control control)
        {
            var container = control as IContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as IContainerControl;
            }
            return control;
        }
    }
}
