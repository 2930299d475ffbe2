namespace Twinpl
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel9 = new System.Windows.Forms.Panel();
            this.explorerBrowser1 = new Microsoft.WindowsAPICodePack.Controls.WindowsForms.ExplorerBrowser();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNewFile = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.btnPrev1 = new System.Windows.Forms.Button();
            this.btnFolderOpen1 = new System.Windows.Forms.Button();
            this.btnFolderGo1 = new System.Windows.Forms.Button();
            this.btnFolderUp1 = new System.Windows.Forms.Button();
            this.tbPath1 = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnItemClose = new System.Windows.Forms.Button();
            this.btnItemDown = new System.Windows.Forms.Button();
            this.btnItemUp = new System.Windows.Forms.Button();
            this.lvFolderList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tcTargetFolders = new System.Windows.Forms.TabControl();
            this.tpAll = new System.Windows.Forms.TabPage();
            this.btnTabAdd = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.btnPrev2 = new System.Windows.Forms.Button();
            this.btnTabClose = new System.Windows.Forms.Button();
            this.btnFolderOpen2 = new System.Windows.Forms.Button();
            this.btnFolderGo2 = new System.Windows.Forms.Button();
            this.btnFolderUp2 = new System.Windows.Forms.Button();
            this.tbPath2 = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFolderList = new System.Windows.Forms.ToolStripButton();
            this.tslSpace1 = new System.Windows.Forms.ToolStripLabel();
            this.tslSpace2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tslSpace3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbMove = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCopyToLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbMoveToLeft = new System.Windows.Forms.ToolStripButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tcTargetFolders.SuspendLayout();
            this.panel12.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.panel9);
            this.splitContainer1.Panel2.Controls.Add(this.panel10);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(897, 500);
            this.splitContainer1.SplitterDistance = 426;
            this.splitContainer1.TabIndex = 3;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.explorerBrowser1);
            this.panel9.Controls.Add(this.panel3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(426, 500);
            this.panel9.TabIndex = 4;
            // 
            // explorerBrowser1
            // 
            this.explorerBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBrowser1.Location = new System.Drawing.Point(0, 61);
            this.explorerBrowser1.Name = "explorerBrowser1";
            this.explorerBrowser1.PropertyBagName = "Microsoft.WindowsAPICodePack.Controls.WindowsForms.ExplorerBrowser";
            this.explorerBrowser1.Size = new System.Drawing.Size(426, 439);
            this.explorerBrowser1.TabIndex = 0;
            this.explorerBrowser1.NavigationComplete += new System.EventHandler<Microsoft.WindowsAPICodePack.Controls.NavigationCompleteEventArgs>(this.explorerBrowser1_NavigationComplete);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnFileOpen);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.btnNewFile);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(426, 61);
            this.panel3.TabIndex = 3;
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileOpen.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFileOpen.Image = global::Twinpl.Properties.Resources.fopen2;
            this.btnFileOpen.Location = new System.Drawing.Point(33, 3);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(24, 24);
            this.btnFileOpen.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnFileOpen, "保存した作業を開く");
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            this.btnFileOpen.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFileOpen.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.Control;
            this.btnSave.Image = global::Twinpl.Properties.Resources.save;
            this.btnSave.Location = new System.Drawing.Point(63, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(24, 24);
            this.btnSave.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnSave, "今の作業を保存");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnNewFile
            // 
            this.btnNewFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewFile.ForeColor = System.Drawing.SystemColors.Control;
            this.btnNewFile.Image = global::Twinpl.Properties.Resources.newfile;
            this.btnNewFile.Location = new System.Drawing.Point(3, 3);
            this.btnNewFile.Name = "btnNewFile";
            this.btnNewFile.Size = new System.Drawing.Size(24, 24);
            this.btnNewFile.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnNewFile, "新しい作業");
            this.btnNewFile.UseVisualStyleBackColor = true;
            this.btnNewFile.Click += new System.EventHandler(this.btnNewFile_Click);
            this.btnNewFile.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnNewFile.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnNext1);
            this.panel1.Controls.Add(this.btnPrev1);
            this.panel1.Controls.Add(this.btnFolderOpen1);
            this.panel1.Controls.Add(this.btnFolderGo1);
            this.panel1.Controls.Add(this.btnFolderUp1);
            this.panel1.Controls.Add(this.tbPath1);
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(426, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnNext1
            // 
            this.btnNext1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext1.ForeColor = System.Drawing.SystemColors.Control;
            this.btnNext1.Image = global::Twinpl.Properties.Resources.right;
            this.btnNext1.Location = new System.Drawing.Point(63, 5);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(24, 24);
            this.btnNext1.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnNext1, "進む");
            this.btnNext1.UseVisualStyleBackColor = true;
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
            this.btnNext1.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnNext1.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnPrev1
            // 
            this.btnPrev1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev1.ForeColor = System.Drawing.SystemColors.Control;
            this.btnPrev1.Image = global::Twinpl.Properties.Resources.left;
            this.btnPrev1.Location = new System.Drawing.Point(3, 5);
            this.btnPrev1.Name = "btnPrev1";
            this.btnPrev1.Size = new System.Drawing.Size(24, 24);
            this.btnPrev1.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnPrev1, "戻る");
            this.btnPrev1.UseVisualStyleBackColor = true;
            this.btnPrev1.Click += new System.EventHandler(this.btnPrev1_Click);
            this.btnPrev1.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnPrev1.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnFolderOpen1
            // 
            this.btnFolderOpen1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderOpen1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderOpen1.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFolderOpen1.Image = global::Twinpl.Properties.Resources.fopen;
            this.btnFolderOpen1.Location = new System.Drawing.Point(399, 5);
            this.btnFolderOpen1.Name = "btnFolderOpen1";
            this.btnFolderOpen1.Size = new System.Drawing.Size(24, 24);
            this.btnFolderOpen1.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnFolderOpen1, "フォルダを開く");
            this.btnFolderOpen1.UseVisualStyleBackColor = true;
            this.btnFolderOpen1.Click += new System.EventHandler(this.btnFolderOpen1_Click);
            this.btnFolderOpen1.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFolderOpen1.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnFolderGo1
            // 
            this.btnFolderGo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderGo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderGo1.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFolderGo1.Image = global::Twinpl.Properties.Resources.update;
            this.btnFolderGo1.Location = new System.Drawing.Point(369, 5);
            this.btnFolderGo1.Name = "btnFolderGo1";
            this.btnFolderGo1.Size = new System.Drawing.Size(24, 24);
            this.btnFolderGo1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnFolderGo1, "ファイルパスへ移動");
            this.btnFolderGo1.UseVisualStyleBackColor = true;
            this.btnFolderGo1.Click += new System.EventHandler(this.btnFolderGo1_Click);
            this.btnFolderGo1.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFolderGo1.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnFolderUp1
            // 
            this.btnFolderUp1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderUp1.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFolderUp1.Image = global::Twinpl.Properties.Resources.up;
            this.btnFolderUp1.Location = new System.Drawing.Point(33, 5);
            this.btnFolderUp1.Name = "btnFolderUp1";
            this.btnFolderUp1.Size = new System.Drawing.Size(24, 24);
            this.btnFolderUp1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnFolderUp1, "上へ");
            this.btnFolderUp1.UseVisualStyleBackColor = true;
            this.btnFolderUp1.Click += new System.EventHandler(this.btnFolderUp1_Click);
            this.btnFolderUp1.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFolderUp1.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // tbPath1
            // 
            this.tbPath1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPath1.Location = new System.Drawing.Point(93, 5);
            this.tbPath1.Name = "tbPath1";
            this.tbPath1.Size = new System.Drawing.Size(270, 25);
            this.tbPath1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbPath1, "ファイルパス");
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.panel4);
            this.panel10.Controls.Add(this.panel2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(24, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(443, 500);
            this.panel10.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.lvFolderList);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 61);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(443, 439);
            this.panel4.TabIndex = 6;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnItemClose);
            this.panel6.Controls.Add(this.btnItemDown);
            this.panel6.Controls.Add(this.btnItemUp);
            this.panel6.Location = new System.Drawing.Point(76, 160);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(262, 33);
            this.panel6.TabIndex = 1;
            this.panel6.Visible = false;
            // 
            // btnItemClose
            // 
            this.btnItemClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnItemClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemClose.ForeColor = System.Drawing.SystemColors.Control;
            this.btnItemClose.Image = global::Twinpl.Properties.Resources.x;
            this.btnItemClose.Location = new System.Drawing.Point(235, 5);
            this.btnItemClose.Name = "btnItemClose";
            this.btnItemClose.Size = new System.Drawing.Size(24, 24);
            this.btnItemClose.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnItemClose, "選択した項目を閉じる");
            this.btnItemClose.UseVisualStyleBackColor = true;
            this.btnItemClose.Click += new System.EventHandler(this.btnItemClose_Click);
            this.btnItemClose.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnItemClose.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnItemDown
            // 
            this.btnItemDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemDown.ForeColor = System.Drawing.SystemColors.Control;
            this.btnItemDown.Image = global::Twinpl.Properties.Resources.down_item;
            this.btnItemDown.Location = new System.Drawing.Point(33, 5);
            this.btnItemDown.Name = "btnItemDown";
            this.btnItemDown.Size = new System.Drawing.Size(24, 24);
            this.btnItemDown.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnItemDown, "選択した項目を下へ移動");
            this.btnItemDown.UseVisualStyleBackColor = true;
            this.btnItemDown.Click += new System.EventHandler(this.btnItemDown_Click);
            this.btnItemDown.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnItemDown.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnItemUp
            // 
            this.btnItemUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemUp.ForeColor = System.Drawing.SystemColors.Control;
            this.btnItemUp.Image = global::Twinpl.Properties.Resources.up_item;
            this.btnItemUp.Location = new System.Drawing.Point(3, 5);
            this.btnItemUp.Name = "btnItemUp";
            this.btnItemUp.Size = new System.Drawing.Size(24, 24);
            this.btnItemUp.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnItemUp, "選択した項目を上へ移動");
            this.btnItemUp.UseVisualStyleBackColor = true;
            this.btnItemUp.Click += new System.EventHandler(this.btnItemUp_Click);
            this.btnItemUp.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnItemUp.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // lvFolderList
            // 
            this.lvFolderList.AllowDrop = true;
            this.lvFolderList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvFolderList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvFolderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFolderList.FullRowSelect = true;
            this.lvFolderList.GridLines = true;
            this.lvFolderList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFolderList.HideSelection = false;
            this.lvFolderList.Location = new System.Drawing.Point(0, 0);
            this.lvFolderList.MultiSelect = false;
            this.lvFolderList.Name = "lvFolderList";
            this.lvFolderList.Size = new System.Drawing.Size(443, 439);
            this.lvFolderList.SmallImageList = this.imageList1;
            this.lvFolderList.TabIndex = 0;
            this.lvFolderList.UseCompatibleStateImageBehavior = false;
            this.lvFolderList.View = System.Windows.Forms.View.Details;
            this.lvFolderList.Visible = false;
            this.lvFolderList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvFolderList_DragDrop);
            this.lvFolderList.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvFolderList_DragEnter);
            this.lvFolderList.DragOver += new System.Windows.Forms.DragEventHandler(this.lvFolderList_DragOver);
            this.lvFolderList.DoubleClick += new System.EventHandler(this.lvFolderList_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "フォルダ名                         ";
            this.columnHeader1.Width = 181;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "パス";
            this.columnHeader2.Width = 255;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folders.png");
            this.imageList1.Images.SetKeyName(1, "win_folder.png");
            this.imageList1.Images.SetKeyName(2, "plus.png");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnTabAdd);
            this.panel2.Controls.Add(this.panel12);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(443, 61);
            this.panel2.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tcTargetFolders);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(419, 27);
            this.panel5.TabIndex = 4;
            // 
            // tcTargetFolders
            // 
            this.tcTargetFolders.AllowDrop = true;
            this.tcTargetFolders.Controls.Add(this.tpAll);
            this.tcTargetFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTargetFolders.ImageList = this.imageList1;
            this.tcTargetFolders.ItemSize = new System.Drawing.Size(30, 23);
            this.tcTargetFolders.Location = new System.Drawing.Point(0, 0);
            this.tcTargetFolders.Name = "tcTargetFolders";
            this.tcTargetFolders.SelectedIndex = 0;
            this.tcTargetFolders.Size = new System.Drawing.Size(419, 27);
            this.tcTargetFolders.TabIndex = 0;
            this.tcTargetFolders.SelectedIndexChanged += new System.EventHandler(this.tcTargetFolders_SelectedIndexChanged);
            this.tcTargetFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.tcTargetFolders_DragDrop);
            this.tcTargetFolders.DragOver += new System.Windows.Forms.DragEventHandler(this.tcTargetFolders_DragOver);
            // 
            // tpAll
            // 
            this.tpAll.ImageIndex = 0;
            this.tpAll.Location = new System.Drawing.Point(4, 27);
            this.tpAll.Name = "tpAll";
            this.tpAll.Padding = new System.Windows.Forms.Padding(3);
            this.tpAll.Size = new System.Drawing.Size(411, 0);
            this.tpAll.TabIndex = 0;
            this.tpAll.Text = "一覧";
            this.tpAll.UseVisualStyleBackColor = true;
            // 
            // btnTabAdd
            // 
            this.btnTabAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTabAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTabAdd.ForeColor = System.Drawing.SystemColors.Control;
            this.btnTabAdd.Image = global::Twinpl.Properties.Resources.plus;
            this.btnTabAdd.Location = new System.Drawing.Point(419, 0);
            this.btnTabAdd.Name = "btnTabAdd";
            this.btnTabAdd.Size = new System.Drawing.Size(24, 27);
            this.btnTabAdd.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnTabAdd, "新しいタブを追加する");
            this.btnTabAdd.UseVisualStyleBackColor = true;
            this.btnTabAdd.Click += new System.EventHandler(this.btnTabAdd_Click);
            this.btnTabAdd.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnTabAdd.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.btnNext2);
            this.panel12.Controls.Add(this.btnPrev2);
            this.panel12.Controls.Add(this.btnTabClose);
            this.panel12.Controls.Add(this.btnFolderOpen2);
            this.panel12.Controls.Add(this.btnFolderGo2);
            this.panel12.Controls.Add(this.btnFolderUp2);
            this.panel12.Controls.Add(this.tbPath2);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(0, 27);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(443, 34);
            this.panel12.TabIndex = 2;
            // 
            // btnNext2
            // 
            this.btnNext2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext2.ForeColor = System.Drawing.SystemColors.Control;
            this.btnNext2.Image = global::Twinpl.Properties.Resources.right;
            this.btnNext2.Location = new System.Drawing.Point(63, 5);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(24, 24);
            this.btnNext2.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnNext2, "進む");
            this.btnNext2.UseVisualStyleBackColor = true;
            this.btnNext2.Click += new System.EventHandler(this.btnNext2_Click);
            this.btnNext2.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnNext2.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnPrev2
            // 
            this.btnPrev2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev2.ForeColor = System.Drawing.SystemColors.Control;
            this.btnPrev2.Image = global::Twinpl.Properties.Resources.left;
            this.btnPrev2.Location = new System.Drawing.Point(3, 5);
            this.btnPrev2.Name = "btnPrev2";
            this.btnPrev2.Size = new System.Drawing.Size(24, 24);
            this.btnPrev2.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnPrev2, "戻る");
            this.btnPrev2.UseVisualStyleBackColor = true;
            this.btnPrev2.Click += new System.EventHandler(this.btnPrev2_Click);
            this.btnPrev2.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnPrev2.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnTabClose
            // 
            this.btnTabClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTabClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTabClose.ForeColor = System.Drawing.SystemColors.Control;
            this.btnTabClose.Image = global::Twinpl.Properties.Resources.x;
            this.btnTabClose.Location = new System.Drawing.Point(416, 5);
            this.btnTabClose.Name = "btnTabClose";
            this.btnTabClose.Size = new System.Drawing.Size(24, 24);
            this.btnTabClose.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnTabClose, "タブを閉じる");
            this.btnTabClose.UseVisualStyleBackColor = true;
            this.btnTabClose.Click += new System.EventHandler(this.btnTabClose_Click);
            this.btnTabClose.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnTabClose.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnFolderOpen2
            // 
            this.btnFolderOpen2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderOpen2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderOpen2.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFolderOpen2.Image = global::Twinpl.Properties.Resources.fopen;
            this.btnFolderOpen2.Location = new System.Drawing.Point(386, 5);
            this.btnFolderOpen2.Name = "btnFolderOpen2";
            this.btnFolderOpen2.Size = new System.Drawing.Size(24, 24);
            this.btnFolderOpen2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnFolderOpen2, "フォルダを開く");
            this.btnFolderOpen2.UseVisualStyleBackColor = true;
            this.btnFolderOpen2.Click += new System.EventHandler(this.btnFolderOpen2_Click);
            this.btnFolderOpen2.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFolderOpen2.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnFolderGo2
            // 
            this.btnFolderGo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderGo2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderGo2.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFolderGo2.Image = global::Twinpl.Properties.Resources.update;
            this.btnFolderGo2.Location = new System.Drawing.Point(356, 5);
            this.btnFolderGo2.Name = "btnFolderGo2";
            this.btnFolderGo2.Size = new System.Drawing.Size(24, 24);
            this.btnFolderGo2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnFolderGo2, "ファイルパスへ移動");
            this.btnFolderGo2.UseVisualStyleBackColor = true;
            this.btnFolderGo2.Click += new System.EventHandler(this.btnFolderGo2_Click);
            this.btnFolderGo2.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFolderGo2.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnFolderUp2
            // 
            this.btnFolderUp2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderUp2.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFolderUp2.Image = global::Twinpl.Properties.Resources.up;
            this.btnFolderUp2.Location = new System.Drawing.Point(33, 5);
            this.btnFolderUp2.Name = "btnFolderUp2";
            this.btnFolderUp2.Size = new System.Drawing.Size(24, 24);
            this.btnFolderUp2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnFolderUp2, "上へ");
            this.btnFolderUp2.UseVisualStyleBackColor = true;
            this.btnFolderUp2.Click += new System.EventHandler(this.btnFolderUp2_Click);
            this.btnFolderUp2.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFolderUp2.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // tbPath2
            // 
            this.tbPath2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPath2.Location = new System.Drawing.Point(93, 5);
            this.tbPath2.Name = "tbPath2";
            this.tbPath2.Size = new System.Drawing.Size(257, 25);
            this.tbPath2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tbPath2, "ファイルパス");
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFolderList,
            this.tslSpace1,
            this.tslSpace2,
            this.toolStripLabel3,
            this.tsbCopy,
            this.tslSpace3,
            this.tsbMove,
            this.toolStripLabel1,
            this.tsbCopyToLeft,
            this.toolStripLabel2,
            this.tsbMoveToLeft});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(24, 500);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbFolderList
            // 
            this.tsbFolderList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFolderList.Image = global::Twinpl.Properties.Resources.folders;
            this.tsbFolderList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFolderList.Name = "tsbFolderList";
            this.tsbFolderList.Size = new System.Drawing.Size(21, 20);
            this.tsbFolderList.Text = "一覧";
            this.tsbFolderList.Click += new System.EventHandler(this.tsbFolderList_Click);
            // 
            // tslSpace1
            // 
            this.tslSpace1.Name = "tslSpace1";
            this.tslSpace1.Size = new System.Drawing.Size(21, 18);
            this.tslSpace1.Text = " ";
            // 
            // tslSpace2
            // 
            this.tslSpace2.Name = "tslSpace2";
            this.tslSpace2.Size = new System.Drawing.Size(21, 18);
            this.tslSpace2.Text = " ";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(21, 18);
            this.toolStripLabel3.Text = " ";
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Image = global::Twinpl.Properties.Resources.copy_to_right;
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(21, 20);
            this.tsbCopy.Text = "左から右へコピー";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tslSpace3
            // 
            this.tslSpace3.Name = "tslSpace3";
            this.tslSpace3.Size = new System.Drawing.Size(21, 18);
            this.tslSpace3.Text = " ";
            // 
            // tsbMove
            // 
            this.tsbMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMove.Image = global::Twinpl.Properties.Resources.move_to_right;
            this.tsbMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMove.Name = "tsbMove";
            this.tsbMove.Size = new System.Drawing.Size(21, 20);
            this.tsbMove.Text = "左から右へ移動";
            this.tsbMove.Click += new System.EventHandler(this.tsbMove_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(21, 18);
            this.toolStripLabel1.Text = " ";
            // 
            // tsbCopyToLeft
            // 
            this.tsbCopyToLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopyToLeft.Image = global::Twinpl.Properties.Resources.copy_to_left;
            this.tsbCopyToLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopyToLeft.Name = "tsbCopyToLeft";
            this.tsbCopyToLeft.Size = new System.Drawing.Size(21, 20);
            this.tsbCopyToLeft.Text = "右から左へコピー";
            this.tsbCopyToLeft.Click += new System.EventHandler(this.tsbCopyToLeft_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(21, 18);
            this.toolStripLabel2.Text = " ";
            // 
            // tsbMoveToLeft
            // 
            this.tsbMoveToLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMoveToLeft.Image = global::Twinpl.Properties.Resources.move_to_left;
            this.tsbMoveToLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveToLeft.Name = "tsbMoveToLeft";
            this.tsbMoveToLeft.Size = new System.Drawing.Size(21, 20);
            this.tsbMoveToLeft.Text = "右から左へ移動";
            this.tsbMoveToLeft.Click += new System.EventHandler(this.tsbMoveToLeft_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.splitContainer1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(897, 500);
            this.panel7.TabIndex = 5;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel7);
            this.panel8.Controls.Add(this.statusStrip1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(897, 523);
            this.panel8.TabIndex = 4;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 500);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(897, 23);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Image = global::Twinpl.Properties.Resources.appicon16;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(47, 18);
            this.toolStripStatusLabel1.Text = "Ver ";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = global::Twinpl.Properties.Settings.Default.MyClientSize;
            this.Controls.Add(this.panel8);
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", global::Twinpl.Properties.Settings.Default, "MyClientSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.Text = "Twinpl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tcTargetFolders.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox tbPath1;
        private System.Windows.Forms.Button btnFolderUp1;
        private System.Windows.Forms.TabControl tcTargetFolders;
        private System.Windows.Forms.TabPage tpAll;
        private System.Windows.Forms.Button btnFolderGo1;
        private Microsoft.WindowsAPICodePack.Controls.WindowsForms.ExplorerBrowser explorerBrowser1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button btnFolderGo2;
        private System.Windows.Forms.Button btnFolderUp2;
        private System.Windows.Forms.TextBox tbPath2;
        private System.Windows.Forms.Button btnFolderOpen1;
        private System.Windows.Forms.Button btnFolderOpen2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNewFile;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lvFolderList;
        private System.Windows.Forms.Button btnTabClose;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnTabAdd;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnItemUp;
        private System.Windows.Forms.Button btnItemDown;
        private System.Windows.Forms.Button btnItemClose;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Button btnPrev1;
        private System.Windows.Forms.Button btnNext1;
        private System.Windows.Forms.Button btnNext2;
        private System.Windows.Forms.Button btnPrev2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbFolderList;
        private System.Windows.Forms.ToolStripLabel tslSpace1;
        private System.Windows.Forms.ToolStripLabel tslSpace2;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripLabel tslSpace3;
        private System.Windows.Forms.ToolStripButton tsbMove;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbCopyToLeft;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsbMoveToLeft;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
