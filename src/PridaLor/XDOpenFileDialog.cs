/*
 * A component that holds the filter settings and the result of a file pick. ShowDialog builds a
 * FileDialogFrm around this component, and the form calls ReturnFile. ReturnFile stores the
 * directory, the file name and the full path, then raises FileOk.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PridaLor
{
    /// <summary>
    /// 文件打开对话框：ShowDialog 打开 FileDialogFrm，选中的文件经 FileOk 返回
    /// </summary>
    public class XDOpenFileDialog : Component
    {
        public delegate void FileOkEventArgs(object sender, string path);

        /// <summary>
        /// 选中文件并打开时触发，path 为文件的完整路径
        /// </summary>
        public event FileOkEventArgs FileOk;

        public XDOpenFileDialog(IContainer container)
        {
            // Adds itself to the container it is given, so container must not be null.
            container.Add(this);
        }

        /// <summary>
        /// 文件类型，如 "可执行文件(*.exe)|*.exe|所有文件(*.*)|*.*"
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 初始选中的文件类型，从 0 开始
        /// </summary>
        public int FilterIndex { get; set; }

        /// <summary>
        /// 选中文件所在的目录
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 选中文件的完整路径
        /// </summary>
        public string PathFileName { get; set; }

        /// <summary>
        /// 选中文件的文件名
        /// </summary>
        public string SafeFileName { get; set; }

        public DialogResult ShowDialog()
        {
            // The form is disposed once the modal call returns. The chosen file stays available in
            // this component's properties.
            using (FileDialogFrm frm = new FileDialogFrm(this))
            {
                return frm.ShowDialog();
            }
        }

        internal void ReturnFile(string path, string safeFileName, string pathFileName)
        {
            Path = path;
            SafeFileName = safeFileName;
            PathFileName = pathFileName;
            // The three properties are set before FileOk is raised, so handlers can already read
            // them. When no handler is attached, nothing is raised.
            FileOk?.Invoke(this, pathFileName);
        }
    }
}
