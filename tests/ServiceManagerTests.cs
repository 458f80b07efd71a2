/*
 * Exercises the service manager's main window and add form against services installed from this
 * test assembly, whose TestServiceInstaller defines the service. Each test moves the current
 * directory to a fresh temp folder before creating the saved-entry store, so the saved list starts
 * empty. Any installed test service is removed both before and after each test. Asynchronous
 * start, stop and delete actions are awaited by polling labels and the set of open forms until
 * only the main window remains.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using DSkin.Forms;
using InterFace;
using PridaLor;
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using WinService;
using WinService.Cols;
using WinService.Help;
using WinService.Model;
using Xunit;

namespace Tests
{
    public class ServiceManagerTests : IDisposable
    {
        /// <summary>
        /// CodeBase is a file URI of the test assembly, and LocalPath turns it into a plain path
        /// used as the service file.
        /// </summary>
        private static readonly string ServiceFile = new Uri(typeof(TestServiceInstaller).Assembly.CodeBase).LocalPath;
        /// <summary>
        /// Dispose restores this directory before deleting the temp folder, so the folder is no
        /// longer the process's current directory when it is removed.
        /// </summary>
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly EditHelp<SysService> saved;
        private FrmMain main;

        public ServiceManagerTests()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            saved = new EditHelp<SysService>(PathHelp.SysPath);
            // Removes any test service an earlier run left installed, so tests that never install
            // see it missing.
            Uninstall();
        }

        public void Dispose()
        {
            main?.Dispose();
            Uninstall();
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(folder, true);
        }

        private static void Uninstall()
        {
            // Uninstalls only when the service is present, since tests that never install still
            // call this.
            if (SystemServicesHelp.ServiceIsExisted(TestServiceInstaller.Name))
                SystemServicesHelp.UnInstallService(ServiceFile);
        }

        private static void Install()
        {
            string name = null;
            // The name comes back through the ref argument, and these tests do not use it.
            SystemServicesHelp.InstallService(null, ServiceFile, ref name);
        }

        private void Save(string title, bool isStart = false)
        {
            // Every entry uses the same service name and differs only by title. The memo becomes
            // 备注 plus the title, for example 备注甲, shown as 备注：备注甲.
            saved.Add(new SysService { Title = title, Name = TestServiceInstaller.Name, Path = ServiceFile, Memo = "备注" + title, IsStart = isStart });
        }

        /// <summary>
        /// One ContentItem is created per saved entry, in saved order.
        /// </summary>
        private ContentItem[] Items => Ui.Field<DSkinListBox>(main, "dSkinListBox1").Controls.Cast<ContentItem>().ToArray();

        private static string Label(ContentItem item, string name) => Ui.Field<DuiLabel>(item, name).Text;

        private void Open()
        {
            main = new FrmMain();
            main.Show();
        }

        [Fact]
        public void MainWindowListsTheSavedServicesWithTheirStatus()
        {
            Save("甲");
            Open();
            ContentItem item = Assert.Single(Items);
            Assert.Equal("甲(" + TestServiceInstaller.Name + ")", Label(item, "lblTitle"));
            Assert.Equal("路径：" + ServiceFile, Label(item, "lblPath"));
            Assert.Equal("备注：备注甲", Label(item, "lblMemo"));
            // Saving an entry does not install its service, so the item shows 未安装.
            Assert.Equal("未安装", Label(item, "lblStatus"));
        }

        [Fact]
        public void ASavedServiceMarkedToStartIsStartedWithTheProgram()
        {
            Install();
            Save("甲", isStart: true);
            Open();
            // Opening the main window must start an installed service whose entry has IsStart set.
            Assert.Equal((int)ServiceControllerStatus.Running, SystemServicesHelp.GetSystemServiceStatus(TestServiceInstaller.Name));
            Assert.Equal("服务正在运行", Label(Items[0], "lblStatus"));
        }

        [Fact]
        public void AddSavesTheServiceChosenThroughTheDialogAndTheMainWindowShowsIt()
        {
            Open();
            // The assertions after btnAdd's click rely on FrmAdd being closed when the click
            // returns. So the form is filled from a WinForms timer, which ticks on the UI thread
            // and polls every 100 ms until FrmAdd is open.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                FrmAdd add = Application.OpenForms.OfType<FrmAdd>().FirstOrDefault();
                if (add == null)
                    return;
                timer.Stop();
                Ui.Field<DSkinTextBox>(add, "txtTitle").Text = "乙";
                Ui.Field<DSkinTextBox>(add, "txtMemo").Text = "说明";
                Ui.Field<DSkinCheckBox>(add, "cekStart").Checked = true;
                // Builds a second FileDialogFrm over FrmAdd's own dialog object, so choosing the
                // assembly raises that object's FileOk.
                FileDialogFrm dialog = new FileDialogFrm(Ui.Field<XDOpenFileDialog>(add, "xdOpenFileDialog1"));
                dialog.Show();
                FileContent content = Ui.Field<FileContent>(dialog, "fileContent");
                content.GetCatalog(Path.GetDirectoryName(ServiceFile));
                content.txtFileName.Text = Path.GetFileName(ServiceFile);
                Ui.Field<DSkinButton>(content, "btnOpen").PerformClick();
                Ui.Field<DSkinButton>(add, "btnOk").PerformClick();
            };
            timer.Start();
            Ui.Field<DSkinButton>(main, "btnAdd").PerformClick();

            SysService s = Assert.Single(saved.GetList());
            Assert.Equal(TestServiceInstaller.Name, s.Name);
            Assert.Equal("乙", s.Title);
            Assert.Equal("说明", s.Memo);
            Assert.True(s.IsStart);
            Assert.True(File.Exists(s.Path));
            Assert.Equal("乙(" + TestServiceInstaller.Name + ")", Label(Assert.Single(Items), "lblTitle"));
        }

        [Fact]
        public void AddOnAFileThatIsNoAssemblySaysWhyAndSavesNothing()
        {
            // The full path resolves against the temp current directory, so the file is removed
            // with it.
            string text = Path.GetFullPath("note.txt");
            File.WriteAllText(text, "not an assembly");
            using (FrmAdd add = new FrmAdd())
            {
                add.Show();
                Ui.Field<DSkinTextBox>(add, "txtPath").Text = text;
                // The click must show a message box, leave FrmAdd open and save nothing.
                Assert.NotNull(Ui.MessageBoxText(() => Ui.Field<DSkinButton>(add, "btnOk").PerformClick()));
                Assert.True(add.Visible);
            }
            Assert.Empty(saved.GetList());
        }

        [Fact]
        public void StartFromAnItemInstallsAndStartsTheService()
        {
            Save("甲");
            Open();
            ContentItem item = Items[0];
            DuiPictureBox button = Ui.Field<DuiPictureBox>(item, "btnStatic");
            // The image is kept so the test can check that starting swaps the button's picture.
            var playImage = button.Image;
            bool waited = false;

            Ui.Click(button);
            Ui.WaitFor(() =>
            {
                // waited records whether, at any poll, a progress form appeared whose first
                // control text starts with 正在. The wait ends when the item shows running and that
                // form has closed again.
                waited |= Application.OpenForms.Cast<Form>().Any(f => f.Controls.Count > 0 && f.Controls[0].Text.StartsWith("正在"));
                return Label(item, "lblStatus") == "服务正在运行" && Application.OpenForms.Count == 1;
            });
            Assert.True(waited);
            Assert.Equal((int)ServiceControllerStatus.Running, SystemServicesHelp.GetSystemServiceStatus(TestServiceInstaller.Name));
            Assert.NotSame(playImage, button.Image);
        }

        [Fact]
        public void StartFromAnItemReportsAServiceThatDoesNotComeUp()
        {
            // The file installs XdTestService, so the entry's own service is never there to start.
            saved.Add(new SysService { Title = "丙", Name = "XdMissingService", Path = ServiceFile, Memo = "", IsStart = false });
            Open();
            ContentItem item = Items[0];

            Ui.Click(Ui.Field<DuiPictureBox>(item, "btnStatic"));
            // The click must end with 启动失败 on the item and no form other than the main window left
            // open.
            Ui.WaitFor(() => Label(item, "lblStatus") == "启动失败" && Application.OpenForms.Count == 1);
        }

        [Fact]
        public void RestartStopsARunningServiceAndStartsItAgain()
        {
            Install();
            SystemServicesHelp.SystemServiceOpen(TestServiceInstaller.Name);
            // Restart stops the running service, starts it again and reports success.
            Assert.True(SystemServicesHelp.SystemServiceReStart(TestServiceInstaller.Name));
            Assert.Equal((int)ServiceControllerStatus.Running, SystemServicesHelp.GetSystemServiceStatus(TestServiceInstaller.Name));
        }

        [Fact]
        public void StopFromAnItemStopsTheRunningService()
        {
            Install();
            SystemServicesHelp.SystemServiceOpen(TestServiceInstaller.Name);
            Save("甲");
            Open();
            ContentItem item = Items[0];
            // An already running service shows as running as soon as the window opens.
            Assert.Equal("服务正在运行", Label(item, "lblStatus"));

            Ui.Click(Ui.Field<DuiPictureBox>(item, "btnStatic"));
            // After a stop the item reads 服务已暂停, while the underlying status is Stopped.
            Ui.WaitFor(() => Label(item, "lblStatus") == "服务已暂停" && Application.OpenForms.Count == 1);
            Assert.Equal((int)ServiceControllerStatus.Stopped, SystemServicesHelp.GetSystemServiceStatus(TestServiceInstaller.Name));
        }

        /// <summary>
        /// Runs once confirming and once declining the delete prompt.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.OK)]
        [InlineData(DialogResult.Cancel)]
        public void DeleteAsksThenUninstallsAndRemovesOnlyThatEntry(DialogResult answer)
        {
            Install();
            Save("甲");
            Save("乙");
            Open();
            ContentItem item = Items[0];

            Ui.Click(Ui.Field<DuiIcon>(item, "btnDelete"));
            DSMessageBox box = null;
            // Polls until the confirmation box is open, capturing it through the assignment inside
            // the lambda.
            Ui.WaitFor(() => (box = Application.OpenForms.OfType<DSMessageBox>().FirstOrDefault()) != null);
            // Setting DialogResult on a modally shown form closes it with that answer. Invoke runs
            // the change on the box's own thread.
            box.Invoke(new Action(() => box.DialogResult = answer));
            bool deleted = answer == DialogResult.OK;
            Ui.WaitFor(() => Items.Length == (deleted ? 1 : 2) && Application.OpenForms.Count == 1);

            Assert.Equal(deleted ? new[] { "乙" } : new[] { "甲", "乙" }, saved.GetList().Select(s => s.Title));
            // Confirming uninstalls the service and removes only the first entry. Declining keeps
            // both entries and the installed service.
            Assert.Equal(!deleted, SystemServicesHelp.ServiceIsExisted(TestServiceInstaller.Name));
        }
    }
}
