/*
 * Runs the 7za.exe command-line archiver as a hidden child process to add files or a folder to an
 * archive, or to extract an archive into a folder. Each method builds an argument string and
 * starts the process with output and error redirected and read asynchronously. zip waits for exit
 * only when IsWait is true; zipFolder and uzip always wait. Any exception, such as 7za.exe not
 * being found, is swallowed, so callers get no sign of failure.
 */
using System;
using System.Diagnostics;

namespace GstBilling.AppClass
{
    class clsZip
    {
        /// <summary>
        /// Strips any quotes already around the path and wraps it in one pair, so a path with
        /// spaces stays a single argument; null becomes "".
        /// </summary>
        static string quote(string path)
        {
            return "\"" + (path ?? "").Trim('"') + "\"";
        }

        static internal void zip(string outFile, string inputFiles,bool IsWait)
        {
            try
            {
                ProcessStartInfo pro = new ProcessStartInfo();
                pro.FileName = "7za.exe";
                // inputFiles goes in as given, unquoted, so the caller must quote paths with
                // spaces and may pass several names.
                pro.Arguments = "a " + quote(outFile) + " " + inputFiles;
                pro.RedirectStandardOutput = true;
                pro.RedirectStandardError = true;
                pro.UseShellExecute = false;
                pro.CreateNoWindow = true;

                Process p = Process.Start(pro);
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                // Priority is raised only after the process has started, so it can briefly run at
                // normal priority.
                p.PriorityClass = ProcessPriorityClass.High;
                // Output is redirected and drained asynchronously, so a large amount of output
                // cannot fill the pipe and stall the wait.
                if (IsWait)
                {
                    p.WaitForExit();
                }
            }
            catch
            {
            }
        }

        static internal void zipFolder(string inputFoler, string outputFolderZipFil)
        {
            try
            {
                ProcessStartInfo pro = new ProcessStartInfo();
                pro.FileName = "7za.exe";
                pro.Arguments = "a " + quote(outputFolderZipFil) + " " + quote(inputFoler);
                pro.RedirectStandardOutput = true;
                pro.RedirectStandardError = true;
                pro.UseShellExecute = false;
                pro.CreateNoWindow = true;

                Process p = Process.Start(pro);
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                p.WaitForExit();
            }
            catch
            {
            }
        }

        static internal void uzip(string inputFile, string outputFolder)
        {
            try
            {
                ProcessStartInfo pro = new ProcessStartInfo();
                pro.FileName = "7za.exe";
                // 'e' extracts without the archive's folder structure; the quoted folder follows
                // -o with no space, and -y answers yes to any prompt.
                pro.Arguments = "e " + quote(inputFile) + " -o" + quote(outputFolder) + " -y";
                pro.RedirectStandardOutput = true;
                pro.RedirectStandardError = true;
                pro.UseShellExecute = false;
                pro.CreateNoWindow = true;


                Process p = Process.Start(pro);
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                p.PriorityClass = ProcessPriorityClass.High;
                p.WaitForExit();


            }
            catch
            {
            }
        }
    }
}
