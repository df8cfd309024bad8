/*
 * Carries pending purchase-return bills from the current year into the next one. Each selected PIT
 * bill is reloaded, given the next year's M_ID, has its paid and discount amounts folded into
 * F_LASPDAMT, and is saved. transfer does this within one database using clsStaticMemberYT.
 * transferSplit reads from one database and writes to another, switching clsConMember.db around
 * each step and remapping or reporting parties that are missing from the next year.
 */
using System;
using System.Collections.Generic;
using GstBilling;
using GstBilling.DbClass;
using GstBilling.AppClass;
using System.Data;

namespace GstBilling.YearTransfer
{
    class clsCreditorPendingBillYT
    {
        internal void transfer()
        {
            PIT ObjPIT = new PIT();

            ObjPIT.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            ObjPIT.BNAME_ID = clsStaticMemberYT.BNAME_ID;

            // M_ID, BNAME_ID, F_CACR and F_BILLTYPE are set before getPendingBillListAllParty, and
            // that call selects the pending bills using the values on ObjPIT.
            ObjPIT.F_CACR = 'R';
            ObjPIT.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;



            DataTable resultData = ObjPIT.getPendingBillListAllParty();
            if (resultData.Rows.Count > 0)
            {

                for (int i = 0; i < resultData.Rows.Count; i++)
                {
                    ObjPIT.ID = Convert.ToInt32(resultData.Rows[i]["ID"]);
                    ObjPIT.GetPITDetailByID();

                    // M_ID is replaced after GetPITDetailByID, so the bill loaded for the current
                    // year is saved under the next year's M_ID.
                    ObjPIT.M_ID = clsStaticMemberYT.M_ID_NEXT;
                    // The earlier carried amount plus the amount already settled (paid plus
                    // discount) is stored as F_LASPDAMT in the carried-forward bill.
                    ObjPIT.F_LASPDAMT = ObjPIT.F_LASPDAMT + ObjPIT.F_PDAMT + ObjPIT.F_DISC;
                    ObjPIT.F_PDAMT = 0;
                    ObjPIT.F_DISC = 0;
                    ObjPIT.SavePIT();
                }
            }

        }

        internal void transferSplit()
        {
            // The connection target is the static clsConMember.db, so the pending-bill list is
            // read from the current-year database.
            clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            PIT ObjPIT = new PIT();

            ObjPIT.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
            ObjPIT.BNAME_ID = clsStaticMemberYT_Split.BNAME_ID;

            ObjPIT.F_CACR = 'R';
            ObjPIT.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;



            DataTable resultData = ObjPIT.getPendingBillListAllParty();
            if (resultData.Rows.Count > 0)
            {
                List<int> listErrorParty = new List<int>();
                AMS ObjAMS = new AMS();
                for (int i = 0; i < resultData.Rows.Count; i++)
                {

                    // The previous iteration left clsConMember.db on the next-year database, so it
                    // is reset here before the bill and party are read.
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                    // A fresh PIT for each bill means no field from the previous bill is still on
                    // the object when GetPITDetailByID loads this one.
                    ObjPIT = new PIT();
                    ObjPIT.ID = Convert.ToInt32(resultData.Rows[i]["ID"]);
                    ObjPIT.GetPITDetailByID();


                    ObjAMS.ID = ObjPIT.AMS_ID;
                    ObjAMS.GetAMSDetailByID();

                    ObjPIT.M_ID = clsStaticMemberYT_Split.M_ID_NEXT;

                    // From here on, clsConMember.db points to the next-year database, so the party
                    // checks and SavePIT below run against that database.
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                    ObjPIT.F_LASPDAMT = ObjPIT.F_LASPDAMT + ObjPIT.F_PDAMT + ObjPIT.F_DISC;
                    ObjPIT.F_PDAMT = 0;
                    ObjPIT.F_DISC = 0;



                    // This lookup uses the party's name, BAL_ID and GSTIN read from the current
                    // year. A result of 0 is treated as no match.
                    int result = clsPartyMasterYT.getAmsIdIfMasterNotFound(ObjAMS.A_NAME, ObjAMS.BAL_ID, ObjAMS.A_GSTIN);

                    // A party ID that exists in the next year is kept. Otherwise the matched ID
                    // replaces it. With neither, the bill is not saved, and its party ID is
                    // collected for reporting.
                    if (clsPartyMasterYT.IsMasterFoundInNextYear(ObjPIT.AMS_ID))
                    {
                        ObjPIT.SavePIT();
                    }
                    else if (result != 0)
                    {
                        ObjPIT.AMS_ID = result;
                        ObjPIT.SavePIT();
                    }
                    else
                    {
                        listErrorParty.Add(ObjPIT.AMS_ID);
                    }
                }
                if (listErrorParty.Count > 0)
                {
                    // Unmatched party IDs are handed over in one call, only when at least one bill
                    // could not be saved.
                    GstBilling.YearTransfer.clsStaticMemberYT_Split.AddToListPartyNotFoundNextYear(listErrorParty);
                }
            }

        }
    }
}
