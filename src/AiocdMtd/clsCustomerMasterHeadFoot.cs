/*
 * Writes the pipe-separated column-header row of the customer master export into the caller's
 * StringBuilder and returns the same builder, so calls can be chained.
 */
using System.Text;

namespace GstBilling.AiocdMtd
{
    class clsCustomerMasterHeadFoot
    {
        internal static StringBuilder AddHead(StringBuilder sb)
        {
           
            sb.AppendLine("UserID" + '|' + "CODE" + '|' + "NAME" + '|' + "Address1" + '|' + "Address2" + '|' + "Address3" + '|' + "CITY" + '|' + "STATE" + '|' + "Area" + '|' + "Pincode" + '|' + "keyperson" + '|' + "Cell" + '|' + "Phone" + '|' + "Email" + '|' + "DrugLic1" + '|' + "DrugLic2" + '|' + "DrugLic3" + '|' + "DrugLic4" + '|' + "DrugLic5" + '|' + "DrugLic6" + '|' + "PAN" + '|' + "GSTN");
            return sb;
        }

    }

}
