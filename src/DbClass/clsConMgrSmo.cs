/*
 * Builds an SMO Server object for the configured instance, choosing the connection login from
 * clsConMember.
 */
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using GstBilling.BeltaNor;

namespace GstBilling.DbClass
{
    class clsConMgrSmo
    {
        #region Methods
        internal static Microsoft.SqlServer.Management.Smo.Server GetServer()
        {
            ServerConnection ServerConn;
            // When security is true, only the instance is set and no login or password is
            // supplied. Otherwise the id and password are used.
            if (clsConMember.security)
            {
                ServerConn = new ServerConnection();
                ServerConn.ServerInstance = clsConMember.server;
            }
            else
            {
                ServerConn = new ServerConnection(clsConMember.server, clsConMember.id, clsConMember.password);
            }

            return new Microsoft.SqlServer.Management.Smo.Server(ServerConn);
        }
        #endregion
    }
}
