/*
 * Displays one bound service record as a list row and lets the user start, stop, install or delete
 * that service. OnLoad reads the row's Title, Name, Path and Memo through Eval, asks
 * SystemServicesHelp whether the service exists and what its status is, and sets IsStart and the
 * play or pause image to match. Clicking the picture runs the toggle on a pool thread, guarded by
 * IsBusy so only one toggle runs at a time. The toggle reads IsStart to choose stop or start, and
 * updates it afterwards. Delete asks for confirmation, uninstalls the service if it exists,
 * removes the stored record by Id and takes the row out of its list box.
 */
using DSkin.DirectUI;
using DSkin.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WinService.Help;

namespace WinService.Cols
{
    public partial class ContentItem : DSkin.Controls.DSkinListItemTemplate
    {
        /// <summary>
        /// Only builds the child controls; the bound values are applied later, in OnLoad.
        /// </summary>
        public ContentItem()
        {
            InitializeComponent();
        }

        public ContentItem(IContainer container)
        {
            // Adding to the container before building the controls lets the container dispose this
            // item along with its other components.
            container.Add(this);

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Sets the control's Name to the literal text "Id", not to the bound Id value.
            Name = "Id";

            // The title is shown as Title(Name); for example, title "Foo" and name "bar" give
            // "Foo(bar)".
            lblTitle.Text = string.Format("{0}({1})", Eval("Title"), Eval("Name"));
            lblPath.Text = "路径：" + Eval("Path");
            lblMemo.Text = "备注：" + Eval("Memo");

            // A service that is not installed leaves IsStart false, so the first click installs it
            // before starting it.
            if (SystemServicesHelp.ServiceIsExisted(Eval("Name").ToString()))
            {
                lblStatus.Text = SystemServicesHelp.GetSystemServiceStatusString(Eval("Name").ToString());
                // Only the exact running status string counts as started; paused, starting or any
                // other status leaves IsStart false and keeps the play image.
                if (lblStatus.Text == "服务正在运行")
                {
                    IsStart = true;
                    btnStatic.Image = Properties.Resources.Pause;
                }
                else
                {
                    IsStart = false;
                }
            }
            else
            {
                lblStatus.Text = "未安装";
            }
        }

        /// <summary>
        /// Whether the service is believed to be running; it is set by OnLoad and by the toggle,
        /// and the toggle reads it to choose between stop and start.
        /// </summary>
        bool IsStart = false;
        /// <summary>
        /// 0 means idle and 1 means a toggle is in progress; it is an int so that
        /// Interlocked.Exchange can work on it.
        /// </summary>
        int IsBusy = 0;
        /// <summary>
        /// Toggles the service off a pool thread so the waits below do not freeze the UI; IsStart
        /// picks stop versus install-and-start. A click while a toggle is still running is ignored.
        /// </summary>
        private void btnStatic_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            // Exchange stores 1 and returns the old value, so an old value of 1 means another
            // toggle already holds the flag.
            if (Interlocked.Exchange(ref IsBusy, 1) == 1)
                return;
            WaitCallback toggle = o =>
            {
                if (IsStart)
                {
                    Loading.LoadingWin.Show("正在停止运行");
                    try
                    {
                        // If the stop request throws, the toggle reports failure and ends without
                        // polling.
                        SystemServicesHelp.SystemServiceClose(Eval("Name").ToString());
                    }
                    catch
                    {
                        lblStatus.Text = "停止失败";
                        Loading.LoadingWin.Close();
                        return;
                    }

                    // Polls every 100 ms for up to 30 s; a service that has not reached a stopped
                    // or paused status by then has failed to stop.
                    DateTime stopBy = DateTime.Now.AddSeconds(30);
                    while (true)
                    {
                        string status = SystemServicesHelp.GetSystemServiceStatusString(Eval("Name").ToString());
                        // Both the paused status and the not-running status count as stopped, and
                        // in either case the label shows the paused text.
                        if (status == "服务已暂停" || status == "服务未运行")
                        {
                            lblStatus.Text = "服务已暂停";
                            IsStart = false;
                            break;
                        }
                        if (DateTime.Now > stopBy)
                        {
                            lblStatus.Text = "停止失败";
                            Loading.LoadingWin.Close();
                            return;
                        }
                        System.Threading.Thread.Sleep(100);
                    }

                    btnStatic.Image = Properties.Resources.Play;
                }
                else
                {
                    // Install happens only when the service is missing; an existing service goes
                    // straight to being started.
                    if (!SystemServicesHelp.ServiceIsExisted(Eval("Name").ToString()))
                    {
                        string serviceName = "";
                        Loading.LoadingWin.Show("正在安装服务");

                        try
                        {
                            // The null first argument and the ref service name come from the
                            // helper's signature; the name is not read afterwards.
                            SystemServicesHelp.InstallService(null, Eval("Path").ToString(), ref serviceName);
                        }
                        catch
                        {
                            lblStatus.Text = "安装失败";
                            Loading.LoadingWin.Close();
                            return;
                        }
                    }
                    Loading.LoadingWin.Show("正在启动服务");
                    try
                    {
                        SystemServicesHelp.SystemServiceOpen(Eval("Name").ToString());
                    }
                    catch
                    {
                        lblStatus.Text = "启动失败";
                        Loading.LoadingWin.Close();
                        return;
                    }

                    // Waits while the service is starting; any status other than starting or
                    // running means the start failed or the service stopped again.
                    while (true)
                    {
                        // This loop has no deadline; it ends only when the status leaves starting.
                        string status = SystemServicesHelp.GetSystemServiceStatusString(Eval("Name").ToString());
                        if (status == "服务正在运行")
                        {
                            lblStatus.Text = "服务正在运行";
                            IsStart = true;
                            break;
                        }
                        if (status != "服务正在启动")
                        {
                            lblStatus.Text = "启动失败";
                            Loading.LoadingWin.Close();
                            return;
                        }
                        System.Threading.Thread.Sleep(100);
                    }

                    btnStatic.Image = Properties.Resources.Pause;
                }

                Loading.LoadingWin.Close();
            };
            // The finally clears IsBusy after any early return or exception inside the toggle, so
            // the next click is accepted.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    toggle(o);
                }
                finally
                {
                    IsBusy = 0;
                }
            });
        }
 
        private void btnDelete_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                // The confirmation box is shown from the pool thread; anything other than OK
                // leaves everything unchanged.
                if (DSkin.Forms.DSMessageBox.ShowOKCancel("是否删除服务", "提示") == System.Windows.Forms.DialogResult.OK)
                {
                    Loading.LoadingWin.Show("正在卸载服务");
                    // Uninstall runs only if the service exists, and an uninstall failure is
                    // ignored, so the stored record is still deleted.
                    if (SystemServicesHelp.ServiceIsExisted(Eval("Name").ToString()))
                    {
                        try
                        {
                            SystemServicesHelp.UnInstallService(Eval("Path").ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }

                    Loading.LoadingWin.Show("正在删除");
                    // Deletes the stored SysService record whose key is this row's bound Id, in
                    // the store at PathHelp.SysPath.
                    new InterFace.EditHelp<Model.SysService>(InterFace.PathHelp.SysPath).Del(Eval("Id").ToString());

                    this.DSkinListBox.Items.Remove(this);
                    Loading.LoadingWin.Close();

                }
            });
           
        }
    }
}
