// Stand-in for the DSkin UI library, which no registry serves: a small replacement on Windows Forms
// with only the types and members this program calls. Styling-only settings are kept, not drawn.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Controls;

namespace DSkin.DirectUI
{
    /// <summary>
    /// Replaces the DSkin DirectUI elements with plain Windows Forms controls. Each element is a
    /// transparent, double-buffered Control. Labels, buttons and icons paint their text with
    /// TextRenderer using the control's Font and ForeColor. The picture box draws its Image at
    /// natural size from the top-left corner. The text box wraps a docked TextBox and the combo box
    /// a docked ComboBox. The label's Text setter and the picture box's Image setter go through
    /// OnUiThread.
    /// </summary>
    public class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }
    }

    /// <summary>
    /// The base of the DirectUI elements, each a child control of its host.
    /// </summary>
    public class DuiBaseControl : Control
    {
        public DuiBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        public new event EventHandler<DuiMouseEventArgs> MouseClick;

        public bool DesignModeCanResize { get; set; }
        public SizeF InheritanceSize { get; set; }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            MouseClick?.Invoke(this, new DuiMouseEventArgs(e));
        }

        protected void DrawText(Graphics graphics, string text, TextFormatFlags flags)
        {
            TextRenderer.DrawText(graphics, text, Font, ClientRectangle, ForeColor, flags);
        }
    }

    public class DuiLabel : DuiBaseControl
    {
        public ContentAlignment TextAlign { get; set; }

        public override string Text
        {
            get => base.Text;
            set => this.OnUiThread(() => base.Text = value);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (AutoSize)
                Size = TextRenderer.MeasureText(Text, Font);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawText(e.Graphics, Text, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public class DuiScrollBar : DuiBaseControl
    {
        public bool BitmapCache { get; set; }
        public bool Fillet { get; set; }
        public int LargeChange { get; set; }
        public int Maximum { get; set; }
        public Orientation Orientation { get; set; }
        public int ScrollBarLenght { get; set; }
        public Padding ScrollBarPartitionWidth { get; set; }
        public bool ShowBorder { get; set; }
        public int SmallChange { get; set; }
    }

    /// <summary>
    /// An editable text box; its other elements lie over it.
    /// </summary>
    public class DuiTextBox : DuiBaseControl
    {
        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };

        public DuiTextBox()
        {
            Controls.Add(box);
        }

        public Borders Borders { get; } = new Borders();
        public DuiScrollBar InnerScrollBar { get; } = new DuiScrollBar { Visible = false };

        public bool ReadOnly
        {
            get => box.ReadOnly;
            set => box.ReadOnly = value;
        }

        public override string Text
        {
            get => box.Text;
            set => box.Text = value;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != box)
                e.Control.BringToFront();
        }
    }

    public class DuiComboBox : DuiBaseControl
    {
        public DuiComboBox()
        {
            Controls.Add(new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList });
        }

        public bool AdaptImage { get; set; }
        public Color ButtonBorderColor { get; set; }
        public Color HoverColor { get; set; }
        public DSkinListBox InnerListBox { get; } = new DSkinListBox();
        public bool IsDrawText { get; set; }
        public bool IsPureColor { get; set; }
        public Color PressColor { get; set; }
        public DSkinToolStripDropDown ToolStripDropDown { get; } = new DSkinToolStripDropDown();
    }

    /// <summary>
    /// Draws the character of its Icon value.
    /// </summary>
    public class DuiIcon : DuiBaseControl
    {
        public FontAwesomeChars Icon { get; set; }
        public Color EffectColor { get; set; }
        public string ToolTip { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawText(e.Graphics, ((char)Icon).ToString(), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class DuiPictureBox : DuiBaseControl
    {
        private Image image;

        public Image[] Images { get; set; }
        public PictureBoxSizeMode SizeMode { get; set; }

        public Image Image
        {
            get => image;
            set => this.OnUiThread(() =>
            {
                image = value;
                Invalidate();
            });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
                e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
        }
    }

    public class DuiButton : DuiBaseControl
    {
        public bool AdaptImage { get; set; }
        public Color BaseColor { get => BackColor; set => BackColor = value; }
        public Color ButtonBorderColor { get; set; }
        public Color HoverColor { get; set; }
        public bool IsPureColor { get; set; }
        public Color PressColor { get; set; }
        public int Radius { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public TextRenderingHint TextRenderMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawText(e.Graphics, Text, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
