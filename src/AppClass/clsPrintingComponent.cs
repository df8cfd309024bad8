/*
 * Reports whether the Windows print spooler service ("Spooler") is Running; any other status, such
 * as Stopped or a pending state, gives false.
 */
using System.ServiceProcess;

namespace GstBilling.AppClass
{
    class clsPrintingComponent
    {
        internal static bool IsRpcAvilable()
        {
            ServiceController _printSpooler = new ServiceController("Spooler");

            if (_printSpooler.Status == ServiceControllerStatus.Running)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
