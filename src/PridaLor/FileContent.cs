/*
 * A file-picking panel for FileDialogFrm that shows either a drive list or a folder grid in the
 * same area. GetMyComputer fills the list box with drives. GetCatalog fills the grid with the
 * entries of one folder, filtered by the string that matches the chosen file type. Both views are
 * driven by the text of txtPath, which holds the current folder or the drive-view marker, and each
 * navigation handler reads it. When a file is chosen by double-click or the open button,
 * ReturnFile joins folder and name, hands the result to the hosting form and closes it.
 */
using DSkin;
using DSkin.Common;
using DSkin.Controls;
using DSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using PridaLor.Help;
using PridaLor.Template;

namespace PridaLor
{
	internal class FileContent : DSkinUserControl
	{
		private IContainer components = null;

		private DSkinBaseControl duiBaseControl1;

		private DuiLabel duiLabel2;

		private DuiComboBox cboRange;

		private DuiTextBox txtQuery;

		private DuiIcon btnQuery;

		private DuiLabel duiLabel3;

		private DuiTextBox txtPath;

		private DSkinListBox dSkinListBox1;

		private DSkinPanel dSkinPanel1;

		private DSkinPanel dSkinPanel2;

		private DSkinLabel dSkinLabel2;

		private DSkinLabel dSkinLabel1;

		private DSkinButton btnClose;

		private DSkinButton btnOpen;

		private DSkinGridList dSkinGridList1;

		public DSkinTextBox txtFileName;

		public DSkinComboBox cboFileType;

		private string _Path;

		private string _PathFileName;

		private string _SafeFileName;

		/// <summary>
		/// Path, PathFileName and SafeFileName are set together only in ReturnFile, so they keep
		/// earlier values (null if never set) when the dialog is cancelled.
		/// </summary>
		public string Path
		{
			get
			{
				return this._Path;
			}
			set
			{
				this._Path = value;
			}
		}

		public string PathFileName
		{
			get
			{
				return this._PathFileName;
			}
			set
			{
				this._PathFileName = value;
			}
		}

		public string SafeFileName
		{
			get
			{
				return this._SafeFileName;
			}
			set
			{
				this._SafeFileName = value;
			}
		}

		public FileContent()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Shows the drive list in place of the grid and rebinds it to the current drives; items
		/// are cleared before the new data source is bound.
		/// </summary>
		public void GetMyComputer()
		{
			// This text marks the drive-list view; the file-type handler compares against it.
			this.txtPath.Text = "计算机";
			this.dSkinGridList1.Visible = false;
			this.dSkinListBox1.Visible = true;
			this.dSkinListBox1.Items.Clear();
			this.dSkinListBox1.Ulmul = true;
			this.dSkinListBox1.ItemSize = new Size(270, 70);
			this.dSkinListBox1.SelectionMode = SelectionModes.One;
			this.dSkinListBox1.Template = typeof(MyComputerTemplate);
			this.dSkinListBox1.DataSource = DiskHelp.GetHardDisk();
		}

