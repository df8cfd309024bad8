/*
 * Print encodes the whole text once. On NT-family Windows it opens the named printer through
 * winspool, writes the bytes as one RAW document and always closes the handle. On other platforms
 * it pipes the same bytes to lp's standard input and waits for lp to exit. An unknown Windows
 * printer throws, and the callers' catch blocks show that as a message.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace GstBilling.Printing
{
    /// <summary>
    /// Sends the dot matrix text, escape codes and all, to a printer as it is, without a printer
    /// driver laying it out: through the print spooler on Windows, through lp elsewhere.
    /// </summary>
    internal class RawPrinterHelper
    {
        /// <summary>
        /// Sequential Unicode layout gives the wide-character document info structure that the
        /// Unicode StartDocPrinter reads; the field order must stay as is.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        class DOCINFO
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);
        [DllImport("winspool.drv", SetLastError = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool StartDocPrinter(IntPtr hPrinter, int level, DOCINFO di);
        [DllImport("winspool.drv", SetLastError = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        internal static void Print(string printerName, StringBuilder text)
        {
            // One byte a character, so the escape codes reach the printer unchanged.
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text.ToString());
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                IntPtr hPrinter;
                if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                {
                    throw new InvalidOperationException("Printer " + printerName + " not found.");
                }
                try
                {
                    int written;
                    // Level 1 selects the DOCINFO layout above; the RAW data type tells the
                    // spooler to pass the bytes to the printer unprocessed.
                    StartDocPrinter(hPrinter, 1, new DOCINFO { pDocName = "GstBilling", pDataType = "RAW" });
                    WritePrinter(hPrinter, bytes, bytes.Length, out written);
                    EndDocPrinter(hPrinter);
                }
                finally
                {
                    // The finally block releases the handle even when a spooler call throws.
                    ClosePrinter(hPrinter);
                }
            }
            else
            {
                // -o raw asks lp not to filter the bytes; with an empty printer name no -d is
                // passed, and lp uses its default destination.
                ProcessStartInfo psi = new ProcessStartInfo("lp", "-o raw" + (string.IsNullOrEmpty(printerName) ? "" : " -d \"" + printerName + "\""));
                psi.UseShellExecute = false;
                psi.RedirectStandardInput = true;
                using (Process p = Process.Start(psi))
                {
                    p.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                    // Closing standard input ends lp's input, and WaitForExit then blocks until lp
                    // has taken the job.
                    p.StandardInput.Close();
                    p.WaitForExit();
                }
            }
        }
    }
}
