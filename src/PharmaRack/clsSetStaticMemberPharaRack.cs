/*
 * Reads the first PHARMARACK_APPSET record, when any exist, and copies its software and
 * distributor API keys and its outstanding flag into clsStaticMemberPharmaRack's static fields;
 * with no records those fields are left as they were.
 */
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.PharmaRack
{
    class clsSetStaticMemberPharaRack
    {
        internal void setStaticMember()
        {
            //getting soft&dist API key
            PHARMARACK_APPSET ObjPharmarackAppset = new PHARMARACK_APPSET();
            if (ObjPharmarackAppset.getRecoredCount() > 0)
            {
                // Only the first ID is read, so any later records are ignored.
                ObjPharmarackAppset.ID = ObjPharmarackAppset.getFirstId();
                ObjPharmarackAppset.GetPHARMARACK_APPSETDetailByID();
                clsStaticMemberPharmaRack.SOFT_API_KEY = ObjPharmarackAppset.SOFT_API_KEY;
                clsStaticMemberPharmaRack.DIST_API_KEY = ObjPharmarackAppset.DIST_API_KEY;
                clsStaticMemberPharmaRack.Is_Outstanding = ObjPharmarackAppset.IS_OUTSTNDING;
            }
        }

        
    }
}
