// Stand-in for the .NET installer classes, which do nothing under Mono: installing runs the
// installers' own Install and Uninstall, here the ServiceInstaller of this stand-in.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace System.Configuration.Install
{
    public class Installer : Component
    {
        public List<Installer> Installers { get; } = new List<Installer>();

        public virtual void Install(IDictionary stateSaver)
        {
            foreach (Installer installer in Installers)
                installer.Install(stateSaver);
        }

        public virtual void Commit(IDictionary savedState)
        {
            foreach (Installer installer in Installers)
                installer.Commit(savedState);
        }

        public virtual void Uninstall(IDictionary savedState)
        {
            foreach (Installer installer in Installers)
                installer.Uninstall(savedState);
        }
    }

    /// <summary>
    /// Installs an assembly through its [RunInstaller(true)] installers.
    /// </summary>
    public class AssemblyInstaller : Installer
    {
        public AssemblyInstaller(Assembly assembly, string[] commandLine)
        {
            Installers.AddRange(assembly.GetTypes()
                .Where(t => typeof(Installer).IsAssignableFrom(t) && t.GetCustomAttribute<RunInstallerAttribute>()?.RunInstaller == true)
                .Select(t => (Installer)Activator.CreateInstance(t)));
        }

        public bool UseNewContext { get; set; }
    }
}
