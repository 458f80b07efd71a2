/*
 * Main window listing the SysService records stored at PathHelp.SysPath. On construction it starts
 * every record whose IsStart is set, then shows the list. After the add dialog closes, it reloads
 * the list from the file.
 */
using DSkin.Controls;
using InterFace;
using System;
using System.Drawing;
using System.Windows.Forms;
using WinService.Help;
using WinService.Model;

namespace WinService
{
    /// <summary>
    /// 主窗口：列出保存的服务，可添加
    /// </summary>
    public class FrmMain : FrmBase
    {
        private readonly EditHelp<SysService> help = new EditHelp<SysService>(PathHelp.SysPath);

        public FrmMain()
        {
            InitializeComponent();
            // The context is created here, on the UI thread, so that code such as LoadingWin can
            // post work back to it. It must exist before that code runs.
            FormHepler.m_SyncContext = new WindowsFormsSynchronizationContext();
            // 勾选了“启动”的服务随程序一起启动
            foreach (SysService s in help.GetList())
            {
                if (s.IsStart)
                {
                    // Services start in the order the file lists them.
                    SystemServicesHelp.SystemServiceOpen(s.Name);
                }
            }
            BindList();
        }

        private void BindList()
        {
            // Each assignment rereads the file and rebuilds all items, one ContentItem per record.
            dSkinListBox1.DataSource = help.GetList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (FrmAdd frm = new FrmAdd())
            {
                frm.ShowDialog(this);
            }
            // The list reloads however FrmAdd closed, so a cancelled dialog just reads the same
            // file again.
            BindList();
        }

        private void InitializeComponent()
        {
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.btnAdd = new DSkin.Controls.DSkinButton();
            this.dSkinListBox1 = new DSkin.Controls.DSkinListBox();
            this.dSkinPanel1.SuspendLayout();
            this.SuspendLayout();
            this.dSkinPanel1.BackColor = System.Drawing.Color.White;
            this.dSkinPanel1.Controls.Add(this.btnAdd);
            this.dSkinPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.Size = new System.Drawing.Size(844, 46);
            this.btnAdd.BaseColor = System.Drawing.SystemColors.Highlight;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(14, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 30);
            this.btnAdd.Text = "添加服务";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.dSkinListBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinListBox1.Name = "dSkinListBox1";
            this.dSkinListBox1.Template = typeof(WinService.Cols.ContentItem);
            this.ClientSize = new System.Drawing.Size(844, 520);
            this.Controls.Add(this.dSkinListBox1);
            this.Controls.Add(this.dSkinPanel1);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服务管理";
            this.dSkinPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinButton btnAdd;
        private DSkin.Controls.DSkinListBox dSkinListBox1;
    }
}