		/// <summary>
		/// Errors are shown in a message box rather than thrown. With SelectedIndex -1, as
		/// InitializeComponent sets it, the filter lookup throws, so nothing loads until a file
		/// type is chosen.
		/// </summary>
		public void GetCatalog(string path)
		{
			lock (this)
			{
				try
				{
					// Tag holds filter strings parallel to the combo items, picked by
					// SelectedIndex. The folder is read before the view changes, so a folder that
					// cannot be read leaves the path box and the list as they were.
					List<string> tag = (List<string>)this.cboFileType.Tag;
					List<Catalog> catalog = CatalogHelp.GetCatalog(path, tag[this.cboFileType.SelectedIndex]);
					this.dSkinGridList1.Visible = true;
					this.dSkinListBox1.Visible = false;
					this.txtPath.Text = path;
					// Row 0 is a synthetic "上一层" entry; both item handlers recognise it only by
					// this text in the Name cell.
					catalog.Insert(0, new Catalog()
					{
						Name = "上一层"
					});
					this.dSkinGridList1.DataSource = catalog;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// The control must sit on a FileDialogFrm; otherwise the as cast yields null and the
		/// ReturnFile call throws.
		/// </summary>
		private void ReturnFile(string path, string fileName)
		{
			this.SafeFileName = fileName;
			this.Path = path;
			// For example, "D:\Docs" and "a.txt" give "D:\Docs\a.txt".
			this.PathFileName = System.IO.Path.Combine(this.Path, this.SafeFileName);
			FileDialogFrm topLevelControl = base.FindForm() as FileDialogFrm;
			// The path is handed to the dialog before it closes.
			topLevelControl.ReturnFile(this.PathFileName);
			topLevelControl.Close();
		}

		/// <summary>
		/// Closes the form without calling ReturnFile, so no path is handed back.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			base.FindForm().Close();
		}

		private void dSkinGridList1_ItemClick(object sender, DSkinGridListMouseEventArgs e)
		{
			// Cells follow the column order Icon, Name, LastUpdateTime, Type, Size, so index 1 is
			// the name and 3 the type; reordering columns breaks these checks.
			if (e.Item.Cells[1].Value.ToString() == "上一层")
			{
				// GetParent returns null at a drive root such as "C:\", which sends the user back
				// to the drive list.
				DirectoryInfo parent = Directory.GetParent(this.txtPath.Text);
				if (parent != null)
				{
					this.GetCatalog(parent.FullName);
				}
				else
				{
					this.GetMyComputer();
				}
			}
			else if (e.Item.Cells[3].Value.ToString() != "文件夹")
			{
				// Only files fill the name box; a click on a folder does nothing, since folders
				// open on double-click.
				this.txtFileName.Text = e.Item.Cells[1].Value.ToString();
			}
		}

		private void dSkinListBox1_AcceptTask(object sender, AcceptTaskEventArgs e)
		{
			if (e.TaskName == "计算机")
			{
				// The appended backslash makes a bare drive such as "C:" name its root rather than
				// that drive's current directory.
				this.GetCatalog(e.Data.ToString() + "\\");
			}
		}

		private void dSkinGridList1_ItemDoubleClick(object sender, DSkinGridListMouseEventArgs e)
		{
			// The parent row is handled by the single-click handler, so a double-click on it does
			// nothing here.
			if (e.Item.Cells[1].Value.ToString() != "上一层")
			{
				if (e.Item.Cells[3].Value.ToString() != "文件夹")
				{
					this.ReturnFile(this.txtPath.Text, e.Item.Cells[1].Value.ToString());
					return;
				}
				// For example, "D:\Docs" and folder "Sub" open "D:\Docs\Sub".
				this.GetCatalog(System.IO.Path.Combine(this.txtPath.Text, e.Item.Cells[1].Value.ToString()));
			}
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtFileName.Text.Trim()))
			{
				MessageBox.Show("请先选择一个文件");
				return;
			}
			// The typed name is not checked against the listing; it is just joined to the current
			// folder text.
			this.ReturnFile(this.txtPath.Text, this.txtFileName.Text.Trim());
		}

