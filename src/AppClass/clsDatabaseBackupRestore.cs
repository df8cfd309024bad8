/*
 * Backs up and restores SQL Server databases. backup writes a full SMO backup of clsConMember.db
 * to a file. The two restore methods run T-SQL on a caller-supplied connection, put the restored
 * data and log files in the folder that holds master's data file, and then rename the logical
 * files. Names and text placed in these statements go through QuoteName or QuoteText first, and
 * errors are caught and reported as a false result.
 */
using System;
using System.Windows.Forms;
using GstBilling.DbClass;
using System.Data;
using System.Data.SqlClient;

namespace GstBilling.AppClass
{
    class clsDatabaseBackupRestore
    {
        /// <summary>
        /// Returns false on any exception from building or running the backup.
        /// </summary>
        internal static bool backup(string fileNameFull)
        {
            try
            {
                Microsoft.SqlServer.Management.Smo.Backup bkpDBFull;
                bkpDBFull = new Microsoft.SqlServer.Management.Smo.Backup();
                bkpDBFull.Action = Microsoft.SqlServer.Management.Smo.BackupActionType.Database;
                bkpDBFull.Database = clsConMember.db;
                bkpDBFull.Devices.AddDevice(fileNameFull, Microsoft.SqlServer.Management.Smo.DeviceType.File);
                bkpDBFull.SqlBackup(clsConMgrSmo.GetServer());

                return true;
            }
            catch
            {
                return false;
            }
        }

        private static string QuoteName(string name)
        {
            // Brackets an identifier and doubles any ], so a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static string QuoteText(string value)
        {
            // Doubles single quotes so the value can sit inside a '...' literal, and adds no
            // surrounding quotes itself.
            return value.Replace("'", "''");
        }

        internal static bool RestoreSplit(string backFile, string db, SqlConnection con,string actualDbNameOfBckFile)
        {
            bool per=false;
            try {
           // type = 0 picks master's data file, whose folder is reused for the restored files.
           DataTable dt = clsQueryClassDynmicConn.getDataTable("USE MASTER ; select physical_name FROM sys.database_files WHERE type = 0", con);
                if (dt.Rows.Count > 0)
                {
                    // Strips the file name, so ...\DATA\master.mdf becomes ...\DATA\.
                    string path = dt.Rows[0]["physical_name"].ToString().Replace("master.mdf", "").Trim();

                    // MOVE expects the backup's logical log file to be named after its data file
                    // plus _log. If it is named otherwise, the restore errors and the catch shows
                    // the message.
                    string logicalLog=actualDbNameOfBckFile+"_log";
                    string filepath = path + (db + ".mdf");
                    string logpath = path + (db + "_log.ldf");
                    // REPLACE overwrites any existing database named db. The restore counts as
                    // successful only when ExcuteQuery returns -1.
                    if(clsQueryClassDynmicConn.ExcuteQuery("USE [master];RESTORE DATABASE " + QuoteName(db) + " FROM DISK = '" + QuoteText(backFile) + "'  WITH REPLACE,  MOVE '" + QuoteText(actualDbNameOfBckFile) + "' TO '" + QuoteText(filepath) + "',  MOVE '" + QuoteText(logicalLog) + "' TO '" + QuoteText(logpath) + "';", con) == -1)
                    {
                        // Renames the fixed logical names GSTBILL and GSTBILL_log to db and
                        // db_log. Its result is not checked, so per turns true once the restore
                        // itself has succeeded.
                        clsQueryClassDynmicConn.ExcuteQuery("ALTER DATABASE " + QuoteName(db) + " MODIFY FILE (NAME=N'GSTBILL', NEWNAME=N'" + QuoteText(db) + "'); ALTER DATABASE " + QuoteName(db) + " MODIFY FILE (NAME=N'GSTBILL_log', NEWNAME=N'" + QuoteText(db) + "_log')", con);
                     per = true;
                    }
                    
                }
                else
                {
                    MessageBox.Show("DB Path Not Found.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            // False when the path lookup returns no rows, when the restore returns anything but
            // -1, or when an exception was shown.
            return per;
        }


        /// <summary>
        /// Works like RestoreSplit, but names the physical files after
        /// clsStaticMemberYT_Split.DATA_BASE_NEXT instead of db, and renames the logical files
        /// logicalNameBackup and logicalNameBackup_log.
        /// </summary>
        internal static bool RestoreYearTransfer(string backFile, string db, SqlConnection con, string actualDbNameOfBckFile,string logicalNameBackup)
        {
            bool per = false;
            try
            {
                DataTable dt = clsQueryClassDynmicConn.getDataTable("USE MASTER ; select physical_name FROM sys.database_files WHERE type = 0", con);
                if (dt.Rows.Count > 0)
                {
                    string path = dt.Rows[0]["physical_name"].ToString().Replace("master.mdf", "").Trim();

                    string logicalLog = actualDbNameOfBckFile + "_log";
                    string filepath = path +YearTransfer.clsStaticMemberYT_Split.DATA_BASE_NEXT+ ".mdf";
                    string logpath = path + YearTransfer.clsStaticMemberYT_Split.DATA_BASE_NEXT + "_log.ldf";
                    if (clsQueryClassDynmicConn.ExcuteQuery("USE [master];RESTORE DATABASE " + QuoteName(db) + " FROM DISK = '" + QuoteText(backFile) + "'  WITH REPLACE,  MOVE '" + QuoteText(actualDbNameOfBckFile) + "' TO '" + QuoteText(filepath) + "',  MOVE '" + QuoteText(logicalLog) + "' TO '" + QuoteText(logpath) + "';", con) == -1)
                    {
                        // Both logical files take DATA_BASE_NEXT as their new name, and the log
                        // file gets _log appended.
                        clsQueryClassDynmicConn.ExcuteQuery("ALTER DATABASE " + QuoteName(db) + " MODIFY FILE (NAME=N'" + QuoteText(logicalNameBackup) + "', NEWNAME=N'" + QuoteText(YearTransfer.clsStaticMemberYT_Split.DATA_BASE_NEXT) + "'); ALTER DATABASE " + QuoteName(db) + " MODIFY FILE (NAME=N'" + QuoteText(logicalNameBackup) + "_log', NEWNAME=N'" + QuoteText(YearTransfer.clsStaticMemberYT_Split.DATA_BASE_NEXT) + "_log')", con);
                        per = true;
                    }

                }
                else
                {
                    MessageBox.Show("DB Path Not Found.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            return per;
        }
    }
}
