/*
 * Runs a modal progress dialog that reads every row of one worksheet through
 * OpenXmlLibrary.GetXlsxValues on a background worker. BeginDialog stores the path and sheet name,
 * starts the worker and blocks in ShowDialog. The worker appends rows to _CsvRowList and reports
 * progress through one shared ProgressInfo. The completion handler turns an exception, a cancel or
 * a success into a CompleteExecuteLoadingEventArgs, raises CompleteExecuteLoadEvent and closes the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Class;
using App.Lib;

namespace App
{
	/// <summary>
	/// XLSXファイル読み込みダイアログ（指定シートの全行を読み込む）
	/// </summary>
	public class DialogLoadXlsx : BaseDialog
	{
		private BackgroundWorker bgWorker = new BackgroundWorker();
		public Button btnCancel = new Button();
		private Label lblText = new Label();
		private ProgressBar prcBar = new ProgressBar();
		private Label lblDataCnt = new Label();
		private string _FilePath;
		private string _SheetName;
		private List<CsvRow> _CsvRowList;
		/// <summary>
		/// Set by the worker when it honours a cancel request; the completion handler reads it only
		/// when no exception occurred.
		/// </summary>
		private bool _CancelFlg;

		/// <summary>
		/// 処理完了イベント
		/// </summary>
		public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent { get; set; } = new CompleteExecuteLoadingEventClass();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DialogLoadXlsx()
		{
			this.SuspendLayout();
			this.bgWorker.WorkerReportsProgress = true;
			this.bgWorker.WorkerSupportsCancellation = true;
			this.bgWorker.DoWork += new DoWorkEventHandler(this.bgWorker_DoWork);
			this.bgWorker.ProgressChanged += new ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
			this.bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
			this.btnCancel.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.ForeColor = Color.FromArgb(150, 175, 255);
			this.btnCancel.Location = new Point(246, 89);
			this.btnCancel.Size = new Size(106, 29);
			this.btnCancel.Text = "中止";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.lblText.Location = new Point(14, 9);
			this.lblText.Size = new Size(338, 22);
			this.lblText.Text = "現在処理中の内容";
			this.lblText.TextAlign = ContentAlignment.MiddleLeft;
			this.prcBar.Location = new Point(12, 34);
			this.prcBar.Size = new Size(340, 26);
			this.lblDataCnt.Location = new Point(12, 62);
			this.lblDataCnt.Size = new Size(340, 22);
			this.lblDataCnt.Text = "0件";
			this.lblDataCnt.TextAlign = ContentAlignment.MiddleRight;
			this.ClientSize = new Size(372, 147);
			this.Controls.Add(this.lblDataCnt);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.prcBar);
			this.Name = "DialogLoadXlsx";
			this.Text = string.Format("Excelファイル読み込み処理 - {0}", ConstString.ProductName);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// クラススタイルに CS_NOCLOSE を追加する。
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// 0x200 is CS_NOCLOSE, which disables the title-bar close button, so the
				// completion handler is what closes the dialog.
				cp.ClassStyle |= 0x200;
				return cp;
			}
		}

		/// <summary>
		/// ダイアログの表示（モーダル）
		/// </summary>
		/// <param name="ownerForm">親画面</param>
		/// <param name="filePath">ファイルパス</param>
		/// <param name="sheetName">シート名</param>
		public void BeginDialog(Form ownerForm, string filePath, string sheetName)
		{
			this._FilePath = filePath;
			this._SheetName = sheetName;
			// A new list on every call, so rows from an earlier load are not carried over.
			this._CsvRowList = new List<CsvRow>();
			this.prcBar.Style = ProgressBarStyle.Marquee;
			this.prcBar.MarqueeAnimationSpeed = 20;
			this.bgWorker.RunWorkerAsync();
			// Blocks until the completion handler closes the dialog, which happens after
			// CompleteExecuteLoadEvent has been raised.
			this.ShowDialog(ownerForm);
		}

		/// <summary>
		/// データ取込み（例外はRunWorkerCompletedのe.Errorで受け取る）
		/// </summary>
		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			ProgressInfo pi = new ProgressInfo();
			pi.ProgressText = "ファイル読込み開始";
			this.bgWorker.ReportProgress(0, pi);
			foreach (CsvRow row in OpenXmlLibrary.GetXlsxValues(this._FilePath, this._SheetName))
			{
				// The cancel check comes before the row is stored, so the row fetched when the
				// cancel is seen is dropped.
				if (this.bgWorker.CancellationPending)
				{
					this._CancelFlg = true;
					break;
				}
				this._CsvRowList.Add(row);
				pi.DataCnt++;
				// Reports on rows 321, 642, 963 and so on, which limits UI updates.
				if (pi.DataCnt % 321 == 0)
				{
					this.bgWorker.ReportProgress(100, pi);
				}
			}
			// This is also reached after a cancel, so the final text is the same either way.
			pi.ProgressText = "終了";
			this.bgWorker.ReportProgress(100, pi);
		}

		/// <summary>
		/// 進行状態表示
		/// </summary>
		private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			ProgressInfo pi = e.UserState as ProgressInfo;
			if (pi != null)
			{
				this.lblText.Text = pi.ProgressText;
				this.lblDataCnt.Text = pi.DataCnt.ToString() + "件";
			}
		}

		/// <summary>
		/// データ取込み完了
		/// </summary>
		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			CompleteExecuteLoadingEventArgs ev = new CompleteExecuteLoadingEventArgs();
			// e.Error is checked first, so after an exception _CancelFlg is ignored and the
			// failure is logged with the exception text.
			if (e.Error != null)
			{
				ev.Result = ResultCode.Failure;
				ev.Message = e.Error.Message;
				AppLibrary.ErrLog(Log.System, this.Name + "_bgWorker_DoWork", e.Error.Message);
			}
			else if (!this._CancelFlg)
			{
				ev.Result = ResultCode.Success;
				ev.FileName = this._FilePath;
				ev.CsvRowList = this._CsvRowList;
			}
			else
			{
				// ユーザー処理中止
				ev.Result = ResultCode.Failure;
				// Failure with an empty message marks a user cancel; the rows read so far stay in
				// _CsvRowList and are not passed on.
				ev.Message = string.Empty;
			}
			// Subscribers run before Close, while the dialog is still shown.
			this.CompleteExecuteLoadEvent.EventTrigger(this, ev);
			this.Close();
		}

		/// <summary>
		/// ユーザーキャンセル
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (this.bgWorker.IsBusy)
			{
				// CancelAsync only sets CancellationPending; the worker stops at its next row, and
				// the dialog stays open until the completion handler runs.
				this.bgWorker.CancelAsync();
			}
		}
	}
}
