/*
 * Runs a modal wizard where the user picks an import file type, chooses a file and, for XLSX or
 * CSV/TSV files, adjusts settings before confirming. dlgPanel holds one page at a time:
 * InitDialogPanel puts in a type-select page, btnOpenFile_Click swaps it for an XLSX or CSV
 * settings page once a file is picked, and btnBack_Click rebuilds the type page.
 * GetSettingFileType finds whichever page is present by control name and derives SettingFileType,
 * IsFirstRowHeader and SheetName from it. Callers read those and OpenFilePath after BeginDialog
 * returns. The OK button appears only on a settings page, and for XLSX stays disabled until that
 * page raises its load-complete event.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using App.Class;
using App.Lib;

namespace App
{
	/// <summary>
	/// 名前: DialogFileWizard
	/// 機能: ファイル変換ウィザードダイアログ
	/// 履歴: 2023/07/23 v1.0.0
	/// </summary>
	public partial class DialogFileWizard : BaseDialog
	{
		/// <summary>
		/// フィールド変数定義
		/// </summary>
		private FileTypeCode _SettingFileType;
		/// <summary>
		/// Chooses which type radios InitDialogPanel shows (Master only for ANALYSIS_R, EF hidden
		/// for Function_State and Function_StopReason).
		/// </summary>
		private FunctionCode _OriginalExecuteFunction;
		private FunctionCode _ExecuteLoadFunction;
		private FileDialogType _OpenFileDialogType;
		/// <summary>
		/// UNKNOWN means no limit; any other value fixes the type radio and locks the header (and,
		/// on the CSV page, tab) checkboxes.
		/// </summary>
		private FileTypeCode _LimitFileTypeCode;
		/// <summary>
		/// Results that callers read once BeginDialog returns; they are set by btnOpenFile_Click
		/// and GetSettingFileType.
		/// </summary>
		private string _OpenFilePath;
		private bool _IsFirstRowHeader;
		private string _SheetName;

		// フィールド変数宣言
		private FunctionCode OriginalExecuteFunction
		{
			get { return _OriginalExecuteFunction; }
			set { _OriginalExecuteFunction = value; }
		}
		private FunctionCode ExecuteLoadFunction
		{
			get { return _ExecuteLoadFunction; }
			set { _ExecuteLoadFunction = value; }
		}
		private FileDialogType OpenFileDialogType
		{
			get { return _OpenFileDialogType; }
			set { _OpenFileDialogType = value; }
		}
		/// <summary>
		/// Written from GetSettingFileType on both Open File and OK, so on OK it reflects the
		/// settings page rather than the first type choice.
		/// </summary>
		public FileTypeCode SettingFileType
		{
			get { return _SettingFileType; }
			set { _SettingFileType = value; }
		}
		private FileTypeCode LimitFileTypeCode
		{
			get { return _LimitFileTypeCode; }
			set { _LimitFileTypeCode = value; }
		}

		/// <summary>
		/// プロパティ
		/// </summary>
		public string OpenFilePath
		{
			get { return _OpenFilePath; }
			set { _OpenFilePath = value; }
		}

		/// <summary>
		/// プロパティ
		/// </summary>
		public bool IsFirstRowHeader
		{
			get { return _IsFirstRowHeader; }
			set { _IsFirstRowHeader = value; }
		}

		/// <summary>
		/// プロパティ
		/// </summary>
		public string SheetName
		{
			get { return _SheetName; }
			set { _SheetName = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DialogFileWizard()
		{
			InitializeComponent();
			// The message template is formatted with the designer title, so the title ends up
			// inside that template's placeholder.
			this.Text = string.Format(new Class.Message().G("N906006095"), this.Text);
		}

		/// <summary>
		/// ダイアログを開始
		/// </summary>
		/// <param name="ownerForm">オーナーフォーム</param>
		/// <param name="originalFunction">画面機能コード</param>
		/// <param name="dialogType">オープンファイルダイアログ</param>
		/// <param name="limitCode">ファイル形式制御(0：制御なし　2:CSVファイル　3:TSVファイル　5:EFファイル)</param>
		/// <param name="defaultFirstRow">１行目に見出し付加(初期値)</param>
		public void BeginDialog(Form ownerForm, FunctionCode originalFunction, FileDialogType dialogType, FileTypeCode limitCode = FileTypeCode.UNKNOWN, bool defaultFirstRow = true)
		{
			// --------------------------
			// 実行処理の初期化
			// --------------------------
			this.ExecuteLoadFunction = FunctionCode.INIT;
			// Stored before InitDialogPanel runs, because that method reads
			// OriginalExecuteFunction and LimitFileTypeCode to build the type page.
			this.OriginalExecuteFunction = originalFunction;
			this.OpenFileDialogType = dialogType;
			this.LimitFileTypeCode = limitCode;
			this.IsFirstRowHeader = defaultFirstRow;

			try
			{
				// ---------------------------------
				// ファイル変換画面を起動する
				// ---------------------------------
				this.btnOk.Enabled = false;
				// The type page must be in place before ShowDialog; ShowDialog blocks until the
				// form closes, so the result properties are final when BeginDialog returns.
				this.InitDialogPanel();
				ShowDialog(ownerForm);
			}
			catch (Exception ex)
			{
				// エラーログ
				Lib.AppLibrary.ErrLog((new Class.Message().G("A906010511")), (this.Name + (new Class.Message().G("A906005642"))), ex.Message);
				// Errors are logged and shown here and not rethrown, so the caller sees the
				// properties in whatever state they reached.
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// --------------------------
		// キャンセル
		// --------------------------
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// --------------------------
			// 実行処理
			// --------------------------
			if (this.dlgPanel.Controls[0].GetType() == typeof(UtlFileTypeXlsxSetting))
			{
				((UtlFileTypeXlsxSetting)this.dlgPanel.Controls[0]).CancelAnalysis();
			}
			// ※戻りにて元画面へ戻す
			Close();
		}

		// --------------------------
		// ファイル選択
		// --------------------------
		private void btnOK_Click(object sender, EventArgs e)
		{
			// --------------------------
			// OKの場合
			// --------------------------
			SettingFileType = GetSettingFileType();
			// DialogResult is set before Close so the caller can tell OK from Cancel, whose button
			// carries DialogResult.Cancel from the designer.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		// --------------------------
		// ファイル選択
		// --------------------------
		private void btnOpenFile_Click(object sender, EventArgs e)
		{
			// --------------------------
			// 実行処理
			// --------------------------

			// ★ファイル形式の指定★
			SettingFileType = GetSettingFileType();

			// ファイルダイアログを開く
			Result<string> fileResult = Lib.AppLibrary.OpenFileDialog(this, this.OpenFileDialogType, this.SettingFileType);
			// On any other result code, such as the user closing the file dialog, nothing changes
			// and the type page stays shown.
			if (fileResult.ResultCode == ResultCode.Success)
			{
				// ファイルパスを設定
				this.OpenFilePath = fileResult.Value;

				// The type here comes from the type-select page, which yields CSV, XLSX, EF_FILE
				// or MASTER; CSV_TAB can only arise later from the CSV page.
				if (this.SettingFileType == FileTypeCode.XLSX)
				{
					// --------------------------
					// XLSX
					// --------------------------

					// ★XLSXファイル形式の設定画面★
					if (this.dlgPanel.Controls.Count > 0)
					{
						// Only index 0 is removed (disposing it takes it off the panel) because the
						// panel is kept to a single child; adding without removing would leave an
						// older page that Find could still match in GetSettingFileType.
						this.dlgPanel.Controls[0].Dispose();
					}
					//　ダイアログを作成
					var utlXlsxSetting = new UtlFileTypeXlsxSetting()
					{
						Name = new Class.Message().G("A906005663"),
						Width = this.dlgPanel.Width,
						Height = this.dlgPanel.Height,
						Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)
					};
					// 先頭行見出しチェック
					utlXlsxSetting.chkFirstRowHeader.Checked = this.IsFirstRowHeader;
					// With a fixed type the header box stays at the default passed to BeginDialog.
					if (this.LimitFileTypeCode != FileTypeCode.UNKNOWN)
					{
						// ファイル形式固定
						utlXlsxSetting.chkFirstRowHeader.Enabled = false;
					}
					// OK was left disabled by InitDialogPanel; this handler enables it once the
					// XLSX page reports its load finished.
					utlXlsxSetting.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new System.EventHandler(this.utlXlsxSetting_CompleteExecuteLoadingEvent);
					//　ダイアログを開始
					utlXlsxSetting.BeginPanel(this, this.OpenFilePath);
					// ダイアログを追加
					this.dlgPanel.Controls.Add(utlXlsxSetting);
					// ボタン
					this.btnOk.Visible = true;
					// Unlike the CSV branch, OK is made visible but not enabled, waiting for the
					// load-complete event.
					this.btnBack.Visible = true;
					this.btnOpenFile.Visible = false;
				}
				else if (this.SettingFileType == FileTypeCode.CSV
					|| this.SettingFileType == FileTypeCode.CSV_TAB)
				{
					// --------------------------
					// CSV/TSV
					// --------------------------


					// ★CSVファイル形式の設定画面★
					if (this.dlgPanel.Controls.Count > 0)
					{
						// Same single-page replacement as the XLSX branch.
						this.dlgPanel.Controls[0].Dispose();
					}
					//　ダイアログを作成
					var utlCsvSetting = new UtlFileTypeCsvSetting()
					{
						Name = new Class.Message().G("A906005370"),
						Width = this.dlgPanel.Width,
						Height = this.dlgPanel.Height,
						Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)
					};
					// 先頭行見出しチェック
					utlCsvSetting.chkFirstRowHeader.Checked = this.IsFirstRowHeader;
					// With a fixed type both checkboxes are locked; tab is forced on only for a
					// CSV_TAB limit, otherwise it keeps the state the new control starts with.
					if (this.LimitFileTypeCode != FileTypeCode.UNKNOWN)
					{
						// ファイル形式固定
						utlCsvSetting.chkFirstRowHeader.Enabled = false;
						utlCsvSetting.chkTab.Enabled = false;
						if (this.LimitFileTypeCode == FileTypeCode.CSV_TAB)
						{
							utlCsvSetting.chkTab.Checked = true;
						}
					}
					//　ダイアログを開始
					utlCsvSetting.BeginPanel(this, this.OpenFilePath);
					// ダイアログを追加
					this.dlgPanel.Controls.Add(utlCsvSetting);
					// ボタン
					this.btnOk.Enabled = true;
					// The CSV page has no load to wait for, so OK is enabled at once.
					this.btnOk.Visible = true;
					this.btnBack.Visible = true;
					this.btnOpenFile.Visible = false;
				}
				else
				{
					// ------------------------
					// ★該当ファイル以外
					// ------------------------
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					// EF_FILE and MASTER need no settings page: the dialog closes with OK straight
					// after the file is picked, with SettingFileType already set.
					Close();
				}

			}
		}

		// --------------------------
		// 「シート取得」イベント
		// --------------------------
		private void utlXlsxSetting_CompleteExecuteLoadingEvent(object sender, EventArgs e)
		{
			// --------------------------
			// 実行処理
			// --------------------------
			this.btnOk.Enabled = true;
		}

		// --------------------------
		// 設定ファイル形式
		// --------------------------
		private FileTypeCode GetSettingFileType()
		{
			// --------------------------
			// 実行処理
			// --------------------------
			FileTypeCode retVal = FileTypeCode.CSV;
			// CSV is what comes back when no page name matches.
			List<Control> controlColl;
			// Find with true searches nested controls too, matching by Name as set when each page
			// was created.
			controlColl = new List<Control>(this.dlgPanel.Controls.Find(new Class.Message().G("A906005334"), true));
			if (controlColl != null && controlColl.Count > 0)
			{
				// ------------------
				//「ファイル形式選択」
				// ------------------
				UtlFileTypeSelect panelDispControl = (UtlFileTypeSelect)controlColl[0];
				// Radios are tested in the order EF, XLSX, CSV; if none of these is checked,
				// including when nothing is checked, the result is MASTER.
				if (panelDispControl.rdoFileTypeEf.Checked)
				{
					// ★EFファイルの形式を選択★
					retVal = FileTypeCode.EF_FILE;
					// Choosing EF forces the header flag on whatever the caller passed.
					this.IsFirstRowHeader = true;
				}
				else if (panelDispControl.rdoFileTypeXlsx.Checked)
				{
					// XLSXファイルの形式を選択
					retVal = FileTypeCode.XLSX;
				}
				else if (panelDispControl.rdoFileTypeCsv.Checked)
				{
					// CSVファイルの形式を選択
					retVal = FileTypeCode.CSV;
				}
				else
				{
					// ★マスタファイルの形式を選択★
					retVal = FileTypeCode.MASTER;
				}
			}

			// The three lookups run in order type-select, CSV, XLSX, and a later match overwrites
			// retVal; with one page on the panel only one of them matches.
			controlColl = new List<Control>(this.dlgPanel.Controls.Find(new Class.Message().G("A906005370"), true));
			if (controlColl != null && controlColl.Count > 0)
			{
				// --------------
				//　「CSV設定」
				// --------------
				var panelDispControl = (UtlFileTypeCsvSetting)controlColl[0];
				// TSV is reported only through the CSV settings panel; the type-select panel never
				// returns CSV_TAB on its own.
				if (panelDispControl.chkTab.Checked)
				{
					// タブ採用の場合はTSV
					retVal = FileTypeCode.CSV_TAB;
				}
				else
				{
					// タブ未採用の場合はCSV
					retVal = FileTypeCode.CSV;
				}
				// 見出し
				this.IsFirstRowHeader = panelDispControl.chkFirstRowHeader.Checked;
			}

			// The XLSX page always yields XLSX and also supplies the header flag and sheet name.
			controlColl = new List<Control>(this.dlgPanel.Controls.Find(new Class.Message().G("A906005663"), true));
			if (controlColl != null && controlColl.Count > 0)
			{
				// --------------
				//　「XLSX設定」
				// --------------
				var panelDispControl = (UtlFileTypeXlsxSetting)controlColl[0];
				// Example: on the XLSX page with header unchecked, the result is XLSX with
				// IsFirstRowHeader false and SheetName taken from the page.
				retVal = FileTypeCode.XLSX;
				//　見出し
				this.IsFirstRowHeader = panelDispControl.chkFirstRowHeader.Checked;
				// シート名
				this.SheetName = panelDispControl.SheetName;
			}

			// ★終了★
			return retVal;
		}

		// パネルの初期化
		private void InitDialogPanel()
		{
			// --------------------------
			// 実行処理
			// --------------------------
			if (this.dlgPanel.Controls.Count > 0)
			{
				// Takes the current page off the panel so the new type page is its only child.
				this.dlgPanel.Controls.RemoveAt(0);
			}
			//　コントロールを作成
			var utlFileTypeSelect = new UtlFileTypeSelect()
			{
				Name = new Class.Message().G("A906005334"),
				Width = this.dlgPanel.Width,
				Height = this.dlgPanel.Height,
				Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)
			};
			// 指定したボタンを表示
			if (OriginalExecuteFunction == FunctionCode.ANALYSIS_R)
			{
				// ●[EF]運転管理
				utlFileTypeSelect.lblFileTypeMaster.Visible = true;
				// Example: ANALYSIS_R shows CSV, XLSX, EF and Master; Function_State shows only
				// CSV and XLSX.
				utlFileTypeSelect.rdoFileTypeMaster.Visible = true;
			}
			else
			{
				// －
				utlFileTypeSelect.lblFileTypeMaster.Visible = false;
				utlFileTypeSelect.rdoFileTypeMaster.Visible = false;
			}
			// Checked separately from the Master rule, so the two visibility choices combine.
			if (OriginalExecuteFunction == FunctionCode.Function_State || OriginalExecuteFunction == FunctionCode.Function_StopReason)
			{
				// ●[稼働状態][停止理由]
				utlFileTypeSelect.lblFileTypeEf.Visible = false;
				utlFileTypeSelect.rdoFileTypeEf.Visible = false;
			}
			else
			{
				// －
				utlFileTypeSelect.lblFileTypeEf.Visible = true;
				utlFileTypeSelect.rdoFileTypeEf.Visible = true;
			}

			// 指定したボタンを選択する
			if (this.LimitFileTypeCode == FileTypeCode.UNKNOWN)
			{
				// ----------------
				// 制御なし
				// ----------------
				utlFileTypeSelect.lblFileTypeCsv.Enabled = true;
				utlFileTypeSelect.rdoFileTypeCsv.Enabled = true;
				// Without a limit CSV is preselected, so opening a file right away picks CSV.
				utlFileTypeSelect.rdoFileTypeCsv.Checked = true;
				// Removing before adding keeps exactly one subscription per radio.
				utlFileTypeSelect.rdoFileTypeCsv.Click -= new System.EventHandler(this.rdoFileTypeCsv_Click);
				utlFileTypeSelect.rdoFileTypeCsv.Click += new System.EventHandler(this.rdoFileTypeCsv_Click);

				utlFileTypeSelect.rdoFileTypeXlsx.Enabled = true;
				utlFileTypeSelect.lblFileTypeXlsx.Enabled = true;
				utlFileTypeSelect.rdoFileTypeXlsx.Click -= new System.EventHandler(this.rdoFileTypeXlsx_Click);
				utlFileTypeSelect.rdoFileTypeXlsx.Click += new System.EventHandler(this.rdoFileTypeXlsx_Click);

				utlFileTypeSelect.lblFileTypeEf.Enabled = true;
				utlFileTypeSelect.rdoFileTypeEf.Enabled = true;
				utlFileTypeSelect.rdoFileTypeEf.Click -= new System.EventHandler(this.rdoFileTypeEf_Click);
				utlFileTypeSelect.rdoFileTypeEf.Click += new System.EventHandler(this.rdoFileTypeEf_Click);

				utlFileTypeSelect.lblFileTypeMaster.Enabled = true;
				utlFileTypeSelect.rdoFileTypeMaster.Enabled = true;
				utlFileTypeSelect.rdoFileTypeMaster.Click -= new System.EventHandler(this.rdoFileTypeMaster_Click);
				utlFileTypeSelect.rdoFileTypeMaster.Click += new System.EventHandler(this.rdoFileTypeMaster_Click);
			}
			else
			{
				// ----------------
				// 制御あり
				// ----------------
				switch (this.LimitFileTypeCode)
				{
					// With a limit only the matching radio is enabled and checked here, the others
					// keep the control's own defaults, and no click handlers are attached; a limit
					// value not listed changes no radio.
					case FileTypeCode.CSV:
					// TSV shares the CSV radio; the tab setting is applied later on the CSV page.
					case FileTypeCode.CSV_TAB:
						utlFileTypeSelect.lblFileTypeCsv.Enabled = true;
						utlFileTypeSelect.rdoFileTypeCsv.Enabled = true;
						utlFileTypeSelect.rdoFileTypeCsv.Checked = true;
						break;
					case FileTypeCode.XLSX:
						utlFileTypeSelect.lblFileTypeXlsx.Enabled = true;
						utlFileTypeSelect.rdoFileTypeXlsx.Enabled = true;
						utlFileTypeSelect.rdoFileTypeXlsx.Checked = true;
						break;
					case FileTypeCode.EF_FILE:
						utlFileTypeSelect.lblFileTypeEf.Enabled = true;
						utlFileTypeSelect.rdoFileTypeEf.Enabled = true;
						utlFileTypeSelect.rdoFileTypeEf.Checked = true;
						break;
					case FileTypeCode.MASTER:
						utlFileTypeSelect.lblFileTypeMaster.Enabled = true;
						utlFileTypeSelect.rdoFileTypeMaster.Enabled = true;
						utlFileTypeSelect.rdoFileTypeMaster.Checked = true;
						break;
				}
			}

			// ダイアログを追加する
			this.dlgPanel.Controls.Add(utlFileTypeSelect);

			// ボタン
			this.btnOk.Enabled = false;
			// Restores the type-page button state: Open File and Cancel shown, OK and Back hidden.
			this.btnOk.Visible = false;
			this.btnBack.Visible = false;

			this.btnOpenFile.Visible = true;
			this.btnCancel.Visible = true;
		}

		// ラジオボタン
		private void rdoFileTypeEf_Click(object sender, EventArgs e)
		{
			// Each of the four radio handlers restores the type-page buttons the same way: Open
			// File shown, OK hidden and disabled.
			this.btnOpenFile.Visible = true;
			this.btnOk.Enabled = false;
			this.btnOk.Visible = false;
		}
		private void rdoFileTypeXlsx_Click(object sender, EventArgs e)
		{
			this.btnOpenFile.Visible = true;
			this.btnOk.Enabled = false;
			this.btnOk.Visible = false;
		}
		private void rdoFileTypeCsv_Click(object sender, EventArgs e)
		{
			this.btnOpenFile.Visible = true;
			this.btnOk.Enabled = false;
			this.btnOk.Visible = false;
		}
		private void rdoFileTypeMaster_Click(object sender, EventArgs e)
		{
			this.btnOpenFile.Visible = true;
			this.btnOk.Enabled = false;
			this.btnOk.Visible = false;
		}

		// ----------------
		// 「戻る」
		// ----------------
		private void btnBack_Click(object sender, EventArgs e)
		{
			// Any running XLSX analysis is stopped before its page is discarded; the rebuilt type
			// page reselects CSV or the limited type rather than the user's earlier choice.
			if (this.dlgPanel.Controls[0].GetType() == typeof(UtlFileTypeXlsxSetting))
			{
				((UtlFileTypeXlsxSetting)this.dlgPanel.Controls[0]).CancelAnalysis();
			}
			// パネルの初期化
			InitDialogPanel();
		}
	}
}
