using GstBilling.ErrorReporting;
using System;
using System.Collections.Generic;
using System.Net;

namespace GstBilling.AppClass
{
    class clsFtp
    {
        internal static bool UploadFile(string folderName, string fileName, string ipAdr, string user, string pass)
        {
            bool ret = false;
            try
            {
                FtpWebRequest request;
                string file = System.IO.Path.GetFileName(fileName);

                request = WebRequest.Create(new System.Uri(string.Format("ftp://{0}/{1}/{2}", ipAdr, folderName, file))) as FtpWebRequest;

                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.UseBinary = true;
                request.UsePassive = true;
                request.KeepAlive = true;
                request.Credentials = new NetworkCredential(user, pass);
                request.ConnectionGroupName = "group";


                using (System.IO.FileStream fs = System.IO.File.OpenRead(fileName))
                {
                    // The whole file is read into one buffer sized to its length before any byte
                    // is sent.
                    byte[] bufferFile = new byte[fs.Length];
                    fs.Read(bufferFile, 0, bufferFile.Length);
                    fs.Close();
                    // No response is fetched afterwards, so success here means the stream was
                    // written and closed without an exception.
                    System.IO.Stream requestStream = request.GetRequestStream();
                    requestStream.Write(bufferFile, 0, bufferFile.Length);
                    requestStream.Flush();
                    requestStream.Close();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged rather than rethrown; ret stays false.
                clsErrorReportToLocal.Report(ex.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Copies the remote file into localFile in 2048-byte chunks, creating the local file or
        /// overwriting an existing one.
        /// </summary>
        internal static bool DownloadFile(string ipAdr, string remoteFolderName, string remoteFileName, string localFile, string host, string user, string pass)
        {
            FtpWebRequest reqFTP = null;
            FtpWebResponse response = null;
            System.IO.Stream ftpStream = null;
            int bufferSize = 2048;
            bool success = false;

            try
            {
                reqFTP = WebRequest.Create(new System.Uri(string.Format("ftp://{0}/{1}/{2}", ipAdr, remoteFolderName, remoteFileName))) as FtpWebRequest;
                reqFTP.Credentials = new NetworkCredential(user, pass);
                reqFTP.UseBinary = true;
                reqFTP.UsePassive = true;
                reqFTP.KeepAlive = true;
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                response = (FtpWebResponse)reqFTP.GetResponse();
                ftpStream = response.GetResponseStream();
                System.IO.FileStream outputStream = new System.IO.FileStream(localFile, System.IO.FileMode.Create);

                byte[] buffer = new byte[bufferSize];
                // A read of zero bytes marks the end, so an empty remote file skips the loop and
                // still gives success with an empty local file.
                int readCount = ftpStream.Read(buffer, 0, bufferSize);
                // Errors during the copy are caught here so the streams below still get closed;
                // success stays false and any partly written local file is left in place.
                try
                {
                    while (readCount > 0)
                    {
                        outputStream.Write(buffer, 0, readCount);
                        readCount = ftpStream.Read(buffer, 0, bufferSize);
                    }
                    success = true;
                }
                catch (Exception)
                {
                }
                outputStream.Close();
                ftpStream.Close();
                response.Close();
                reqFTP = null;
            }
            catch (Exception)
            {
            }
            return success;
        }

        /// <summary>
        /// Returns true if the server accepted the make-directory command and false on any
        /// exception from the server or network.
        /// </summary>
        internal static bool CreateDirectory(string ipAdr, string FtpFolderName, string userName, string password)
        {
            try
            {
                FtpWebRequest request = WebRequest.Create(new System.Uri(string.Format("ftp://{0}/{1}", ipAdr, FtpFolderName))) as FtpWebRequest;
                request.Method = WebRequestMethods.Ftp.MakeDirectory;

                request.UseBinary = true;
                request.UsePassive = true;
                request.KeepAlive = true;
                request.Credentials = new NetworkCredential(userName, password);
                request.ConnectionGroupName = "group";

                // The command is sent to the server when GetResponse is called.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                System.IO.Stream ftpStream = response.GetResponseStream();
                ftpStream.Close();
                response.Close();

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns one entry per line from the server's name listing.
        /// </summary>
        internal static List<string> ListDirectory(string ipAdr, string FtpFolderName, string userName, string password)
        {
            List<string> lst = new List<string>();
            try
            {
                FtpWebRequest request = WebRequest.Create(new System.Uri(string.Format("ftp://{0}/{1}", ipAdr, FtpFolderName))) as FtpWebRequest;
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                request.UseBinary = true;
                request.UsePassive = true;
                request.KeepAlive = true;
                request.Credentials = new NetworkCredential(userName, password);
                request.ConnectionGroupName = "group";

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                System.IO.StreamReader ftpStream = new System.IO.StreamReader(response.GetResponseStream());
                string item;
                item = ftpStream.ReadLine();
                // Reading stops at end of stream or at the first empty line; if an exception
                // occurs, the entries collected so far are still returned.
                while (!string.IsNullOrEmpty(item))
                {
                    lst.Add(item);
                    item = ftpStream.ReadLine();
                }
                ftpStream.Close();
                response.Close();
            }
            catch { }
            return lst;
        }

        /// <summary>
        /// Returns the size the server reports, or 0 on any error, so a result of 0 does not tell
        /// an empty file from a failure.
        /// </summary>
        internal static long GetFileSize(string ipAdr, string remoteFilePath, string userName, string password)
        {
            long fileSize = 0;
            try
            {
                FtpWebRequest request = WebRequest.Create(new System.Uri(string.Format("ftp://{0}/{1}", ipAdr, remoteFilePath))) as FtpWebRequest;
                request.Method = WebRequestMethods.Ftp.GetFileSize;

                request.UseBinary = true;
                request.UsePassive = true;
                request.KeepAlive = true;
                request.Credentials = new NetworkCredential(userName, password);
                request.ConnectionGroupName = "group";

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                fileSize = response.ContentLength;
                response.Close();
            }
            catch { }
            return fileSize;
        }
    }
}
