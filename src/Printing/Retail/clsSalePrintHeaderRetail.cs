/*
 * Builds the text header of a retail sale printout by joining printer command strings inherited
 * from clsDotMatrixCommand with firm, customer, doctor and bill details. getHeader stores per-firm
 * settings in fields and then calls header1, which reads them, so header1 must run only after
 * getHeader has set them. A leading page command is chosen from the page size. When the firm flag
 * from getFirmPakka is set, a two-column GST invoice layout is built around a │ separator.
 * Otherwise a short packing-slip memo layout is built. Firm and account details come from static
 * memory classes that must be loaded before their fields are read.
 */
using System;
using System.Text;
using GstBilling.DbClass;
using GstBilling.AppClass;
namespace GstBilling.Printing.Retail
{
    class clsSalePrintHeaderRetail: clsDotMatrixCommand
    {
        /// <summary>
        /// Set on every header1 call: false when the printer flag F_PRINTER is 'D', true for any
        /// other value.
        /// </summary>
        bool IS_LASER;
        /// <summary>
        /// Firm flag from getFirmPakka; it chooses between the GST invoice layout and the
        /// packing-slip layout.
        /// </summary>
        bool IS_PAAKA;
        /// <summary>
        /// Style number passed in by the caller; it selects the configured extra header lines and
        /// whether they are bold.
        /// </summary>
        int PRINT_STYLE_NO;
        int HEADER_STYLE_NO;
        /// <summary>
        /// Overwrites the three fields on each call, so they always describe the bill passed most
        /// recently, then builds the header through header1.
        /// </summary>
        public StringBuilder getHeader(int _PRINT_STYLE_NO, SBT objSbt,int pageSize)
        {
            IS_PAAKA = clsStaticMember.getFirmPakka(objSbt.BNAME_ID);
            PRINT_STYLE_NO = _PRINT_STYLE_NO;
            HEADER_STYLE_NO = clsStaticMember.getRetailSalePrintStyle(objSbt.BNAME_ID);

            return header1(objSbt,pageSize);

        }

        StringBuilder header1(SBT objSbt,int pageSize)
        {
            IS_LASER = GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sb = new StringBuilder();
            
            // A size of 6 or 8 picks page6 or page8. Any other value, including 12 or 0, falls
            // through to page12WithoutFeed.
            if (pageSize == 6)
            {
                sb.AppendLine(page6);
            }
            else if (pageSize == 8)
            {
                sb.AppendLine(page8);
            }
            else
            {
                sb.AppendLine(page12WithoutFeed);
            }
            
            
            // The title is right-aligned in 58 characters at 12 cpi. "GST INVOICE" has 11
            // characters and gets 47 leading spaces. "Packing Slip" has 12 and gets 46.
            if (IS_PAAKA)  /// GST Invoice 
            {
                if (objSbt.BIL_TAXABL == clsSbtEntryMember.BIL_TAXABL_SALE_INV)
                {
                    sb.AppendLine(normal + cpi12_on + bold_on + "GST INVOICE".PadLeft(58));
                }
                else
                {
                    sb.AppendLine(normal + cpi12_on + bold_on + "GST INVOICE".PadLeft(58));
                }
            }
            else  ////  Non gst Invoice 
            {
                sb.AppendLine(normal + cpi12_on + bold_on + "Packing Slip".PadLeft(58) + bold_off);
            }

            // Prefers the account name when AMS_ID is set, then the patient name, and otherwise
            // stays empty.
            string bName = "";
            if (objSbt.AMS_ID.HasValue)
            {
                // Loads the account into clsAmsMemory. A_NAME here and A_ADR and A_CITY below are
                // read from it.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(Convert.ToInt32(objSbt.AMS_ID));

                bName = GstBilling.MemoryTable.clsAmsMemory.A_NAME;
            }
            else if(objSbt.PETNT_NAME!="")
            {
                bName = objSbt.PETNT_NAME;
            }
            // Loads the firm into clsBnameMemory before any N_ or R_ field is read.
            GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);

