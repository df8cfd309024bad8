/*
 * Builds and prints a plain debit note: one narration line with its amount, framed by a firm
 * header and a totals footer. genratePrn loads the DBN record, puts its firm and account into the
 * static memory tables, and loads the bill the note is adjusted against. getDetails then joins the
 * header, column heading, body and footer, reading those tables and records. printToPrinter relies
 * on IS_LASER, which only genratePrn sets, so the print path is known only after the text is
 * built.
 */
namespace GstBilling.Printing.Entry {
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.Printing;



///Inherit dot matrix command class
internal class clsPlainDebitNotePrint : clsDotMatrixCommand
{


    private DBN objDbn;
    private SBT objSbt;
    /// <summary>
    /// Not set in this class: 6 and 8 pick their own page prefixes, and any other value, including
    /// the default 0, uses page12WithoutFeed.
    /// </summary>
    internal int PAPER_SIZE;
    private bool IS_LASER = false;

    internal int DBN_ID;

    //function which generate print command
    internal StringBuilder genratePrn()
    {

        objDbn = new DBN();
        objDbn.ID = DBN_ID;
        objDbn.GetDBNDetailByID();

        GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(objDbn.BNAME_ID);
        GstBilling.MemoryTable.clsAmsMemory.getDetailById(objDbn.F_CRCODE);

        objSbt = new SBT();
        // Value throws when F_ADJBILL has no value; printToPrinter catches that exception and
        // shows its message.
        objSbt.ID = objDbn.F_ADJBILL.Value;
        objSbt.GetSBTDetailByID();

        // Uses the firm ID just loaded into clsBnameMemory, so the printer type follows the note's
        // firm.
        clsPrinterStaticMember.getDetailByBnameId(clsBnameMemory.ID);
        IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;




        return getDetails();
    }

    //function used to call print command
    internal void printToPrinter()
    {
        try
        {
            StringBuilder SB1 = genratePrn();
            // Read only after genratePrn, because IS_LASER keeps its default false until the
            // record has been loaded.
            if (!IS_LASER)
            {
                PrinterSettings dkPrinter = new PrinterSettings();
                RawPrinterHelper.Print(dkPrinter.PrinterName, clsStringFormating.removeUnicodeChar(SB1));
            }
            else
            {
                PrintDocument PD1 = new laserPrint().PrintToLaser(SB1, false);
                PD1.Print();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    //function called to add columns
    private StringBuilder AddColumns()
    {

        StringBuilder SB = new StringBuilder();

        SB.Append(cpi12_on);

        SB.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────");
        SB.AppendLine("Particular                                                                         │     Amount ");
        SB.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────");


        return SB;
    }


    private StringBuilder getHeader()
    {
        StringBuilder sbString = new StringBuilder();

        // header for default paper size
        if (PAPER_SIZE == 6) sbString.AppendLine(page6);
        else if (PAPER_SIZE == 8) sbString.AppendLine(page8);
        else sbString.AppendLine(page12WithoutFeed);

        sbString.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

        string companyAddrr = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
        sbString.AppendLine(cpi12_on + clsStringFormating.PadBoth(companyAddrr, 96));

        // The title is centred in 54 columns on laser and in 40 on dot matrix, between
        // expend_mid_on and expend_mid_off.
        if (IS_LASER)
            sbString.AppendLine(expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE", 54) + expend_mid_off);
        else
            sbString.AppendLine(expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE", 40) + expend_mid_off);

        sbString.AppendLine(cpi12_on + "".PadLeft(96, '─') + cpi12_off);

        // Each info row is a 30-column left cell, a │ divider and a 60-column right cell;
        // bill_no_t is a blank left cell that keeps the divider aligned on the address row.
        string bill_no = clsStringFormating.GetFormatedTextRight(" Debit Note No.:" + objDbn.F_CONTROL, 30);
        string bill_no_t = clsStringFormating.GetFormatedTextRight("", 30);

        string bill_date = clsStringFormating.GetFormatedTextRight("           DATE:" + objDbn.F_DATE.ToString("dd/MM/yyyy"), 30);

        string fname = clsStringFormating.GetFormatedTextRight(" Debit To: M/S " + clsAmsMemory.A_NAME, 60);
        string fadrr = clsStringFormating.GetFormatedTextRight("           " + clsAmsMemory.A_ADR + ", " + clsAmsMemory.A_CITY, 60);
        string fdlno = clsStringFormating.GetFormatedTextRight("D.L.NO.  : " + clsAmsMemory.A_DL_NO + ", " + clsAmsMemory.A_DL_NO2, 60);

        sbString.AppendLine(cpi12_on + bill_no + "│" + fname + cpi12_off);
        sbString.AppendLine(cpi12_on + bill_no_t + "│" + fadrr + cpi12_off);
        sbString.AppendLine(cpi12_on + bill_date + "│" + fdlno + cpi12_off);

        return sbString;
    }

    private StringBuilder getDetails()
    {
        StringBuilder HEADER_=getHeader();
        StringBuilder COLUMN_=AddColumns();
        
        StringBuilder FOOTER = getFooter();
        int TOT_LINE_IN_HEADER = (Regex.Matches(HEADER_.ToString(), Environment.NewLine).Count);
        int TOT_LINE_IN_COLUMN = (Regex.Matches(COLUMN_.ToString(), Environment.NewLine).Count);
        int TOT_LINE_IN_FOOTER = (Regex.Matches(FOOTER.ToString(), Environment.NewLine).Count);
        

        StringBuilder sb = new StringBuilder();

        sb.Append(HEADER_.ToString());
        sb.Append(COLUMN_.ToString());
        string narr = "";

        // 83 narration columns, a space and 11 amount columns make 95, which matches the Total
        // line in getFooter, where a │ takes the space's place. Each part is fitted by
        // removeIfMoreThanLength, the narration left-aligned and the amount right-aligned.
        narr = clsStringFormating.removeIfMoreThanLength(objDbn.F_NARR, 83, "L") + " " + clsStringFormating.removeIfMoreThanLength(objDbn.F_AMT.ToString(), 11, "R");

            sb.AppendLine(narr);

        // Six blank lines give the body a fixed height whatever the narration.
        for (int i = 0; i < 6; i++)
        {
            sb.AppendLine("");
        }
        sb.Append(FOOTER.ToString());
        // The form feed ends the page after the footer.
        sb.Append(formfeed);

        return sb;
    }

    private StringBuilder getFooter()
    {

        StringBuilder sb = new StringBuilder();
        sb.AppendLine("".PadLeft(96, '─'));

        string sTaxSlabWishPrice = clsStringFormating.removeIfMoreThanLength("Total", 83, "L") + "│" + clsStringFormating.removeIfMoreThanLength(objDbn.F_AMT.ToString(), 11, "R");

        sb.AppendLine(sTaxSlabWishPrice);

        sb.AppendLine("".PadLeft(96, '─'));
        // Repeats the amount in words, followed by "Only.".
        sb.AppendLine(clsAmountInWord.GetNumberAsWords(objDbn.F_AMT)+" Only.");

        sb.AppendLine("Adjusted On Bill No. " + objSbt.BILL_NO);

        sb.AppendLine("".PadLeft(96, '─'));
        // Right-aligned to 96 columns so the firm name ends at the right edge of the 96-column
        // rules.
        sb.AppendLine(("for " + clsBnameMemory.N_NAME).PadLeft(96));
       
        return sb;
    }
    

}
}
