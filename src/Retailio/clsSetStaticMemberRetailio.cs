

/*
 * Loads the first stored Retailio settings record and copies its service URLs, token and frequency
 * values into the static fields of clsStaticMemberRetailio.
 */
namespace GstBilling.Retailio
{
    class clsSetStaticMemberRetailio
    {
        internal void setStaticMember()
        {
            DbClass.SMART_RETAILO_APPSET objRio = new DbClass.SMART_RETAILO_APPSET();
            // With no settings rows, nothing is loaded and the static fields keep whatever values
            // they already held.
            if (objRio.getRecoredCount() > 0)
            {
                // Only the first record is used; further rows are ignored.
                objRio.ID = objRio.getFirstId();
                objRio.GetSMART_RETAILO_APPSETDetailByID();

                clsStaticMemberRetailio.urlProduct = objRio.URL_PRD;
                clsStaticMemberRetailio.urlParty = objRio.URL_PARTY;
                clsStaticMemberRetailio.urlFetchOrderWithoutSalesmen = objRio.URL_ORD_NMAN;
                clsStaticMemberRetailio.urlFetchOrderWithSalemen = objRio.URL_ORD_MAN;
                clsStaticMemberRetailio.urlOrderStatus = objRio.URL_ORD_STAT;
                clsStaticMemberRetailio.urlInvAndOutstanding = objRio.URL_OUTBAL;
                clsStaticMemberRetailio.TOKEN = objRio.TOKEN;
                clsStaticMemberRetailio.PRD_FQ = objRio.PRD_FQ;
                clsStaticMemberRetailio.PARTY_FQ = objRio.PRTY_FQ;
                // Both order-download frequencies, with and without salesman, take the same ORD_FQ
                // value.
                clsStaticMemberRetailio.DOWN_ORD_FQ_NO_SALESMAN_NO = objRio.ORD_FQ;
                clsStaticMemberRetailio.DOWN_ORD_FQ_SALESMAN = objRio.ORD_FQ;
                clsStaticMemberRetailio.ORD_STAUS_FQ = objRio.ORD_STAT_FQ;
                clsStaticMemberRetailio.OUT_BAL_INV_FQ = objRio.OUT_BAL_FQ;
            }

        }
    }
}
