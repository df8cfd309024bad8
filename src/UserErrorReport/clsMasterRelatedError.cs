/*
 * Warns the user when the AMS table holds fewer fixed-ledger rows, those with a non-null FIX_ID,
 * than clsStaticMember.AMS_FIX_ID_COUNT expects.
 */
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.UserErrorReport
{
    class clsMasterRelatedError
    {
        internal static  void PartyMasterCount()
        {
            int count = clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM AMS WHERE FIX_ID IS NOT NULL");
            // An equal or larger count shows nothing.
            if(count < clsStaticMember.AMS_FIX_ID_COUNT)
            {
                MessageBox.Show("Fixed Ledger\\Master Missing, Please Contact RENDAREN.", "Fixed Ledger", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
