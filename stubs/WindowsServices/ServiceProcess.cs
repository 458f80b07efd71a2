// Stand-in for the Windows service control manager, which these machines lack: services are files in
// one folder, named after the service and holding its status. It does not run a service's own code.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    /// <summary>
    /// Keeps each service as one file in a temp folder, holding the numeric status. Installing
    /// writes Stopped, uninstalling deletes the file, and Start and Stop rewrite it.
    /// </summary>
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController : Component
    {
        internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "WindowsServices");

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        private string StateFile => Path.Combine(Folder, ServiceName);

        public ServiceControllerStatus Status
        {
            get
            {
                if (!File.Exists(StateFile))
                    throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
                return (ServiceControllerStatus)int.Parse(File.ReadAllText(StateFile));
            }
        }

        public static ServiceController[] GetServices()
        {
            Directory.CreateDirectory(Folder);
            return Directory.GetFiles(Folder).Select(f => new ServiceController(Path.GetFileName(f))).ToArray();
        }

        /// <summary>
        /// Calling Start on a service that is already running changes nothing here, whereas .NET's
        /// ServiceController throws InvalidOperationException.
        /// </summary>
        public void Start()
        {
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
                System.Threading.Thread.Sleep(250);
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            // Reading Status throws when the service is not installed.
            if (Status != status)
                WriteStatus(status);
        }

        private void WriteStatus(ServiceControllerStatus status)
        {
            File.WriteAllText(StateFile, ((int)status).ToString());
        }

        internal void Register()
        {
            Directory.CreateDirectory(Folder);
            WriteStatus(ServiceControllerStatus.Stopped);
        }

        internal void Remove()
        {
            File.Delete(StateFile);
        }
    }

    public class ServiceInstaller : System.Configuration.Install.Installer
    {
        public string ServiceName { get; set; }

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            new ServiceController(ServiceName).Register();
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);
            new ServiceController(ServiceName).Remove();
        }
    }
}