		private void cboFileType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// In the drive view there is no folder to refilter; otherwise the current folder
			// reloads with the new filter.
			if (this.txtPath.Text != "计算机")
			{
				this.GetCatalog(this.txtPath.Text);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid and the list box both fill dSkinPanel2, so only the Visible toggles in
		/// GetMyComputer and GetCatalog decide which one is seen.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FileContent));
			DSkinGridListColumn dSkinGridListColumn = new DSkinGridListColumn();
			DSkinGridListColumn dSkinGridListColumn1 = new DSkinGridListColumn();
			DSkinGridListColumn dSkinGridListColumn2 = new DSkinGridListColumn();
			DSkinGridListColumn dSkinGridListColumn3 = new DSkinGridListColumn();
			DSkinGridListColumn dSkinGridListColumn4 = new DSkinGridListColumn();
			this.duiBaseControl1 = new DSkinBaseControl();
			this.duiLabel2 = new DuiLabel();
			this.cboRange = new DuiComboBox();
			this.txtQuery = new DuiTextBox();
			this.btnQuery = new DuiIcon();
			this.duiLabel3 = new DuiLabel();
			this.txtPath = new DuiTextBox();
			this.dSkinListBox1 = new DSkinListBox();
			this.dSkinPanel1 = new DSkinPanel();
			this.btnClose = new DSkinButton();
			this.btnOpen = new DSkinButton();
			this.txtFileName = new DSkinTextBox();
			this.cboFileType = new DSkinComboBox();
			this.dSkinLabel2 = new DSkinLabel();
			this.dSkinLabel1 = new DSkinLabel();
			this.dSkinPanel2 = new DSkinPanel();
			this.dSkinGridList1 = new DSkinGridList();
			this.cboRange.InnerListBox.BeginInit();
			this.dSkinListBox1.BeginInit();
			this.dSkinPanel1.SuspendLayout();
			this.cboFileType.InnerListBox.BeginInit();
			this.dSkinPanel2.SuspendLayout();
			this.dSkinGridList1.BeginInit();
			base.SuspendLayout();
			this.duiBaseControl1.BackColor = Color.WhiteSmoke;
			this.duiBaseControl1.Dock = DockStyle.Top;
			this.duiBaseControl1.DUIControls.AddRange(new DuiBaseControl[] { this.duiLabel2, this.cboRange, this.txtQuery, this.duiLabel3, this.txtPath });
			this.duiBaseControl1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.duiBaseControl1.Location = new Point(0, 0);
			this.duiBaseControl1.Name = "duiBaseControl1";
			this.duiBaseControl1.Size = new Size(891, 48);
			this.duiBaseControl1.TabIndex = 0;
			this.duiLabel2.AutoSize = true;
			this.duiLabel2.DesignModeCanResize = false;
			this.duiLabel2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.duiLabel2.Location = new Point(14, 2);
			this.duiLabel2.Name = "duiLabel2";
			this.duiLabel2.Size = new Size(66, 18);
			this.duiLabel2.Text = "选择范围：";
			this.cboRange.AdaptImage = true;
			this.cboRange.ButtonBorderColor = Color.DarkGray;
			this.cboRange.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.cboRange.HoverColor = Color.Empty;
			this.cboRange.InnerListBox.BackColor = Color.Transparent;
			this.cboRange.InnerListBox.Location = new Point(0, 0);
			this.cboRange.InnerListBox.Name = "";
			this.cboRange.InnerListBox.ScrollBarWidth = 12;
			this.cboRange.InnerListBox.TabIndex = 0;
			this.cboRange.InnerListBox.Value = 0;
			this.cboRange.IsDrawText = false;
			this.cboRange.IsPureColor = true;
			this.cboRange.Location = new Point(81, 1);
			this.cboRange.Name = "cboRange";
			this.cboRange.PressColor = Color.Empty;
			this.cboRange.Size = new Size(157, 19);
			this.cboRange.ToolStripDropDown.BorderColor = Color.DarkGray;
			this.cboRange.ToolStripDropDown.LayoutStyle = ToolStripLayoutStyle.Flow;
			this.cboRange.ToolStripDropDown.MinimumSize = new Size(18, 18);
			this.cboRange.ToolStripDropDown.Name = "";
			this.cboRange.ToolStripDropDown.Padding = new Padding(0);
			this.cboRange.ToolStripDropDown.Resizable = false;
			this.cboRange.ToolStripDropDown.ResizeGridColor = Color.FromArgb(125, 125, 125);
			this.cboRange.ToolStripDropDown.ResizeGridSize = new Size(16, 16);
			this.cboRange.ToolStripDropDown.Size = new Size(18, 18);
			this.cboRange.ToolStripDropDown.WhereIsResizeGrid = ResizeGridLocation.BottomRight;
			this.txtQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtQuery.AutoSize = false;
			this.txtQuery.BackColor = Color.White;
			this.txtQuery.Borders.AllColor = Color.DarkGray;
			this.txtQuery.Borders.BottomColor = Color.DarkGray;
			this.txtQuery.Borders.LeftColor = Color.DarkGray;
			this.txtQuery.Borders.RightColor = Color.DarkGray;
			this.txtQuery.Borders.TopColor = Color.DarkGray;
			this.txtQuery.Controls.AddRange(new DuiBaseControl[] { this.txtQuery.InnerScrollBar, this.btnQuery });
			this.txtQuery.Cursor = Cursors.IBeam;
			this.txtQuery.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtQuery.Location = new Point(748, 2);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new Size(133, 21);
			this.btnQuery.DesignModeCanResize = false;
			this.btnQuery.ForeColor = SystemColors.HotTrack;
			this.btnQuery.Icon = FontAwesomeChars.icon_search;
			this.btnQuery.Location = new Point(110, 2);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new Size(21, 18);
			this.duiLabel3.AutoSize = true;
			this.duiLabel3.DesignModeCanResize = false;
			this.duiLabel3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.duiLabel3.ForeColor = SystemColors.ControlDarkDark;
			this.duiLabel3.Location = new Point(13, 24);
			this.duiLabel3.Name = "duiLabel3";
			this.duiLabel3.Size = new Size(66, 18);
			this.duiLabel3.Text = "当前路径：";
			this.txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtPath.AutoSize = false;
			this.txtPath.Controls.AddRange(new DuiBaseControl[] { this.txtPath.InnerScrollBar });
			this.txtPath.Cursor = Cursors.IBeam;
			this.txtPath.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtPath.ForeColor = SystemColors.ControlDarkDark;
			this.txtPath.Location = new Point(81, 25);
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new Size(801, 16);
			this.txtPath.Text = "D:\\";
			this.dSkinListBox1.BackColor = Color.White;
			this.dSkinListBox1.Dock = DockStyle.Fill;
			this.dSkinListBox1.Location = new Point(0, 0);
			this.dSkinListBox1.Name = "dSkinListBox1";
			this.dSkinListBox1.ScrollBarWidth = 12;
			this.dSkinListBox1.Size = new Size(891, 326);
			this.dSkinListBox1.TabIndex = 1;
			this.dSkinListBox1.Text = "dSkinListBox1";
			this.dSkinListBox1.Value = 0;
			this.dSkinListBox1.AcceptTask += new EventHandler<AcceptTaskEventArgs>(this.dSkinListBox1_AcceptTask);
			this.dSkinPanel1.BackColor = Color.White;
			this.dSkinPanel1.Borders.TopColor = Color.LightGray;
			this.dSkinPanel1.Controls.Add(this.btnClose);
			this.dSkinPanel1.Controls.Add(this.btnOpen);
			this.dSkinPanel1.Controls.Add(this.txtFileName);
			this.dSkinPanel1.Controls.Add(this.cboFileType);
			this.dSkinPanel1.Controls.Add(this.dSkinLabel2);
			this.dSkinPanel1.Controls.Add(this.dSkinLabel1);
			this.dSkinPanel1.Dock = DockStyle.Bottom;
			this.dSkinPanel1.Location = new Point(0, 374);
			this.dSkinPanel1.Name = "dSkinPanel1";
			this.dSkinPanel1.RightBottom = (Image)resources.GetObject("dSkinPanel1.RightBottom");
			this.dSkinPanel1.Size = new Size(891, 72);
			this.dSkinPanel1.TabIndex = 2;
			this.dSkinPanel1.Text = "dSkinPanel1";
			this.btnClose.AdaptImage = true;
			this.btnClose.BaseColor = Color.FromArgb(228, 227, 231);
			this.btnClose.ButtonBorderColor = Color.Gray;
			this.btnClose.ButtonBorderWidth = 1;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btnClose.ForeColor = Color.Black;
			this.btnClose.HoverColor = Color.Empty;
			this.btnClose.HoverImage = null;
			this.btnClose.IsPureColor = true;
			this.btnClose.Location = new Point(777, 37);
			this.btnClose.Name = "btnClose";
			this.btnClose.NormalImage = null;
			this.btnClose.PressColor = Color.Empty;
			this.btnClose.PressedImage = null;
			this.btnClose.Radius = 0;
			this.btnClose.ShowButtonBorder = true;
			this.btnClose.Size = new Size(82, 21);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "取消";
			this.btnClose.TextAlign = ContentAlignment.MiddleCenter;
			this.btnClose.TextPadding = 0;
			this.btnClose.TextRenderingHint = TextRenderingHint.SystemDefault;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.btnOpen.AdaptImage = true;
			this.btnOpen.BaseColor = Color.FromArgb(99, 151, 207);
			this.btnOpen.ButtonBorderColor = Color.Gray;
			this.btnOpen.ButtonBorderWidth = 1;
			this.btnOpen.DialogResult = DialogResult.OK;
			this.btnOpen.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btnOpen.ForeColor = Color.White;
			this.btnOpen.HoverColor = Color.Empty;
			this.btnOpen.HoverImage = null;
			this.btnOpen.IsPureColor = true;
			this.btnOpen.Location = new Point(777, 13);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.NormalImage = null;
			this.btnOpen.PressColor = Color.Empty;
			this.btnOpen.PressedImage = null;
			this.btnOpen.Radius = 0;
			this.btnOpen.ShowButtonBorder = true;
			this.btnOpen.Size = new Size(82, 21);
			this.btnOpen.TabIndex = 3;
			this.btnOpen.Text = "打开";
			this.btnOpen.TextAlign = ContentAlignment.MiddleCenter;
			this.btnOpen.TextPadding = 0;
			this.btnOpen.TextRenderingHint = TextRenderingHint.SystemDefault;
			this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
			this.txtFileName.BitmapCache = false;
			this.txtFileName.Location = new Point(85, 13);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new Size(670, 21);
			this.txtFileName.TabIndex = 2;
			this.txtFileName.TransparencyKey = Color.Empty;
			this.txtFileName.WaterFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtFileName.WaterText = "";
			this.txtFileName.WaterTextOffset = new Point(0, 0);
			this.cboFileType.AdaptImage = true;
			this.cboFileType.AutoDrawSelecedItem = true;
			this.cboFileType.BaseColor = Color.White;
			this.cboFileType.ButtonBorderColor = Color.Gray;
			this.cboFileType.ButtonBorderWidth = 1;
			this.cboFileType.DialogResult = DialogResult.None;
			this.cboFileType.HoverColor = Color.Empty;
			this.cboFileType.HoverImage = null;
			this.cboFileType.InnerListBox.BackColor = Color.Transparent;
			this.cboFileType.InnerListBox.Location = new Point(0, 0);
			this.cboFileType.InnerListBox.Name = "";
			this.cboFileType.InnerListBox.ScrollBarWidth = 12;
			this.cboFileType.InnerListBox.TabIndex = 0;
			this.cboFileType.InnerListBox.Value = 0;
			this.cboFileType.IsDrawText = false;
			this.cboFileType.IsPureColor = true;
			this.cboFileType.ItemHoverBackColor = Color.FromArgb(51, 153, 255);
			this.cboFileType.Location = new Point(85, 37);
			this.cboFileType.Name = "cboFileType";
			this.cboFileType.NormalImage = null;
			this.cboFileType.PaddingLeft = 2;
			this.cboFileType.PressColor = Color.Empty;
			this.cboFileType.PressedImage = null;
			this.cboFileType.Radius = 0;
			this.cboFileType.SelectedIndex = -1;
			this.cboFileType.ShowArrow = true;
			this.cboFileType.ShowButtonBorder = true;
			this.cboFileType.Size = new Size(670, 21);
			this.cboFileType.TabIndex = 1;
			this.cboFileType.Text = "dSkinComboBox1";
			this.cboFileType.TextAlign = ContentAlignment.MiddleLeft;
			this.cboFileType.TextPadding = 3;
			this.cboFileType.TextRenderingHint = TextRenderingHint.SystemDefault;
			this.cboFileType.ToolStripDropDown.BorderColor = Color.DarkGray;
			this.cboFileType.ToolStripDropDown.LayoutStyle = ToolStripLayoutStyle.Flow;
			this.cboFileType.ToolStripDropDown.MinimumSize = new Size(18, 18);
			this.cboFileType.ToolStripDropDown.Name = "";
			this.cboFileType.ToolStripDropDown.Padding = new Padding(0);
			this.cboFileType.ToolStripDropDown.Resizable = false;
			this.cboFileType.ToolStripDropDown.ResizeGridColor = Color.FromArgb(125, 125, 125);
			this.cboFileType.ToolStripDropDown.ResizeGridSize = new Size(16, 16);
			this.cboFileType.ToolStripDropDown.Size = new Size(18, 18);
			this.cboFileType.ToolStripDropDown.WhereIsResizeGrid = ResizeGridLocation.BottomRight;
			this.cboFileType.SelectedIndexChanged += new EventHandler(this.cboFileType_SelectedIndexChanged);
			this.dSkinLabel2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinLabel2.Location = new Point(13, 40);
			this.dSkinLabel2.Name = "dSkinLabel2";
			this.dSkinLabel2.Size = new Size(66, 18);
			this.dSkinLabel2.TabIndex = 0;
			this.dSkinLabel2.Text = "文件类型：";
			this.dSkinLabel1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinLabel1.Location = new Point(25, 16);
			this.dSkinLabel1.Name = "dSkinLabel1";
			this.dSkinLabel1.Size = new Size(54, 18);
			this.dSkinLabel1.TabIndex = 0;
			this.dSkinLabel1.Text = "文件名：";
			this.dSkinPanel2.BackColor = Color.Transparent;
			this.dSkinPanel2.Controls.Add(this.dSkinGridList1);
			this.dSkinPanel2.Controls.Add(this.dSkinListBox1);
			this.dSkinPanel2.Dock = DockStyle.Fill;
			this.dSkinPanel2.Location = new Point(0, 48);
			this.dSkinPanel2.Name = "dSkinPanel2";
			this.dSkinPanel2.RightBottom = (Image)resources.GetObject("dSkinPanel2.RightBottom");
			this.dSkinPanel2.Size = new Size(891, 326);
			this.dSkinPanel2.TabIndex = 3;
			this.dSkinPanel2.Text = "dSkinPanel2";
			this.dSkinGridList1.BackPageButton.AdaptImage = true;
			this.dSkinGridList1.BackPageButton.BaseColor = Color.FromArgb(239, 239, 239);
			this.dSkinGridList1.BackPageButton.ButtonBorderColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.BackPageButton.Cursor = Cursors.Hand;
			this.dSkinGridList1.BackPageButton.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinGridList1.BackPageButton.HoverColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.BackPageButton.IsPureColor = true;
			this.dSkinGridList1.BackPageButton.Location = new Point(735, 4);
			this.dSkinGridList1.BackPageButton.Name = "BtnBackPage";
			this.dSkinGridList1.BackPageButton.PressColor = Color.FromArgb(179, 179, 179);
			this.dSkinGridList1.BackPageButton.Radius = 0;
			this.dSkinGridList1.BackPageButton.Size = new Size(50, 24);
			this.dSkinGridList1.BackPageButton.Text = "上一页";
			this.dSkinGridList1.BackPageButton.TextAlign = ContentAlignment.MiddleCenter;
			this.dSkinGridList1.BackPageButton.TextRenderMode = TextRenderingHint.ClearTypeGridFit;
			this.dSkinGridList1.Borders.AllColor = Color.Silver;
			this.dSkinGridList1.Borders.BottomColor = Color.Silver;
			this.dSkinGridList1.Borders.LeftColor = Color.Silver;
			this.dSkinGridList1.Borders.RightColor = Color.Silver;
			this.dSkinGridList1.Borders.TopColor = Color.Silver;
			this.dSkinGridList1.ColumnHeight = 30;
			dSkinGridListColumn.DataPropertyName = "Icon";
			dSkinGridListColumn.Item.Font = new Font("微软雅黑", 9f);
			dSkinGridListColumn.Item.ForeColor = Color.Black;
			dSkinGridListColumn.Item.InheritanceSize = new SizeF(0f, 1f);
			dSkinGridListColumn.Item.Location = new Point(0, 0);
			dSkinGridListColumn.Item.Name = "";
			dSkinGridListColumn.Item.Size = new Size(40, 30);
			dSkinGridListColumn.Item.Text = " ";
			dSkinGridListColumn.Item.TextAlign = ContentAlignment.MiddleCenter;
			dSkinGridListColumn.ItemType = ControlType.Image;
			dSkinGridListColumn.Name = " ";
			dSkinGridListColumn.Visble = true;
			dSkinGridListColumn.Width = 40;
			dSkinGridListColumn1.DataPropertyName = "Name";
			dSkinGridListColumn1.DockStyle = DockStyle.Left;
			dSkinGridListColumn1.Item.Font = new Font("微软雅黑", 9f);
			dSkinGridListColumn1.Item.ForeColor = Color.Black;
			dSkinGridListColumn1.Item.InheritanceSize = new SizeF(0f, 1f);
			dSkinGridListColumn1.Item.Location = new Point(40, 0);
			dSkinGridListColumn1.Item.Name = "";
			dSkinGridListColumn1.Item.Size = new Size(300, 30);
			dSkinGridListColumn1.Item.Text = "名称";
			dSkinGridListColumn1.Item.TextAlign = ContentAlignment.MiddleCenter;
			dSkinGridListColumn1.Name = "名称";
			dSkinGridListColumn1.Visble = true;
			dSkinGridListColumn1.Width = 300;
			dSkinGridListColumn2.DataPropertyName = "LastUpdateTime";
			dSkinGridListColumn2.DockStyle = DockStyle.Left;
			dSkinGridListColumn2.Item.Font = new Font("微软雅黑", 9f);
			dSkinGridListColumn2.Item.ForeColor = Color.Black;
			dSkinGridListColumn2.Item.InheritanceSize = new SizeF(0f, 1f);
			dSkinGridListColumn2.Item.Location = new Point(340, 0);
			dSkinGridListColumn2.Item.Name = "";
			dSkinGridListColumn2.Item.Size = new Size(140, 30);
			dSkinGridListColumn2.Item.Text = "修改时间";
			dSkinGridListColumn2.Item.TextAlign = ContentAlignment.MiddleCenter;
			dSkinGridListColumn2.Name = "修改时间";
			dSkinGridListColumn2.Visble = true;
			dSkinGridListColumn2.Width = 140;
			dSkinGridListColumn3.DataPropertyName = "Type";
			dSkinGridListColumn3.DockStyle = DockStyle.Left;
			dSkinGridListColumn3.Item.Font = new Font("微软雅黑", 9f);
			dSkinGridListColumn3.Item.ForeColor = Color.Black;
			dSkinGridListColumn3.Item.InheritanceSize = new SizeF(0f, 1f);
			dSkinGridListColumn3.Item.Location = new Point(480, 0);
			dSkinGridListColumn3.Item.Name = "";
			dSkinGridListColumn3.Item.Size = new Size(150, 30);
			dSkinGridListColumn3.Item.Text = "类型";
			dSkinGridListColumn3.Item.TextAlign = ContentAlignment.MiddleCenter;
			dSkinGridListColumn3.Name = "类型";
			dSkinGridListColumn3.Visble = true;
			dSkinGridListColumn3.Width = 150;
			dSkinGridListColumn4.DataPropertyName = "Size";
			dSkinGridListColumn4.DockStyle = DockStyle.Right;
			dSkinGridListColumn4.Item.Font = new Font("微软雅黑", 9f);
			dSkinGridListColumn4.Item.ForeColor = Color.Black;
			dSkinGridListColumn4.Item.InheritanceSize = new SizeF(0f, 1f);
			dSkinGridListColumn4.Item.Location = new Point(630, 0);
			dSkinGridListColumn4.Item.Name = "";
			dSkinGridListColumn4.Item.Size = new Size(90, 30);
			dSkinGridListColumn4.Item.Text = "大小";
			dSkinGridListColumn4.Item.TextAlign = ContentAlignment.MiddleCenter;
			dSkinGridListColumn4.Name = "大小";
			dSkinGridListColumn4.Visble = true;
			dSkinGridListColumn4.Width = 90;
			this.dSkinGridList1.Columns.AddRange(new DSkinGridListColumn[] { dSkinGridListColumn, dSkinGridListColumn1, dSkinGridListColumn2, dSkinGridListColumn3, dSkinGridListColumn4 });
			this.dSkinGridList1.Dock = DockStyle.Fill;
			this.dSkinGridList1.DoubleItemsBackColor = Color.White;
			this.dSkinGridList1.EnabledOrder = false;
			this.dSkinGridList1.EnablePage = false;
			this.dSkinGridList1.FirstPageButton.AdaptImage = true;
			this.dSkinGridList1.FirstPageButton.BaseColor = Color.FromArgb(239, 239, 239);
			this.dSkinGridList1.FirstPageButton.ButtonBorderColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.FirstPageButton.Cursor = Cursors.Hand;
			this.dSkinGridList1.FirstPageButton.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinGridList1.FirstPageButton.HoverColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.FirstPageButton.IsPureColor = true;
			this.dSkinGridList1.FirstPageButton.Location = new Point(687, 4);
			this.dSkinGridList1.FirstPageButton.Name = "BtnFistPage";
			this.dSkinGridList1.FirstPageButton.PressColor = Color.FromArgb(179, 179, 179);
			this.dSkinGridList1.FirstPageButton.Radius = 0;
			this.dSkinGridList1.FirstPageButton.Size = new Size(44, 24);
			this.dSkinGridList1.FirstPageButton.Text = "首页";
			this.dSkinGridList1.FirstPageButton.TextAlign = ContentAlignment.MiddleCenter;
			this.dSkinGridList1.FirstPageButton.TextRenderMode = TextRenderingHint.ClearTypeGridFit;
			this.dSkinGridList1.GoPageButton.AdaptImage = true;
			this.dSkinGridList1.GoPageButton.BaseColor = Color.FromArgb(239, 239, 239);
			this.dSkinGridList1.GoPageButton.ButtonBorderColor = Color.FromArgb(30, 0, 0, 0);
			this.dSkinGridList1.GoPageButton.Cursor = Cursors.Hand;
			this.dSkinGridList1.GoPageButton.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinGridList1.GoPageButton.HoverColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.GoPageButton.IsPureColor = true;
			this.dSkinGridList1.GoPageButton.Location = new Point(290, 4);
			this.dSkinGridList1.GoPageButton.Name = "BtnGoPage";
			this.dSkinGridList1.GoPageButton.PressColor = Color.FromArgb(179, 179, 179);
			this.dSkinGridList1.GoPageButton.Radius = 0;
			this.dSkinGridList1.GoPageButton.Size = new Size(44, 24);
			this.dSkinGridList1.GoPageButton.Text = "跳转";
			this.dSkinGridList1.GoPageButton.TextAlign = ContentAlignment.MiddleCenter;
			this.dSkinGridList1.GoPageButton.TextRenderMode = TextRenderingHint.ClearTypeGridFit;
			this.dSkinGridList1.GridLineColor = Color.Silver;
			this.dSkinGridList1.HeaderFont = new Font("微软雅黑", 9f);
			this.dSkinGridList1.HScrollBar.AutoSize = false;
			this.dSkinGridList1.HScrollBar.Fillet = true;
			this.dSkinGridList1.HScrollBar.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinGridList1.HScrollBar.Location = new Point(0, 202);
			this.dSkinGridList1.HScrollBar.Maximum = 46;
			this.dSkinGridList1.HScrollBar.Name = "";
			this.dSkinGridList1.HScrollBar.Orientation = Orientation.Horizontal;
			this.dSkinGridList1.HScrollBar.ScrollBarLenght = 369;
			this.dSkinGridList1.HScrollBar.ScrollBarPartitionWidth = new Padding(5);
			this.dSkinGridList1.HScrollBar.Size = new Size(891, 12);
			this.dSkinGridList1.HScrollBar.Visible = false;
			this.dSkinGridList1.LastPageButton.AdaptImage = true;
			this.dSkinGridList1.LastPageButton.BaseColor = Color.FromArgb(239, 239, 239);
			this.dSkinGridList1.LastPageButton.ButtonBorderColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.LastPageButton.Cursor = Cursors.Hand;
			this.dSkinGridList1.LastPageButton.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinGridList1.LastPageButton.HoverColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.LastPageButton.IsPureColor = true;
			this.dSkinGridList1.LastPageButton.Location = new Point(843, 4);
			this.dSkinGridList1.LastPageButton.Name = "BtnLastPage";
			this.dSkinGridList1.LastPageButton.PressColor = Color.FromArgb(179, 179, 179);
			this.dSkinGridList1.LastPageButton.Radius = 0;
			this.dSkinGridList1.LastPageButton.Size = new Size(44, 24);
			this.dSkinGridList1.LastPageButton.Text = "末页";
			this.dSkinGridList1.LastPageButton.TextAlign = ContentAlignment.MiddleCenter;
			this.dSkinGridList1.LastPageButton.TextRenderMode = TextRenderingHint.ClearTypeGridFit;
			this.dSkinGridList1.Location = new Point(0, 0);
			this.dSkinGridList1.Name = "dSkinGridList1";
			this.dSkinGridList1.NextPageButton.AdaptImage = true;
			this.dSkinGridList1.NextPageButton.BaseColor = Color.FromArgb(239, 239, 239);
			this.dSkinGridList1.NextPageButton.ButtonBorderColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.NextPageButton.Cursor = Cursors.Hand;
			this.dSkinGridList1.NextPageButton.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinGridList1.NextPageButton.HoverColor = Color.FromArgb(219, 219, 219);
			this.dSkinGridList1.NextPageButton.IsPureColor = true;
			this.dSkinGridList1.NextPageButton.Location = new Point(789, 4);
			this.dSkinGridList1.NextPageButton.Name = "BtnNextPage";
			this.dSkinGridList1.NextPageButton.PressColor = Color.FromArgb(179, 179, 179);
			this.dSkinGridList1.NextPageButton.Radius = 0;
			this.dSkinGridList1.NextPageButton.Size = new Size(50, 24);
			this.dSkinGridList1.NextPageButton.Text = "下一页";
			this.dSkinGridList1.NextPageButton.TextAlign = ContentAlignment.MiddleCenter;
			this.dSkinGridList1.NextPageButton.TextRenderMode = TextRenderingHint.ClearTypeGridFit;
			this.dSkinGridList1.SelectedItem = null;
			this.dSkinGridList1.Size = new Size(891, 326);
			this.dSkinGridList1.TabIndex = 2;
			this.dSkinGridList1.Text = "dSkinGridList1";
			this.dSkinGridList1.VScrollBar.AutoSize = false;
			this.dSkinGridList1.VScrollBar.BitmapCache = true;
			this.dSkinGridList1.VScrollBar.Fillet = true;
			this.dSkinGridList1.VScrollBar.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dSkinGridList1.VScrollBar.LargeChange = 1000;
			this.dSkinGridList1.VScrollBar.Location = new Point(878, 1);
			this.dSkinGridList1.VScrollBar.Margin = new Padding(1);
			this.dSkinGridList1.VScrollBar.Maximum = 10000;
			this.dSkinGridList1.VScrollBar.Name = "";
			this.dSkinGridList1.VScrollBar.ScrollBarPartitionWidth = new Padding(5);
			this.dSkinGridList1.VScrollBar.ShowBorder = false;
			this.dSkinGridList1.VScrollBar.Size = new Size(12, 293);
			this.dSkinGridList1.VScrollBar.SmallChange = 500;
			this.dSkinGridList1.VScrollBar.Visible = false;
			this.dSkinGridList1.ItemClick += new EventHandler<DSkinGridListMouseEventArgs>(this.dSkinGridList1_ItemClick);
			this.dSkinGridList1.ItemDoubleClick += new EventHandler<DSkinGridListMouseEventArgs>(this.dSkinGridList1_ItemDoubleClick);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			base.Controls.Add(this.dSkinPanel2);
			base.Controls.Add(this.dSkinPanel1);
			base.Controls.Add(this.duiBaseControl1);
			base.Margin = new Padding(0, 0, 0, 10);
			base.Name = "FileContent";
			base.Size = new Size(891, 446);
			this.cboRange.InnerListBox.EndInit();
			this.dSkinListBox1.EndInit();
			this.dSkinPanel1.ResumeLayout(false);
			this.dSkinPanel1.PerformLayout();
			this.cboFileType.InnerListBox.EndInit();
			this.dSkinPanel2.ResumeLayout(false);
			this.dSkinGridList1.EndInit();
			base.ResumeLayout(false);
		}
	}
}
