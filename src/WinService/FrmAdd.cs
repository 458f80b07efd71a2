/*
 * Collects a title, memo, executable path and start flag for one service entry and appends it to
 * the configuration file through EditHelp. The browse icon inside the path box opens a file
 * dialog, and its FileOk handler fills in the path. Confirming reads the service name from that
 * file, builds a SysService and saves it before the form closes.
 */
using DSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InterFace;
using WinService.Model;
using WinService.Help;
using DSkin.Common;
using PridaLor;
using DSkin.DirectUI;

namespace WinService
{
    /// <summary>
    /// Form that builds one SysService entry from the chosen executable and the typed fields, then
    /// appends it to the configuration list.
    /// </summary>
    public class FrmAdd : FrmBase
    {
        /// <summary>
        /// One EditHelp is created per form and bound to the configuration path when the form is
        /// constructed; the Add in btnOk_Click goes through it, so every confirmed entry lands in
        /// that same file.
        /// </summary>
        EditHelp<SysService> help = new EditHelp<SysService>(PathHelp.SysPath);
        public FrmAdd()
        {
            InitializeComponent();
        }
        private void FrmAdd_Load(object sender, EventArgs e)
        {
            // The browse icon is a DirectUI element inside txtPath, so it raises MouseClick rather
            // than a standard Click event.
            this.btnQuery.MouseClick += btnQuery_MouseClick;
        }
        /// <summary>
        /// The dialog's return value is ignored; a chosen path reaches the form only through the
        /// FileOk handler.
        /// </summary>
        void btnQuery_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            xdOpenFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Fires only when the user confirms a file; cancelling the dialog leaves txtPath
        /// unchanged.
        /// </summary>
        private void xdOpenFileDialog1_FileOk(object sender, string path)
        {
            // Any text typed into txtPath earlier is replaced by the chosen file's path.
            txtPath.Text = path;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The service name comes from loading the file itself, not from its file name, so an
            // empty or non-assembly path makes this call fail: the reason is shown and nothing is
            // saved.
            string name;
            try
            {
                name = SystemServicesHelp.GetServiceName(txtPath.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "无法读取服务名");
                return;
            }
            SysService s = new SysService
            {
                IsStart = cekStart.Checked,
                Memo = txtMemo.Text,
                Title = txtTitle.Text,
                Path = txtPath.Text,
                Name = name
            };
            // The entry is written before the form closes; nothing checks for an empty title or a
            // duplicate path.
            help.Add(s);
            this.Close();
        }
        /// <summary>
        /// For "C:\svc\Foo.Bar.exe" this returns "Foo.Bar"; a name with no '.' makes LastIndexOf
        /// return -1 and Substring throw.
        /// </summary>
        public string getName(string path)
        {
            string name = path.Substring(path.LastIndexOf('\\') + 1);
            return name.Substring(0, name.LastIndexOf('.'));
        }
        /// <summary>
        /// Disposing components also disposes the file dialog, since InitializeComponent creates it
        /// inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Besides layout, this wires btnOk.Click and the dialog's FileOk, nests btnQuery inside
        /// txtPath, and attaches Load last, so the browse handler is added only once the form
        /// loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd));
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.btnOk = new DSkin.Controls.DSkinButton();
            this.cekStart = new DSkin.Controls.DSkinCheckBox();
            this.txtPath = new DSkin.Controls.DSkinTextBox();
            this.btnQuery = new DSkin.DirectUI.DuiIcon();
            this.txtMemo = new DSkin.Controls.DSkinTextBox();
            this.txtTitle = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.xdOpenFileDialog1 = new PridaLor.XDOpenFileDialog(this.components);
            this.dSkinPanel1.SuspendLayout();
            this.SuspendLayout();

