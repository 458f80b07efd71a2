/*
 * A list tile for one disk record. OnLoad reads the record's Name, FreeSpace and TotalSize through
 * Eval. A double click anywhere on the tile sends a "计算机" task carrying the disk name to the
 * hosting list.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PridaLor.Template
{
    /// <summary>
    /// 一个磁盘的磁贴：名称与可用、总空间；双击打开该磁盘
    /// </summary>
    internal class MyComputerTemplate : DSkinListItemTemplate
    {
        private readonly DuiLabel lblName = new DuiLabel { AutoSize = true, Location = new Point(12, 10), Font = new Font("微软雅黑", 11f) };

        private readonly DuiLabel lblSpace = new DuiLabel { AutoSize = true, Location = new Point(12, 40), ForeColor = SystemColors.ControlDarkDark };

        public MyComputerTemplate()
        {
            this.BackColor = Color.White;
            this.Cursor = Cursors.Hand;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblSpace);
            // The labels cover part of the tile, so each label forwards its own double click to
            // the same handler.
            this.DoubleClick += this.Open;
            this.lblName.DoubleClick += this.Open;
            this.lblSpace.DoubleClick += this.Open;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lblName.Text = Eval("Name").ToString();
            // Bytes become GB by dividing by 1024³, so 53,687,091,200 free bytes shows "50.0 GB".
            // The casts to long require both properties to be long, as they are in HardDisk.
            this.lblSpace.Text = string.Format("{0:F1} GB 可用，共 {1:F1} GB", (long)Eval("FreeSpace") / 1073741824.0, (long)Eval("TotalSize") / 1073741824.0);
        }

        private void Open(object sender, EventArgs e)
        {
            SendTask("计算机", Eval("Name"));
        }
    }
}
