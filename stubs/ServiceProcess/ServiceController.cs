// Replacement for System.ServiceProcess.ServiceController, compiled in off Windows (Mono's throws
// NotImplementedException there): the members the program calls. The print spooler ("Spooler") is
// Running when the CUPS scheduler answers (`lpstat -r`), Stopped otherwise; any other service is
// one this machine doesn't have, so Stopped.
using System.Diagnostics;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        public ServiceControllerStatus Status
        {
            get
            {
                if (ServiceName != "Spooler")
                {
                    return ServiceControllerStatus.Stopped;
                }
                try
                {
                    using (Process p = Process.Start(new ProcessStartInfo("lpstat", "-r") { UseShellExecute = false, RedirectStandardOutput = true }))
                    {
                        string answer = p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                        return answer.Contains("scheduler is running") ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
                    }
                }
                catch (ComponentModel.Win32Exception)
                {
                    return ServiceControllerStatus.Stopped;
                }
            }
        }
    }
}