            this.dSkinPanel1.BackColor = System.Drawing.Color.White;
            this.dSkinPanel1.Controls.Add(this.btnOk);
            this.dSkinPanel1.Controls.Add(this.cekStart);
            this.dSkinPanel1.Controls.Add(this.txtPath);
            this.dSkinPanel1.Controls.Add(this.txtMemo);
            this.dSkinPanel1.Controls.Add(this.txtTitle);
            this.dSkinPanel1.Controls.Add(this.dSkinLabel3);
            this.dSkinPanel1.Controls.Add(this.dSkinLabel2);
            this.dSkinPanel1.Controls.Add(this.dSkinLabel1);
            this.dSkinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinPanel1.Location = new System.Drawing.Point(4, 34);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(484, 254);
            this.dSkinPanel1.TabIndex = 0;
            this.dSkinPanel1.Text = "dSkinPanel1";
            this.btnOk.AdaptImage = true;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BaseColor = System.Drawing.SystemColors.Highlight;
            this.btnOk.Borders.AllWidth = 0;
            this.btnOk.Borders.BottomWidth = 0;
            this.btnOk.Borders.LeftWidth = 0;
            this.btnOk.Borders.RightWidth = 0;
            this.btnOk.Borders.TopWidth = 0;
            this.btnOk.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnOk.ButtonBorderWidth = 0;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverColor = System.Drawing.Color.Empty;
            this.btnOk.HoverImage = null;
            this.btnOk.IsPureColor = true;
            this.btnOk.Location = new System.Drawing.Point(190, 213);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.PressColor = System.Drawing.Color.Empty;
            this.btnOk.PressedImage = null;
            this.btnOk.Radius = 0;
            this.btnOk.ShowButtonBorder = true;
            this.btnOk.Size = new System.Drawing.Size(91, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确    定";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.TextPadding = 0;
            this.btnOk.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.cekStart.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cekStart.Checked = false;
            this.cekStart.CheckFlagColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(2)))));
            this.cekStart.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.cekStart.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.cekStart.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.cekStart.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.cekStart.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.cekStart.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.cekStart.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.cekStart.CheckRectWidth = 14;
            this.cekStart.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.cekStart.InnerPaddingWidth = 2;
            this.cekStart.InnerRectInflate = 3;
            this.cekStart.Location = new System.Drawing.Point(101, 188);
            this.cekStart.Name = "cekStart";
            this.cekStart.Size = new System.Drawing.Size(223, 19);
            this.cekStart.SpaceBetweenCheckMarkAndText = 3;
            this.cekStart.TabIndex = 2;
            this.cekStart.Text = "启动(程序启动时服务是否跟着启动)";
            this.cekStart.TextColorDisabled = System.Drawing.Color.Gray;
            this.cekStart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.txtPath.BitmapCache = false;
            this.txtPath.DUIControls.Add(this.btnQuery);
            this.txtPath.Location = new System.Drawing.Point(101, 59);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(342, 21);
            this.txtPath.TabIndex = 1;
            this.txtPath.TransparencyKey = System.Drawing.Color.Empty;
            this.txtPath.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPath.WaterText = "";
            this.txtPath.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.DesignModeCanResize = false;
            this.btnQuery.Icon = DSkin.Common.FontAwesomeChars.fa_ellipsis_h;
            this.btnQuery.Location = new System.Drawing.Point(320, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(19, 18);
            this.txtMemo.BitmapCache = false;
            this.txtMemo.Location = new System.Drawing.Point(101, 100);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(342, 82);
            this.txtMemo.TabIndex = 1;
            this.txtMemo.TransparencyKey = System.Drawing.Color.Empty;
            this.txtMemo.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.WaterText = "";
            this.txtMemo.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtTitle.BitmapCache = false;
            this.txtTitle.Location = new System.Drawing.Point(101, 18);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(342, 21);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.TransparencyKey = System.Drawing.Color.Empty;
            this.txtTitle.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTitle.WaterText = "";
            this.txtTitle.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.dSkinLabel3.Location = new System.Drawing.Point(53, 105);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(42, 16);
            this.dSkinLabel3.TabIndex = 0;
            this.dSkinLabel3.Text = "备注：";
            this.dSkinLabel2.Location = new System.Drawing.Point(53, 64);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(42, 16);
            this.dSkinLabel2.TabIndex = 0;
            this.dSkinLabel2.Text = "路径：";
            this.dSkinLabel1.Location = new System.Drawing.Point(53, 23);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(42, 16);
            this.dSkinLabel1.TabIndex = 0;
            this.dSkinLabel1.Text = "标题：";
            this.xdOpenFileDialog1.Filter = "可执行文件(*.exe)|*.exe|所有文件(*.*)|*.*";
            this.xdOpenFileDialog1.FilterIndex = 0;
            this.xdOpenFileDialog1.Path = null;
            this.xdOpenFileDialog1.PathFileName = null;
            this.xdOpenFileDialog1.SafeFileName = null;
            this.xdOpenFileDialog1.FileOk += new PridaLor.XDOpenFileDialog.FileOkEventArgs(this.xdOpenFileDialog1_FileOk);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 292);
            this.CloseBox.BorderHoverColor = System.Drawing.Color.GreenYellow;
            this.CloseBox.BorderNormalColor = System.Drawing.Color.Transparent;
            this.CloseBox.BorderPressColor = System.Drawing.Color.GreenYellow;
            this.CloseBox.HoverBackColor = System.Drawing.Color.GreenYellow;
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.GreenYellow;
            this.Controls.Add(this.dSkinPanel1);
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxBox.BorderHoverColor = System.Drawing.Color.GreenYellow;
            this.MaxBox.BorderPressColor = System.Drawing.Color.GreenYellow;
            this.MaxBox.HoverBackColor = System.Drawing.Color.GreenYellow;
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.PressBackColor = System.Drawing.Color.GreenYellow;
            this.MinBox.BorderHoverColor = System.Drawing.Color.GreenYellow;
            this.MinBox.BorderPressColor = System.Drawing.Color.GreenYellow;
            this.MinBox.HoverBackColor = System.Drawing.Color.GreenYellow;
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.GreenYellow;
            this.Name = "FrmAdd";
            this.NormalBox.BorderHoverColor = System.Drawing.Color.GreenYellow;
            this.NormalBox.BorderPressColor = System.Drawing.Color.GreenYellow;
            this.NormalBox.HoverBackColor = System.Drawing.Color.GreenYellow;
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.PressBackColor = System.Drawing.Color.GreenYellow;
            this.Text = "添加服务";
            this.Load += new System.EventHandler(this.FrmAdd_Load);
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinCheckBox cekStart;
        private DSkin.Controls.DSkinTextBox txtPath;
        private DSkin.DirectUI.DuiIcon btnQuery;
        private DSkin.Controls.DSkinTextBox txtMemo;
        private DSkin.Controls.DSkinTextBox txtTitle;
        private DSkin.Controls.DSkinButton btnOk;
        private PridaLor.XDOpenFileDialog xdOpenFileDialog1;
    }
}
