// Stand-in for the DSkin UI library, which no registry serves: a small replacement on Windows Forms
// with only the types and members this program calls. Styling-only settings are kept, not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Common
{
    /// <summary>
    /// Each value is the character that DuiIcon draws for that icon.
    /// </summary>
    public enum FontAwesomeChars
    {
        icon_search = 0x2315,
        fa_ellipsis_h = 0x2026,
        icon_trash = 0x00D7,
        icon_list = 0x2261
    }
}

namespace DSkin
{
    public enum ControlType { Text, Image }

    public enum SelectionModes { None, One }

    public enum ResizeGridLocation { BottomRight }

    public class Borders
    {
        public Color AllColor { get; set; }
        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
        public int AllWidth { get; set; }
        public int TopWidth { get; set; }
        public int BottomWidth { get; set; }
        public int LeftWidth { get; set; }
        public int RightWidth { get; set; }
    }

    public class DSkinToolStripDropDown
    {
        public Color BorderColor { get; set; }
        public ToolStripLayoutStyle LayoutStyle { get; set; }
        public Size MinimumSize { get; set; }
        public string Name { get; set; }
        public Padding Padding { get; set; }
        public bool Resizable { get; set; }
        public Color ResizeGridColor { get; set; }
        public Size ResizeGridSize { get; set; }
        public Size Size { get; set; }
        public ResizeGridLocation WhereIsResizeGrid { get; set; }
    }

    internal static class ControlThread
    {
        /// <summary>
        /// Runs the action on the thread that owns the control, so the program may change its
        /// items from pool threads.
        /// </summary>
        internal static void OnUiThread(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
