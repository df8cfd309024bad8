/*
 * Loads a cash book voucher record by FAT_ID, assembles dot-matrix text for it and sends that text
 * to the printer. genratePrn fills objFat before getDetails runs, and getDetails loads the printer
 * settings before getHeader reads them, so FAT_ID must be set first. printToPrinter uses the
 * printer type held in clsPrinterStaticMember to choose between a raw write to the default printer
 * and a laser PrintDocument. Any exception during building or printing is shown in a message box
 * rather than propagated.
 */
namespace GstBilling.Printing.Entry
{
using System;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.Printing;


///Inherit dot matrix command class
internal class clsCashBookPrint : clsDotMatrixCommand
{
    private FAT objFat = new FAT();
    
    /// <summary>
    /// A value of 6 selects the page6 prefix in getHeader; 8 selects page8, and any other value
    /// selects page12WithoutFeed.
    /// </summary>
    private int PAPER_SIZE = 6;

    internal int FAT_ID;
    /// <summary>
    /// Zero means no single firm: the header reads "Multiple Company", and the printer settings
    /// come from the firm id that clsStaticMember.getFirmIdOfFirstPakaa returns.
    /// </summary>
    private int BNAME_ID;
    private bool IS_LASER = false;

    //function which generate print command
    internal StringBuilder genratePrn()
    {
        objFat.ID = FAT_ID;
        objFat.GetFATDetailByID();
        return getDetails();
    }

    //function used to call print command
    internal void printToPrinter()
    {
        try
        {
            StringBuilder SB1 = genratePrn();

            // Only 'D' sends raw text, after removeUnicodeChar; any other value builds a
            // PrintDocument for the laser path.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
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

        SB.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
        SB.AppendLine("P A R T I C U L A R S                                                          │    Amount");
        SB.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");

        return SB;

    }


    
    private StringBuilder getHeader()
    {
        IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

        StringBuilder sbString = new StringBuilder();
        if (PAPER_SIZE == 6) sbString.AppendLine(page6);
        else if (PAPER_SIZE == 8) sbString.AppendLine(page8);
        else sbString.AppendLine(page12WithoutFeed);

        // Loads the firm into clsBnameMemory, whose N_NAME, N_ADD and N_CITY are read below. With
        // no firm, only the name is set, so the address line is skipped.
        if (BNAME_ID != 0) { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
        else clsBnameMemory.N_NAME = "Multiple Company";

        sbString.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

        if (BNAME_ID != 0)
        {
            string companyAddrr = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
            sbString.AppendLine(cpi12_on + clsStringFormating.PadBoth(companyAddrr, 96));
        }

        string voucherKind = "";
        // Only 'D' prints DEBIT VOUCHER; every other value prints CREDIT VOUCHER.
        if (objFat.DBT_CDT == 'D')
            voucherKind = "DEBIT VOUCHER";
        else
            voucherKind = "CREDIT VOUCHER";


        sbString.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(voucherKind, 96));

        return sbString;
    }

    private StringBuilder getDetails()
    {
        if (BNAME_ID != 0)
            clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
        else
            clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
        IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

        StringBuilder HEADER_ = getHeader();
        StringBuilder COLUMN_ = AddColumns();

        StringBuilder FOOTER = getFooter();
        // Line counts are the number of newline sequences, so a final line without a newline is
        // not counted.
        int TOT_LINE_IN_HEADER = (Regex.Matches(HEADER_.ToString(), Environment.NewLine).Count);
        int TOT_LINE_IN_COLUMN = (Regex.Matches(COLUMN_.ToString(), Environment.NewLine).Count);
        int TOT_LINE_IN_FOOTER = (Regex.Matches(FOOTER.ToString(), Environment.NewLine).Count);
        

        StringBuilder sb = new StringBuilder();

        return sb;
    }

    private StringBuilder getFooter()
    {

        StringBuilder sb = new StringBuilder();
       
        return sb;
    }
    

}
}
