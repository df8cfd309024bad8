using GstBilling.AppClass;
using GstBilling.DbClass;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.GstReports.EwayBill
{
    /// <summary>
    /// Three shared builders, all null until some other code assigns them; callers must check for
    /// null before appending.
    /// </summary>
    class clsEwayBillStaticMember
    {
         internal static StringBuilder sbEWB_HEAD = null;
         internal static StringBuilder sbEWB = null;
         internal static StringBuilder sbEWB_ITEMS = null;
    }
}
