/*
 * Installs and uninstalls a Windows service from its assembly without loading that assembly into
 * the main application domain. LocalLoader creates a separate domain, builds a RemoteLoader inside
 * it and forwards each call across the boundary. RemoteLoader loads the file there and runs its
 * installers. Calls must come in order: LoadAssembly first, then the service calls, then Unload,
 * which discards the domain together with the loaded assembly. Before LoadAssembly or after
 * Unload, the forwarding methods hit a null reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;

namespace WinService.Help
{
    /// <summary>
    /// 在新的应用程序域中加载服务程序集，Unload 后释放
    /// </summary>
    public class LocalLoader
    {
        private AppDomain appDomain;
        private RemoteLoader remoteLoader;

        public void LoadAssembly(string filepath)
        {
            // The new domain shares this program's base directory so it can find the assembly that
            // defines RemoteLoader.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
            appDomain = AppDomain.CreateDomain("ServiceLoader", null, setup);
            // RemoteLoader derives from MarshalByRefObject, so this is a proxy, and every call on
            // it runs inside the new domain.
            remoteLoader = (RemoteLoader)appDomain.CreateInstanceAndUnwrap(typeof(RemoteLoader).Assembly.FullName, typeof(RemoteLoader).FullName);
            remoteLoader.LoadAssembly(filepath);
        }

        public string GetServiceName()
        {
            return remoteLoader.GetServiceName();
        }

        public string InstallService()
        {
            return remoteLoader.InstallService();
        }

        public void UnInstallService()
        {
            remoteLoader.UnInstallService();
        }

        public void Unload()
        {
            AppDomain.Unload(appDomain);
            // Both references are cleared, so any later call fails instead of reaching an unloaded
            // domain.
            appDomain = null;
            remoteLoader = null;
        }
    }

    /// <summary>
    /// 在服务程序集的应用程序域中工作
    /// </summary>
    public class RemoteLoader : MarshalByRefObject
    {
        private Assembly assembly;

        public void LoadAssembly(string filepath)
        {
            assembly = Assembly.LoadFrom(Path.GetFullPath(filepath));
        }

        /// <summary>
        /// [RunInstaller(true)] 安装程序中 ServiceInstaller 的服务名
        /// </summary>
        public string GetServiceName()
        {
            // Takes every Installer type marked RunInstaller(true) and creates an instance of it.
            // Each instance and its nested installers are walked depth first, and the first
            // ServiceInstaller found supplies the name. If there is none, First throws
            // InvalidOperationException.
            return assembly.GetTypes()
                .Where(t => typeof(Installer).IsAssignableFrom(t) && t.GetCustomAttribute<RunInstallerAttribute>()?.RunInstaller == true)
                .SelectMany(t => AllInstallers((Installer)Activator.CreateInstance(t)))
                .OfType<ServiceInstaller>()
                .First().ServiceName;
        }

        public string InstallService()
        {
            // The same state dictionary goes to Install and then Commit, so Commit sees what
            // Install recorded.
            IDictionary state = new Hashtable();
            using (AssemblyInstaller installer = new AssemblyInstaller(assembly, null))
            {
                installer.UseNewContext = true;
                installer.Install(state);
                installer.Commit(state);
            }
            // The name is read after installing, so the caller learns which service was just
            // installed.
            return GetServiceName();
        }

        public void UnInstallService()
        {
            using (AssemblyInstaller installer = new AssemblyInstaller(assembly, null))
            {
                installer.UseNewContext = true;
                installer.Uninstall(null);
            }
        }

        private static IEnumerable<Installer> AllInstallers(Installer installer)
        {
            // Yields the installer itself, followed by all of its descendants in pre-order,
            // recursing through the Installers collections.
            return new[] { installer }.Concat(installer.Installers.Cast<Installer>().SelectMany(AllInstallers));
        }
    }
}
