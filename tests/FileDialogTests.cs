/*
 * Drives the file dialog form end to end. Each test builds a random temp folder holding a.exe,
 * b.txt and sub/inner.exe, then opens FileDialogFrm over an XDOpenFileDialog. The form's private
 * controls are reached by field name through Ui. Clicks are simulated by calling the grid's
 * handlers or PerformClick. Results are read back from the path box, the grid's name column and
 * the path passed to FileOk.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using Microsoft.Win32;
using PridaLor;
using PridaLor.Help;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test and disposes it afterwards, so each test gets its
    /// own folder tree and form.
    /// </summary>
    public class FileDialogTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// FilterIndex 0 starts the listing on the first pattern, *.exe. That is why b.txt is
        /// missing from listings until the file type is changed.
        /// </summary>
        private readonly XDOpenFileDialog dialog = new XDOpenFileDialog(new Container()) { Filter = "可执行文件(*.exe)|*.exe|所有文件(*.*)|*.*", FilterIndex = 0 };
        private readonly FileDialogFrm frm;
        private readonly FileContent content;
        private string returned;

        public FileDialogTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            File.WriteAllText(Path.Combine(root, "a.exe"), "a");
            File.WriteAllText(Path.Combine(root, "b.txt"), "b");
            File.WriteAllText(Path.Combine(root, "sub", "inner.exe"), "c");
            // returned is set only when FileOk fires, so it stays null whenever the form closes
            // without a chosen file.
            dialog.FileOk += (sender, path) => returned = path;
            frm = new FileDialogFrm(dialog);
            frm.Show();
            content = Ui.Field<FileContent>(frm, "fileContent");
        }

        public void Dispose()
        {
            frm.Dispose();
            Directory.Delete(root, true);
        }

        private string PathText => Ui.Field<DuiTextBox>(content, "txtPath").Text;

        /// <summary>
        /// The grid control is taken as the first child of the DSkinGridList. Names reads column 1
        /// of its rows.
        /// </summary>
        private DataGridView Grid => (DataGridView)Ui.Field<DSkinGridList>(content, "dSkinGridList1").Controls[0];

        private DSkinListBox Drives => Ui.Field<DSkinListBox>(content, "dSkinListBox1");

        private string[] Names => Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();

        private void ClickRow(string name, string handler)
        {
            // If name is not listed, IndexOf gives -1 and the handler receives row -1.
            int row = Array.IndexOf(Names, name);
            // Calls the grid's protected OnCellClick or OnCellDoubleClick by name. This raises the
            // same cell event a real click on the row's name cell would.
            Ui.Call(Grid, handler, new DataGridViewCellEventArgs(1, row));
        }

        [Fact]
        public void StartsOnTheDriveListWithOneTilePerReadyDrive()
        {
            Assert.Equal("计算机", PathText);
            Assert.True(Drives.Visible);
            // The drive list holds one control per drive reporting IsReady, and no others.
            Assert.Equal(DriveInfo.GetDrives().Count(d => d.IsReady), Drives.Controls.Count);
        }

        [Fact]
        public void OpeningADriveAndAFolderListsItsFoldersAndMatchingFiles()
        {
            Ui.DoubleClick(Drives.Controls[0]);
            // The path box shows the first hard disk's name with a backslash appended, so a disk
            // named C: shows as C:\.
            Assert.Equal(DiskHelp.GetHardDisk()[0].Name + "\\", PathText);
            Assert.Equal("上一层", Names[0]);
            Assert.True(Grid.Parent.Visible);

            content.GetCatalog(root);
            // Folders are listed before files, below the up-one-level row; b.txt is left out by
            // the *.exe filter.
            Assert.Equal(new[] { "上一层", "sub", "a.exe" }, Names);
            ClickRow("sub", "OnCellDoubleClick");
            Assert.Equal(new[] { "上一层", "inner.exe" }, Names);
        }

        [Fact]
        public void UpOneLevelGoesToTheParentAndFromADriveRootToTheDriveList()
        {
            content.GetCatalog(Path.Combine(root, "sub"));
            ClickRow("上一层", "OnCellClick");
            Assert.Equal(root, PathText);
            Assert.Contains("sub", Names);

            // From a folder directly under the file system's root, up shows the root, and the folder opens again from there.
            DirectoryInfo top = new DirectoryInfo(root);
            string child = null;
            // Climbs until top lies directly under the file system root, keeping in child the
            // folder one level below top. For root C:\Users\x\Temp\abc the loop ends with top
            // C:\Users and child x.
            while (top.Parent.Parent != null)
            {
                child = top.Name;
                top = top.Parent;
            }
            content.GetCatalog(top.FullName);
            ClickRow("上一层", "OnCellClick");
            // Going up from C:\Users shows the drive root C:\ itself rather than the drive list.
            Assert.Equal(top.Parent.FullName, PathText);
            ClickRow(top.Name, "OnCellDoubleClick");
            Assert.Equal(top.FullName, PathText);
            Assert.Contains(child, Names);

            content.GetCatalog(DiskHelp.GetHardDisk()[0].Name + "\\");
            // From a drive root, up-one-level leaves folders and shows the drive list again, with
            // the path box reading 计算机.
            ClickRow("上一层", "OnCellClick");
            Assert.Equal("计算机", PathText);
            Assert.True(Drives.Visible);
        }

        [Fact]
        public void AFolderThatCannotBeOpenedIsReportedAndThePathAndListStay()
        {
            content.GetCatalog(root);
            // The folder is deleted after the listing, so its row remains but opening it must
            // fail.
            Directory.Delete(Path.Combine(root, "sub"), true);
            string message = Ui.MessageBoxText(() => ClickRow("sub", "OnCellDoubleClick"));
            Assert.NotNull(message);
            Assert.Equal(root, PathText);
            Assert.Equal(new[] { "上一层", "sub", "a.exe" }, Names);
        }

        [Fact]
        public void ChangingTheFileTypeListsTheFolderAgain()
        {
            content.GetCatalog(root);
            // Index 1 is the *.* filter. Changing the selection alone must reload the current
            // folder.
            content.cboFileType.SelectedIndex = 1;
            Assert.Equal(new[] { "上一层", "sub" }, Names.Take(2));
            // The order of files is not fixed, so they are sorted before comparing.
            Assert.Equal(new[] { "a.exe", "b.txt" }, Names.Skip(2).OrderBy(n => n));
        }

        [Fact]
        public void SeveralPatternsListEachMatchingFileOnceAfterTheFolders()
        {
            // Patterns are split on semicolons with or without spaces. *.* also matches a.exe and
            // b.txt, yet each must appear only once, after the folder.
            var names = CatalogHelp.GetCatalog(root, "*.exe; *.txt;*.*").Select(c => c.Name).ToArray();
            Assert.Equal("sub", names[0]);
            Assert.Equal(new[] { "a.exe", "b.txt" }, names.Skip(1).OrderBy(n => n));
        }

        [Fact]
        public void ClickingAFileAndOpenReturnsItsFullPathAndCloses()
        {
            content.GetCatalog(root);
            ClickRow("a.exe", "OnCellClick");
            Assert.Equal("a.exe", content.txtFileName.Text);
            Ui.Field<DSkinButton>(content, "btnOpen").PerformClick();

            Assert.Equal(Path.Combine(root, "a.exe"), returned);
            Assert.True(File.Exists(returned));
            // The dialog keeps the full path, the bare file name and the folder separately.
            Assert.Equal(returned, dialog.PathFileName);
            Assert.Equal("a.exe", dialog.SafeFileName);
            Assert.Equal(root, dialog.Path);
            Assert.False(frm.Visible);
        }

        [Fact]
        public void DoubleClickingAFileReturnsItsFullPathAndCloses()
        {
            content.GetCatalog(Path.Combine(root, "sub"));
            ClickRow("inner.exe", "OnCellDoubleClick");
            Assert.Equal(Path.Combine(root, "sub", "inner.exe"), returned);
            Assert.False(frm.Visible);
        }

        [Fact]
        public void OpenWithoutAFileNameAsksForOneAndStaysOpen()
        {
            content.GetCatalog(root);
            string message = Ui.MessageBoxText(() => Ui.Field<DSkinButton>(content, "btnOpen").PerformClick());
            Assert.Equal("请先选择一个文件", message);
            Assert.Null(returned);
            Assert.True(frm.Visible);
        }

        [Fact]
        public void TheStartMenuFolderIsReadFromItsRegistryValue()
        {
            // CreateSubKey opens the per-user Shell Folders key, creating it if absent. The
            // finally block removes the value even when the assertion fails.
            using (RegistryKey folders = Registry.CurrentUser.CreateSubKey(@"software\microsoft\windows\currentversion\explorer\shell folders"))
            {
                folders.SetValue("Start Menu", root);
                try
                {
                    Assert.Equal(root, SpecialSysPathHelp.GetFolderPath(SpecialSysPathHelp.PathType.Startmenu));
                }
                finally
                {
                    folders.DeleteValue("Start Menu");
                }
            }
        }

        [Fact]
        public void CancelClosesWithoutAFile()
        {
            // Closing without choosing must hide the form and never raise FileOk.
            Ui.Field<DSkinButton>(content, "btnClose").PerformClick();
            Assert.False(frm.Visible);
            Assert.Null(returned);
        }
    }
}
