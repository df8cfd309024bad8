/*
 * Starts a helper executable with the database connection settings, two ids and a JSON file path
 * as quoted command-line arguments. It then reads the helper's output to the end and ignores any
 * error.
 */
using System.Diagnostics;
using GstBilling.DbClass;

namespace GstBilling.AppClass
{
    class clsExternalProgramCaller
    {
       
        internal void eInvCaller(int SBT_ID,int BNAME_ID,string JSON_FIL_PATH)
        {
            // Each value is wrapped in double quotes (char 34) and placed straight after the
            // previous one with no space. This gives eight quoted values in order: server,
            // database, security, id, password, SBT_ID, BNAME_ID and the JSON path.
            string arg = @"" + (char)34 + clsConMember.server + (char)34 + (char)34 + clsConMember.db +
                (char)34 + (char)34 + clsConMember.security + (char)34 + (char)34 + clsConMember.id + (char)34 +
                (char)34 + clsConMember.password + (char)34 + (char)34 + SBT_ID + (char)34
                + (char)34 + BNAME_ID + (char)34 + (char)34 + JSON_FIL_PATH + (char)34;
            try
            {
                Process pro = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "RENDAREN_HELPER.exe",
                        Arguments = arg,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        CreateNoWindow = true
                    }
                };
            
                pro.Start();
                // Output is read to the end and discarded, so the call waits until the helper
                // closes its output and the helper cannot block on a full pipe.
                while (!pro.StandardOutput.EndOfStream)
                {
                    string line = pro.StandardOutput.ReadLine();
                }
            }
            catch
            {
            }
        }

    }
}
