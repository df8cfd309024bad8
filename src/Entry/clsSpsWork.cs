/*
 * Lists the XML files in the folder named by clsPath.spsFolder and returns a list of strings,
 * showing any exception in a message box rather than passing it to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GstBilling.AppClass;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    class clsSpsWork
    {
        public clsSpsWork()
        {
        }

        internal static List<string> getUnsavedBillList()
        {
            List<string> files = new List<string>();
            try
            {
                DirectoryInfo folder = new DirectoryInfo(clsPath.spsFolder);
                // A missing folder makes GetFiles throw, which the catch below reports.
                FileInfo[] Files = folder.GetFiles("*.xml");
                foreach (FileInfo file in Files)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // The list is returned even after an error, so callers cannot tell a failure from an
            // empty folder.
            return files;
        }
    }
}
