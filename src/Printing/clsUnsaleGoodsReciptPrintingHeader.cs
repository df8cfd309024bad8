/*
 * Builds the header block of a breakage/expiry receipt: firm name, address and registration
 * numbers, the title, then receipt number and date beside the party's name, address and licence
 * numbers. getHeader loads the party into clsAmsMemory and the firm into clsBnameMemory before
 * reading them, but reads the printer type already held in clsPrinterStaticMember, which it does
 * not load itself.
 */
using System.Text;

using GstBilling.AppClass;
using GstBilling.MemoryTable;
using GstBilling.DbClass;

namespace GstBilling.Printing
{
    class clsUnsaleGoodsReciptPrintingHeader: clsDotMatrixCommand
    {
        bool IS_LASER = false;
        bool IS_PAAKA = false;
        int PRINT_STYLE_NO = 0;
        int HEADER_STYLE_NO = 0;

        /// <summary>
        /// pageSize 6 or 8 selects that page format; any other value gives the 12-inch format
        /// without feed.
        /// </summary>
        public StringBuilder getHeader(RPT objRpt, int pageSize)
        {
            IS_PAAKA = clsStaticMember.getFirmPakka(objRpt.BNAME_ID);
            // Laser output uses wider centring widths, 54 and 112 against 40 and 96 for dot
            // matrix.
            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';
            StringBuilder page = new StringBuilder();

            if (pageSize == 6)
            {
                page.AppendLine(clsDotMatrixCommand.page6);               
            }
            else if (pageSize == 8)
            {
                page.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                page.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }


            // Both loads fill shared static members that the lines below read, so they must come
            // first; AMS_ID is converted to int for the lookup.
            clsAmsMemory.getDetailById(System.Convert.ToInt32(objRpt.AMS_ID));
            clsBnameMemory.getDetailByBnameId(objRpt.BNAME_ID);

            if (IS_LASER)
            {
                page.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 54) + expend_mid_off + bold_off);
                page.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 112) + cpi12_off);
            }
            else
            {
                page.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 40) + expend_mid_off + bold_off);
                page.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 96) + cpi12_off);
            }

            string row2Col1 = clsStringFormating.GetFormatedTextRight("FSS No:" + clsBnameMemory.N_FSSAI, 30);
            string row2Col2 = clsStringFormating.GetFormatedTextRight(" GSTIN:" + clsBnameMemory.N_GSTIN, 30);
            string row3Col1 = clsStringFormating.GetFormatedTextRight("D.L. No:" + clsBnameMemory.N_DLNO1, 30);
            string row3Col2 = clsStringFormating.GetFormatedTextRight("       :" + clsBnameMemory.N_DLNO2, 30);
            string row4Col1 = clsStringFormating.GetFormatedTextRight("HELLO:" + clsBnameMemory.N_PHOFF, 30);
            string row4Col2 = clsStringFormating.GetFormatedTextRight("     :" + clsBnameMemory.N_MOBILE, 30);
            // Each printed line joins three 30-wide fields, so the first line holds FSS No, the
            // first D.L. number and office phone, and the second holds GSTIN, the second D.L.
            // number and mobile, whatever the variable names suggest.
            page.AppendLine(cpi12_on + row2Col1 + row3Col1 + row4Col1 + cpi12_off);
            page.AppendLine(cpi12_on + row2Col2 + row3Col2 + row4Col2 + cpi12_off);

            if (IS_LASER)
            {
                page.AppendLine(expend_mid_on + clsStringFormating.centeredString("BREAKAGE/EXPIRY RECEIPT", 54) + expend_mid_off);
            }
            else
            {
                page.AppendLine(expend_mid_on + clsStringFormating.centeredString("BREAKAGE/EXPIRY RECEIPT", 40) + expend_mid_off);
            }

            page.AppendLine(cpi12_on + "".PadLeft(96, '─') + cpi12_off);

            
            string row5Col1 = clsStringFormating.GetFormatedTextRight("RECEIPT NOTE NO.:" + objRpt.F_RPTNO, 30);
            string row5Col2 = clsStringFormating.GetFormatedTextRight("", 30);
            string row5Col3 = clsStringFormating.GetFormatedTextRight("            DATE:" + objRpt.F_DATE.ToString("dd/MM/yyyy"), 30);

            string row6Col1 = clsStringFormating.GetFormatedTextRight("M/S " + clsAmsMemory.A_NAME, 60);
            string row7Col1 = clsStringFormating.GetFormatedTextRight(clsAmsMemory.A_ADR + ", " + clsAmsMemory.A_CITY, 60);
            string row8Col1 = clsStringFormating.GetFormatedTextRight("D.L.NO. :" + clsAmsMemory.A_DL_NO + ", " + clsAmsMemory.A_DL_NO2, 60);


            // A 30-wide left column (receipt number, a blank field, date) and a 60-wide right
            // column (party name, address and city, both licence numbers) are joined by a vertical
            // bar, giving 91 characters per line.
            page.AppendLine(cpi12_on + row5Col1 + "│" + row6Col1 + cpi12_off);
            page.AppendLine(cpi12_on + row5Col2 + "│" + row7Col1 + cpi12_off);
            page.AppendLine(cpi12_on + row5Col3 + "│" + row8Col1 + cpi12_off);

            return page;
        }

    }
}
