/*
 * Hosts a FileContent that fills the form, loads it with the owning dialog's filter and the
 * computer's drives, and passes the chosen file back to the dialog through ReturnFile.
 */
using DSkin.Forms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PridaLor
{
    /// <summary>
    /// 文件打开对话框的窗体，内含一个 FileContent
    /// </summary>
    internal class FileDialogFrm : DSkinForm
    {
        private readonly XDOpenFileDialog dialog;

        private readonly FileContent fileContent = new FileContent { Dock = DockStyle.Fill };

        public FileDialogFrm(XDOpenFileDialog dialog)
        {
            this.dialog = dialog;
            this.Text = "打开";
            // The form takes FileContent's own size before docking stretches it.
            this.ClientSize = this.fileContent.Size;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.fileContent);
            // Filter 为 "说明|通配符|说明|通配符"：说明进下拉框，通配符按同一顺序进 Tag
            string[] filter = dialog.Filter.Split('|');
            List<string> patterns = new List<string>();
            // Entries are read in pairs, so a trailing description with no pattern is dropped. For
            // example, "A|*.a|B" gives one item, "A", with pattern "*.a".
            for (int i = 0; i + 1 < filter.Length; i += 2)
            {
                this.fileContent.cboFileType.Items.Add(filter[i]);
                patterns.Add(filter[i + 1]);
            }
            // Tag keeps the patterns in the same order as the items, so the selected index also
            // picks its pattern.
            this.fileContent.cboFileType.Tag = patterns;
            this.fileContent.GetMyComputer();
            // FilterIndex must fall within the number of items, or ComboBox throws
            // ArgumentOutOfRangeException.
            this.fileContent.cboFileType.SelectedIndex = dialog.FilterIndex;
        }

        /// <summary>
        /// FileContent 关闭窗体前调用，把选中的文件交给对话框
        /// </summary>
        public void ReturnFile(string pathFileName)
        {
            this.dialog.ReturnFile(this.fileContent.Path, this.fileContent.SafeFileName, pathFileName);
        }
    }
}
