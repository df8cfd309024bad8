/*
 * Maps a head name to a Tally group name by exact, case-sensitive comparison. The two listed heads
 * get their own groups, and every other value, null included, gets "Duties & Taxes".
 */
using GstBilling.AppClass;

namespace GstBilling.Tally
{
    class clsConvertHeadTally
    {
        internal static string getConvertedHead(string HEAD_TXT)
        {


            string convertHeadText="";
            if (HEAD_TXT == "SUNDRY DEBTOR A/C")
            {
                convertHeadText = "Sundry Debtors";
            }
            else if (HEAD_TXT == "SUNDRY CREDITORS")
            {
                convertHeadText = "Sundry Creditors";
            }

            else
            {
                convertHeadText = "Duties & Taxes";
            }
            
                return convertHeadText;
            

        }
    }
}
