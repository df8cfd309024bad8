/*
 * Copies the first BSET record of the current year into the next year, but only when the next year
 * has no BSET records yet, so running it again adds nothing.
 */
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.YearTransfer
{
    class clsBsetYT
    {
        internal void transfer()
        {
            BSET bsetObj = new BSET();
            bsetObj.M_ID = clsStaticMemberYT.M_ID_NEXT;

            if (bsetObj.NoOfRecordInTable() == 0)
            {
                bsetObj.M_ID = clsStaticMemberYT.M_ID_CURRENT;
                bsetObj.getFirstIdFromTable();
                bsetObj.GetBSETDetailByID();

                bsetObj.M_ID = clsStaticMemberYT.M_ID_NEXT;
                bsetObj.SaveBSET();
            }
        }



    }
}
