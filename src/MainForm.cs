/*
 * Holds the main window's logic: the user registers input files, picks options, and each file is
 * passed in turn to one DataFileController call. csvFilenameList is the master list, and the
 * grid's rows mirror it index for index; updateTable rebuilds the grid from it, and deletions
 * remove the entry from both in step. The CheckedChanged and TextChanged handlers keep the Enabled
 * and Text states of the options consistent, and convertButton_Click reads those states directly:
 * aveCntME.Enabled acts as the moving-average switch, and the AD checkboxes become the filter
 * flags. Conversion runs on the UI thread, with a full-window label showing progress. A menu
 * handler separately copies mark entries from an .srt file into the [TEXT1] section of an .spa
 * file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using QuaternionLibrary;

namespace DataConverter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// CSVファイルのファイル名リスト
        /// </summary>
        List<string> csvFilenameList = new List<string>();


        /// <summary>
        /// One controller instance serves every file of every conversion run; the three loadAndSep
        /// calls in convertButton_Click all go through it.
        /// </summary>
        DataFileController dataFileController = new DataFileController();

		
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // Must run first, because every control field used by the handlers below is created
            // here.
            InitializeComponent();

            //ファイルリストの初期化
            csvFilenameList.Clear();
        }


        /// <summary>
        /// 「1行ごと」以外のラジオボタンが押されたら「1行ごと」の部分を無効にする
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントアトリビュート</param>
        private void sepByLineCB_CheckedChanged(object sender, EventArgs e)
        {
            //「行数で分割」にチェックを入れた状態に変更されたら，行数指定部分を有効化
            if (this.sepByLineCB.Checked == true)
            {
                // The line-count options inside sepLineGB can only be chosen while "split by line
                // count" is selected, so the group's Enabled state follows sepByLineCB.
                this.sepLineGB.Enabled = true;
            }
            else
            {
                this.sepLineGB.Enabled = false;
            }
        }


        /// <summary>
        /// 「ファイルを追加」ボタンが押されたらファイル選択ダイアログを開いてリストに追加し
        /// データグリッドビューを更新する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントアトリビュート</param>
        private void addButton_Click(object sender, EventArgs e)
        {
            //ファイル选择ダイアログのインスタンスを生成
            var Dialog = new OpenFileDialog();

            //ファイル選択ダイアログの設定
            Dialog.FileName = "";
            // FilterIndex is 1-based, so index 1 preselects the CSV entry and not "all files".
            Dialog.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            Dialog.FilterIndex = 1;
            Dialog.Title = "CSVファイルを指定して下さい";
            Dialog.RestoreDirectory = true;
            Dialog.CheckFileExists = true;
            Dialog.CheckPathExists = true;

            //ファイル選択ダイアログが OK ボタンを押下した場合，ビューの内容を更新する
            if (Dialog.ShowDialog() == DialogResult.OK) {
				// The duplicate test compares full paths with ordinal, case-sensitive string
				// equality, so the same file reached by differently cased paths is registered
				// twice.
				bool found = false;
				for(int i = 0; i < csvFilenameList.Count; i++){
					if(csvFilenameList[i].Equals(Dialog.FileName)) {
						found = true;
						break;
					}
				}

				if(found) {
					MessageBox.Show("既に登録されています", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				
				// The new path goes at the end of the list, and updateTable then redraws every
				// row, so grid row i keeps showing csvFilenameList[i].
				this.csvFilenameList.Add(Dialog.FileName);	// ファイル名をリストに追加

				updateTable();		// テーブルの表示を更新
			}

        }


		/// <summary>
		/// 登録された変換対象ファルをテーブルに表示する
		/// </summary>
		private void updateTable() {
            // Setting RowCount to 0 drops all rows, so the loop below rebuilds the grid from
            // scratch in list order.
            fileDataGV.RowCount = 0;	// データグリッドビューの全行を削除

			for (int i = 0; i < csvFilenameList.Count; i++){
                // データグリッドビューに表示
                SetDataGridView(fileDataGV, i, 0, csvFilenameList[i]);
            }
		}

	
		/// <summary>
		/// 指定されたデータグリッドビューにデータをセットする
		/// </summary>
		/// <param name="dataGridView">データグリッドビュー</param>
		/// <param name="row">行数</param>
		/// <param name="cell">列数</param>
		/// <param name="text">セットする文字列</param>
		private void SetDataGridView(DataGridView dataGridView, int row, int cell, string text)
        {
            // Grows the grid by at most one row, so callers must pass rows in ascending order
            // starting at the current RowCount; updateTable meets this by going 0, 1, 2... after
            // clearing.
            if (dataGridView.RowCount <= row){
                ++dataGridView.RowCount;
            }

            dataGridView.Rows[row].Cells[cell].Value = text;
            dataGridView.Rows[row].Cells[cell].ValueType = typeof(string);
        }


        /// <summary>
        /// 「選択肢削除」ボタンが押されたら選択肢をデータグリッドビューとリストから削除する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントアトリビュート</param>
        private void delButton_Click(object sender, EventArgs e)
        {
            // The grid has MultiSelect off and FullRowSelect on, so at most one row can be
            // selected here.
            if (fileDataGV.SelectedRows.Count <= 0)
            {
                MessageBox.Show("変換対象から削除するファイルを選択して下さい", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 選択行削除を実行して良いかの確認
            DialogResult DialogRet = MessageBox.Show("選択中のファイルを変換対象から削除して良いですか？", "削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (DialogRet == DialogResult.OK)
            {
                foreach (DataGridViewRow row in this.fileDataGV.SelectedRows)
                {
                    if (!row.IsNewRow) {
						// The list entry is removed before the grid row because row.Index is only
						// valid while the row is still in the grid; this keeps list and grid
						// indices aligned.
						csvFilenameList.RemoveAt(row.Index);
                        this.fileDataGV.Rows.Remove(row);		// 行を削除
                    }
                }
            }
        }


        /// <summary>
        /// 「全て削除」ボタンが押されたら全ての選択肢をデータグリッドビューから削除する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントアトリビュート</param>
        private void clearButton_Click(object sender, EventArgs e)
        {
			// 登録無し
			if(csvFilenameList.Count < 1){
				MessageBox.Show("ファイルが登録されていません", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
            // データグリッドビューの全クリアを実行して良いかの確認
            DialogResult DialogRet = MessageBox.Show("変換対象をクリアして良いですか？", "クリア確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (DialogRet == DialogResult.OK){
                // Grid and list are cleared together to keep their one-to-one mapping.
                fileDataGV.Rows.Clear();
				csvFilenameList.Clear();
            }
        }


        /// <summary>
        /// 「変換開始」ボタンが押されたら，指定されたCSVファイルを変換する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントアトリビュート</param>
        private void convertButton_Click(object sender, EventArgs e)
        {
            // 移動平均有り， かつ サンプル数が空
            if (aveCntME.Enabled && aveCntME.Text.Equals("")) {
                // aveCntME is enabled only while both calcAngleCB and aveCB are checked, so the
                // empty check only matters when a moving average will actually be requested.
                MessageBox.Show("移動平均のサンプル数が空です", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 行数で分割， かつ 行指定， かつ 行数が空
            if (tabControl.SelectedIndex == 0 && sepByLineCB.Checked && sepLineCB3.Checked && sepLineME.Text.Equals("")) {
                MessageBox.Show("分割する行数が空です", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

			// 登録無し
			if(csvFilenameList.Count < 1){
				MessageBox.Show("ファイルが登録されていません", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            // 出力先の選択肢が間違っていて，存在しないパスが指定されていたらreturnする
			if (saveDifDirRB.Checked && !Directory.Exists(savePathTB.Text)) {
				MessageBox.Show("出力先フォルダが存在しません．\n出力先を正しく設定してください．", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			
			// 変換開始確認
            DialogResult DialogRet = MessageBox.Show("変換を開始して良いですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if(DialogRet == DialogResult.OK){

                // 進捗表示ラベルを見えるようにする
                this.progressLabel.Top = 0;
                // Stretching the label over the whole client area makes it cover the other
                // controls while files are processed.
                this.progressLabel.Left = 0;
                this.progressLabel.Width = this.ClientSize.Width;
				this.progressLabel.Height = this.ClientSize.Height;
                this.progressLabel.Text = $"変換中[1/{this.csvFilenameList.Count}]";
                this.progressLabel.Visible = true;
                this.progressLabel.Update();
                // Conversion blocks the UI thread, so Update, a short Sleep and DoEvents give the
                // window a chance to paint the label before the work starts.
                System.Threading.Thread.Sleep(10);
                System.Windows.Forms.Application.DoEvents();


				
				int i;
				string savePath;
				
				// Files are processed strictly in list order, and the counter text is refreshed
				// before each one; with 3 files it shows [1/3], [2/3], [3/3].
				for(i = 0; i < this.csvFilenameList.Count; ++i) {

					this.progressLabel.Text = $"変換中[{i + 1}/{this.csvFilenameList.Count}]";
					this.progressLabel.Visible = true;
					this.progressLabel.Update();
					System.Threading.Thread.Sleep(10);
    				Application.DoEvents();

					// The text box value is read even while it is disabled, but the same-folder
					// branch below replaces it in that case.
					savePath = this.savePathTB.Text;	// 出力先フォルダ(指定するか，Csvファイルの格納フォルダ)
					
					// 出力先に元ファイルと同じフォルダを指定した場合は，リストからそのファイルのフォルダを引用して保存先に指定
					if (this.saveSameDirRB.Checked == true) {
						// For "C:\data\run1.csv" this gives "C:\data", so the output lands beside
						// the input.
						savePath = Path.GetDirectoryName(this.csvFilenameList[i]);
					}
					
					// CSV形式で出力
					if(this.tabControl.SelectedIndex == 0){

						// On the CSV tab, sepByDataCB and sepByLineCB are radio buttons in the
						// same container, so exactly one of the two branches below runs.
						if (sepByDataCB.Checked) {
							// 0 means no moving average. The count box is enabled only while both the
							// angle and the average are checked, the same test as the empty check above.
							int moveAveCnt = (aveCntME.Enabled) ? int.Parse(aveCntME.Text) : 0;

							// Index k of filterFlags holds the AD k checkbox, so AD0 to AD3 map to
							// slots 0 to 3.
							bool[] filterFlags = new bool[4];

							filterFlags[0] = this.FilterAD0CB.Checked;
							filterFlags[1] = this.FilterAD1CB.Checked;
							filterFlags[2] = this.FilterAD2CB.Checked;
							filterFlags[3] = this.FilterAD3CB.Checked;

							// データ種別で処理を分ける
							dataFileController.loadAndSepType(changeDateFormatCB.Checked, calcAngleCB.Checked, aveCB.Checked,
							                                  moveAveCnt, calcEulerCB.Checked , filterFlags, csvFilenameList[i], savePath);
						}
						else {
							// 行数で分割して出力するか否か
							int lineNum = 1;
							// Picks the split size from the radio group: 60000 or 1000000 rows, or
							// the user's count; sepLineCB1 starts checked.
							if (sepLineCB1.Checked)
							{
								lineNum = 60000;
							}
							else if (sepLineCB2.Checked)
							{
								lineNum = 1000000;
							}
							else if (sepLineCB3.Checked)
							{
								// The custom count comes from sepLineME, which its TextChanged
								// handler keeps either numeric or empty; empty is refused above.
								lineNum = int.Parse(sepLineME.Text);
							}

							// 移動平均を行うか
							int moveAveCnt = (aveCntME.Enabled) ? int.Parse(aveCntME.Text) : 0;

							bool[] filterFlags = new bool[4];

							filterFlags[0] = this.FilterAD0CB.Checked;
							filterFlags[1] = this.FilterAD1CB.Checked;
							filterFlags[2] = this.FilterAD2CB.Checked;
							filterFlags[3] = this.FilterAD3CB.Checked;

							// Receives the same option set as loadAndSepType, plus lineNum as the
							// split size.
							dataFileController.loadAndSepFile(lineNum, changeDateFormatCB.Checked, calcAngleCB.Checked, aveCB.Checked,
							                                  moveAveCnt, calcEulerCB.Checked , filterFlags,
							                                  csvFilenameList[i], savePath);
						}
					}

					// SyncPlay形式で出力
					else {
						// The SyncPlay tab has its own filter checkboxes, so the CSV tab's filter
						// choices have no effect here.
						bool[] filterFlags = new bool[4];

						filterFlags[0] = this.SFilterAD0CB.Checked;
						filterFlags[1] = this.SFilterAD1CB.Checked;
						filterFlags[2] = this.SFilterAD2CB.Checked;
						filterFlags[3] = this.SFilterAD3CB.Checked;
						
						// Only the filter flags and the paths are passed; the CSV-tab options do
						// not apply to this format.
						dataFileController.loadAndSepSyncPlay(filterFlags, csvFilenameList[i], savePath);
					}
				}
			}

            // Reached whether the user confirmed or cancelled, so the overlay label is always
            // hidden when the handler returns.
            this.progressLabel.Visible = false;
            this.progressLabel.Update();
        }
		
		
		
		/// <summary>
		/// 「変換したファイルの出力先フォルダの参照」で「参照」ボタンが押されたら
		/// フォルダブラウザを表示して指定したファイルの保存場所をテキストボックスに表示
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントアトリビュート</param>
		private void refButton_Click(object sender, EventArgs e)
		{
			//フォルダブラウザのインスタンスを生成
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

			//フォルダブラウザの説明文を指定
			folderBrowserDialog1.Description = "変換したファイルの出力先を指定してください";
			//デスクトップを初期フォルダにする
			folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
			//現在テキストボックスに入力されているフォルダまたはファイルのパスを初期フォルダにする
			folderBrowserDialog1.SelectedPath = this.savePathTB.Text;
			//「新しいフォルダ」ボタンを表示する
			folderBrowserDialog1.ShowNewFolderButton = true;

			//フォルダブラウザを表示して「OK」ボタンが押されたとき、選択したフォルダ名を表示する
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// The chosen path only fills the text box; convertButton_Click checks that it
				// exists when conversion starts.
				this.savePathTB.Text = folderBrowserDialog1.SelectedPath;
			}
		}
		
		
		
		/// <summary>
		/// 「行ごとに分割」の部分のテキストボックス値変更時に動作．
		/// 数値以外の文字が入力されていたら警告と共に空白に戻す．
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントアトリビュート</param>
		private void sepLineME_TextChanged(object sender, EventArgs e)
		{
			// An empty box is allowed while typing; convertButton_Click refuses it when the custom
			// row count is actually selected.
			if (sepLineME.Text.Length == 0)
				return;
			
			// Any text that int.Parse accepts is kept as is.
			try{
				// 値が数値でない場合はエラー発生
				int.Parse(sepLineME.Text);

			}catch(Exception){

				MessageBox.Show("行数には数値を入力してください", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Clearing the text raises TextChanged again, and that second call returns at the
				// empty-length check, so the warning is not shown twice.
				sepLineME.Text = "";
			}
		}
		
		
		
		/// <summary>
		/// 「指定フォルダに保存」ラジオボタンが押されたらテキストボックスと「参照」ボタンを有効にする
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントアトリビュート</param>
		private void saveDifDirRB_CheckedChanged(object sender, EventArgs e)
		{
			// 「出力先フォルダ」テキストボックスと「参照」ボタンの有効/無効を切り替える
			this.savePathTB.Enabled = ((RadioButton)sender).Checked;
			// The sender's Checked state is used because this handler also runs when the button is
			// unchecked, which disables both controls again.
			refButton.Enabled = ((RadioButton)sender).Checked;
		}
		
		
		
		/// <summary>
		/// 「×」ボタン押下時に，終了確認メッセージ
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントアトリビュート</param>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 終了確認
			DialogResult DialogRet = MessageBox.Show("DataConverter を終了して良いですか？", "プログラムの終了", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			
			// 終了しないと答えたらウインドウを戻す
			if (DialogRet == DialogResult.Cancel){
				// Setting Cancel keeps the form open; any answer other than Cancel lets the close
				// go ahead.
				e.Cancel = true;
            }
		}

		
		private void fileDataGV_DragEnter(object sender, DragEventArgs e) {
			// Only file drops are accepted; any other dragged data gets the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				// ドロップされたとき、カーソルに禁止マークがつかないようにする
				e.Effect = DragDropEffects.All;
			}
			else {
				// ドロップされたデータがファイルでない場合は受け付けない
				e.Effect = DragDropEffects.None;
			}

		}
		
		
		private void fileDataGV_DragDrop(object sender, DragEventArgs e) {
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			
			for(int i = 0; i < files.Length; i++)
			{
				// Dropped paths are appended in drop order with no duplicate check, unlike
				// addButton_Click.
				this.csvFilenameList.Add(files[i]);	// ファイル名をリストに追加
			}
			updateTable();		// テーブルの表示を更新
		}

		
		/// <summary>
		/// Keeps aveCntME enabled only when both the angle option and the moving-average option are
		/// on; convertButton_Click reads that Enabled state to decide whether to parse a sample
		/// count or pass 0.
		/// </summary>
		private void calcAngleCB_CheckedChanged(object sender, EventArgs e) {
			if (this.calcAngleCB.Checked) {
				this.aveCB.Enabled = true;
				
				if (aveCB.Checked) {
					this.aveCntME.Enabled = true;
					this.aveLabel.Enabled = true;
				}
				else {
					this.aveCntME.Enabled = false;
					this.aveLabel.Enabled = false;
				}
			}
			else {
				// Turning the angle option off disables the average controls but leaves aveCB's
				// checked state alone, so it comes back as it was.
				this.aveCB.Enabled = false;
				this.aveCntME.Enabled = false;
				this.aveLabel.Enabled = false;
			}
		}
		
		
		/// <summary>
		/// aveCB is only clickable while calcAngleCB is checked, so this handler never enables the
		/// count box while the angle option is off.
		/// </summary>
		private void aveCB_CheckedChanged(object sender, EventArgs e) {
			if (this.aveCB.Checked) {
				this.aveCntME.Enabled = true;
				this.aveLabel.Enabled = true;
			}
			else {
				this.aveCntME.Enabled = false;
				this.aveLabel.Enabled = false;
			}
		}

		
		private void aveCntME_TextChanged(object sender, EventArgs e){
			if (this.aveCntME.Text.Length == 0)
				return;

			try {
				int cnt = int.Parse(aveCntME.Text);
				
				// The sample count must be an integer from 1 to 32; for example, "40" is replaced
				// with the default "16".
				if (cnt < 1 || cnt > 32) {
					MessageBox.Show("移動平均サンプル数には\n1～32の範囲の数値を入力して下さい", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Setting the text re-runs this handler, and "16" passes the checks, so no
					// second warning appears.
					aveCntME.Text = "16";
				}

			}catch(Exception){
				MessageBox.Show("移動平均サンプル数には数値を入力してください", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				aveCntME.Text = "16";
			}
		}
		
		/// <summary>
		/// Asks for an .srt file and then an .spa file, confirms, and copies every mark code and
		/// name pair found in the .srt into the .spa's [TEXT1] section. The .spa is changed in
		/// place.
		/// </summary>
		private void srt2spaLabelMenu_Click(object sender, System.EventArgs e)
		{
			//ファイル选择ダイアログのインスタンスを生成
			OpenFileDialog Dialog = new OpenFileDialog();
			
			//ファイル選択ダイアログの設定
			Dialog.FileName = "";
			Dialog.Filter = "SyncRecordT設定ファイル(*.srt)|*.srt|すべてのファイル(*.*)|*.*";
			Dialog.FilterIndex = 1;
			Dialog.Title = "SyncRecordT設定ファイル(*.srt)を指定して下さい";
			Dialog.RestoreDirectory = true;
			Dialog.CheckFileExists = true;
			Dialog.CheckPathExists = true;
			
			//ファイル選択ダイアログで OK 以外が押された場合は中断する
			if (Dialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			
			// The path is kept before the same dialog object is reused for the second file.
			string filePathSrt = Dialog.FileName;
			
			Dialog.FileName = "";
			Dialog.Filter = "SyncPlay設定ファイル(*.spa)|*.spa|すべてのファイル(*.*)|*.*";
			Dialog.FilterIndex = 1;
			Dialog.Title = "SyncPlay設定ファイル(*.spa)を指定して下さい";
			Dialog.RestoreDirectory = true;
			Dialog.CheckFileExists = true;
			Dialog.CheckPathExists = true;

			//ファイル選択ダイアログで OK 以外が押された場合は中断する
			if (Dialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			
			string filePathSpa = Dialog.FileName;
			
			// 確認メッセージ
			DialogResult DialogRet = MessageBox.Show("　" + filePathSrt + "\nのマーク情報を\n　" + filePathSpa + "\nへ追加しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
			if(DialogRet != DialogResult.Yes)
				return;
			
			// Each entry holds the code at index 0 and the name at index 1.
			List<string[]> markDataList = new List<string[]>();
			StreamReader sr = null;
			
			try {
				// srtファイルを読み込んで，MarkData-Outcode と MarkData-Name のデータを markDataList に格納
				sr = new StreamReader(filePathSrt, Encoding.GetEncoding("Shift_JIS"));

				bool MarkDataExisting = false;
				
				while (!sr.EndOfStream) {
					string line = sr.ReadLine();

					// Every line with an '=' after the [MarkData] header, up to the next section,
					// is read as part of a pair.
					if (line == "[MarkData]") {
						MarkDataExisting = true;
					}
					else if (line.StartsWith("[")) {
						MarkDataExisting = false;
					}
					else if(MarkDataExisting && line.Contains("=")) {	// マークデータのコードを保存
						// The first line of a pair gives the code and the next gives the name,
						// each as the text after the first '='. A name line with no '=' throws and
						// lands in the catch below.
						string[] MarkData = {"", ""};
						// For the pair lines "X=5" and "Y=Start", the entry becomes {"5",
						// "Start"}; Split takes only the part between the first and any second
						// '='.
						string[] splitTemp = line.Split('=');
						MarkData[0] = splitTemp[1];
						
						// マーク名を保存
						line = sr.ReadLine();
						splitTemp = line.Split('=');
						MarkData[1] = splitTemp[1];
						
						markDataList.Add(MarkData);
					}
				}
				
				sr.Close();
				
				
				
				// spaファイルの[TEXT1]が存在するかを調べる
				sr = new StreamReader(filePathSpa, Encoding.GetEncoding("Shift_JIS"));

				bool Text1Existing = false;
				// Counts lines from 0, so lineCount matches the newline count used in the byte
				// scan below.
				int lineCount = 0;
				// Stays -1 when there is no [TEXT1] or when [TEXT1] is the last section; for
				// "[A]", "x", "[TEXT1]", "y", "[B]" it becomes 4.
				int nextSectionLine = -1;	// [TEXT1]の次のセクションの行番号
				
				while (!sr.EndOfStream) {
					string line = sr.ReadLine();

					if (line == "[TEXT1]") {
						Text1Existing = true;
					}
					else if (Text1Existing && nextSectionLine < 0 && line.StartsWith("[")) {
						nextSectionLine = lineCount;
					}
					lineCount++;
				}
				
				sr.Close();
				
				
				// spaファイルの[TEXT1]の最後尾にデータを追記
				byte[] spaBytes = System.IO.File.ReadAllBytes(filePathSpa);
				// Defaults to the end of the file, which is where new rows go when nextSectionLine
				// is -1 and the loop below does not run.
				int insertPos = spaBytes.Length;
				// Counts '\n' bytes until the nextSectionLine-th one is found; with 4, insertPos
				// lands just after the fourth newline, at the first byte of the header line with
				// index 4.
				for (int p = 0, n = 0; n < nextSectionLine; p++) {
					if (spaBytes[p] == '\n' && ++n == nextSectionLine) {
						insertPos = p + 1;
					}
				}
				// Opened without truncation: the rewritten content is the original bytes plus the
				// inserted rows, so it always fully covers the old length.
				FileStream spaFile = System.IO.File.Open(filePathSpa, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
				// New rows go at the end of [TEXT1], or of the file when [TEXT1] is missing or
				// last; the sections after [TEXT1] are written back after them.
				spaFile.Seek(insertPos, SeekOrigin.Begin);
				
				if (!Text1Existing) {
					// Only when [TEXT1] was missing; insertPos is then the file end, so the new
					// section is appended there.
					byte[] SectionBytes = System.Text.Encoding.GetEncoding("shift_jis").GetBytes("[TEXT1]\n");
					spaFile.Write(SectionBytes, 0, SectionBytes.Length);
				}

				for (int i = 0; i < markDataList.Count; ++i) {
					// Rows are written name first, then code, followed by seven commas that leave
					// the remaining fields empty.
					byte[] Bytes = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(string.Format("{0},{1},,,,,,,\n", markDataList[i][1], markDataList[i][0]));
					spaFile.Write(Bytes, 0, Bytes.Length);
				}
				// Writes back the original tail from the in-memory copy, so the sections after
				// [TEXT1] are moved past the new rows, not lost.
				spaFile.Write(spaBytes, insertPos, spaBytes.Length - insertPos);

				spaFile.Close();


				
				// 終了メッセージ
				MessageBox.Show("マーク情報を追加しました", "処理完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(Exception e1) {
				// Read or write failures and a name line without '=' all end up here, and only the
				// message is shown.
				MessageBox.Show("処理中にエラーが発生しました\n" + e1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				// Closes the reader if an exception left it open; calling Close on a reader that
				// is already closed has no further effect.
				if (sr != null) sr.Close();
			}
		}
		
		private void FilterCB_CheckedChanged(object sender, EventArgs e) {
			if (FilterCB.Checked == true) {
				FilterAD0CB.Enabled = true;
				FilterAD1CB.Enabled = true;
				FilterAD2CB.Enabled = true;
				FilterAD3CB.Enabled = true;
			}
			else {
				// The AD boxes are unchecked before being disabled because convertButton_Click
				// reads their Checked state regardless of Enabled; this way no filter flag is set
				// while the main filter option is off.
				FilterAD0CB.Checked = false;
				FilterAD1CB.Checked = false;
				FilterAD2CB.Checked = false;
				FilterAD3CB.Checked = false;
				FilterAD0CB.Enabled = false;
				FilterAD1CB.Enabled = false;
				FilterAD2CB.Enabled = false;
				FilterAD3CB.Enabled = false;
			}
		}
		
		private void SFilterCB_CheckedChanged(object sender, EventArgs e) {
			if (SFilterCB.Checked == true) {
				SFilterAD0CB.Enabled = true;
				SFilterAD1CB.Enabled = true;
				SFilterAD2CB.Enabled = true;
				SFilterAD3CB.Enabled = true;
			}
			else {
				// Same rule as the CSV tab: with the filter option off, all four SyncPlay filter
				// flags are false.
				SFilterAD0CB.Checked = false;
				SFilterAD1CB.Checked = false;
				SFilterAD2CB.Checked = false;
				SFilterAD3CB.Checked = false;
				SFilterAD0CB.Enabled = false;
				SFilterAD1CB.Enabled = false;
				SFilterAD2CB.Enabled = false;
				SFilterAD3CB.Enabled = false;
			}
		}
	}
}
