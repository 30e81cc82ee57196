namespace DataConverter
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.fileDataGV = new System.Windows.Forms.DataGridView();
            this.Filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addButton = new System.Windows.Forms.Button();
            this.convertButton = new System.Windows.Forms.Button();
            this.delButton = new System.Windows.Forms.Button();
            this.sepByDataCB = new System.Windows.Forms.RadioButton();
            this.sepByLineCB = new System.Windows.Forms.RadioButton();
            this.changeDateFormatCB = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.csvTab = new System.Windows.Forms.TabPage();
            this.FilterAD3CB = new System.Windows.Forms.CheckBox();
            this.FilterAD2CB = new System.Windows.Forms.CheckBox();
            this.FilterAD1CB = new System.Windows.Forms.CheckBox();
            this.FilterAD0CB = new System.Windows.Forms.CheckBox();
            this.FilterCB = new System.Windows.Forms.CheckBox();
            this.calcEulerCB = new System.Windows.Forms.CheckBox();
            this.aveLabel = new System.Windows.Forms.Label();
            this.aveCB = new System.Windows.Forms.CheckBox();
            this.aveCntME = new System.Windows.Forms.TextBox();
            this.calcAngleCB = new System.Windows.Forms.CheckBox();
            this.sepLineGB = new System.Windows.Forms.GroupBox();
            this.sepLineME = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.sepLineCB3 = new System.Windows.Forms.RadioButton();
            this.sepLineCB2 = new System.Windows.Forms.RadioButton();
            this.sepLineCB1 = new System.Windows.Forms.RadioButton();
            this.syncplayTab = new System.Windows.Forms.TabPage();
            this.SFilterAD3CB = new System.Windows.Forms.CheckBox();
            this.SFilterAD2CB = new System.Windows.Forms.CheckBox();
            this.SFilterAD1CB = new System.Windows.Forms.CheckBox();
            this.SFilterAD0CB = new System.Windows.Forms.CheckBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.savePathTB = new System.Windows.Forms.TextBox();
            this.refButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.saveDifDirRB = new System.Windows.Forms.RadioButton();
            this.saveSameDirRB = new System.Windows.Forms.RadioButton();
            this.progressLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.srt2spaLabelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SFilterCB = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.fileDataGV)).BeginInit();
            this.tabControl.SuspendLayout();
            this.csvTab.SuspendLayout();
            this.sepLineGB.SuspendLayout();
            this.syncplayTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileDataGV
            // 
            this.fileDataGV.AllowDrop = true;
            this.fileDataGV.AllowUserToAddRows = false;
            this.fileDataGV.AllowUserToDeleteRows = false;
            this.fileDataGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.fileDataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fileDataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Filename});
            this.fileDataGV.Location = new System.Drawing.Point(12, 27);
            this.fileDataGV.MultiSelect = false;
            this.fileDataGV.Name = "fileDataGV";
            this.fileDataGV.ReadOnly = true;
            this.fileDataGV.RowHeadersVisible = false;
            this.fileDataGV.RowTemplate.Height = 21;
            this.fileDataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fileDataGV.Size = new System.Drawing.Size(489, 190);
            this.fileDataGV.TabIndex = 0;
            this.fileDataGV.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileDataGV_DragDrop);
            this.fileDataGV.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileDataGV_DragEnter);
            // 
            // Filename
            // 
            this.Filename.FillWeight = 149.2386F;
            this.Filename.HeaderText = "ファイル名";
            this.Filename.Name = "Filename";
            this.Filename.ReadOnly = true;
            this.Filename.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(507, 27);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 30);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "追加";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // convertButton
            // 
            this.convertButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.convertButton.Location = new System.Drawing.Point(442, 490);
            this.convertButton.Name = "convertButton";
            this.convertButton.Size = new System.Drawing.Size(140, 53);
            this.convertButton.TabIndex = 2;
            this.convertButton.Text = "変換開始";
            this.convertButton.UseVisualStyleBackColor = true;
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // delButton
            // 
            this.delButton.Location = new System.Drawing.Point(507, 151);
            this.delButton.Name = "delButton";
            this.delButton.Size = new System.Drawing.Size(75, 30);
            this.delButton.TabIndex = 3;
            this.delButton.Text = "削除";
            this.delButton.UseVisualStyleBackColor = true;
            this.delButton.Click += new System.EventHandler(this.delButton_Click);
            // 
            // sepByDataCB
            // 
            this.sepByDataCB.AutoSize = true;
            this.sepByDataCB.Checked = true;
            this.sepByDataCB.Location = new System.Drawing.Point(17, 136);
            this.sepByDataCB.Name = "sepByDataCB";
            this.sepByDataCB.Size = new System.Drawing.Size(109, 16);
            this.sepByDataCB.TabIndex = 0;
            this.sepByDataCB.TabStop = true;
            this.sepByDataCB.Text = "データ種別で分割";
            this.sepByDataCB.UseVisualStyleBackColor = true;
            // 
            // sepByLineCB
            // 
            this.sepByLineCB.AutoSize = true;
            this.sepByLineCB.Location = new System.Drawing.Point(17, 158);
            this.sepByLineCB.Name = "sepByLineCB";
            this.sepByLineCB.Size = new System.Drawing.Size(81, 16);
            this.sepByLineCB.TabIndex = 1;
            this.sepByLineCB.Text = "行数で分割";
            this.sepByLineCB.UseVisualStyleBackColor = true;
            this.sepByLineCB.CheckedChanged += new System.EventHandler(this.sepByLineCB_CheckedChanged);
            // 
            // changeDateFormatCB
            // 
            this.changeDateFormatCB.AutoSize = true;
            this.changeDateFormatCB.Location = new System.Drawing.Point(17, 7);
            this.changeDateFormatCB.Name = "changeDateFormatCB";
            this.changeDateFormatCB.Size = new System.Drawing.Size(191, 16);
            this.changeDateFormatCB.TabIndex = 3;
            this.changeDateFormatCB.Text = "時刻を hh:mm:ss.SSS 形式に変換";
            this.changeDateFormatCB.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.csvTab);
            this.tabControl.Controls.Add(this.syncplayTab);
            this.tabControl.Location = new System.Drawing.Point(12, 251);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(235, 303);
            this.tabControl.TabIndex = 7;
            // 
            // csvTab
            // 
            this.csvTab.BackColor = System.Drawing.Color.White;
            this.csvTab.Controls.Add(this.FilterAD3CB);
            this.csvTab.Controls.Add(this.FilterAD2CB);
            this.csvTab.Controls.Add(this.FilterAD1CB);
            this.csvTab.Controls.Add(this.FilterAD0CB);
            this.csvTab.Controls.Add(this.FilterCB);
            this.csvTab.Controls.Add(this.calcEulerCB);
            this.csvTab.Controls.Add(this.aveLabel);
            this.csvTab.Controls.Add(this.aveCB);
            this.csvTab.Controls.Add(this.aveCntME);
            this.csvTab.Controls.Add(this.calcAngleCB);
            this.csvTab.Controls.Add(this.sepLineGB);
            this.csvTab.Controls.Add(this.sepByLineCB);
            this.csvTab.Controls.Add(this.sepByDataCB);
            this.csvTab.Controls.Add(this.changeDateFormatCB);
            this.csvTab.Location = new System.Drawing.Point(4, 22);
            this.csvTab.Name = "csvTab";
            this.csvTab.Padding = new System.Windows.Forms.Padding(3);
            this.csvTab.Size = new System.Drawing.Size(227, 277);
            this.csvTab.TabIndex = 0;
            this.csvTab.Text = "CSV形式で出力";
            // 
            // FilterAD3CB
            // 
            this.FilterAD3CB.AutoSize = true;
            this.FilterAD3CB.Enabled = false;
            this.FilterAD3CB.Location = new System.Drawing.Point(173, 114);
            this.FilterAD3CB.Name = "FilterAD3CB";
            this.FilterAD3CB.Size = new System.Drawing.Size(46, 16);
            this.FilterAD3CB.TabIndex = 23;
            this.FilterAD3CB.Text = "AD3";
            this.FilterAD3CB.UseVisualStyleBackColor = true;
            // 
            // FilterAD2CB
            // 
            this.FilterAD2CB.AutoSize = true;
            this.FilterAD2CB.Enabled = false;
            this.FilterAD2CB.Location = new System.Drawing.Point(124, 114);
            this.FilterAD2CB.Name = "FilterAD2CB";
            this.FilterAD2CB.Size = new System.Drawing.Size(46, 16);
            this.FilterAD2CB.TabIndex = 22;
            this.FilterAD2CB.Text = "AD2";
            this.FilterAD2CB.UseVisualStyleBackColor = true;
            // 
            // FilterAD1CB
            // 
            this.FilterAD1CB.AutoSize = true;
            this.FilterAD1CB.Enabled = false;
            this.FilterAD1CB.Location = new System.Drawing.Point(80, 114);
            this.FilterAD1CB.Name = "FilterAD1CB";
            this.FilterAD1CB.Size = new System.Drawing.Size(46, 16);
            this.FilterAD1CB.TabIndex = 21;
            this.FilterAD1CB.Text = "AD1";
            this.FilterAD1CB.UseVisualStyleBackColor = true;
            // 
            // FilterAD0CB
            // 
            this.FilterAD0CB.AutoSize = true;
            this.FilterAD0CB.Enabled = false;
            this.FilterAD0CB.Location = new System.Drawing.Point(34, 114);
            this.FilterAD0CB.Name = "FilterAD0CB";
            this.FilterAD0CB.Size = new System.Drawing.Size(46, 16);
            this.FilterAD0CB.TabIndex = 20;
            this.FilterAD0CB.Text = "AD0";
            this.FilterAD0CB.UseVisualStyleBackColor = true;
            // 
            // FilterCB
            // 
            this.FilterCB.AutoSize = true;
            this.FilterCB.Location = new System.Drawing.Point(17, 92);
            this.FilterCB.Name = "FilterCB";
            this.FilterCB.Size = new System.Drawing.Size(207, 16);
            this.FilterCB.TabIndex = 19;
            this.FilterCB.Text = "拡張16bitAD入力にフィルタ処理を行う";
            this.FilterCB.UseVisualStyleBackColor = true;
            this.FilterCB.CheckedChanged += new System.EventHandler(this.FilterCB_CheckedChanged);
            // 
            // calcEulerCB
            // 
            this.calcEulerCB.AutoSize = true;
            this.calcEulerCB.Location = new System.Drawing.Point(17, 70);
            this.calcEulerCB.Name = "calcEulerCB";
            this.calcEulerCB.Size = new System.Drawing.Size(188, 16);
            this.calcEulerCB.TabIndex = 18;
            this.calcEulerCB.Text = "クオータニオン値をオイラー角に変換";
            this.calcEulerCB.UseVisualStyleBackColor = true;
            // 
            // aveLabel
            // 
            this.aveLabel.AutoSize = true;
            this.aveLabel.Enabled = false;
            this.aveLabel.Location = new System.Drawing.Point(176, 55);
            this.aveLabel.Name = "aveLabel";
            this.aveLabel.Size = new System.Drawing.Size(43, 12);
            this.aveLabel.TabIndex = 17;
            this.aveLabel.Text = "サンプル";
            // 
            // aveCB
            // 
            this.aveCB.AutoSize = true;
            this.aveCB.Checked = true;
            this.aveCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.aveCB.Enabled = false;
            this.aveCB.Location = new System.Drawing.Point(34, 51);
            this.aveCB.Name = "aveCB";
            this.aveCB.Size = new System.Drawing.Size(105, 16);
            this.aveCB.TabIndex = 16;
            this.aveCB.Text = "移動平均を使用";
            this.aveCB.UseVisualStyleBackColor = true;
            this.aveCB.CheckedChanged += new System.EventHandler(this.aveCB_CheckedChanged);
            // 
            // aveCntME
            // 
            this.aveCntME.Enabled = false;
            this.aveCntME.Location = new System.Drawing.Point(144, 49);
            this.aveCntME.Name = "aveCntME";
            this.aveCntME.Size = new System.Drawing.Size(26, 19);
            this.aveCntME.TabIndex = 15;
            this.aveCntME.Text = "16";
            this.aveCntME.TextChanged += new System.EventHandler(this.aveCntME_TextChanged);
            // 
            // calcAngleCB
            // 
            this.calcAngleCB.AutoSize = true;
            this.calcAngleCB.Location = new System.Drawing.Point(17, 29);
            this.calcAngleCB.Name = "calcAngleCB";
            this.calcAngleCB.Size = new System.Drawing.Size(206, 16);
            this.calcAngleCB.TabIndex = 5;
            this.calcAngleCB.Text = "加速度データから傾斜角を求めて追記";
            this.calcAngleCB.UseVisualStyleBackColor = true;
            this.calcAngleCB.CheckedChanged += new System.EventHandler(this.calcAngleCB_CheckedChanged);
            // 
            // sepLineGB
            // 
            this.sepLineGB.Controls.Add(this.sepLineME);
            this.sepLineGB.Controls.Add(this.label1);
            this.sepLineGB.Controls.Add(this.sepLineCB3);
            this.sepLineGB.Controls.Add(this.sepLineCB2);
            this.sepLineGB.Controls.Add(this.sepLineCB1);
            this.sepLineGB.Enabled = false;
            this.sepLineGB.Location = new System.Drawing.Point(34, 178);
            this.sepLineGB.Name = "sepLineGB";
            this.sepLineGB.Size = new System.Drawing.Size(174, 92);
            this.sepLineGB.TabIndex = 4;
            this.sepLineGB.TabStop = false;
            // 
            // sepLineME
            // 
            this.sepLineME.Location = new System.Drawing.Point(66, 60);
            this.sepLineME.Name = "sepLineME";
            this.sepLineME.Size = new System.Drawing.Size(54, 19);
            this.sepLineME.TabIndex = 14;
            this.sepLineME.Text = "1000";
            this.sepLineME.TextChanged += new System.EventHandler(this.sepLineME_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(126, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "行";
            // 
            // sepLineCB3
            // 
            this.sepLineCB3.AutoSize = true;
            this.sepLineCB3.Location = new System.Drawing.Point(9, 61);
            this.sepLineCB3.Name = "sepLineCB3";
            this.sepLineCB3.Size = new System.Drawing.Size(59, 16);
            this.sepLineCB3.TabIndex = 11;
            this.sepLineCB3.Text = "行指定";
            this.sepLineCB3.UseVisualStyleBackColor = true;
            // 
            // sepLineCB2
            // 
            this.sepLineCB2.AutoSize = true;
            this.sepLineCB2.Location = new System.Drawing.Point(9, 39);
            this.sepLineCB2.Name = "sepLineCB2";
            this.sepLineCB2.Size = new System.Drawing.Size(157, 16);
            this.sepLineCB2.TabIndex = 10;
            this.sepLineCB2.Text = "100万行（Excel 2007以上）";
            this.sepLineCB2.UseVisualStyleBackColor = true;
            // 
            // sepLineCB1
            // 
            this.sepLineCB1.AutoSize = true;
            this.sepLineCB1.Checked = true;
            this.sepLineCB1.Location = new System.Drawing.Point(9, 17);
            this.sepLineCB1.Name = "sepLineCB1";
            this.sepLineCB1.Size = new System.Drawing.Size(145, 16);
            this.sepLineCB1.TabIndex = 9;
            this.sepLineCB1.TabStop = true;
            this.sepLineCB1.Text = "6万行（Excel 2003以下）";
            this.sepLineCB1.UseVisualStyleBackColor = true;
            // 
            // syncplayTab
            // 
            this.syncplayTab.BackColor = System.Drawing.Color.White;
            this.syncplayTab.Controls.Add(this.SFilterCB);
            this.syncplayTab.Controls.Add(this.SFilterAD3CB);
            this.syncplayTab.Controls.Add(this.SFilterAD2CB);
            this.syncplayTab.Controls.Add(this.SFilterAD1CB);
            this.syncplayTab.Controls.Add(this.SFilterAD0CB);
            this.syncplayTab.Location = new System.Drawing.Point(4, 22);
            this.syncplayTab.Name = "syncplayTab";
            this.syncplayTab.Padding = new System.Windows.Forms.Padding(3);
            this.syncplayTab.Size = new System.Drawing.Size(227, 277);
            this.syncplayTab.TabIndex = 1;
            this.syncplayTab.Text = "SyncPlay形式";
            // 
            // SFilterAD3CB
            // 
            this.SFilterAD3CB.AutoSize = true;
            this.SFilterAD3CB.Enabled = false;
            this.SFilterAD3CB.Location = new System.Drawing.Point(172, 28);
            this.SFilterAD3CB.Name = "SFilterAD3CB";
            this.SFilterAD3CB.Size = new System.Drawing.Size(46, 16);
            this.SFilterAD3CB.TabIndex = 28;
            this.SFilterAD3CB.Text = "AD3";
            this.SFilterAD3CB.UseVisualStyleBackColor = true;
            // 
            // SFilterAD2CB
            // 
            this.SFilterAD2CB.AutoSize = true;
            this.SFilterAD2CB.Enabled = false;
            this.SFilterAD2CB.Location = new System.Drawing.Point(123, 28);
            this.SFilterAD2CB.Name = "SFilterAD2CB";
            this.SFilterAD2CB.Size = new System.Drawing.Size(46, 16);
            this.SFilterAD2CB.TabIndex = 27;
            this.SFilterAD2CB.Text = "AD2";
            this.SFilterAD2CB.UseVisualStyleBackColor = true;
            // 
            // SFilterAD1CB
            // 
            this.SFilterAD1CB.AutoSize = true;
            this.SFilterAD1CB.Enabled = false;
            this.SFilterAD1CB.Location = new System.Drawing.Point(79, 28);
            this.SFilterAD1CB.Name = "SFilterAD1CB";
            this.SFilterAD1CB.Size = new System.Drawing.Size(46, 16);
            this.SFilterAD1CB.TabIndex = 26;
            this.SFilterAD1CB.Text = "AD1";
            this.SFilterAD1CB.UseVisualStyleBackColor = true;
            // 
            // SFilterAD0CB
            // 
            this.SFilterAD0CB.AutoSize = true;
            this.SFilterAD0CB.Enabled = false;
            this.SFilterAD0CB.Location = new System.Drawing.Point(33, 28);
            this.SFilterAD0CB.Name = "SFilterAD0CB";
            this.SFilterAD0CB.Size = new System.Drawing.Size(46, 16);
            this.SFilterAD0CB.TabIndex = 25;
            this.SFilterAD0CB.Text = "AD0";
            this.SFilterAD0CB.UseVisualStyleBackColor = true;
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(507, 187);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 30);
            this.clearButton.TabIndex = 8;
            this.clearButton.Text = "クリア";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // savePathTB
            // 
            this.savePathTB.Enabled = false;
            this.savePathTB.Location = new System.Drawing.Point(38, 78);
            this.savePathTB.Name = "savePathTB";
            this.savePathTB.Size = new System.Drawing.Size(205, 19);
            this.savePathTB.TabIndex = 10;
            // 
            // refButton
            // 
            this.refButton.Enabled = false;
            this.refButton.Location = new System.Drawing.Point(249, 76);
            this.refButton.Name = "refButton";
            this.refButton.Size = new System.Drawing.Size(41, 23);
            this.refButton.TabIndex = 11;
            this.refButton.Text = "参照";
            this.refButton.UseVisualStyleBackColor = true;
            this.refButton.Click += new System.EventHandler(this.refButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.saveDifDirRB);
            this.groupBox1.Controls.Add(this.saveSameDirRB);
            this.groupBox1.Controls.Add(this.savePathTB);
            this.groupBox1.Controls.Add(this.refButton);
            this.groupBox1.Location = new System.Drawing.Point(274, 257);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 128);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出力先";
            // 
            // saveDifDirRB
            // 
            this.saveDifDirRB.AutoSize = true;
            this.saveDifDirRB.Location = new System.Drawing.Point(20, 56);
            this.saveDifDirRB.Name = "saveDifDirRB";
            this.saveDifDirRB.Size = new System.Drawing.Size(127, 16);
            this.saveDifDirRB.TabIndex = 13;
            this.saveDifDirRB.Text = "出力先フォルダを指定";
            this.saveDifDirRB.UseVisualStyleBackColor = true;
            this.saveDifDirRB.CheckedChanged += new System.EventHandler(this.saveDifDirRB_CheckedChanged);
            // 
            // saveSameDirRB
            // 
            this.saveSameDirRB.AutoSize = true;
            this.saveSameDirRB.Checked = true;
            this.saveSameDirRB.Location = new System.Drawing.Point(20, 30);
            this.saveSameDirRB.Name = "saveSameDirRB";
            this.saveSameDirRB.Size = new System.Drawing.Size(166, 16);
            this.saveSameDirRB.TabIndex = 12;
            this.saveSameDirRB.TabStop = true;
            this.saveSameDirRB.Text = "元ファイルと同じフォルダに保存";
            this.saveSameDirRB.UseVisualStyleBackColor = true;
            // 
            // progressLabel
            // 
            this.progressLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressLabel.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.progressLabel.Location = new System.Drawing.Point(334, 498);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(58, 32);
            this.progressLabel.TabIndex = 13;
            this.progressLabel.Text = "変換中";
            this.progressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressLabel.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 220);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(343, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "※データグリッドビュー内にファイルをドラッグ＆ドロップしても登録できます．";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(612, 26);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.srt2spaLabelMenu});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(76, 22);
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // srt2spaLabelMenu
            // 
            this.srt2spaLabelMenu.Name = "srt2spaLabelMenu";
            this.srt2spaLabelMenu.Size = new System.Drawing.Size(208, 22);
            this.srt2spaLabelMenu.Text = "srtのラベルをspaへ追加";
            this.srt2spaLabelMenu.Click += new System.EventHandler(this.srt2spaLabelMenu_Click);
            // 
            // SFilterCB
            // 
            this.SFilterCB.AutoSize = true;
            this.SFilterCB.Location = new System.Drawing.Point(17, 8);
            this.SFilterCB.Name = "SFilterCB";
            this.SFilterCB.Size = new System.Drawing.Size(207, 16);
            this.SFilterCB.TabIndex = 29;
            this.SFilterCB.Text = "拡張16bitAD入力にフィルタ処理を行う";
            this.SFilterCB.UseVisualStyleBackColor = true;
            this.SFilterCB.CheckedChanged += new System.EventHandler(this.SFilterCB_CheckedChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 555);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.delButton);
            this.Controls.Add(this.convertButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.fileDataGV);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Converter for TSND121/151";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fileDataGV)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.csvTab.ResumeLayout(false);
            this.csvTab.PerformLayout();
            this.sepLineGB.ResumeLayout(false);
            this.sepLineGB.PerformLayout();
            this.syncplayTab.ResumeLayout(false);
            this.syncplayTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView fileDataGV;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button convertButton;
        private System.Windows.Forms.Button delButton;
        private System.Windows.Forms.RadioButton sepByDataCB;
        private System.Windows.Forms.RadioButton sepByLineCB;
        private System.Windows.Forms.CheckBox changeDateFormatCB;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage csvTab;
        private System.Windows.Forms.TabPage syncplayTab;
        private System.Windows.Forms.GroupBox sepLineGB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton sepLineCB3;
        private System.Windows.Forms.RadioButton sepLineCB2;
        private System.Windows.Forms.RadioButton sepLineCB1;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn Filename;
        private System.Windows.Forms.TextBox savePathTB;
        private System.Windows.Forms.Button refButton;
        private System.Windows.Forms.TextBox sepLineME;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton saveDifDirRB;
        private System.Windows.Forms.RadioButton saveSameDirRB;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox calcAngleCB;
        private System.Windows.Forms.CheckBox aveCB;
        private System.Windows.Forms.TextBox aveCntME;
        private System.Windows.Forms.Label aveLabel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem srt2spaLabelMenu;
        private System.Windows.Forms.CheckBox calcEulerCB;
        private System.Windows.Forms.CheckBox FilterAD3CB;
        private System.Windows.Forms.CheckBox FilterAD2CB;
        private System.Windows.Forms.CheckBox FilterAD1CB;
        private System.Windows.Forms.CheckBox FilterAD0CB;
        private System.Windows.Forms.CheckBox FilterCB;
        private System.Windows.Forms.CheckBox SFilterAD3CB;
        private System.Windows.Forms.CheckBox SFilterAD2CB;
        private System.Windows.Forms.CheckBox SFilterAD1CB;
        private System.Windows.Forms.CheckBox SFilterAD0CB;
        private System.Windows.Forms.CheckBox SFilterCB;
    }
}
