/*
 * Provides file-system helpers: the per-user application data folder and a subfolder under it,
 * lookup of logical drives other than the one holding the system directory, optionally filtered by
 * free space, the Downloads folder read from the registry, and conversion of byte counts to
 * megabytes or to text with a unit suffix.
 */
using System;
using System.IO;

namespace GstBilling.AppClass
{
    class clsPath
    {
        internal static string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Joined with a backslash, so this is a Windows-style path; the folder is not created
        /// here.
        /// </summary>
        internal static string spsFolder =  Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +@"\RENDAREN_SUD_UNSV";


        private static readonly string[] SizeSuffixes =
                   { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        internal static string getFirstWithoutWindowsDrive()
        {
            // Root of the system directory, e.g. "C:\" for "C:\Windows", compared as text with
            // GetLogicalDrives entries, which use the same "X:\" form.
            string winDrive=Path.GetPathRoot(Environment.SystemDirectory == "" ? "/" : Environment.SystemDirectory);
            string[] drives = Directory.GetLogicalDrives();
            foreach (var item in drives)
            {
                if (item != winDrive)
                    return item;
            }
            // Empty string when the system drive is the only logical drive.
            return "";
        }

        internal static string getFirstWithoutWindowsDrive_AvlableMb(double sizeRequire)
        {
            string winDrive = Path.GetPathRoot(Environment.SystemDirectory == "" ? "/" : Environment.SystemDirectory);
            string[] drives = Directory.GetLogicalDrives();
            foreach (var item in drives)
            {
                if (item != winDrive)
                {
                    // sizeRequire is in megabytes and must be exceeded strictly, e.g. 500 needs
                    // more than 524,288,000 bytes free.
                    double mb = longToMb(getDriveInfo_Disk(item).TotalFreeSpace);
                    if(mb>sizeRequire)
                        return item;
                }
            }
            return "";
        }

        internal static string[] getWindowsDriveList()
        {
            return Directory.GetLogicalDrives();
        }

       

        /// <summary>
        /// Reads the Downloads location from the per-user Shell Folders key by its known-folder
        /// GUID; if the key exists but the value is absent, the empty default is returned.
        /// </summary>
        internal static string GetDownloadFolderPath()
        {
            return
              Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders",
                             "{374DE290-123F-4565-9164-39C4925E467B}",
                         String.Empty).ToString();
        }

        /// <summary>
        /// e.g. 5,242,880 bytes gives 5.0.
        /// </summary>
        internal static double longToMb(long bytes)
        {
            // 1024 kbytes is a Megabyte
            return bytes / 1048576.0;
        }


        /// <summary>
        /// Picks the unit whose size puts the value below 1000 and formats it with decimalPlaces
        /// digits, e.g. 1,572,864 with one place gives "1.5 MB".
        /// </summary>
        internal static string longToGB(Int64 value, int decimalPlaces)
        {
            if (decimalPlaces < 0) { throw new ArgumentOutOfRangeException("decimalPlaces"); }
            if (value < 0) { return "-" + longToGB(-value, decimalPlaces); }
            if (value == 0) { return string.Format("{0:n" + decimalPlaces + "} bytes", 0); }

            // mag is 0 for bytes, 1 for KB, 2, for MB, etc.
            int mag = (int)Math.Log(value, 1024);

            // 1L << (mag * 10) == 2 ^ (10 * mag) 
            // [i.e. the number of bytes in the unit corresponding to mag]
            decimal adjustedSize = (decimal)value / (1L << (mag * 10));

            // make adjustment when the value is large enough that
            // it would round up to 1000 or more
            if (Math.Round(adjustedSize, decimalPlaces) >= 1000)
            {
                // e.g. 1,048,000 bytes first gives mag 1 and 1023.44 KB; that is at least 1000, so
                // it becomes 0.9995 MB and prints as "1.0 MB" with one place.
                mag += 1;
                adjustedSize /= 1024;
            }

            return string.Format("{0:n" + decimalPlaces + "} {1}",
                adjustedSize,
                SizeSuffixes[mag]);
        }

        internal static DriveInfo getDriveInfo(string fullPath)
        {
            FileInfo fileInfo = new FileInfo(fullPath);
            // The file need not exist; only the path's root is used, e.g. "D:\data\a.txt" gives
            // drive "D:\".
            return new DriveInfo(fileInfo.Directory.Root.FullName);
        }

        internal static DriveInfo getDriveInfo_Disk(string disk)
        {
            return new DriveInfo(disk);
        }
    }
}
