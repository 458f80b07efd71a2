/*
 * Starts, stops, restarts and reads the state of Windows services by name through
 * ServiceController. Those calls turn any exception into false, 0 or a fixed text. Installing,
 * uninstalling and reading a service name from an assembly file go through LocalLoader:
 * LoadAssembly first, then the action, then Unload in a finally block. Exceptions from that path
 * still reach the caller.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.ServiceProcess;
namespace WinService.Help
{
    /// <summary>
    /// Windows 服务的启停
    /// </summary>
    public class SystemServicesHelp
    {
        /// <summary>
        /// 开启服务
        /// </summary>
        public static bool SystemServiceOpen(string serviceName)
        {
            // True means Start was requested or the service was already running; Start does not
            // wait for Running. Any exception, such as an unknown name, gives false.
            try
            {
                using (ServiceController control = new ServiceController(serviceName))
                {
                    if (control.Status != ServiceControllerStatus.Running)
                        control.Start();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        public static bool SystemServiceClose(string serviceName)
        {
            // Also returns true when the service was not running; Stop is not awaited.
            try
            {
                using (ServiceController control = new ServiceController(serviceName))
                {
                    if (control.Status == ServiceControllerStatus.Running)
                    {
                        control.Stop();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 重新启动服务
        /// </summary>
        public static bool SystemServiceReStart(string serviceName)
        {
            // A service that is not Running is left as it is, yet true is still returned.
            try
            {
                using (ServiceController control = new ServiceController(serviceName))
                {
                    // A running service is stopped, and started again once it has stopped.
                    if (control.Status == ServiceControllerStatus.Running)
                    {
                        control.Stop();
                        // Start is issued only after Stopped is reached. WaitForStatus has no
                        // timeout here, so this call blocks for as long as stopping takes.
                        control.WaitForStatus(ServiceControllerStatus.Stopped);
                        control.Start();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取服务状态
        /// </summary>
        public static int GetSystemServiceStatus(string serviceName)
        {
            try
            {
                using (ServiceController control = new ServiceController(serviceName))
                {
                    // Gives the enum's numeric value: Stopped 1, StartPending 2, StopPending 3,
                    // Running 4, ContinuePending 5, PausePending 6, Paused 7.
                    return (int)control.Status;
                }
            }
            catch
            {
                // 0 matches no status value, so it marks any failure, such as a service that does
                // not exist.
                return 0;
            }

        }
        /// <summary>
        /// 获取服务状态
        /// </summary>
        public static string GetSystemServiceStatusString(string serviceName)
        {
            try
            {
                using (ServiceController control = new ServiceController(serviceName))
                {
                    // Stays empty if the status matches none of the cases.
                    string info = string.Empty;
                    switch (control.Status)
                    {
                        case ServiceControllerStatus.Stopped:
                            info = "服务未运行";
                            break;
                        case ServiceControllerStatus.StartPending:
                            info = "服务正在启动";
                            break;
                        case ServiceControllerStatus.StopPending:
                            info = "服务正在停止";
                            break;
                        case ServiceControllerStatus.Running:
                            info = "服务正在运行";
                            break;
                        case ServiceControllerStatus.ContinuePending:
                            info = "服务即将继续";
                            break;
                        case ServiceControllerStatus.PausePending:
                            info = "服务即将暂停";
                            break;
                        case ServiceControllerStatus.Paused:
                            info = "服务已暂停";
                            break;
                        case 0:
                            info = "未知状态";
                            break;
                    }
                    return info;
                }
            }
            catch
            {
                // Every exception is reported with this not-installed text, not only a missing
                // service.
                return "未安装";
            }

        }
        /// <summary>
        /// 安装指定文件中的Windows服务
        /// </summary>
        public static void InstallService(IDictionary stateSaver, string filepath, ref string ServiceName)
        {
            // The assembly is loaded through LocalLoader and unloaded once the name is read, also
            // when loading or installing throws.
            LocalLoader loader = new LocalLoader();
            try
            {
                loader.LoadAssembly(filepath);
                // ServiceName is assigned only if loading and installing both succeed. Otherwise
                // the exception propagates after Unload, and the caller's value is left unchanged.
                ServiceName = loader.InstallService();
            }
            finally
            {
                loader.Unload();
            }
        }
        public static string GetServiceName(string filepath)
        {
            LocalLoader loader = new LocalLoader();
            try
            {
                loader.LoadAssembly(filepath);
                // Unload still runs after the name is returned, because the finally block executes
                // on return.
                return loader.GetServiceName();
            }
            finally
            {
                loader.Unload();
            }
        }
        public static bool ServiceIsExisted(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            // The match is an exact, case-sensitive comparison on ServiceName, so display names
            // and names that differ in case give false.
            return services.Any(s => s.ServiceName == serviceName);
        }
        /// <summary>
        /// 卸载
        /// </summary>
        public static void UnInstallService(string filepath)
        {
            LocalLoader loader = new LocalLoader();

            try
            {
                loader.LoadAssembly(filepath);
                // Unlike the ServiceController methods, failures here are not caught; they
                // propagate after Unload.
                loader.UnInstallService();
            }
            finally
            {
                loader.Unload();
            }
        }
    }
   
}
