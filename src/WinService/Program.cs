/*
 * Application entry point: it routes UI-thread exceptions to a ThreadException handler instead of
 * ending the app, shows UI-thread and other unhandled exceptions in an error box, then runs
 * FrmMain.
 */
using DSkin.Forms;
using System;
using System.Windows.Forms;

namespace WinService
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>

        [STAThread]
        static void Main()
        {

            // This must be set before any window is created; CatchException sends UI-thread
            // exceptions to the ThreadException handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            // 获取捕捉异常
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            // set domain thread exception
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());

        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception error = e.Exception;
            MessageBox.Show(error.ToString(), "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // This handler only reports the error; an unhandled exception on a non-UI thread still
            // ends the process.
            Exception error = e.ExceptionObject as Exception;
            MessageBox.Show(error.ToString(), "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
