using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The service that the tests add and install; a person can add this assembly too.
    /// </summary>
    [RunInstaller(true)]
    public class TestServiceInstaller : Installer
    {
        public const string Name = "XdTestService";

        public TestServiceInstaller()
        {
            Installers.Add(new ServiceInstaller { ServiceName = Name });
        }
    }

    /// <summary>
    /// Drives controls as a person would: their own handlers, reached by reflection.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
        }

        public static void Click(Control control)
        {
            Call(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static void DoubleClick(Control control)
        {
            Call(control, "OnDoubleClick", EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action, closes the message box that it shows and returns the box's text, or null
        /// if it showed none. Under Mono the message box is a form that keeps its text in msgbox_text.
        /// </summary>
        public static string MessageBoxText(Action action)
        {
            string message = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Stop();
                    message = Field<string>(box, "msgbox_text");
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return message;
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(30))
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