            // Column of the │ separator. With a 25-character left text, "│".PadLeft(35) puts the
            // bar at column 60. A left text longer than 60 makes the width negative, and PadLeft
            // throws ArgumentOutOfRangeException.
            int lineLength = 60;
            if (IS_PAAKA)
            {
                sb.AppendLine(expend + bold_on + GstBilling.MemoryTable.clsBnameMemory.N_NAME);
                string firmDetail1 = GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY;
                string firmDetail1_1 = clsStringFormating.GetFormatedTextRight("Patient Name    :" + bName, lineLength - 1);
                sb.AppendLine(bold_off + firmDetail1 + "│".PadLeft(lineLength - firmDetail1.Length) + firmDetail1_1);
                string firmDetail2 = "DL.NO:" + GstBilling.MemoryTable.clsBnameMemory.R_DLNO1;
                string firmDetail3 = ", " + GstBilling.MemoryTable.clsBnameMemory.R_DLNO2 + " FSSAI No." + ":" + GstBilling.MemoryTable.clsBnameMemory.N_FSSAI;
                // The licence and FSSAI text is formatted to width lineLength - 1 so it sits
                // before the │ that starts the patient-address column.
                string firmDetail2_1 = clsStringFormating.GetFormatedTextRight(firmDetail2 + firmDetail3, lineLength - 1);
                sb.AppendLine(firmDetail2_1 + "│Patient Address :" + GstBilling.MemoryTable.clsAmsMemory.A_ADR);


                string firmDetail4 = "GSTIN:" + GstBilling.MemoryTable.clsBnameMemory.N_GSTIN + " Mob" + ":" + GstBilling.MemoryTable.clsBnameMemory.N_MOBILE + " Store Code" + ":" + GstBilling.MemoryTable.clsBnameMemory.N_FAX;
                string doctName = "";
                // An F_DOCT of 0 means no doctor, and the Doctor field is printed blank. Otherwise
                // the DOCT record is loaded by ID.
                if(objSbt.F_DOCT!=0)
                {
                    GstBilling.DbClass.DOCT doct = new GstBilling.DbClass.DOCT();
                    doct.ID = objSbt.F_DOCT;
                    doct.GetDOCTDetailByID();
                    doctName = doct.NAME;
                }
                sb.AppendLine(bold_on + firmDetail4 + bold_off + "│".PadLeft(lineLength - firmDetail4.Length) + "Doctor : " + doctName);

                string journelDetail1;

                string time;
                // F_TIME must have a value, because .Value on an empty nullable throws. The time
                // is moved to UTC and then to India Standard Time. FindSystemTimeZoneById throws
                // if that zone ID is not known on the machine.
                DateTime dt = objSbt.F_TIME.Value;
                DateTime ISTtime = TimeZoneInfo.ConvertTimeFromUtc(dt.ToUniversalTime(), TimeZoneInfo.FindSystemTimeZoneById("India Standard Time"));
                time = ISTtime.ToLongTimeString();
                // The serial number is printed in expanded mid width and bold, and the date is
                // printed as dd/MM/yyyy.
                journelDetail1 = "Serial No:" + expend_mid_on + bold_on + objSbt.BILL_NO + bold_off + expend_mid_off + "  Date :" + bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + bold_off + cpi12_off + " IST :" + time;
                sb.AppendLine(journelDetail1);

                string firmDetail8 = "";
                // The branch line is added at 15 cpi only when a branch address is set.
                if (!string.IsNullOrEmpty(GstBilling.MemoryTable.clsBnameMemory.N_BRADD))
                {
                    firmDetail8 = "Branch :" + GstBilling.MemoryTable.clsBnameMemory.N_BRADD;
                    sb.AppendLine(cpi15_on + firmDetail8 + cpi15_off);
                }

                // The 112-character rule is drawn only when the style has a first header line. The
                // second line prints only under a first one, indented 16 spaces and with the same
                // boldness.
                string _SalePrintHeader1 = GstBilling.AppClass.clsStaticMember.getSalePrintHeader1(PRINT_STYLE_NO);
                if (!string.IsNullOrEmpty(_SalePrintHeader1))
                {
                    sb.AppendLine(cpi15_on + "".PadLeft(112, '─'));
                    bool isBold = clsStaticMember.isHeaderBoldSps(PRINT_STYLE_NO);
                    if (isBold)
                    {
                        sb.AppendLine(bold_on + _SalePrintHeader1 + bold_off);
                    }
                    else
                    {
                        sb.AppendLine(_SalePrintHeader1);
                    }

                    string _SalePrintHeader2 = GstBilling.AppClass.clsStaticMember.getSalePrintHeader2(PRINT_STYLE_NO);
                    if (!string.IsNullOrEmpty(_SalePrintHeader2))
                    {
                        if (isBold)
                        {
                            sb.AppendLine(bold_on + "                " + _SalePrintHeader2 + bold_off);
                        }
                        else
                        {
                            sb.AppendLine("                " + _SalePrintHeader2);
                        }
                    }
                }
            }
            else
            {
                // The packing-slip layout uses a 130-character rule and then memo number and date
                // on the left of │, with the account name, address and city on the right. Address
                // and city are joined with no separator.
                sb.AppendLine(cpi15_on + "".PadLeft(130, '─') + cpi15_off);
                sb.AppendLine(cpi12_on + "MEMO NO :" + expend_mid_on + clsStringFormating.GetFormatedTextRight(objSbt.BILL_NO, 10) + expend_mid_off + cpi12_off + "│M/S " + cpi12_on + bold_on + GstBilling.MemoryTable.clsAmsMemory.A_NAME + cpi12_off + bold_off);
                sb.AppendLine(cpi12_on + "DATE    :" + bold_on + clsStringFormating.GetFormatedTextRight(objSbt.F_DATE.ToString("dd/MM/yyyy"), 20) + bold_off + cpi12_off + "│" + cpi12_on + GstBilling.MemoryTable.clsAmsMemory.A_ADR + GstBilling.MemoryTable.clsAmsMemory.A_CITY + cpi12_off);


            }

            return sb;
        }
    }
}
