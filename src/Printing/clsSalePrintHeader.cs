/*
 * Builds the header block of a printed sale bill as one StringBuilder that mixes visible text with
 * printer control strings from clsDotMatrixCommand. getHeader first sets the shared fields:
 * whether the bill counts as pakka, the print style and the header style derived from it. It then
 * calls header1, which reads those fields back. header1 writes a page-length command and a title
 * line, then loads the bill's AMS_ID record into clsAmsMemory and its BNAME_ID record into
 * clsBnameMemory. For pakka bills it lays out two columns split by a '│' bar near column 60, with
 * firm details on the left and the "M/S" party on the right. Other bills get a short memo block
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Text;

using GstBilling.MemoryTable;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Printing
{
    internal class clsSalePrintHeader: clsDotMatrixCommand
    {
        /// <summary>
        /// IS_PAAKA picks between the two-column pakka header and the short memo header. IS_LASER
        /// only changes the spacing before the bar on the email/reverse-charge row.
        /// </summary>
        private Boolean IS_LASER, IS_PAAKA;
        /// <summary>
        /// Print style chosen by the caller. Several clsStaticMember lookups (time, due date, page
        /// break, bold, extra header lines) are keyed on it.
        /// </summary>
        private int PRINT_STYLE_NO;
        /// <summary>
        /// Layout variant for pakka bills, resolved from PRINT_STYLE_NO. Only 1, 2 and 3 add rows
        /// below the title; any other value leaves the title as the last pakka line.
        /// </summary>
        private int HEADER_STYLE_NO;

        /// <summary>
        /// Entry point: sets IS_PAAKA, PRINT_STYLE_NO and HEADER_STYLE_NO before calling header1,
        /// which depends on all three. A non-zero PackingSlip_SptSerial marks a packing slip.
        /// </summary>
        public StringBuilder getHeader(int _PRINT_STYLE_NO, SBT objSbt, int pageSize, int PackingSlip_SptSerial)
        {
            // A packing slip is never pakka, even for a pakka firm, so it always takes the
            // non-pakka title and memo layout in header1.
            if (PackingSlip_SptSerial != 0)
            {
                IS_PAAKA = false;
            }
            else
            {
                // Otherwise the firm's own pakka setting decides.
                IS_PAAKA = clsStaticMember.getFirmPakka(objSbt.BNAME_ID);
            }
            PRINT_STYLE_NO = _PRINT_STYLE_NO;

            // The header style depends only on the print style. Two print styles can share one
            // header layout and still differ in the per-style options read later.
            HEADER_STYLE_NO = clsStaticMember.getSalePrintHeaderStyleNo(PRINT_STYLE_NO);
            return header1(objSbt, pageSize, PackingSlip_SptSerial);
        }

        /// <summary>
        /// Builds the header text in a fixed row order. Every row from the agency block on reads
        /// the static clsAmsMemory and clsBnameMemory values loaded partway through, so that
        /// loading step must stay ahead of them.
        /// </summary>
        private StringBuilder header1(SBT objSbt, int pageSize, int PackingSlip_SptSerial)
        {
            // Only printer code 'D' counts as non-laser. Any other value, including unset, is
            // treated as laser and gets six extra spaces before the bar on the email row.
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;
            StringBuilder _SbHeader = new StringBuilder();

            // Page-length command: 6 and 8 have their own commands, and every other size falls
            // back to page12WithoutFeed.
            if (pageSize == 6)
            {
                _SbHeader.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (pageSize == 8)
            {
                _SbHeader.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                _SbHeader.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            // Title line. Each title is right-aligned in 58 characters by PadLeft, so "GST BILL OF
            // SUPPLY" (18 characters) gets 40 leading spaces.
            if (IS_PAAKA)
            {
                // A firm flagged with F_TURNOVER_PRV_YR == 1 prints "bill of supply" whatever the
                // payment mode. Otherwise the title names cash or credit from CASH_CRDT, and any
                // value other than 'C' prints as credit.
                if (clsPrinterStaticMember.F_TURNOVER_PRV_YR == 1)
                {
                    _SbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "GST BILL OF SUPPLY".PadLeft(58));
                }
                else
                {
                    if (objSbt.CASH_CRDT == 'C')
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "GST TAX INVOICE (CASH)".PadLeft(58));    
                    }
                    else
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "GST TAX INVOICE (CREDIT)".PadLeft(58));
                    }
                    
                }
            }
            else
            {
                // Non-pakka title precedence: a packing slip wins, then the S_SNTP setting, which
                // prints the name of the firm returned by getFirmIdOfFirstPakaa rather than this
                // bill's firm, and "ESTIMATE" otherwise.
                if (PackingSlip_SptSerial != 0)
                {
                    _SbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "Packing Slip".PadLeft(58) + clsDotMatrixCommand.bold_off);
                }
                else if (clsBsetStaticMember.S_SNTP)
                {
                    _SbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStaticMember.getFirmName(clsStaticMember.getFirmIdOfFirstPakaa()).PadLeft(58) + clsDotMatrixCommand.bold_off);
                }
                else
                {
                    _SbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "ESTIMATE".PadLeft(58) + clsDotMatrixCommand.bold_off);
                }
            }

            // Fills the static memory tables for this bill's AMS and BNAME records. Every A_* and
            // N_* value read below comes from these two calls, so moving any row above them would
            // print a previous bill's details.
            clsAmsMemory.getDetailById(Convert.ToInt32(objSbt.AMS_ID));
            clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);

            // iColumnStart is the intended column of the '│' separator. Left text shorter than 60
            // is padded up to it, and longer text is cut to 59 so the bar lands at the same place.
            // iColumnStartColon is the width of the email/reverse-charge text.
            int iColumnStart = 60;
            int iColumnStartColon = 85;

            // For agency information

            if (IS_PAAKA)
            {
                // Style 1 is the fullest layout: firm name, address, DL numbers, phones,
                // GSTIN/FSSAI, bill info, optional branch, email, custom lines and order details.
                // Certain firm GSTINs from clsStatMemRendarenCustomer get coloured text on every
                // row.
                if (HEADER_STYLE_NO == 1)
                {
                    // Firm name in expanded bold. A matching GSTIN wraps the name in a colour code
                    // and resets to black afterwards, and any other GSTIN prints the name
                    // uncoloured.
                    if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.TALDERIO_PHARMA_AGENCY_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + clsDotMatrixCommand.blueColor + MemoryTable.clsBnameMemory.N_NAME + clsDotMatrixCommand.blackColor);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.NorsaVex_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + clsDotMatrixCommand.maroonColor + MemoryTable.clsBnameMemory.N_NAME + clsDotMatrixCommand.blackColor);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.FENTERIA_AGENCY)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + clsDotMatrixCommand.maroonColor + MemoryTable.clsBnameMemory.N_NAME + clsDotMatrixCommand.blackColor);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + clsDotMatrixCommand.orangeRed + MemoryTable.clsBnameMemory.N_NAME + clsDotMatrixCommand.blackColor);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + clsDotMatrixCommand.blueColor + MemoryTable.clsBnameMemory.N_NAME + clsDotMatrixCommand.blackColor);
                    }
                    else
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + MemoryTable.clsBnameMemory.N_NAME);
                    }

                    string add = "";
                    // The PIN is appended only when it is exactly 6 characters, so a blank or
                    // malformed PIN leaves just "address, city".
                    if (MemoryTable.clsBnameMemory.N_PIN.Length == 6)
                    {
                        add = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY + "-" + MemoryTable.clsBnameMemory.N_PIN;
                    }
                    else
                    {
                        add = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                    }
                    // Address row with the party name on the right. The GSTIN that gets orange-red
                    // on the left also gets maroon on the right, the blue GSTIN colours only the
                    // left, and the rest print plain.
                    if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN)
                    {
                        // Example: a 45-character address gets "│".PadLeft(15), that is 14 spaces
                        // then the bar, so the bar is the 60th printable character.
                        if (add.Length < iColumnStart)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + add + clsDotMatrixCommand.blackColor + clsDotMatrixCommand.bold_off + "│".PadLeft(iColumnStart - add.Length) + clsDotMatrixCommand.maroonColor + "M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.blackColor);
                        }
                        else
                        {
                            // Cuts a long address to 59 characters so the bar immediately after it
                            // still lands on the 60th printable character, matching the padded
                            // case.
                            add = add.Remove(59);
                            _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + add + clsDotMatrixCommand.blackColor + clsDotMatrixCommand.bold_off + "│M/S " + clsDotMatrixCommand.bold_on + clsDotMatrixCommand.maroonColor + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.blackColor + clsDotMatrixCommand.bold_off);
                        }
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        if (add.Length < iColumnStart)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + add + clsDotMatrixCommand.blackColor + clsDotMatrixCommand.bold_off + "│".PadLeft(iColumnStart - add.Length) + "M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                        }
                        else
                        {
                            add = add.Remove(59);
                            _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + add + clsDotMatrixCommand.blackColor + clsDotMatrixCommand.bold_off + "│M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                        }
                    }
                    else
                    {
                        if (add.Length < iColumnStart)
                        {
                            _SbHeader.AppendLine(add + clsDotMatrixCommand.bold_off + "│".PadLeft(iColumnStart - add.Length) + "M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                        }
                        else
                        {
                            add = add.Remove(59);
                            _SbHeader.AppendLine(add + clsDotMatrixCommand.bold_off + "│M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                        }
                    }

                    // Second row: the firm's two DL numbers on the left, padded by
                    // GetFormatedTextRight to 59 so the bar that follows lines up with the bar on
                    // the address row. The party's A_ADR goes on the right.
                    string _DLNO1 = "DL.NO:" + MemoryTable.clsBnameMemory.N_DLNO1;
                    string _DLNO2 = ", " + MemoryTable.clsBnameMemory.N_DLNO2;
                    string _DLNO = clsStringFormating.GetFormatedTextRight(_DLNO1 + _DLNO2, iColumnStart-1);

                    if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + _DLNO + clsDotMatrixCommand.blackColor + "│" + clsDotMatrixCommand.bold_on + clsDotMatrixCommand.maroonColor +MemoryTable.clsAmsMemory.A_ADR + clsDotMatrixCommand.blackColor + clsDotMatrixCommand.bold_off);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + _DLNO + clsDotMatrixCommand.blackColor + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_ADR + clsDotMatrixCommand.bold_off);
                    }
                    else
                    {
                        _SbHeader.AppendLine(_DLNO + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_ADR + clsDotMatrixCommand.bold_off);
                    }

                    // Third row, left side: the firm's office phone and mobile together, padded to
                    // the same 59 width as the DL row.
                    string _PHOFF = clsStringFormating.GetFormatedTextRight("Hello :" + MemoryTable.clsBnameMemory.N_PHOFF + ", " + MemoryTable.clsBnameMemory.N_MOBILE, iColumnStart-1);
                    string _AMS_PH_OFF = "";
                    // The party's contact: the office phone takes precedence. The mobile is used
                    // only when the phone is empty, and when both are empty the suffix stays
                    // empty.
                    if (MemoryTable.clsAmsMemory.A_PH_OFF == "")
                    {
                        if (MemoryTable.clsAmsMemory.A_MOBILE != "")
                        {
                            _AMS_PH_OFF = "  Mobile: " + MemoryTable.clsAmsMemory.A_MOBILE;
                        }
                    }
                    else
                    {
                        _AMS_PH_OFF = "  Phone: " + MemoryTable.clsAmsMemory.A_PH_OFF;
                    }
                    
                    if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN)
                    {
                        // Right side of the third row: the party's city, with "-PIN" added only
                        // for a 6-character PIN, followed by the contact suffix.
                        if (MemoryTable.clsAmsMemory.A_PIN.Length == 6)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + _PHOFF + clsDotMatrixCommand.blackColor + "│" + clsDotMatrixCommand.maroonColor + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + "-" + MemoryTable.clsAmsMemory.A_PIN + clsDotMatrixCommand.bold_off + _AMS_PH_OFF + clsDotMatrixCommand.blackColor);
                        }
                        else
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + _PHOFF + clsDotMatrixCommand.blackColor + "│" + clsDotMatrixCommand.maroonColor + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + clsDotMatrixCommand.bold_off + _AMS_PH_OFF + clsDotMatrixCommand.blackColor);
                        }
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        if (MemoryTable.clsAmsMemory.A_PIN.Length == 6)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + _PHOFF + clsDotMatrixCommand.blackColor + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + "-" + MemoryTable.clsAmsMemory.A_PIN + clsDotMatrixCommand.bold_off + _AMS_PH_OFF);
                        }
                        else
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + _PHOFF + clsDotMatrixCommand.blackColor + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + clsDotMatrixCommand.bold_off + _AMS_PH_OFF);
                        }
                    }
                    else
                    {
                        if (MemoryTable.clsAmsMemory.A_PIN.Length == 6)
                        {
                            _SbHeader.AppendLine(_PHOFF + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + "-" + MemoryTable.clsAmsMemory.A_PIN + clsDotMatrixCommand.bold_off + _AMS_PH_OFF);
                        }
                        else
                        {
                            _SbHeader.AppendLine(_PHOFF + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + clsDotMatrixCommand.bold_off + _AMS_PH_OFF);
                        }
                    }


                    // Fourth row: the firm's GSTIN and FSSAI on the left, padded to the bar column
                    // by PadLeft(iColumnStart - length), with the party's two DL numbers on the
                    // right.
                    string _Str1 = "GSTIN   :" + MemoryTable.clsBnameMemory.N_GSTIN + " FSSAI No.:" + MemoryTable.clsBnameMemory.N_FSSAI;

                    if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + _Str1 + clsDotMatrixCommand.blackColor + "│".PadLeft(iColumnStart - _Str1.Length) + clsDotMatrixCommand.maroonColor + "DL.NO.:" + MemoryTable.clsAmsMemory.A_DL_NO + ", " + MemoryTable.clsAmsMemory.A_DL_NO2 + clsDotMatrixCommand.blackColor);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + _Str1 + clsDotMatrixCommand.blackColor + "│".PadLeft(iColumnStart - _Str1.Length) + "DL.NO.:" + MemoryTable.clsAmsMemory.A_DL_NO + ", " + MemoryTable.clsAmsMemory.A_DL_NO2);
                    }
                    else
                    {
                        _SbHeader.AppendLine(_Str1 + "│".PadLeft(iColumnStart - _Str1.Length) + "DL.NO.:" + MemoryTable.clsAmsMemory.A_DL_NO + ", " + MemoryTable.clsAmsMemory.A_DL_NO2);
                    }


                    string _GSTIN = "";
                    // A bill whose BIL_TAXABL equals BIL_TAXABL_SALE_INV shows the party's PAN
                    // (A_OTHRID) in place of its GSTIN. Every other value shows A_GSTIN. Either
                    // way, the FSSAI licence follows.
                    if (objSbt.BIL_TAXABL == clsSbtEntryMember.BIL_TAXABL_SALE_INV)
                    {
                        _GSTIN = "PAN  :" + MemoryTable.clsAmsMemory.A_OTHRID + " FSSAI No.:" + MemoryTable.clsAmsMemory.A_FOODLIC;
                    }
                    else
                    {
                        _GSTIN = "GSTIN:" + MemoryTable.clsAmsMemory.A_GSTIN + " FSSAI No.:" + MemoryTable.clsAmsMemory.A_FOODLIC;
                    }
                    // F_TIME is read through .Value, so this style needs a time on the bill.
                    // ToUniversalTime treats an unspecified or local value as machine-local, and
                    // the result is then shifted to the "India Standard Time" zone, so the printed
                    // time does not depend on the machine's zone.
                    DateTime _I_TIME = objSbt.F_TIME.Value;
                    _I_TIME = TimeZoneInfo.ConvertTimeFromUtc(_I_TIME.ToUniversalTime(), TimeZoneInfo.FindSystemTimeZoneById("India Standard Time"));
                    string _STR_TIME = _I_TIME.ToShortTimeString();

                    string _BILL_INFO = "";

                    // Bill info row: the serial number in mid-expanded bold, then the date as
                    // dd/MM/yyyy. The IST time is added only for print styles that IsBillTimeSps
                    // enables.
                    if (clsStaticMember.IsBillTimeSps(PRINT_STYLE_NO))
                    {
                        _BILL_INFO = "Serial No:" + clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + objSbt.BILL_NO + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.expend_mid_off + "  Date :" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off + " IST :" + _STR_TIME;
                    }
                    else
                    {
                        _BILL_INFO = "Serial No:" + clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + objSbt.BILL_NO + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.expend_mid_off + "  Date :" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off;
                    }

                    // The due date is printed only when the party has a non-zero due-day count,
                    // the bill is credit, and the print style enables it. Example: A_DUEDT of 30
                    // on a bill dated the 1st of a 31-day month prints the 31st.
                    if (MemoryTable.clsAmsMemory.A_DUEDT != 0)
                    {
                        if (objSbt.CASH_CRDT == clsSbtEntryMember.CASH_CRDT_CREDIT)
                        {
                            if(clsStaticMember.IsDueDateSps(PRINT_STYLE_NO))
                            {
                                _BILL_INFO = _BILL_INFO + clsDotMatrixCommand.cpi12_on + " Due:" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.AddDays(MemoryTable.clsAmsMemory.A_DUEDT).ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off;
                            }
                        }
                    }

                    // Page-break styles rebuild the row from scratch with a short financial-year
                    // prefix on the serial and always include the IST time. This discards any due
                    // date appended above.
                    if (clsStaticMember.getSalePrintIsPageBreak(PRINT_STYLE_NO))
                    {
                        _BILL_INFO = "Serial No:" + clsDate.GetFinancialYearShort(objSbt.F_DATE) + "/" + clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + objSbt.BILL_NO + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.expend_mid_off + "  Date :" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off + " IST :" + _STR_TIME;
                    }

                    if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + _BILL_INFO + clsDotMatrixCommand.blackColor);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + _BILL_INFO + clsDotMatrixCommand.blackColor);
                    }
                    else
                    {
                        _SbHeader.AppendLine(_BILL_INFO);
                    }

                    string _Branch = "";
                    // The branch line appears only when a branch address is set, and it is printed
                    // in 15 cpi.
                    if (!string.IsNullOrEmpty(MemoryTable.clsBnameMemory.N_BRADD))
                    {
                        _Branch = "Branch :" + MemoryTable.clsBnameMemory.N_BRADD;
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Branch + clsDotMatrixCommand.cpi15_off);
                    }

                    string _Extra = "";


                    // The email row falls back to a fixed "No" reverse-charge statement when the
                    // firm's email is blank after trimming. The text is formatted to
                    // iColumnStartColon (85) at 15 cpi, and then the party's GSTIN or PAN string
                    // follows the bar at 12 cpi.
                    if (MemoryTable.clsBnameMemory.N_EMAIL.Trim() == "")
                    {
                        _Extra = clsStringFormating.GetFormatedTextRight("Whether The Tax is payble on Reverse Charge Basis : No.",iColumnStartColon);
                    }
                    else
                    {
                        _Extra = clsStringFormating.GetFormatedTextRight("Email- " + MemoryTable.clsBnameMemory.N_EMAIL,iColumnStartColon);
                    }
                    
                    if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN)
                    {
                        // Laser output puts six spaces before the bar here, while non-laser output
                        // puts the bar right after the email text.
                        if (IS_LASER)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.blackColor + "      │" + clsDotMatrixCommand.maroonColor + _GSTIN + clsDotMatrixCommand.cpi12_off + clsDotMatrixCommand.blackColor);
                        }
                        else
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.orangeRed + clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.blackColor + "│" + clsDotMatrixCommand.maroonColor + _GSTIN + clsDotMatrixCommand.cpi12_off + clsDotMatrixCommand.blackColor);
                        }
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        if (IS_LASER)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.blackColor + "      │" +_GSTIN + clsDotMatrixCommand.cpi12_off);
                        }
                        else
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.blueColor + clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.blackColor + "│" + _GSTIN + clsDotMatrixCommand.cpi12_off);
                        }
                    }
                    else
                    {
                        if (IS_LASER)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + "      │" + _GSTIN + clsDotMatrixCommand.cpi12_off);
                        }
                        else
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + "│" + _GSTIN + clsDotMatrixCommand.cpi12_off);
                        }
                    }

                    string _SalePrintHeader1 = clsStaticMember.getSalePrintHeader1(PRINT_STYLE_NO);
                    if (!string.IsNullOrEmpty(_SalePrintHeader1))
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + "".PadLeft(136, '─'));

                        Boolean isHeaderBold = clsStaticMember.isHeaderBoldSps(PRINT_STYLE_NO);
                        if (isHeaderBold)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.bold_on + _SalePrintHeader1 + clsDotMatrixCommand.bold_off);
                        }
                        else
                        {
                            _SbHeader.AppendLine(_SalePrintHeader1);
                        }

                        string _SalePrintHeader2 = clsStaticMember.getSalePrintHeader2(PRINT_STYLE_NO);
                        if (!string.IsNullOrEmpty(_SalePrintHeader2))
                        {
                            if (isHeaderBold)
                            {
                                _SbHeader.AppendLine(clsDotMatrixCommand.bold_on + "                " + _SalePrintHeader2 + clsDotMatrixCommand.bold_off);
                            }
                            else
                            {
                                _SbHeader.AppendLine("                " + _SalePrintHeader2);
                            }
                        }
                    }

                    // Distribution bills (IGST or local) get a ruled row of order and transport
                    // details. A missing order or G.R. date prints as blank after its "Date:"
                    // label.
                    if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL)
                    {
                        string _orderDate = "";
                        string _grDate = "";

                        if (objSbt.F_ORDDT.HasValue)
                        {
                            _orderDate = objSbt.F_ORDDT.Value.ToString("dd/MM/yyyy");
                        }
                        if (objSbt.F_GRDT.HasValue)
                        {
                            _grDate = objSbt.F_GRDT.Value.ToString("dd/MM/yyyy");
                        }

                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + "".PadLeft(136, '─'));    
                        _SbHeader.AppendLine("Order No.:" + objSbt.F_ORDNO + "  Date:" + _orderDate + "  Order Th:" + objSbt.F_ORDTHU + "  Transport :" + objSbt.F_CARRIER + "  G.R.No.:" + objSbt.F_GRNO + "  Date:" + _grDate);
                    }
                    else if (MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.SHRI_PELDAREN_TRADERS_GSTIN || MemoryTable.clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.IXRAVIK_AGENCY_GSTIN)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.blackColor);
                    }
                }
                else if (HEADER_STYLE_NO == 2)
                {
                    // Style 2: no colours and no PIN on the firm address, no DL numbers, and a
                    // shorter FSS label. The party's right column reads name, address, city, and
                    // the bill row always carries the IST time.
                    _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + MemoryTable.clsBnameMemory.N_NAME);
                    string add = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                    // Same bar alignment as style 1: pad to column 60 when shorter, otherwise cut
                    // to 59.
                    if (add.Length < iColumnStart)
                    {
                        _SbHeader.AppendLine(add + clsDotMatrixCommand.bold_off + "│".PadLeft(iColumnStart - add.Length) + "M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                    }
                    else
                    {
                        add = add.Remove(59);
                        _SbHeader.AppendLine(add + clsDotMatrixCommand.bold_off + "│M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                    }

                    // The left phone text is padded to 59 so the bar that follows lines up with
                    // the address row. The party's address goes on the right.
                    string _PHOFF = clsStringFormating.GetFormatedTextRight("Hello :" + MemoryTable.clsBnameMemory.N_PHOFF + ", " + MemoryTable.clsBnameMemory.N_MOBILE, iColumnStart-1);
                    _SbHeader.AppendLine(_PHOFF + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_ADR + clsDotMatrixCommand.bold_off);

                    string _Str1 = "GSTIN   :" + MemoryTable.clsBnameMemory.N_GSTIN + " FSSAI No.:" + MemoryTable.clsBnameMemory.N_FSSAI;
                    _SbHeader.AppendLine(_Str1 + "│".PadLeft(iColumnStart - _Str1.Length) + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + clsDotMatrixCommand.bold_off);

                    string _GSTIN = "GSTIN:" + MemoryTable.clsAmsMemory.A_GSTIN + " FSS :" + MemoryTable.clsAmsMemory.A_FOODLIC;

                    // As in style 1, F_TIME must have a value. The IST conversion removes any
                    // dependence on the machine's local zone.
                    DateTime _I_TIME = objSbt.F_TIME.Value;
                    _I_TIME = TimeZoneInfo.ConvertTimeFromUtc(_I_TIME.ToUniversalTime(), TimeZoneInfo.FindSystemTimeZoneById("India Standard Time"));
                    string _STR_TIME = _I_TIME.ToShortTimeString();

                    string _BILL_INFO = "Serial No:" + clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + objSbt.BILL_NO + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.expend_mid_off + "  Date :" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off + " IST :" + _STR_TIME;

                    // The page-break form adds the financial-year prefix. Since both forms already
                    // carry the time here, the prefix is the only difference.
                    if (clsStaticMember.getSalePrintIsPageBreak(PRINT_STYLE_NO))
                    {
                        _BILL_INFO = "Serial No:" + clsDate.GetFinancialYearShort(objSbt.F_DATE) + "/" + clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + objSbt.BILL_NO + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.expend_mid_off + "  Date :" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off + " IST :" + _STR_TIME;
                    }

                    _SbHeader.AppendLine(_BILL_INFO);

                    string _Branch = "";
                    if (!string.IsNullOrEmpty(MemoryTable.clsBnameMemory.N_BRADD))
                    {
                        _Branch = "Branch :" + MemoryTable.clsBnameMemory.N_BRADD;
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Branch + clsDotMatrixCommand.cpi15_off);
                    }

                    string _Extra = "";


                    // A blank email falls back to the reverse-charge statement. The laser and
                    // non-laser rows differ only by six spaces before the bar.
                    if (MemoryTable.clsBnameMemory.N_EMAIL.Trim() == "")
                    {
                        _Extra = clsStringFormating.GetFormatedTextRight("Whether The Tax is payble on Reverse Charge Basis : No.",iColumnStartColon);
                    }
                    else
                    {
                        _Extra = clsStringFormating.GetFormatedTextRight("Email- " + MemoryTable.clsBnameMemory.N_EMAIL,iColumnStartColon);
                    }
                    if (IS_LASER)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + "      │" + _GSTIN + clsDotMatrixCommand.cpi12_off);
                    }
                    else
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + "│" + _GSTIN + clsDotMatrixCommand.cpi12_off);
                    }

                    // Custom header lines and distribution order details work exactly as in style
                    // 1.
                    string _SalePrintHeader1 = clsStaticMember.getSalePrintHeader1(PRINT_STYLE_NO);
                    if (!string.IsNullOrEmpty(_SalePrintHeader1))
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + "".PadLeft(136, '─'));

                        Boolean isHeaderBold = clsStaticMember.isHeaderBoldSps(PRINT_STYLE_NO);
                        if (isHeaderBold)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.bold_on + _SalePrintHeader1 + clsDotMatrixCommand.bold_off);
                        }
                        else
                        {
                            _SbHeader.AppendLine(_SalePrintHeader1);
                        }

                        string _SalePrintHeader2 = clsStaticMember.getSalePrintHeader2(PRINT_STYLE_NO);
                        if (!string.IsNullOrEmpty(_SalePrintHeader2))
                        {
                            if (isHeaderBold)
                            {
                                _SbHeader.AppendLine(clsDotMatrixCommand.bold_on + "                " + _SalePrintHeader2 + clsDotMatrixCommand.bold_off);
                            }
                            else
                            {
                                _SbHeader.AppendLine("                " + _SalePrintHeader2);
                            }
                        }
                    }

                    if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL)
                    {
                        string _orderDate = "";
                        string _grDate = "";

                        if (objSbt.F_ORDDT.HasValue)
                        {
                            _orderDate = objSbt.F_ORDDT.Value.ToString("dd/MM/yyyy");
                        }
                        if (objSbt.F_GRDT.HasValue)
                        {
                            _grDate = objSbt.F_GRDT.Value.ToString("dd/MM/yyyy");
                        }

                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + "".PadLeft(136, '─'));    
                        _SbHeader.AppendLine("Order No.:" + objSbt.F_ORDNO + "  Date:" + _orderDate + "  Order Th:" + objSbt.F_ORDTHU + "  Transport :" + objSbt.F_CARRIER + "  G.R.No.:" + objSbt.F_GRNO + "  Date:" + _grDate);
                    }
                }
                else if (HEADER_STYLE_NO == 3)
                {
                    // Style 3: the firm name and a "Bill To Party »" label share the first row.
                    // The name is padded with spaces to 74 characters before the label is switched
                    // to 12 cpi bold.
                    string nameAndBillToPartyTitle = MemoryTable.clsBnameMemory.N_NAME;
                    _SbHeader.AppendLine(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + nameAndBillToPartyTitle + clsDotMatrixCommand.bold_off + "".PadLeft(74-nameAndBillToPartyTitle.Length) + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "Bill To Party »" + clsDotMatrixCommand.cpi12_off + clsDotMatrixCommand.bold_off);

                    // Address row without PIN, aligned to the bar column by the same pad-or-cut
                    // rule.
                    string add = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                    if (add.Length < iColumnStart)
                    {
                        _SbHeader.AppendLine(add + clsDotMatrixCommand.bold_off + "│".PadLeft(iColumnStart - add.Length) + "M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                    }
                    else
                    {
                        add = add.Remove(59);
                        _SbHeader.AppendLine(add + clsDotMatrixCommand.bold_off + "│M/S " + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.bold_off);
                    }

                    string _PHOFF = clsStringFormating.GetFormatedTextRight("Hello :" + MemoryTable.clsBnameMemory.N_PHOFF + ", " + MemoryTable.clsBnameMemory.N_MOBILE, iColumnStart-1);
                    _SbHeader.AppendLine(_PHOFF + "│" + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_ADR + clsDotMatrixCommand.bold_off);

                    // Style 3 drops FSSAI on both sides and shows only the GSTIN.
                    string _Str1 = "GSTIN   :" + MemoryTable.clsBnameMemory.N_GSTIN;
                    _SbHeader.AppendLine(_Str1 + "│".PadLeft(iColumnStart - _Str1.Length) + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_CITY + clsDotMatrixCommand.bold_off);

                    string _GSTIN = "GSTIN:" + MemoryTable.clsAmsMemory.A_GSTIN;

                    // The time conversion and the bill row with its optional financial-year prefix
                    // are the same as in style 2.
                    DateTime _I_TIME = objSbt.F_TIME.Value;
                    _I_TIME = TimeZoneInfo.ConvertTimeFromUtc(_I_TIME.ToUniversalTime(), TimeZoneInfo.FindSystemTimeZoneById("India Standard Time"));
                    string _STR_TIME = _I_TIME.ToShortTimeString();

                    string _BILL_INFO = "Serial No:" + clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + objSbt.BILL_NO + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.expend_mid_off + "  Date :" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off + " IST :" + _STR_TIME;

                    if (clsStaticMember.getSalePrintIsPageBreak(PRINT_STYLE_NO))
                    {
                        _BILL_INFO = "Serial No:" + clsDate.GetFinancialYearShort(objSbt.F_DATE) + "/" + clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + objSbt.BILL_NO + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.expend_mid_off + "  Date :" + clsDotMatrixCommand.bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off + " IST :" + _STR_TIME;
                    }

                    _SbHeader.AppendLine(_BILL_INFO);

                    // Branch, email or reverse-charge row, custom header lines and distribution
                    // details below follow style 2.
                    string _Branch = "";
                    if (!string.IsNullOrEmpty(MemoryTable.clsBnameMemory.N_BRADD))
                    {
                        _Branch = "Branch :" + MemoryTable.clsBnameMemory.N_BRADD;
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Branch + clsDotMatrixCommand.cpi15_off);
                    }

                    string _Extra = "";

                    if (MemoryTable.clsBnameMemory.N_EMAIL.Trim() == "")
                    {
                        _Extra = clsStringFormating.GetFormatedTextRight("Whether The Tax is payble on Reverse Charge Basis : No.",iColumnStartColon);
                    }
                    else
                    {
                        _Extra = clsStringFormating.GetFormatedTextRight("Email- " + MemoryTable.clsBnameMemory.N_EMAIL,iColumnStartColon);
                    }
                    if (IS_LASER)
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + "      │" + _GSTIN + clsDotMatrixCommand.cpi12_off);
                    }
                    else
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + _Extra + clsDotMatrixCommand.cpi15_off + clsDotMatrixCommand.cpi12_on + "│" + _GSTIN + clsDotMatrixCommand.cpi12_off);
                    }

                    string _SalePrintHeader1 = clsStaticMember.getSalePrintHeader1(PRINT_STYLE_NO);
                    if (!string.IsNullOrEmpty(_SalePrintHeader1))
                    {
                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + "".PadLeft(136, '─'));

                        Boolean isHeaderBold = clsStaticMember.isHeaderBoldSps(PRINT_STYLE_NO);
                        if (isHeaderBold)
                        {
                            _SbHeader.AppendLine(clsDotMatrixCommand.bold_on + _SalePrintHeader1 + clsDotMatrixCommand.bold_off);
                        }
                        else
                        {
                            _SbHeader.AppendLine(_SalePrintHeader1);
                        }

                        string _SalePrintHeader2 = clsStaticMember.getSalePrintHeader2(PRINT_STYLE_NO);
                        if (!string.IsNullOrEmpty(_SalePrintHeader2))
                        {
                            if (isHeaderBold)
                            {
                                _SbHeader.AppendLine(clsDotMatrixCommand.bold_on + "                " + _SalePrintHeader2 + clsDotMatrixCommand.bold_off);
                            }
                            else
                            {
                                _SbHeader.AppendLine("                " + _SalePrintHeader2);
                            }
                        }
                    }

                    if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL)
                    {
                        string _orderDate = "";
                        string _grDate = "";

                        if (objSbt.F_ORDDT.HasValue)
                        {
                            _orderDate = objSbt.F_ORDDT.Value.ToString("dd/MM/yyyy");
                        }
                        if (objSbt.F_GRDT.HasValue)
                        {
                            _grDate = objSbt.F_GRDT.Value.ToString("dd/MM/yyyy");
                        }

                        _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + "".PadLeft(136, '─'));    
                        _SbHeader.AppendLine("Order No.:" + objSbt.F_ORDNO + "  Date:" + _orderDate + "  Order Th:" + objSbt.F_ORDTHU + "  Transport :" + objSbt.F_CARRIER + "  G.R.No.:" + objSbt.F_GRNO + "  Date:" + _grDate);
                    }
                }
            }
            else
            {
                // Non-pakka bills (packing slips and estimates) get only a ruled line and two
                // rows: the memo number and date on the left, and the party name, then address and
                // city, on the right.
                _SbHeader.AppendLine(clsDotMatrixCommand.cpi15_on + "".PadLeft(136, '─')+ clsDotMatrixCommand.cpi15_off);

                // The bill number is formatted to width 10 and the date to width 20, so the left
                // part of both rows ends at the same column and the bars line up. This layout does
                // not use iColumnStart.
                _SbHeader.AppendLine(clsDotMatrixCommand.cpi12_on + "MEMO NO :" + clsDotMatrixCommand.expend_mid_on + clsStringFormating.GetFormatedTextRight(objSbt.BILL_NO,10) + clsDotMatrixCommand.expend_mid_off + clsDotMatrixCommand.cpi12_off + "│M/S " + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + MemoryTable.clsAmsMemory.A_NAME + clsDotMatrixCommand.cpi12_off + clsDotMatrixCommand.bold_off);

                _SbHeader.AppendLine(clsDotMatrixCommand.cpi12_on + "DATE    :" + clsDotMatrixCommand.bold_on + clsStringFormating.GetFormatedTextRight(objSbt.F_DATE.ToString("dd/MM/yyyy"), 20) + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off + "│" + clsDotMatrixCommand.cpi12_on + MemoryTable.clsAmsMemory.A_ADR + MemoryTable.clsAmsMemory.A_CITY + clsDotMatrixCommand.cpi12_off);
            }

            // The caller receives the builder as is. Nothing here adds a closing rule or resets
            // the 15 cpi mode that several rows switch on.
            return _SbHeader;
        }
    }
}
