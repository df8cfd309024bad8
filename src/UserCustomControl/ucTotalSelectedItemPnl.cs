using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Shows how many rows of the screen's grid are ticked; the screen writes the count into
    /// LblTotalItem (constructor and members are in the designer half).
    /// </summary>
    public partial class ucTotalSelectedItemPnl : UserControl
    {
    }
}
