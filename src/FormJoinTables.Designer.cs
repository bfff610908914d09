namespace ValbeNor
{
    partial class FormJoinTables
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJoinTables));
            this.comboBoxLeftTable = new System.Windows.Forms.ComboBox();
            this.labelLeftTable = new System.Windows.Forms.Label();
            this.labelLeftTableOutputColumns = new System.Windows.Forms.Label();
            this.comboBoxRightTable = new System.Windows.Forms.ComboBox();
            this.labelRightTable = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelProgressBarRun = new System.Windows.Forms.Label();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonJoinType0 = new System.Windows.Forms.Button();
            this.imageListJoinTypes = new System.Windows.Forms.ImageList(this.components);
            this.buttonJoinType1 = new System.Windows.Forms.Button();
            this.buttonJoinType2 = new System.Windows.Forms.Button();
            this.buttonJoinType3 = new System.Windows.Forms.Button();
            this.buttonJoinType4 = new System.Windows.Forms.Button();
            this.buttonJoinType5 = new System.Windows.Forms.Button();
            this.buttonJoinType6 = new System.Windows.Forms.Button();
            this.treeViewLeftTableOutputColumns = new System.Windows.Forms.TreeView();
            this.imageListOutputColumns = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripLeftDataTypes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLeftSetAsKeyColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLeftGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLeftText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLeftNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLeftDate = new System.Windows.Forms.ToolStripMenuItem();
            this.labelRightTableOutputColumns = new System.Windows.Forms.Label();
            this.treeViewRightTableOutputColumns = new System.Windows.Forms.TreeView();
            this.pictureBoxLeftTable = new System.Windows.Forms.PictureBox();
            this.pictureBoxRightTable = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeftTableOutputColumns = new System.Windows.Forms.PictureBox();
            this.pictureBoxRightTableOutputColumns = new System.Windows.Forms.PictureBox();
            this.linkLabelJoinType = new System.Windows.Forms.LinkLabel();
            this.labelLeftTableNrOfRows = new System.Windows.Forms.Label();
            this.labelRightTableNrOfRows = new System.Windows.Forms.Label();
            this.backgroundWorkerRun = new System.ComponentModel.BackgroundWorker();
            this.progressBarRun = new System.Windows.Forms.ProgressBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripRightDataTypes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemRightSetAsKeyColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRightGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRightText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRightNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRightDate = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.contextMenuStripLeftDataTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftTableOutputColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTableOutputColumns)).BeginInit();
            this.contextMenuStripRightDataTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxLeftTable
            // 
            this.comboBoxLeftTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeftTable.FormattingEnabled = true;
            this.comboBoxLeftTable.Location = new System.Drawing.Point(50, 67);
            this.comboBoxLeftTable.Name = "comboBoxLeftTable";
            this.comboBoxLeftTable.Size = new System.Drawing.Size(205, 21);
            this.comboBoxLeftTable.TabIndex = 1;
            this.comboBoxLeftTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxLeftTable_SelectedIndexChanged);
            this.comboBoxLeftTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxLeftTable_MouseClick);
            this.comboBoxLeftTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxLeftTable_MouseDown);
            // 
            // labelLeftTable
            // 
            this.labelLeftTable.AutoSize = true;
            this.labelLeftTable.Location = new System.Drawing.Point(69, 50);
            this.labelLeftTable.Name = "labelLeftTable";
            this.labelLeftTable.Size = new System.Drawing.Size(54, 13);
            this.labelLeftTable.TabIndex = 2;
            this.labelLeftTable.Text = "Left table:";
            // 
            // labelLeftTableOutputColumns
            // 
            this.labelLeftTableOutputColumns.AutoSize = true;
            this.labelLeftTableOutputColumns.Location = new System.Drawing.Point(69, 116);
            this.labelLeftTableOutputColumns.Name = "labelLeftTableOutputColumns";
            this.labelLeftTableOutputColumns.Size = new System.Drawing.Size(129, 13);
            this.labelLeftTableOutputColumns.TabIndex = 2;
            this.labelLeftTableOutputColumns.Text = "Left table output columns:";
            // 
            // comboBoxRightTable
            // 
            this.comboBoxRightTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRightTable.FormattingEnabled = true;
            this.comboBoxRightTable.Location = new System.Drawing.Point(301, 67);
            this.comboBoxRightTable.Name = "comboBoxRightTable";
            this.comboBoxRightTable.Size = new System.Drawing.Size(205, 21);
            this.comboBoxRightTable.TabIndex = 1;
            this.comboBoxRightTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxRightTable_SelectedIndexChanged);
            this.comboBoxRightTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxRightTable_MouseClick);
            this.comboBoxRightTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxRightTable_MouseDown);
            // 
            // labelRightTable
            // 
            this.labelRightTable.AutoSize = true;
            this.labelRightTable.Location = new System.Drawing.Point(320, 50);
            this.labelRightTable.Name = "labelRightTable";
            this.labelRightTable.Size = new System.Drawing.Size(61, 13);
            this.labelRightTable.TabIndex = 2;
            this.labelRightTable.Text = "Right table:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.labelProgressBarRun);
            this.panel1.Controls.Add(this.buttonRun);
            this.panel1.Location = new System.Drawing.Point(0, 437);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(559, 89);
            this.panel1.TabIndex = 4;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(431, 33);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelProgressBarRun
            // 
            this.labelProgressBarRun.AutoSize = true;
            this.labelProgressBarRun.ForeColor = System.Drawing.Color.White;
            this.labelProgressBarRun.Location = new System.Drawing.Point(50, 3);
            this.labelProgressBarRun.Name = "labelProgressBarRun";
            this.labelProgressBarRun.Size = new System.Drawing.Size(0, 13);
            this.labelProgressBarRun.TabIndex = 2;
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(50, 33);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(100, 23);
            this.buttonRun.TabIndex = 0;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // buttonJoinType0
            // 
            this.buttonJoinType0.BackColor = System.Drawing.SystemColors.Control;
            this.buttonJoinType0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonJoinType0.ImageIndex = 0;
            this.buttonJoinType0.ImageList = this.imageListJoinTypes;
            this.buttonJoinType0.Location = new System.Drawing.Point(50, 346);
            this.buttonJoinType0.Name = "buttonJoinType0";
            this.buttonJoinType0.Size = new System.Drawing.Size(60, 60);
            this.buttonJoinType0.TabIndex = 6;
            this.buttonJoinType0.UseVisualStyleBackColor = false;
            this.buttonJoinType0.Click += new System.EventHandler(this.buttonJoinType0_Click);
            // 
            // imageListJoinTypes
            // 
            this.imageListJoinTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListJoinTypes.ImageStream")));
            this.imageListJoinTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListJoinTypes.Images.SetKeyName(0, "join_type_0.png");
            this.imageListJoinTypes.Images.SetKeyName(1, "join_type_1.png");
            this.imageListJoinTypes.Images.SetKeyName(2, "join_type_2.png");
            this.imageListJoinTypes.Images.SetKeyName(3, "join_type_3.png");
            this.imageListJoinTypes.Images.SetKeyName(4, "join_type_4.png");
            this.imageListJoinTypes.Images.SetKeyName(5, "join_type_5.png");
            this.imageListJoinTypes.Images.SetKeyName(6, "join_type_6.png");
            // 
            // buttonJoinType1
            // 
            this.buttonJoinType1.BackColor = System.Drawing.SystemColors.Control;
            this.buttonJoinType1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonJoinType1.ImageIndex = 1;
            this.buttonJoinType1.ImageList = this.imageListJoinTypes;
            this.buttonJoinType1.Location = new System.Drawing.Point(116, 346);
            this.buttonJoinType1.Name = "buttonJoinType1";
            this.buttonJoinType1.Size = new System.Drawing.Size(60, 60);
            this.buttonJoinType1.TabIndex = 6;
            this.buttonJoinType1.UseVisualStyleBackColor = false;
            this.buttonJoinType1.Click += new System.EventHandler(this.buttonJoinType1_Click);
            // 
            // buttonJoinType2
            // 
            this.buttonJoinType2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonJoinType2.ImageIndex = 2;
            this.buttonJoinType2.ImageList = this.imageListJoinTypes;
            this.buttonJoinType2.Location = new System.Drawing.Point(182, 346);
            this.buttonJoinType2.Name = "buttonJoinType2";
            this.buttonJoinType2.Size = new System.Drawing.Size(60, 60);
            this.buttonJoinType2.TabIndex = 6;
            this.buttonJoinType2.UseVisualStyleBackColor = true;
            this.buttonJoinType2.Click += new System.EventHandler(this.buttonJoinType2_Click);
            // 
            // buttonJoinType3
            // 
            this.buttonJoinType3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonJoinType3.ImageIndex = 3;
            this.buttonJoinType3.ImageList = this.imageListJoinTypes;
            this.buttonJoinType3.Location = new System.Drawing.Point(248, 346);
            this.buttonJoinType3.Name = "buttonJoinType3";
            this.buttonJoinType3.Size = new System.Drawing.Size(60, 60);
            this.buttonJoinType3.TabIndex = 6;
            this.buttonJoinType3.UseVisualStyleBackColor = true;
            this.buttonJoinType3.Click += new System.EventHandler(this.buttonJoinType3_Click);
            // 
            // buttonJoinType4
            // 
            this.buttonJoinType4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonJoinType4.ImageIndex = 4;
            this.buttonJoinType4.ImageList = this.imageListJoinTypes;
            this.buttonJoinType4.Location = new System.Drawing.Point(314, 346);
            this.buttonJoinType4.Name = "buttonJoinType4";
            this.buttonJoinType4.Size = new System.Drawing.Size(60, 60);
            this.buttonJoinType4.TabIndex = 6;
            this.buttonJoinType4.UseVisualStyleBackColor = true;
            this.buttonJoinType4.Click += new System.EventHandler(this.buttonJoinType4_Click);
            // 
            // buttonJoinType5
            // 
            this.buttonJoinType5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonJoinType5.ImageIndex = 5;
            this.buttonJoinType5.ImageList = this.imageListJoinTypes;
            this.buttonJoinType5.Location = new System.Drawing.Point(380, 346);
            this.buttonJoinType5.Name = "buttonJoinType5";
            this.buttonJoinType5.Size = new System.Drawing.Size(60, 60);
            this.buttonJoinType5.TabIndex = 6;
            this.buttonJoinType5.UseVisualStyleBackColor = true;
            this.buttonJoinType5.Click += new System.EventHandler(this.buttonJoinType5_Click);
            // 
            // buttonJoinType6
            // 
            this.buttonJoinType6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonJoinType6.ImageIndex = 6;
            this.buttonJoinType6.ImageList = this.imageListJoinTypes;
            this.buttonJoinType6.Location = new System.Drawing.Point(446, 346);
            this.buttonJoinType6.Name = "buttonJoinType6";
            this.buttonJoinType6.Size = new System.Drawing.Size(60, 60);
            this.buttonJoinType6.TabIndex = 6;
            this.buttonJoinType6.UseVisualStyleBackColor = true;
            this.buttonJoinType6.Click += new System.EventHandler(this.buttonJoinType6_Click);
            // 
            // treeViewLeftTableOutputColumns
            // 
            this.treeViewLeftTableOutputColumns.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeViewLeftTableOutputColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewLeftTableOutputColumns.CheckBoxes = true;
            this.treeViewLeftTableOutputColumns.FullRowSelect = true;
            this.treeViewLeftTableOutputColumns.ImageIndex = 0;
            this.treeViewLeftTableOutputColumns.ImageList = this.imageListOutputColumns;
            this.treeViewLeftTableOutputColumns.ItemHeight = 16;
            this.treeViewLeftTableOutputColumns.Location = new System.Drawing.Point(50, 132);
            this.treeViewLeftTableOutputColumns.Name = "treeViewLeftTableOutputColumns";
            this.treeViewLeftTableOutputColumns.SelectedImageIndex = 0;
            this.treeViewLeftTableOutputColumns.ShowLines = false;
            this.treeViewLeftTableOutputColumns.ShowNodeToolTips = true;
            this.treeViewLeftTableOutputColumns.ShowPlusMinus = false;
            this.treeViewLeftTableOutputColumns.ShowRootLines = false;
            this.treeViewLeftTableOutputColumns.Size = new System.Drawing.Size(205, 170);
            this.treeViewLeftTableOutputColumns.TabIndex = 7;
            this.toolTip.SetToolTip(this.treeViewLeftTableOutputColumns, "Right click on a node to set it as key column.");
            this.treeViewLeftTableOutputColumns.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewLeftTableOutputColumns_BeforeCheck);
            this.treeViewLeftTableOutputColumns.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewLeftTableOutputColumns_BeforeSelect);
            this.treeViewLeftTableOutputColumns.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewLeftTableOutputColumns_NodeMouseClick);
            // 
            // imageListOutputColumns
            // 
            this.imageListOutputColumns.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOutputColumns.ImageStream")));
            this.imageListOutputColumns.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOutputColumns.Images.SetKeyName(0, "general.png");
            this.imageListOutputColumns.Images.SetKeyName(1, "key_general.png");
            this.imageListOutputColumns.Images.SetKeyName(2, "text.png");
            this.imageListOutputColumns.Images.SetKeyName(3, "key_text.png");
            this.imageListOutputColumns.Images.SetKeyName(4, "number.png");
            this.imageListOutputColumns.Images.SetKeyName(5, "key_number.png");
            this.imageListOutputColumns.Images.SetKeyName(6, "date.png");
            this.imageListOutputColumns.Images.SetKeyName(7, "key_date.png");
            this.imageListOutputColumns.Images.SetKeyName(8, "logical.png");
            this.imageListOutputColumns.Images.SetKeyName(9, "key_logical.png");
            // 
            // contextMenuStripLeftDataTypes
            // 
            this.contextMenuStripLeftDataTypes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLeftSetAsKeyColumn,
            this.toolStripSeparator1,
            this.toolStripMenuItemLeftGeneral,
            this.toolStripMenuItemLeftText,
            this.toolStripMenuItemLeftNumber,
            this.toolStripMenuItemLeftDate});
            this.contextMenuStripLeftDataTypes.Name = "contextMenuStripDataType";
            this.contextMenuStripLeftDataTypes.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStripLeftDataTypes.Size = new System.Drawing.Size(170, 120);
            // 
            // toolStripMenuItemLeftSetAsKeyColumn
            // 
            this.toolStripMenuItemLeftSetAsKeyColumn.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItemLeftSetAsKeyColumn.Image = global::ValbeNor.Properties.Resources.menu_key;
            this.toolStripMenuItemLeftSetAsKeyColumn.Name = "toolStripMenuItemLeftSetAsKeyColumn";
            this.toolStripMenuItemLeftSetAsKeyColumn.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemLeftSetAsKeyColumn.Text = "Set as key column";
            this.toolStripMenuItemLeftSetAsKeyColumn.Click += new System.EventHandler(this.toolStripMenuItemLeftSetAsKeyColumn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // toolStripMenuItemLeftGeneral
            // 
            this.toolStripMenuItemLeftGeneral.Image = global::ValbeNor.Properties.Resources.menu_general;
            this.toolStripMenuItemLeftGeneral.Name = "toolStripMenuItemLeftGeneral";
            this.toolStripMenuItemLeftGeneral.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemLeftGeneral.Text = "General";
            this.toolStripMenuItemLeftGeneral.Click += new System.EventHandler(this.toolStripMenuItemLeftGeneral_Click);
            // 
            // toolStripMenuItemLeftText
            // 
            this.toolStripMenuItemLeftText.Image = global::ValbeNor.Properties.Resources.menu_text;
            this.toolStripMenuItemLeftText.Name = "toolStripMenuItemLeftText";
            this.toolStripMenuItemLeftText.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemLeftText.Text = "Text";
            this.toolStripMenuItemLeftText.Click += new System.EventHandler(this.toolStripMenuItemLeftText_Click);
            // 
            // toolStripMenuItemLeftNumber
            // 
            this.toolStripMenuItemLeftNumber.Image = global::ValbeNor.Properties.Resources.menu_number;
            this.toolStripMenuItemLeftNumber.Name = "toolStripMenuItemLeftNumber";
            this.toolStripMenuItemLeftNumber.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemLeftNumber.Text = "Number";
            this.toolStripMenuItemLeftNumber.Click += new System.EventHandler(this.toolStripMenuItemLeftNumber_Click);
            // 
            // toolStripMenuItemLeftDate
            // 
            this.toolStripMenuItemLeftDate.Image = global::ValbeNor.Properties.Resources.menu_date;
            this.toolStripMenuItemLeftDate.Name = "toolStripMenuItemLeftDate";
            this.toolStripMenuItemLeftDate.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemLeftDate.Text = "Date";
            this.toolStripMenuItemLeftDate.Click += new System.EventHandler(this.toolStripMenuItemLeftDate_Click);
            // 
            // labelRightTableOutputColumns
            // 
            this.labelRightTableOutputColumns.AutoSize = true;
            this.labelRightTableOutputColumns.Location = new System.Drawing.Point(320, 116);
            this.labelRightTableOutputColumns.Name = "labelRightTableOutputColumns";
            this.labelRightTableOutputColumns.Size = new System.Drawing.Size(136, 13);
            this.labelRightTableOutputColumns.TabIndex = 2;
            this.labelRightTableOutputColumns.Text = "Right table output columns:";
            // 
            // treeViewRightTableOutputColumns
            // 
            this.treeViewRightTableOutputColumns.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeViewRightTableOutputColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewRightTableOutputColumns.CheckBoxes = true;
            this.treeViewRightTableOutputColumns.FullRowSelect = true;
            this.treeViewRightTableOutputColumns.ImageIndex = 0;
            this.treeViewRightTableOutputColumns.ImageList = this.imageListOutputColumns;
            this.treeViewRightTableOutputColumns.Location = new System.Drawing.Point(301, 132);
            this.treeViewRightTableOutputColumns.Name = "treeViewRightTableOutputColumns";
            this.treeViewRightTableOutputColumns.SelectedImageIndex = 0;
            this.treeViewRightTableOutputColumns.ShowLines = false;
            this.treeViewRightTableOutputColumns.ShowNodeToolTips = true;
            this.treeViewRightTableOutputColumns.ShowPlusMinus = false;
            this.treeViewRightTableOutputColumns.ShowRootLines = false;
            this.treeViewRightTableOutputColumns.Size = new System.Drawing.Size(205, 170);
            this.treeViewRightTableOutputColumns.TabIndex = 7;
            this.toolTip.SetToolTip(this.treeViewRightTableOutputColumns, "Right click on a node to set it as key column.");
            this.treeViewRightTableOutputColumns.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewRightTableOutputColumns_BeforeCheck);
            this.treeViewRightTableOutputColumns.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewRightTableOutputColumns_BeforeSelect);
            this.treeViewRightTableOutputColumns.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRightTableOutputColumns_NodeMouseClick);
            // 
            // pictureBoxLeftTable
            // 
            this.pictureBoxLeftTable.Image = global::ValbeNor.Properties.Resources.table_16xLG;
            this.pictureBoxLeftTable.Location = new System.Drawing.Point(50, 49);
            this.pictureBoxLeftTable.Name = "pictureBoxLeftTable";
            this.pictureBoxLeftTable.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxLeftTable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLeftTable.TabIndex = 9;
            this.pictureBoxLeftTable.TabStop = false;
            // 
            // pictureBoxRightTable
            // 
            this.pictureBoxRightTable.Image = global::ValbeNor.Properties.Resources.table_16xLG;
            this.pictureBoxRightTable.Location = new System.Drawing.Point(301, 49);
            this.pictureBoxRightTable.Name = "pictureBoxRightTable";
            this.pictureBoxRightTable.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxRightTable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxRightTable.TabIndex = 9;
            this.pictureBoxRightTable.TabStop = false;
            // 
            // pictureBoxLeftTableOutputColumns
            // 
            this.pictureBoxLeftTableOutputColumns.Image = global::ValbeNor.Properties.Resources.columns_16xLG;
            this.pictureBoxLeftTableOutputColumns.Location = new System.Drawing.Point(50, 114);
            this.pictureBoxLeftTableOutputColumns.Name = "pictureBoxLeftTableOutputColumns";
            this.pictureBoxLeftTableOutputColumns.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxLeftTableOutputColumns.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLeftTableOutputColumns.TabIndex = 10;
            this.pictureBoxLeftTableOutputColumns.TabStop = false;
            // 
            // pictureBoxRightTableOutputColumns
            // 
            this.pictureBoxRightTableOutputColumns.Image = global::ValbeNor.Properties.Resources.columns_16xLG;
            this.pictureBoxRightTableOutputColumns.Location = new System.Drawing.Point(301, 114);
            this.pictureBoxRightTableOutputColumns.Name = "pictureBoxRightTableOutputColumns";
            this.pictureBoxRightTableOutputColumns.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxRightTableOutputColumns.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxRightTableOutputColumns.TabIndex = 10;
            this.pictureBoxRightTableOutputColumns.TabStop = false;
            // 
            // linkLabelJoinType
            // 
            this.linkLabelJoinType.AutoSize = true;
            this.linkLabelJoinType.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelJoinType.Location = new System.Drawing.Point(50, 330);
            this.linkLabelJoinType.Name = "linkLabelJoinType";
            this.linkLabelJoinType.Size = new System.Drawing.Size(52, 13);
            this.linkLabelJoinType.TabIndex = 12;
            this.linkLabelJoinType.TabStop = true;
            this.linkLabelJoinType.Text = "Join type:";
            this.linkLabelJoinType.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelJoinType_LinkClicked);
            // 
            // labelLeftTableNrOfRows
            // 
            this.labelLeftTableNrOfRows.AutoSize = true;
            this.labelLeftTableNrOfRows.Location = new System.Drawing.Point(129, 50);
            this.labelLeftTableNrOfRows.Name = "labelLeftTableNrOfRows";
            this.labelLeftTableNrOfRows.Size = new System.Drawing.Size(0, 13);
            this.labelLeftTableNrOfRows.TabIndex = 13;
            // 
            // labelRightTableNrOfRows
            // 
            this.labelRightTableNrOfRows.AutoSize = true;
            this.labelRightTableNrOfRows.Location = new System.Drawing.Point(387, 50);
            this.labelRightTableNrOfRows.Name = "labelRightTableNrOfRows";
            this.labelRightTableNrOfRows.Size = new System.Drawing.Size(0, 13);
            this.labelRightTableNrOfRows.TabIndex = 14;
            // 
            // backgroundWorkerRun
            // 
            this.backgroundWorkerRun.WorkerReportsProgress = true;
            this.backgroundWorkerRun.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRun_DoWork);
            this.backgroundWorkerRun.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerRun_ProgressChanged);
            this.backgroundWorkerRun.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRun_RunWorkerCompleted);
            // 
            // progressBarRun
            // 
            this.progressBarRun.Location = new System.Drawing.Point(0, 435);
            this.progressBarRun.Name = "progressBarRun";
            this.progressBarRun.Size = new System.Drawing.Size(559, 2);
            this.progressBarRun.TabIndex = 15;
            // 
            // contextMenuStripRightDataTypes
            // 
            this.contextMenuStripRightDataTypes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRightSetAsKeyColumn,
            this.toolStripSeparator2,
            this.toolStripMenuItemRightGeneral,
            this.toolStripMenuItemRightText,
            this.toolStripMenuItemRightNumber,
            this.toolStripMenuItemRightDate});
            this.contextMenuStripRightDataTypes.Name = "contextMenuStripDataType";
            this.contextMenuStripRightDataTypes.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStripRightDataTypes.Size = new System.Drawing.Size(170, 120);
            // 
            // toolStripMenuItemRightSetAsKeyColumn
            // 
            this.toolStripMenuItemRightSetAsKeyColumn.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItemRightSetAsKeyColumn.Image = global::ValbeNor.Properties.Resources.menu_key;
            this.toolStripMenuItemRightSetAsKeyColumn.Name = "toolStripMenuItemRightSetAsKeyColumn";
            this.toolStripMenuItemRightSetAsKeyColumn.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemRightSetAsKeyColumn.Text = "Set as key column";
            this.toolStripMenuItemRightSetAsKeyColumn.Click += new System.EventHandler(this.toolStripMenuItemRightSetAsKeyColumn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // toolStripMenuItemRightGeneral
            // 
            this.toolStripMenuItemRightGeneral.Image = global::ValbeNor.Properties.Resources.menu_general;
            this.toolStripMenuItemRightGeneral.Name = "toolStripMenuItemRightGeneral";
            this.toolStripMenuItemRightGeneral.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemRightGeneral.Text = "General";
            this.toolStripMenuItemRightGeneral.Click += new System.EventHandler(this.toolStripMenuItemRightGeneral_Click);
            // 
            // toolStripMenuItemRightText
            // 
            this.toolStripMenuItemRightText.Image = global::ValbeNor.Properties.Resources.menu_text;
            this.toolStripMenuItemRightText.Name = "toolStripMenuItemRightText";
            this.toolStripMenuItemRightText.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemRightText.Text = "Text";
            this.toolStripMenuItemRightText.Click += new System.EventHandler(this.toolStripMenuItemRightText_Click);
            // 
            // toolStripMenuItemRightNumber
            // 
            this.toolStripMenuItemRightNumber.Image = global::ValbeNor.Properties.Resources.menu_number;
            this.toolStripMenuItemRightNumber.Name = "toolStripMenuItemRightNumber";
            this.toolStripMenuItemRightNumber.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemRightNumber.Text = "Number";
            this.toolStripMenuItemRightNumber.Click += new System.EventHandler(this.toolStripMenuItemRightNumber_Click);
            // 
            // toolStripMenuItemRightDate
            // 
            this.toolStripMenuItemRightDate.Image = global::ValbeNor.Properties.Resources.menu_date;
            this.toolStripMenuItemRightDate.Name = "toolStripMenuItemRightDate";
            this.toolStripMenuItemRightDate.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemRightDate.Text = "Date";
            this.toolStripMenuItemRightDate.Click += new System.EventHandler(this.toolStripMenuItemRightDate_Click);
            // 
            // FormJoinTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 526);
            this.Controls.Add(this.progressBarRun);
            this.Controls.Add(this.labelRightTableNrOfRows);
            this.Controls.Add(this.labelLeftTableNrOfRows);
            this.Controls.Add(this.linkLabelJoinType);
            this.Controls.Add(this.pictureBoxRightTableOutputColumns);
            this.Controls.Add(this.pictureBoxLeftTableOutputColumns);
            this.Controls.Add(this.pictureBoxRightTable);
            this.Controls.Add(this.pictureBoxLeftTable);
            this.Controls.Add(this.treeViewRightTableOutputColumns);
            this.Controls.Add(this.treeViewLeftTableOutputColumns);
            this.Controls.Add(this.buttonJoinType6);
            this.Controls.Add(this.buttonJoinType5);
            this.Controls.Add(this.buttonJoinType4);
            this.Controls.Add(this.buttonJoinType3);
            this.Controls.Add(this.buttonJoinType2);
            this.Controls.Add(this.buttonJoinType1);
            this.Controls.Add(this.buttonJoinType0);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelRightTableOutputColumns);
            this.Controls.Add(this.labelLeftTableOutputColumns);
            this.Controls.Add(this.labelLeftTable);
            this.Controls.Add(this.comboBoxLeftTable);
            this.Controls.Add(this.labelRightTable);
            this.Controls.Add(this.comboBoxRightTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormJoinTables";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Join tables v.1.0.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormJoinTables_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormJoinTables_FormClosed);
            this.Load += new System.EventHandler(this.FormJoinTables_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStripLeftDataTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftTableOutputColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTableOutputColumns)).EndInit();
            this.contextMenuStripRightDataTypes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
