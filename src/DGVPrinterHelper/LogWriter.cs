/*
 * Appends one line per call to a per-day log file in the given folder, and opens, flushes and
 * closes the file each time.
 */
using System;
using System.IO;
using System.Text;

namespace DGVPrinterHelper
{
    internal class LogWriter
    {
        // builds the daily log file name
        private static string LogFileName(string name)
        {
            // The date part follows yyyyMMdd, so each calendar day starts a new file under the
            // same name prefix.
            return string.Format("{0}_{1:yyyyMMdd}.Log", name, DateTime.Now);
        }

        public static void Write(string from, LogManager.Categories category, string msg, string path, string name)
        {
            StringBuilder line = new StringBuilder();
            line.Append(DateTime.Now.ToShortDateString().ToString());
            line.Append("-");
            line.Append(DateTime.Now.ToLongTimeString().ToString());
            line.Append(", ");
            // PadRight only widens short values to 6 and 13 characters; longer category or source
            // names are kept whole.
            line.Append(category.ToString().PadRight(6, ' '));
            line.Append(",");
            line.Append(from.PadRight(13, ' '));
            line.Append(",");
            line.Append(msg);

            StreamWriter writer = new StreamWriter(path + "\\" + LogFileName(name), true);
            writer.WriteLine(line.ToString());
            writer.Flush();
            writer.Close();
        }
    }
}
