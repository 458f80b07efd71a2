namespace WinService.Cols
{
    partial class ContentItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPath = new DSkin.DirectUI.DuiLabel();
            this.lblMemo = new DSkin.DirectUI.DuiLabel();
            this.lblTitle = new DSkin.DirectUI.DuiLabel();
            this.duiButton2 = new DSkin.DirectUI.DuiButton();
            this.lblStatus = new DSkin.DirectUI.DuiLabel();
            this.duiButton6 = new DSkin.DirectUI.DuiButton();
            this.btnDelete = new DSkin.DirectUI.DuiIcon();
            this.btnXangXi = new DSkin.DirectUI.DuiIcon();
            this.btnStatic = new DSkin.DirectUI.DuiPictureBox();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.DesignModeCanResize = false;
            this.lblPath.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lblPath.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPath.Location = new System.Drawing.Point(94, 24);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(118, 16);
            this.lblPath.Text = "路径：D:\\dskin\\aa.exe";
            // 
            // lblMemo
            // 
            this.lblMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMemo.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lblMemo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMemo.Location = new System.Drawing.Point(93, 42);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(669, 16);
            this.lblMemo.Text = "备注：无";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.DesignModeCanResize = false;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblTitle.Location = new System.Drawing.Point(94, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(136, 22);
            this.lblTitle.Text = "呵呵服务(正在运行)";
            // 
            // duiButton2
            // 
            this.duiButton2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButton2.HoverColor = System.Drawing.Color.Empty;
            this.duiButton2.Location = new System.Drawing.Point(729, 6);
            this.duiButton2.Name = "duiButton2";
            this.duiButton2.PressColor = System.Drawing.Color.Empty;
            this.duiButton2.Size = new System.Drawing.Size(71, 20);
            this.duiButton2.Text = "安装";
            this.duiButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.lblStatus.DesignModeCanResize = false;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(93, 59);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(54, 18);
            this.lblStatus.Text = "正在运行";
            // 
            // duiButton6
            // 
            this.duiButton6.BaseColor = System.Drawing.Color.Teal;
            this.duiButton6.Controls.Add(this.duiButton2);
            this.duiButton6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButton6.ForeColor = System.Drawing.Color.White;
            this.duiButton6.HoverColor = System.Drawing.Color.Empty;
            this.duiButton6.IsPureColor = true;
            this.duiButton6.Location = new System.Drawing.Point(660, 61);
            this.duiButton6.Name = "duiButton6";
            this.duiButton6.PressColor = System.Drawing.Color.Empty;
            this.duiButton6.Radius = 0;
            this.duiButton6.Size = new System.Drawing.Size(40, 18);
            this.duiButton6.Text = "卸载";
            this.duiButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DesignModeCanResize = false;
            this.btnDelete.EffectColor = System.Drawing.Color.DarkRed;
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Icon = DSkin.Common.FontAwesomeChars.icon_trash;
            this.btnDelete.Location = new System.Drawing.Point(745, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(19, 18);
            this.btnDelete.ToolTip = "删除";
            this.btnDelete.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btnDelete_MouseClick);
            // 
            // btnXangXi
            // 
            this.btnXangXi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXangXi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXangXi.DesignModeCanResize = false;
            this.btnXangXi.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnXangXi.Icon = DSkin.Common.FontAwesomeChars.icon_list;
            this.btnXangXi.Location = new System.Drawing.Point(773, 6);
            this.btnXangXi.Name = "btnXangXi";
            this.btnXangXi.Size = new System.Drawing.Size(22, 18);
            this.btnXangXi.ToolTip = "操作";
            this.btnXangXi.Visible = false;
            // 
            // btnStatic
            // 
            this.btnStatic.AutoSize = false;
            this.btnStatic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStatic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStatic.Image = global::WinService.Properties.Resources.Play;
            this.btnStatic.Images = new System.Drawing.Image[] {
        global::WinService.Properties.Resources.Play};
            this.btnStatic.Location = new System.Drawing.Point(14, 7);
            this.btnStatic.Name = "btnStatic";
            this.btnStatic.Size = new System.Drawing.Size(73, 71);
            this.btnStatic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.btnStatic.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btnStatic_MouseClick);
            // 
            // ContentItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Borders.AllColor = System.Drawing.Color.Gray;
            this.Borders.BottomColor = System.Drawing.Color.Gray;
            this.Borders.LeftColor = System.Drawing.Color.Gray;
            this.Borders.RightColor = System.Drawing.Color.Gray;
            this.Borders.TopColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnXangXi);
            this.Controls.Add(this.btnStatic);
            this.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Size = new System.Drawing.Size(808, 84);
            this.ResumeLayout();

        }

        private DSkin.DirectUI.DuiLabel lblPath;
        private DSkin.DirectUI.DuiLabel lblMemo;
        private DSkin.DirectUI.DuiLabel lblTitle;
        private DSkin.DirectUI.DuiButton duiButton2;
        private DSkin.DirectUI.DuiLabel lblStatus;
        private DSkin.DirectUI.DuiButton duiButton6;
        private DSkin.DirectUI.DuiIcon btnDelete;
        private DSkin.DirectUI.DuiIcon btnXangXi;
        private DSkin.DirectUI.DuiPictureBox btnStatic;
    }
}
