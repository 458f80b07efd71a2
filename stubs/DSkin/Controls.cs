// Stand-in for the DSkin UI library, which no registry serves: a small replacement on Windows Forms
// with only the types and members this program calls. Styling-only settings are kept, not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>
    /// Rebuilds the DSkin controls this program uses on top of plain Windows Forms. DSkinListBox is
    /// a FlowLayoutPanel: setting DataSource creates one Template control per item and binds each
    /// one, so the item's OnLoad can read values through Eval and raise the list's AcceptTask
    /// through SendTask. DSkinGridList wraps a read-only DataGridView. EndInit builds its columns
    /// from Columns, and DataSource fills its rows by reading each column's DataPropertyName from
    /// every item through reflection. Most other members only store the values they are given.
    /// </summary>
    public class DSkinUserControl : UserControl
    {
    }

    public class DSkinPanel : Panel
    {
        public Borders Borders { get; } = new Borders();
        public Image RightBottom { get; set; }
    }

    public class DSkinLabel : Label
    {
    }

    /// <summary>
    /// The host of DirectUI elements, which are its child controls.
    /// </summary>
    public class DSkinBaseControl : Control
    {
        public ControlCollection DUIControls => Controls;
    }

    public class DSkinButton : Button
    {
        public bool AdaptImage { get; set; }
        public Color BaseColor { get => BackColor; set => BackColor = value; }
        public Borders Borders { get; } = new Borders();
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        /// <summary>
        /// Kept as a value only: pressing the button does not close its form.
        /// </summary>
        public new DialogResult DialogResult { get; set; }
        public Color HoverColor { get; set; }
        public Image HoverImage { get; set; }
        public bool IsPureColor { get; set; }
        public Image NormalImage { get; set; }
        public Color PressColor { get; set; }
        public Image PressedImage { get; set; }
        public int Radius { get; set; }
        public bool ShowButtonBorder { get; set; }
        public int TextPadding { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BaseColor);
            if (ShowButtonBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ButtonBorderColor, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class DSkinTextBox : TextBox
    {
        public bool BitmapCache { get; set; }
        public ControlCollection DUIControls => Controls;
        public Color TransparencyKey { get; set; }
        public Font WaterFont { get; set; }
        public string WaterText { get; set; }
        public Point WaterTextOffset { get; set; }
    }

    public class DSkinCheckBox : CheckBox
    {
        public Color CheckFlagColor { get; set; }
        public Color CheckFlagColorDisabled { get; set; }
        public Color CheckRectBackColorDisabled { get; set; }
        public Color CheckRectBackColorHighLight { get; set; }
        public Color CheckRectBackColorNormal { get; set; }
        public Color CheckRectBackColorPressed { get; set; }
        public Color CheckRectColor { get; set; }
        public Color CheckRectColorDisabled { get; set; }
        public int CheckRectWidth { get; set; }
        public int InnerPaddingWidth { get; set; }
        public int InnerRectInflate { get; set; }
        public int SpaceBetweenCheckMarkAndText { get; set; }
        public Color TextColorDisabled { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
    }

    public class DSkinComboBox : ComboBox
    {
        public DSkinComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public bool AdaptImage { get; set; }
        public bool AutoDrawSelecedItem { get; set; }
        public Color BaseColor { get => BackColor; set => BackColor = value; }
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        public DialogResult DialogResult { get; set; }
        public Color HoverColor { get; set; }
        public Image HoverImage { get; set; }
        public DSkinListBox InnerListBox { get; } = new DSkinListBox();
        public bool IsDrawText { get; set; }
        public bool IsPureColor { get; set; }
        public Color ItemHoverBackColor { get; set; }
        public Image NormalImage { get; set; }
        public int PaddingLeft { get; set; }
        public Color PressColor { get; set; }
        public Image PressedImage { get; set; }
        public int Radius { get; set; }
        public bool ShowArrow { get; set; }
        public bool ShowButtonBorder { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public int TextPadding { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public DSkinToolStripDropDown ToolStripDropDown { get; } = new DSkinToolStripDropDown();
    }

    public class AcceptTaskEventArgs : EventArgs
    {
        public AcceptTaskEventArgs(string taskName, object data)
        {
            TaskName = taskName;
            Data = data;
        }

        public string TaskName { get; }
        public object Data { get; }
    }

    /// <summary>
    /// One item of a DSkinListBox, made from its Template for one data item.
    /// </summary>
    public class DSkinListItemTemplate : Control
    {
        private readonly Dictionary<Control, AnchorStyles> anchors = new Dictionary<Control, AnchorStyles>();
        private object data;

        public Borders Borders { get; } = new Borders();
        public DSkinListBox DSkinListBox { get; private set; }

        /// <summary>
        /// The named property of this item's data.
        /// </summary>
        public object Eval(string propertyName)
        {
            return data.GetType().GetProperty(propertyName).GetValue(data, null);
        }

        /// <summary>
        /// Runs once the item's data is set.
        /// </summary>
        protected virtual void OnLoad(EventArgs e)
        {
        }

        /// <summary>
        /// Raises the list's AcceptTask with this task.
        /// </summary>
        protected void SendTask(string taskName, object taskData)
        {
            DSkinListBox.OnAcceptTask(new AcceptTaskEventArgs(taskName, taskData));
        }

        /// <summary>
        /// The designer adds the children before it sets this item's size, so their anchors are
        /// applied at the first layout, once that size is set.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            anchors[e.Control] = e.Control.Anchor;
            e.Control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            foreach (KeyValuePair<Control, AnchorStyles> anchor in anchors.ToList())
            {
                anchors.Remove(anchor.Key);
                anchor.Key.Anchor = anchor.Value;
            }
            base.OnLayout(levent);
        }

        internal void Bind(DSkinListBox listBox, object item)
        {
            DSkinListBox = listBox;
            data = item;
            OnLoad(EventArgs.Empty);
        }
    }

    public class DSkinListItemCollection
    {
        private readonly DSkinListBox owner;

        internal DSkinListItemCollection(DSkinListBox owner)
        {
            this.owner = owner;
        }

        public void Clear()
        {
            owner.OnUiThread(() => owner.Controls.Clear());
        }

        public void Remove(DSkinListItemTemplate item)
        {
            owner.OnUiThread(() => owner.Controls.Remove(item));
        }
    }

    /// <summary>
    /// Shows one Template instance per data item, stacked, or as tiles of ItemSize when Ulmul is set.
    /// </summary>
    public class DSkinListBox : FlowLayoutPanel, ISupportInitialize
    {
        private object dataSource;

        public DSkinListBox()
        {
            AutoScroll = true;
            Ulmul = false;
            Items = new DSkinListItemCollection(this);
        }

        public event EventHandler<AcceptTaskEventArgs> AcceptTask;

        public DSkinListItemCollection Items { get; }
        public Size ItemSize { get; set; }
        public int ScrollBarWidth { get; set; }
        public SelectionModes SelectionMode { get; set; }
        public Type Template { get; set; }
        public int Value { get; set; }

        public bool Ulmul
        {
            get => WrapContents;
            set
            {
                WrapContents = value;
                FlowDirection = value ? FlowDirection.LeftToRight : FlowDirection.TopDown;
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Items.Clear();
                foreach (object data in (IEnumerable)value)
                {
                    DSkinListItemTemplate item = (DSkinListItemTemplate)Activator.CreateInstance(Template);
                    if (Ulmul)
                        item.Size = ItemSize;
                    Controls.Add(item);
                    item.Bind(this, data);
                }
            }
        }

        internal void OnAcceptTask(AcceptTaskEventArgs e)
        {
            AcceptTask?.Invoke(this, e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class DSkinGridListColumn
    {
        public string DataPropertyName { get; set; }
        public DockStyle DockStyle { get; set; }
        public DuiLabel Item { get; } = new DuiLabel();
        public ControlType ItemType { get; set; }
        public string Name { get; set; }
        public bool Visble { get; set; }
        public int Width { get; set; }
    }

    public class DSkinGridListMouseEventArgs : EventArgs
    {
        public DSkinGridListMouseEventArgs(DataGridViewRow item)
        {
            Item = item;
        }

        /// <summary>
        /// The row; Cells[i].Value is column i's value.
        /// </summary>
        public DataGridViewRow Item { get; }
    }

    /// <summary>
    /// A grid with one row per element of DataSource, on a DataGridView.
    /// </summary>
    public class DSkinGridList : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            ReadOnly = true,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = Color.White
        };
        private static readonly Bitmap Blank = new Bitmap(1, 1);
        private object dataSource;

        public DSkinGridList()
        {
            Controls.Add(grid);
            grid.CellClick += (s, e) => RaiseItemEvent(ItemClick, e.RowIndex);
            grid.CellDoubleClick += (s, e) => RaiseItemEvent(ItemDoubleClick, e.RowIndex);
            grid.CellFormatting += (s, e) =>
            {
                if (e.Value == null && grid.Columns[e.ColumnIndex] is DataGridViewImageColumn)
                    e.Value = Blank;
            };
        }

        public event EventHandler<DSkinGridListMouseEventArgs> ItemClick;
        public event EventHandler<DSkinGridListMouseEventArgs> ItemDoubleClick;

        public List<DSkinGridListColumn> Columns { get; } = new List<DSkinGridListColumn>();
        public DuiButton BackPageButton { get; } = new DuiButton();
        public DuiButton FirstPageButton { get; } = new DuiButton();
        public DuiButton GoPageButton { get; } = new DuiButton();
        public DuiButton LastPageButton { get; } = new DuiButton();
        public DuiButton NextPageButton { get; } = new DuiButton();
        public DuiScrollBar HScrollBar { get; } = new DuiScrollBar();
        public DuiScrollBar VScrollBar { get; } = new DuiScrollBar();
        public Borders Borders { get; } = new Borders();
        public int ColumnHeight { get; set; }
        public Color DoubleItemsBackColor { get; set; }
        public bool EnabledOrder { get; set; }
        public bool EnablePage { get; set; }
        public Color GridLineColor { get; set; }
        public Font HeaderFont { get; set; }
        public DataGridViewRow SelectedItem { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                grid.Rows.Clear();
                foreach (object item in (IEnumerable)value)
                {
                    grid.Rows.Add(Columns.Select(c => item.GetType().GetProperty(c.DataPropertyName).GetValue(item, null)).ToArray());
                }
            }
        }

        private void RaiseItemEvent(EventHandler<DSkinGridListMouseEventArgs> handler, int rowIndex)
        {
            if (rowIndex >= 0)
                handler?.Invoke(this, new DSkinGridListMouseEventArgs(grid.Rows[rowIndex]));
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Makes the grid's columns from Columns, which the designer fills between BeginInit and EndInit.
        /// </summary>
        public void EndInit()
        {
            foreach (DSkinGridListColumn column in Columns)
            {
                DataGridViewColumn gridColumn = column.ItemType == ControlType.Image
                    ? new DataGridViewImageColumn()
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                gridColumn.HeaderText = column.Name;
                gridColumn.Width = column.Width;
                gridColumn.Visible = column.Visble;
                grid.Columns.Add(gridColumn);
            }
        }
    }
}
