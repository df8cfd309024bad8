using GstBilling.AppClass;
using GstBilling.DbClass;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.GstReports.EwayBill
{
    /// <summary>
    /// The three e-way bill templates, from the EWB_HEAD, EWB and EWB_ITEMS resources.
    /// </summary>
    class clsEwayBillStaticMember
    {
         internal static StringBuilder sbEWB_HEAD = new StringBuilder(Properties.Resources.EWB_HEAD);
         internal static StringBuilder sbEWB = new StringBuilder(Properties.Resources.EWB);
         internal static StringBuilder sbEWB_ITEMS = new StringBuilder(Properties.Resources.EWB_ITEMS);
    }
}
