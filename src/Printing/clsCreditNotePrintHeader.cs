/*
 * Builds the text header of a printed credit note for one RBT record. In order, it writes a
 * page-length command, the firm's name and address, its licence and contact lines, the title, and
 * a two-column block with the memo number and date beside the party's name, address and GST
 * details. Firm and party details are first loaded into the static clsBnameMemory and clsAmsMemory
 * holders and then read back from them, so both loads must run before any of their fields are
 * used. Laser and dot-matrix output differ only in the widths used to center the name, address and
 * title.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using GstBilling.MemoryTable;

namespace GstBilling.Printing
{
    class clsCreditNotePrintHeader : clsDotMatrixCommand
    {
        private bool IS_LASER;
        private bool IS_PAAKA;
        public StringBuilder getHeader(RBT objRbt,int pageSize)
        {
            // BNAME_ID is nullable, and .Value throws if it holds no value.
            IS_PAAKA = clsStaticMember.getFirmPakka(objRbt.BNAME_ID.Value);
            // F_PRINTER is read as it stands; this method does not load the printer setting for
            // the firm first.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
                IS_LASER = false;  //for dot matrix 'D'
            else
                IS_LASER = true;  //for laser 'L'
            StringBuilder strHeader = new StringBuilder();
            // Any size other than 6 or 8, such as 10, falls through to the 12-inch command.
            if (pageSize == 6)
                strHeader.AppendLine(page6);
            else if (pageSize == 8)
                strHeader.AppendLine(page8);
            else
                strHeader.AppendLine(page12WithoutFeed);
            clsAmsMemory.getDetailById(Convert.ToInt32(objRbt.AMS_ID));
            clsBnameMemory.getDetailByBnameId(objRbt.BNAME_ID.Value);

            // Laser centers the expanded firm name in 54 columns and the 12 cpi address in 112;
            // dot matrix uses 40 and 96.
            if (IS_LASER)
            {
                strHeader.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 54) + expend_mid_off + bold_off);
                strHeader.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 112) + cpi12_off);
            }
            else
            {
                strHeader.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 40) + expend_mid_off + bold_off);
                strHeader.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 96) + cpi12_off);
            }


            // Six cells of width 30 are printed three to a line, giving two 90-character rows:
            // FSS, licence and phone on the first, and GSTIN, second licence and mobile on the
            // second.
            string strFssNO = clsStringFormating.GetFormatedTextRight("FSS No:" + clsBnameMemory.N_FSSAI, 30);
            string strGSTNO = clsStringFormating.GetFormatedTextRight(" GSTIN:" + clsBnameMemory.N_GSTIN, 30);
            string strDLNO1 = clsStringFormating.GetFormatedTextRight("D.L. No:" + clsBnameMemory.N_DLNO1, 30);
            string strDLNO2 = clsStringFormating.GetFormatedTextRight("       :" + clsBnameMemory.N_DLNO2, 30);
            string strPhNo = clsStringFormating.GetFormatedTextRight("HELLO:" + clsBnameMemory.N_PHOFF, 30);
            string strMobileNo = clsStringFormating.GetFormatedTextRight("     :" + clsBnameMemory.N_MOBILE, 30);

            strHeader.AppendLine(cpi12_on + strFssNO + strDLNO1 + strPhNo + cpi12_off);
            strHeader.AppendLine(cpi12_on + strGSTNO + strDLNO2 + strMobileNo + cpi12_off);
            if (IS_LASER)
            {
                strHeader.AppendLine(expend_mid_on + clsStringFormating.centeredString("CREDIT NOTE", 54) + expend_mid_off);
            }
            else
            {
                strHeader.AppendLine(expend_mid_on + clsStringFormating.centeredString("CREDIT NOTE", 40) + expend_mid_off);
            }

            // This rule is 96 characters long on both printer types.
            strHeader.AppendLine(cpi12_on + "".PadLeft(96, '─') + cpi12_off);

            // Left cells are 30 wide and right cells 60, joined by '│'. The middle left cell is
            // blank, so the memo number sits beside the party name and the date sits beside the
            // GSTIN and licence line.
            string strLeftNo = clsStringFormating.GetFormatedTextRight("SETTLEMENT MEMO NO.:" + objRbt.F_CRNOTE, 30);
            string strLeftM_S = clsStringFormating.GetFormatedTextRight("", 30);
            string strLeftDate = clsStringFormating.GetFormatedTextRight("            DATE:" + objRbt.F_DATE.ToString("dd/MM/yyyy"), 30);
            string strRightName = clsStringFormating.GetFormatedTextRight("M/S " + clsAmsMemory.A_NAME, 60);
            string strRightAddress = clsStringFormating.GetFormatedTextRight(clsAmsMemory.A_ADR + ", " + clsAmsMemory.A_CITY, 60);
            string strRightDlno = clsStringFormating.GetFormatedTextRight("GSTIN :" + clsAmsMemory.A_GSTIN + " D.L.NO.:" + clsAmsMemory.A_DL_NO + ", " + clsAmsMemory.A_DL_NO2, 60);
            strHeader.AppendLine(cpi12_on + strLeftNo + "│" + strRightName + cpi12_off);
            strHeader.AppendLine(cpi12_on + strLeftM_S + "│" + strRightAddress + cpi12_off);
            strHeader.AppendLine(cpi12_on + strLeftDate + "│" + strRightDlno + cpi12_off);
            return strHeader;
        }
    }
}
