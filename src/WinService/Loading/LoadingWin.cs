/*
 * Keeps one shared wait window: borderless, topmost and kept off the taskbar. The first Show
 * builds it, later Show calls reuse it, and Close discards it.
 */
using System.Drawing;
using System.Windows.Forms;
using WinService.Help;

namespace WinService.Loading
{
    /// <summary>
    /// 等待窗口：可在任意线程调用，经 FormHepler.m_SyncContext 在界面线程显示、改字和关闭
    /// </summary>
    public static class LoadingWin
    {
        private static Form win;
        private static Label lblText;

        public static void Show(string text)
        {
            // Post queues the work and returns at once, so Show and Close run on the UI thread in
            // the order they were called. m_SyncContext must already be set, as FrmMain does.
            FormHepler.m_SyncContext.Post(o =>
            {
                // Only the first Show builds the window; later calls just change the text.
                if (win == null)
                {
                    lblText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                    win = new Form
                    {
                        FormBorderStyle = FormBorderStyle.None,
                        StartPosition = FormStartPosition.CenterScreen,
                        ClientSize = new Size(200, 60),
                        ShowInTaskbar = false,
                        TopMost = true
                    };
                    win.Controls.Add(lblText);
                    win.Show();
                }
                lblText.Text = text;
            }, null);
        }

        public static void Close()
        {
            FormHepler.m_SyncContext.Post(o =>
            {
                win?.Close();
                // Clearing win makes the next Show build a fresh window. A Close with no window
                // open does nothing.
                win = null;
            }, null);
        }
    }
}
