/*
 * Reads a delimited text file into a list of CsvRow on a BackgroundWorker while a modal dialog
 * shows a marquee bar, a row count and a cancel button. BeginDialog starts the worker and then
 * blocks in ShowDialog. DoWork fills CsvRowList and records failure or cancellation in flags.
 * RunWorkerCompleted turns those flags into a CompleteExecuteLoadingEventArgs, raises
 * CompleteEvent and closes the form, which lets BeginDialog return. Subscribers attach to
 * CompleteExecuteLoadEvent before calling BeginDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Class;
using App.Lib;

namespace App
{
	/// <summary>
	/// 名前: DialogLoadCsv
	/// 機能: CSV読込ダイアログ
	/// 履歴: 2023/07/23 v1.0.0
	/// </summary>
	public partial class DialogLoadCsv : BaseDialog
	{
		/// <summary>
		/// フィールド変数定義
		/// </summary>
		private string _FilePath;
		private string _DelimiterString;
		private List<CsvRow> _CsvRow;
		public Form OwnerForm;
		public CompleteExecuteLoadingEventClass CompleteEvent;
		/// <summary>
		/// Written on the worker thread and read in RunWorkerCompleted, which runs after DoWork has
		/// finished.
		/// </summary>
		private bool _ErrorFlg;
		private string _ErrorMessage;
		private bool _CancelFlg;

		// フィールド変数宣言
		private string FilePath
		{
			get { return _FilePath; }
			set { _FilePath = value; }
		}
		private string DelimiterString
		{
			get { return _DelimiterString; }
			set { _DelimiterString = value; }
		}

		/// <summary>
		/// プロパティー
		/// </summary>
		public List<CsvRow> CsvRowList
		{
			get { return _CsvRow; }
			set { _CsvRow = value; }
		}
		private bool ErrorFlg
		{
			get { return _ErrorFlg; }
			set { _ErrorFlg = value; }
		}
		private string ErrorMessage
		{
			get { return _ErrorMessage; }
			set { _ErrorMessage = value; }
		}
		private bool CancelFlg
		{
			get { return _CancelFlg; }
			set { _CancelFlg = value; }
		}

		/// <summary>
		/// プロパティー
		/// </summary>
		public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
		{
			get { return this.CompleteEvent; }
			set { this.CompleteEvent = value; }
		}

		/// <summary>
		/// ウィンドウ作成パラメータのオーバーライド（閉じるボタン無効）
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				// CS_NOCLOSE disables the window's close button, so the form closes only through
				// the completion handler.
				const int CS_NOCLOSE = 0x200;
				CreateParams cp = base.CreateParams;
				cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;
				return cp;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DialogLoadCsv()
		{
			InitializeComponent();
			this.Text = string.Format(new Class.Message().G("N906006095"), this.Text);
			// Created in the constructor so callers can subscribe between construction and
			// BeginDialog.
			this.CompleteEvent = new CompleteExecuteLoadingEventClass();
			CancelFlg = false;
		}

		/// <summary>
		/// ダイアログを開始
		/// </summary>
		/// <param name="ownerForm">オーナーフォーム</param>
		/// <param name="filePath">ファイルパス</param>
		/// <param name="delimiterString">区切り文字列</param>
		public void BeginDialog(Form ownerForm, string filePath, string delimiterString)
		{
			// --------------------------
			// 実行処理の初期化
			// --------------------------
			OwnerForm = ownerForm;
			FilePath = filePath;
			DelimiterString = delimiterString;
			// A new list on each call, so rows from an earlier load are not mixed in.
			CsvRowList = new List<CsvRow>();

			//プログレスバー：マーキー
			this.prcBar.Style = ProgressBarStyle.Marquee;
			this.prcBar.MarqueeAnimationSpeed = 20;
			// バックグラウンド実行
			this.bgWorker.RunWorkerAsync();

			// Blocks until RunWorkerCompleted calls Close.
			ShowDialog(ownerForm);
		}

		// バックグラウンド処理
		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// --------------------------
			// CSV解析の実行処理
			// --------------------------
			ProgressInfo progressInfo = new ProgressInfo();
			try
			{
				// 文字コード
				Encoding enc = Encoding.GetEncoding(new Class.Message().G("N906006030"));
				// -------------
				// 進捗ダイアログ更新
				// -------------
				progressInfo.ProgressText = new Class.Message().G("N906005433");
				// Percentage 0 marks this first report; ProgressChanged forces a repaint only for
				// it.
				this.bgWorker.ReportProgress(0, progressInfo);
				Thread.Sleep(300);

				// A missing file throws when it is opened and is reported as an error.
				{
					// ----------------
					// ファイル解析
					// ----------------
					IEnumerable<CsvRow> csvRowsEnum = TextField.Context(FilePath, DelimiterString, enc);
					progressInfo.DataCnt = 0;

					foreach (CsvRow csvRow in csvRowsEnum)
					{
						// Cancellation is checked once per row, so a cancel stops the loop before
						// the next row is added.
						if (!(sender as BackgroundWorker).CancellationPending)
						{
							// リストに追加
							CsvRowList.Add(csvRow);
							progressInfo.DataCnt++;
							// Example: a 1000-row file reports at rows 321, 642 and 963, and the
							// final report shows 1000.
							if (progressInfo.DataCnt % 321 == 0)
							{
								// -------------
								// 進捗ダイアログ更新
								// -------------
								this.bgWorker.ReportProgress(100, progressInfo);
							}
						}
						else
						{
							// -------------
							// 進捗ダイアログ更新
							// -------------
							progressInfo.ProgressText = new Class.Message().G("N906006215");
							this.bgWorker.ReportProgress(100, progressInfo);
							CancelFlg = true;
							break;
						}
					}

				}

				// -------------
				// 進捗ダイアログ更新（中止時は中止の表示のまま）
				// -------------
				if (!CancelFlg)
				{
					// A cancelled load keeps the cancel text set inside the loop.
					progressInfo.ProgressText = new Class.Message().G("N906005400");
				}
				this.bgWorker.ReportProgress(100, progressInfo);
				Thread.Sleep(300);
			}
			catch (Exception ex)
			{
				// Rows read before the exception stay in CsvRowList, but the error flag decides
				// the completion result.
				ErrorFlg = true;
				ErrorMessage = ex.Message;
				// エラーログ
				Lib.AppLibrary.ErrLog((new Class.Message().G("A906010511")), (this.Name + (new Class.Message().G("A906006178"))), ex.Message);
			}
		}
		// バックグラウンド処理
		private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.UserState != null)
			{
				if (e.UserState is ProgressInfo)
				{
					this.txtProgress.Text = (e.UserState as ProgressInfo).ProgressText;
					this.labDataCnt.Text = (e.UserState as ProgressInfo).DataCnt.ToString() + (new Class.Message().G("N906006205"));
					if (e.ProgressPercentage == 0)
					{
						this.Refresh();
					}
				}
			}
		}
		// バックグラウンド処理完了
		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// イベント引数
			CompleteExecuteLoadingEventArgs re = new CompleteExecuteLoadingEventArgs();

			try
			{
				// Precedence is error, then success, then cancel; cancel reports Failure with an
				// empty message, while an error carries the exception text.
				if (ErrorFlg)
				{
					//  ----------
					// エラー
					//  ----------
					re.Result = ResultCode.Failure;
					re.Message = ErrorMessage;
				}
				else if (!CancelFlg)
				{
					//  -------------
					//  取込OK
					//  -------------
					re.Result = ResultCode.Success;
					re.Message = new Class.Message().G("N906006169");
					re.FileName = FilePath;
					// The row list is handed on only on success.
					re.CsvRowList = CsvRowList;
				}
				else
				{
					//  -------------
					//  取込キャンセル
					//  -------------
					re.Result = ResultCode.Failure;
					re.Message = string.Empty;
				}
			}
			catch (Exception ex)
			{
				re.Result = ResultCode.Failure;
				re.Message = ex.Message;
				// エラーログ
				Lib.AppLibrary.ErrLog((new Class.Message().G("A906010511")), (this.Name + (new Class.Message().G("A906005858"))), ex.Message);
			}

			// 親にイベント送信
			this.CompleteEvent.EventTrigger(this, re);
			// Raised before Close, so subscribers run while the dialog is still open.
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{

			try
			{
				// バックグラウンド処理中止
				if (this.bgWorker.IsBusy)
				{
					// CancelAsync only sets CancellationPending; if the loop has already ended,
					// the load is still reported as a success.
					this.bgWorker.CancelAsync();
				}

			}
			catch (Exception ex)
			{
				// エラーログ
				Lib.AppLibrary.ErrLog((new Class.Message().G("A906010511")), (this.Name + (new Class.Message().G("A906005778"))), ex.Message);
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}
	}
}
