// SQL Server replacement on PostgreSQL: the SMO members the program calls
// (Microsoft.SqlServer.Management.Smo / .Common). ServerConnection.ExecuteNonQuery runs a script
// batch by batch (GO) on one connection through the SqlClient replacement; Backup writes the
// database to a file with pg_dump and Restore reads it back with pg_restore.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Management.Common;
using Npgsql;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection()
        {
        }

        public ServerConnection(string serverInstance, string userName, string password)
        {
            ServerInstance = serverInstance;
            Login = userName;
            Password = password;
        }

        public string ServerInstance { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        /// <summary>Runs the script's batches (split at GO lines) in order on one connection to master.</summary>
        public int ExecuteNonQuery(string sqlCommand)
        {
            int total = 0;
            // Only ServerInstance is used here; Login and Password are ignored, while SMO uses
            // them for SQL Server logins.
            using (var con = new SqlConnection("Data Source=" + ServerInstance + ";Initial Catalog=master"))
            {
                con.Open();
                foreach (string batch in Regex.Split(sqlCommand ?? "", @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim() == "")
                    {
                        continue;
                    }
                    try
                    {
                        var cmd = new SqlCommand(batch, con) { CommandTimeout = 0 };
                        int n = cmd.ExecuteNonQuery();
                        if (n > 0)
                        {
                            total += n;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new ExecutionFailureException("An exception occurred while executing a Transact-SQL statement or batch.", ex);
                    }
                }
            }
            return total;
        }
    }

    public class ExecutionFailureException : Exception
    {
        public ExecutionFailureException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    public class SmoException : Exception
    {
        public SmoException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; private set; }

        /// <summary>Ends the other sessions on the database.</summary>
        public void KillAllProcesses(string databaseName)
        {
            NpgsqlConnection.ClearAllPools();
            using (var con = new SqlConnection("Data Source=" + ConnectionContext.ServerInstance + ";Initial Catalog=master"))
            {
                con.Open();
                var cmd = new SqlCommand("SELECT COUNT(pg_terminate_backend(pid)) FROM pg_stat_activity WHERE datname = @DB AND pid <> pg_backend_pid()", con);
                // The name is upper-cased before matching here, while SMO matches the database
                // name as given.
                cmd.Parameters.AddWithValue("@DB", databaseName.ToUpperInvariant());
                cmd.ExecuteScalar();
            }
        }
    }

    public enum BackupActionType
    {
        Database,
        Files,
        Log
    }

    public enum RestoreActionType
    {
        Database,
        Files,
        OnlinePage,
        OnlineFiles,
        Log
    }

    public enum DeviceType
    {
        LogicalDevice,
        Tape,
        File,
        Pipe,
        VirtualDevice,
        Url
    }

    public sealed class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; set; }

        public DeviceType DeviceType { get; set; }
    }

    public sealed class BackupDeviceList : List<BackupDeviceItem>
    {
        public void AddDevice(string name, DeviceType deviceType)
        {
            Add(new BackupDeviceItem(name, deviceType));
        }
    }

    public class PercentCompleteEventArgs : EventArgs
    {
        public PercentCompleteEventArgs(int percent)
        {
            Percent = percent;
        }

        public int Percent { get; private set; }
    }

    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    public abstract class BackupRestoreBase
    {
        public string Database { get; set; }

        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        /// <summary>
        /// Ignored here: PercentComplete fires once at 100 when the job ends, while SMO raises it
        /// at each step of this size.
        /// </summary>
        public int PercentCompleteNotification { get; set; }

        public event PercentCompleteEventHandler PercentComplete;

        protected string File
        {
            get
            {
                if (Devices.Count == 0)
                {
                    throw new SmoException("No backup device was given.", null);
                }
                return Devices[0].Name;
            }
        }

        protected void Done()
        {
            PercentComplete?.Invoke(this, new PercentCompleteEventArgs(100));
        }
    }

    public class Backup : BackupRestoreBase
    {
        /// <summary>
        /// Ignored here: SqlBackup always dumps the whole database, while SMO backs up files or the
        /// log when Action asks for that.
        /// </summary>
        public BackupActionType Action { get; set; }

        /// <summary>Writes the whole database to the (first) device file with pg_dump.</summary>
        public void SqlBackup(Server srv)
        {
            try
            {
                PgTools.Backup(srv.ConnectionContext.ServerInstance, Database, File);
            }
            catch (Exception ex)
            {
                throw new SmoException("Backup failed for Server '" + srv.ConnectionContext.ServerInstance + "'.", ex);
            }
            Done();
        }
    }

    public class Restore : BackupRestoreBase
    {
        public RestoreActionType Action { get; set; }

        public bool ReplaceDatabase { get; set; }

        /// <summary>Makes the database anew from the (first) device file with pg_restore.</summary>
        public void SqlRestore(Server srv)
        {
            try
            {
                // Only the first device is read here, while SMO restores from all the devices
                // listed.
                PgTools.Restore(srv.ConnectionContext.ServerInstance, Database, File, ReplaceDatabase);
            }
            catch (Exception ex)
            {
                throw new SmoException("Restore failed for Server '" + srv.ConnectionContext.ServerInstance + "'.", ex);
            }
            Done();
        }
    }
}
