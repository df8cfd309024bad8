/*
 * Holds static strings, each a form name, such as "fmSale" for Sale.
 */
using System.Windows.Forms;

namespace GstBilling.EntryStaticMember
{
  class clsFormNameList
  {
    internal static string mdi = "fmMdi";
    internal static string mdiWelcome = "fmMdiWelcom";
    internal static string Sale = "fmSale";
    internal static string Purchase = "fmPurchase";
    internal static string LedgerBookDetail= "fmLadgerBookDetails";
  }
}
