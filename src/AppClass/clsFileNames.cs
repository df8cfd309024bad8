/*
 * Holds the paths of files the program expects beside its executable, counts how many of them are
 * absent, and builds names for backups, zip folders and FTP folders. Each name builder reduces the
 * top company's firm name to letters, digits and underscores, then adds date or time parts. Backup
 * names also get the assessment year, with hyphens turned into underscores, and a .BAK extension.
 * The paths are static fields set when the class is initialised, so every method reads the same
 * values.
 */
using System.Text.RegularExpressions;
using System;
using System.IO;
using System.Windows.Forms;

namespace GstBilling.AppClass
{
class clsFileNames
{
    /// <summary>
    /// Evaluated once when the class is first initialised; the download folder is not looked up
    /// again afterwards.
    /// </summary>
    internal static string exeDownloadFolerWithFileName = clsPath.GetDownloadFolderPath() + @"\GstBilling.exe";

    internal static string GSTR1_BLANK_FILE = System.Windows.Forms.Application.StartupPath + @"\GSTR1_BLANK_V1.8.xlsx";
    internal static string GSTR1_BLANK_FILE_V322 = System.Windows.Forms.Application.StartupPath + @"\GSTR1_BLANK_V2.1.xlsx";
    internal static string GSTR2_BLANK_FILE = System.Windows.Forms.Application.StartupPath + @"\GSTR2_BLANK_V1.1.xlsx";


    internal static string ITEXT_SHARP = System.Windows.Forms.Application.StartupPath + @"\itextsharp.dll";
    internal static string Z7A_DLL = System.Windows.Forms.Application.StartupPath + @"\7za.dll";
    internal static string Z7A_EXE = System.Windows.Forms.Application.StartupPath + @"\7za.exe";
    internal static string ZXA7_DLL = System.Windows.Forms.Application.StartupPath + @"\7zxa.dll";

    internal static string MSOFFICE_DLL = Application.StartupPath + @"\office.dll";
    internal static string MS_OFF_NTRP_EXL_DLL = Application.StartupPath + @"\Microsoft.Office.Interop.Excel.dll";
    internal static string NEWTSOFT_JSON_DLL = Application.StartupPath + @"\Newtonsoft.Json.dll";

    /// <summary>
    /// Checks nine of the paths above one at a time and returns how many are absent, so a result of
    /// 0 means none of the checked paths is missing.
    /// </summary>
    internal static int getMissingFileCount()
    {
        int missingCount = 0;
        if (!File.Exists(GSTR1_BLANK_FILE))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(GSTR2_BLANK_FILE))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(ITEXT_SHARP))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(Z7A_DLL))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(Z7A_EXE))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(ZXA7_DLL))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(MSOFFICE_DLL))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(MS_OFF_NTRP_EXL_DLL))
        {
            missingCount = missingCount + 1;
        }
        if (!File.Exists(NEWTSOFT_JSON_DLL))
        {
            missingCount = missingCount + 1;
        }
        return missingCount;
    }

    internal static string getAutoBackupFileNameFull()
    {
        // Each run of characters other than ASCII letters and digits becomes a single underscore,
        // e.g. "A & B Traders" becomes "A_B_Traders".
        var result = Regex.Replace(clsStaticMember.getFirmNameTopOneCompany(), "[^0-9a-zA-Z]+", "_");
        // Uses only the upper-cased weekday name, the calendar year and the assessment year, so
        // runs on the same weekday within one year give the same name.
        return result + "_" + DateTime.Now.ToString("dddd").ToUpper() + "_" + DateTime.Now.ToString("yyyy") + "_" + clsStaticMember.ASSESMENT_YEAR.Replace("-", "_") + ".BAK";
    }

    internal static string getManualBackupFileNameFull()
    {
        var result = Regex.Replace(clsStaticMember.getFirmNameTopOneCompany(), "[^0-9a-zA-Z]+", "_");
        // "ddMMMMyyyy" gives a two-digit day, the full month name and a four-digit year. "hmmtt"
        // gives the hour without a leading zero, two-digit minutes and the AM/PM designator, both
        // following the current culture, so names differ from minute to minute.
        return result + "_" + DateTime.Now.ToString("ddMMMMyyyy") + "_" + DateTime.Now.ToString("hmmtt") + "_" + clsStaticMember.ASSESMENT_YEAR.Replace("-", "_") + ".BAK";
    }

    internal static string getAllZipFolderName()
    {
        var result = Regex.Replace(clsStaticMember.getFirmNameTopOneCompany(), "[^0-9a-zA-Z]+", "_");
        // Unlike the backup names, this has no assessment year and no extension.
        return "ALL_" + result + "_" + DateTime.Now.ToString("ddMMMMyyyy") + "_" + DateTime.Now.ToString("hmmtt");
    }

    /// <summary>
    /// Follows the same pattern as the parameterless overload, but the caller supplies the
    /// assessment year; a null value throws at Replace.
    /// </summary>
    internal static string getManualBackupFileNameFull(string assmentYear)
    {
        var result = Regex.Replace(clsStaticMember.getFirmNameTopOneCompany(), "[^0-9a-zA-Z]+", "_");
        return result + "_" + DateTime.Now.ToString("ddMMMMyyyy") + "_" + DateTime.Now.ToString("hmmtt") + "_" + assmentYear.Replace("-", "_") + ".BAK";
    }
    internal static string getRestoreBackupFileNameFull()
    {
        var result = Regex.Replace(clsStaticMember.getFirmNameTopOneCompany(), "[^0-9a-zA-Z]+", "_");
        // The "Restore_" prefix keeps these names apart from manual backups made in the same
        // minute.
        return "Restore_" + result + "_" + DateTime.Now.ToString("ddMMMMyyyy") + "_" + DateTime.Now.ToString("hmmtt") + "_" + clsStaticMember.ASSESMENT_YEAR.Replace("-", "_") + ".BAK";
    }
    internal static string getFtpBackupFolderName()
    {
        var result = Regex.Replace(clsStaticMember.getFirmNameTopOneCompany(), "[^0-9a-zA-Z]+", "_");
        // Has no time part, so every call for the same firm gives the same folder name.
        return result + "_" + clsStaticMember.getFirmGstin(clsStaticMember.getFirmIdOfFirstPakaa());
    }

}
}
