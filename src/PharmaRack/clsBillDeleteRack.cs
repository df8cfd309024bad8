/*
 * Passes a bill id to a new EORDER with IS_ONLINE set false, then runs its billDeleteRack; nothing
 * is returned or checked.
 */
using GstBilling.DbClass;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.PharmaRack
{
    class clsBillDeleteRack
    {
        internal static void onBillDelete(int SBT_ID)
        {
           

           
            EORDER iObj = new EORDER();
            iObj.SBT_ID = SBT_ID;
            iObj.IS_ONLINE = false;
            iObj.billDeleteRack();

        }
    }
}
