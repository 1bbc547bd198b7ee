/*
 * Runs a modal progress dialog that loads an encrypted, comma-separated Shift-JIS text file on a
 * background worker. The worker first decrypts every line into an in-memory stream. It then parses
 * that stream with TextField.StreamContext and appends each row to CsvRowList, updating one shared
 * ProgressInfo as it goes. BeginDialog starts the work: it resets the list, starts the worker and
 * blocks in ShowDialog. When the worker ends, the completion handler turns NGflg and UserCancel
 * into a CompleteExecuteLoadingEventArgs, raises CompleteEvent and closes the dialog, which
 * returns control to the caller of BeginDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using System.Text;
using App.Class;
using App.Lib;

namespace App
{
	/// <summary>
	/// Progress dialog that decrypts a file line by line into memory, parses it as comma-separated
	/// text and keeps every row without filtering or a patient count.
	/// </summary>
	public class DialogLoadEncryption : BaseDialog
	{

		#region "Windows Forms Designer generated code "
		private IContainer components;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		public Button btnCancel;
		private Label lblText;
		private ProgressBar progInfo;
		private Label lblDataCnt;
		#endregion
		#region "Constructor"
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DialogLoadEncryption()
		{
			InitializeComponent();
			// InitializeComponent must run first, because it sets Text to a format string whose
			// {0} is filled here with the product name.
			this.Text = string.Format(this.Text, ConstString.ProductName);
			// Created here so handlers can subscribe before BeginDialog; CompleteExecuteLoadEvent
			// reads and replaces this same field.
			this.CompleteEvent =new CompleteExecuteLoadingEventClass();
			this.UserCancel =false;
		}
		#endregion
		#region "Properties"
		/// <summary>
		/// 親フォーム
		/// </summary>
		public System.Windows.Forms.Form OwnerForm;
		/// <summary>
		/// 完了イベント
		/// </summary>
		public CompleteExecuteLoadingEventClass CompleteEvent;
		private string m_strFileName;
		private List<CsvRow> m_varCsvRowList;
		/// <summary>
		/// Stored by BeginDialog but never read in the methods of this class.
		/// </summary>
		private System.Reflection.Assembly m_varReference;
		/// <summary>
		/// Set only by the worker when it honours a cancel request; the completion handler reads it
		/// to tell a cancel from a success.
		/// </summary>
		private bool m_blnUserCancel;
		private string m_strErrorMessage;
		/// <summary>
		/// Set by every catch in the worker, and checked before UserCancel when the result is
		/// chosen.
		/// </summary>
		private bool m_blnNGflg;//20160921 変数追加
		/// <summary>
		/// 読込ファイル名
		/// </summary>
		private string FileName
		{
			get
			{
				return m_strFileName;
			}
			set
			{
				m_strFileName = value;
			}
		}
		/// <summary>
		/// 読込データ格納配列
		/// </summary>
		public List<App.Class.CsvRow> CsvRowList
		{
			get
			{
				return m_varCsvRowList;
			}
			set
			{
				m_varCsvRowList = value;
			}
		}
		/// <summary>
		/// ライブラリのReferenceプロパティ
		/// </summary>
		private System.Reflection.Assembly MainResource
		{
			get
			{
				return m_varReference;
			}
			set
			{
				m_varReference = value;
			}
		}
		/// <summary>
		/// ユーザーによる処理中止フラグ
		/// </summary>
		private bool UserCancel
		{
			get
			{
				return m_blnUserCancel;
			}
			set
			{
				m_blnUserCancel = value;
			}
		}
		/// <summary>
		/// エラーメッセージ
		/// </summary>
		private string ErrorMessage
		{
			get
			{
				return m_strErrorMessage;
			}
			set
			{
				m_strErrorMessage = value;
			}
		}
		/// <summary>
		/// エラー発生フラグ
		/// </summary>
		private bool NGflg//20160921 変数追加
		{
			get
			{
				return m_blnNGflg;
			}
			set
			{
				m_blnNGflg = value;
			}
		}
		/// <summary>
		/// 処理完了イベント
		/// </summary>
		public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
		{
			get
			{
				return CompleteEvent;
			}
			set
			{
				CompleteEvent = value;
			}
		}
		#endregion
		/// <summary>
		/// クラススタイルに CS_NOCLOSE を追加する。
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				// 0x200 is CS_NOCLOSE, which disables the title-bar close button, so the dialog is
				// closed by the completion handler instead.
				cp.ClassStyle |= 0x200;
				return cp;
			}
		}
		#region "Methods"
		//============================================================================
		/// <summary>
		/// ダイアログの表示
		/// </summary>
		//============================================================================
		public void BeginDialog(System.Windows.Forms.Form ownerForm,string filePath,System.Reflection.Assembly mainResource)
		{
			OwnerForm = ownerForm;
			FileName = filePath;
			MainResource = mainResource;
			// A new list on every call, so rows from an earlier load on this instance are not
			// carried over.
			this.CsvRowList =new List<CsvRow>();
			//============================================================================
			// ダイアログを表示する前に初期化処理を記述します
			//============================================================================
			//マーキー表示、速度20にします
			this.progInfo.Style = ProgressBarStyle.Marquee;
			// The bar only shows activity, because no total row count is computed; lblDataCnt
			// carries the running count.
			this.progInfo.MarqueeAnimationSpeed = 20;
			//ファイルLoad
			this.backgroundWorker1.RunWorkerAsync();
			//モーダル
			this.Refresh();//20160127  全角条件の判定でダイアログが画面から見えなくなるため。
			// ShowDialog blocks until the completion handler calls Close, so BeginDialog returns
			// only after CompleteEvent has been raised.
			this.ShowDialog(ownerForm);

		}
		//============================================================================
		/// <summary>
		/// データ取込み
		/// </summary>
		//============================================================================
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ProgressInfo pi;
			Stream ss =null;
			// The same encoding is used to read the file, decrypt each line, write the decrypted
			// text and parse it back, so all steps agree on the characters.
			Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");	//ファイルの文字コードの移管定

			pi = new ProgressInfo();
			// Counts source lines from 1 and feeds the decryption counter below.
			int dec_cnt=0;
			try
			{
				pi.ProgressText = "データ解凍";
				// Percentage 0 makes the progress handler call Refresh, so each phase text is
				// repainted immediately.
				this.backgroundWorker1.ReportProgress(0, pi);
				// The whole decrypted file is held in memory before parsing starts, so memory use
				// grows with the file size.
				ss = new System.IO.MemoryStream();
				// A missing file throws here and is reported through the general catch as the
				// exception message.
				using (StreamReader sr = new StreamReader(new System.IO.FileStream(this.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read), enc)){
					using (System.IO.StreamWriter sw =new StreamWriter(ss ,enc  )){
						string strDecryptedLine="";
						while (sr.Peek() > -1){
							dec_cnt++;
							// Each line is decrypted with a counter running from 1 through 200 and
							// then back to 0: line 201 gets 0 and line 202 gets 1. The order of
							// the lines therefore determines how each one is decrypted.
							strDecryptedLine =AppLibrary.Decryption(sr.ReadLine() ,enc,"0000",dec_cnt %201 );
							//解凍したデータをStreamWriterに書込む。(AddRecordToFieldCollectionメソッドでは、StreamReaderでデータを読込るため）
							sw.WriteLine(strDecryptedLine);
						}

						// Flush makes sure all decrypted text is in the MemoryStream before the
						// parser reads it. Where that stream is positioned at that point depends
						// on StreamContext.
						sw.Flush();
						pi.ProgressText = "解凍済みデータデータ読込み(長い場合があります)";
						this.backgroundWorker1.ReportProgress(0, pi);
						//PFでファイルを開く
						using (IEnumerator<CsvRow> rowEnumerator= TextField.StreamContext(ss, ','.ToString() , enc).GetEnumerator()){

							//ファイルを1行ずつ読み込む
							pi.DataCnt=0;
							// Cancellation is checked once per parsed row and only in this phase,
							// so a cancel pressed during decryption takes effect at the first
							// parsed row.
							while (rowEnumerator.MoveNext()){
								if ((sender as System.ComponentModel.BackgroundWorker).CancellationPending == false)
								{
									// Both branches keep the row. The only difference is that the
									// first row skips the check for the 321-row progress report.
									if(pi.DataCnt==0){
										//配列に格納
										this.CsvRowList.Add(rowEnumerator.Current);//明細データを全件（skip不可）
										pi.DataCnt = pi.DataCnt + 1;
									}else{
										//配列に格納
										this.CsvRowList.Add(rowEnumerator.Current);//明細データを全件（skip不可）
										pi.DataCnt = pi.DataCnt + 1;
										// Reports on rows 321, 642, 963 and so on, which limits UI
										// updates; percentage 100 does not force a repaint.
										if (pi.DataCnt% 321 == 0) {
											this.backgroundWorker1.ReportProgress(100, pi);
										}
									}
								}else{
									//処理のキャンセル
									pi.ProgressText = "ユーザーによって処理が中止されました";
									this.backgroundWorker1.ReportProgress(100, pi);
									// UserCancel makes the completion handler report Failure with
									// an empty message; rows parsed so far stay in CsvRowList but
									// are not passed on.
									UserCancel=true;
									break;
								}
							}
						}
					}
				}

				// This is also reached after a cancel, so this text replaces the cancel text.
				pi.ProgressText ="終了";
				this.backgroundWorker1.ReportProgress(100, pi);
				System.Threading.Thread.Sleep(300);

			}catch (System.FormatException ex){
				// Catching here keeps e.Error null, so NGflg is what tells the completion handler
				// that the load failed.
				NGflg =true;
				ErrorMessage = "ファイルフォーマットが異なります";

				AppLibrary.ErrLog("FileClear",this.Name +"_backgroundWorker1_DoWork", ex.Message);
			}catch (MalformedLineException ex){
				// MalformedLineException, from Microsoft.VisualBasic.FileIO, gets the same fixed
				// format message as a FormatException.
				NGflg =true;
				ErrorMessage = "ファイルフォーマットが異なります";

				AppLibrary.ErrLog("FileClear",this.Name +"_backgroundWorker1_DoWork", ex.Message);
			}catch(Exception ex){
				// Any other failure, such as a missing file, passes its own exception text on to
				// subscribers.
				NGflg =true;
				ErrorMessage = ex.Message;
				AppLibrary.ErrLog("FileClear",this.Name + "_backgroundWorker1_DoWork", ex.Message);
			}finally{
				// The MemoryStream may already be closed by the StreamWriter. Closing it again
				// does no harm, and this still releases it when a failure happens before the
				// writer is created.
				if(ss!=null){
					ss.Close();
					ss.Dispose();
				}
			}
		}
		//============================================================================
		/// <summary>
		/// 進行状態表示
		/// </summary>
		//============================================================================
		private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			//進捗状況を表示する
			if(e.UserState != null
			&& e.UserState is ProgressInfo
			&& e.UserState is ProgressInfo){
				// The worker keeps changing this one ProgressInfo instance, so the labels show its
				// values at the time this handler runs, which may be ahead of the report that
				// raised it.
				this.lblText.Text = (e.UserState as ProgressInfo).ProgressText;
				this.lblDataCnt.Text = (e.UserState as ProgressInfo).DataCnt.ToString() + "件";

				if(e.ProgressPercentage==0){
					this.Refresh();
				}
			}
		}

		//============================================================================
		/// <summary>
		/// データ取込み完了
		/// </summary>
		//============================================================================
		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// One of three outcomes is filled in: failure with the error text, success with the
			// file name and rows, or failure with an empty message for a cancel.
			CompleteExecuteLoadingEventArgs ev = new CompleteExecuteLoadingEventArgs();
			try
			{
				//処理結果判定
				if (this.NGflg ==true)
				{
					//NG
					ev.Result = ResultCode.Failure;
					ev.Message = ErrorMessage;

				}else if(this.UserCancel == false){
					//OK
					ev.Result = ResultCode.Success;
					ev.Message = "";
					ev.FileName = this.FileName;
					ev.CsvRowList =this.CsvRowList;
				}else {
					//NG ユーザー処理中止
					ev.Result = ResultCode.Failure;
					ev.Message = string.Empty;
				}

			}catch(Exception ex){
				//NG
				ev.Result = ResultCode.Failure;
				// If building the result throws, the event is still raised with Failure and the
				// dialog still closes.
				ev.Message = ex.Message;

				AppLibrary.ErrLog("FileClear",this.Name + "_backgroundWorker1_RunWorkerCompleted", ex.Message);
			}
			//処理完了イベントの発生
			this.CompleteEvent.EventTrigger(this,ev);
			//自身を閉じる
			this.Close();
		}
		//============================================================================
		/// <summary>
		/// ユーザーキャンセル
		/// </summary>
		//============================================================================
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			//バックグラウンド処理中止
			try{
				// CancelAsync only sets CancellationPending, which the worker reads at its next
				// parsed row, so the dialog stays open until the worker finishes.
				if(this.backgroundWorker1.IsBusy){
					this.backgroundWorker1.CancelAsync();
				}
			}catch(Exception ex){
				AppLibrary.ErrLog("FileClear",this.Name + "_btnCancel_Click", ex.Message);
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		#endregion
		//************************************************************************************
		//								Windows Form Designer 生成コード.
		//************************************************************************************
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enabling progress and cancellation on the worker is required for ReportProgress and
		/// CancelAsync to work. Each SetChildIndex call with 0 moves a control to the front, so
		/// lblDataCnt, moved last, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblText = new System.Windows.Forms.Label();
			this.progInfo = new System.Windows.Forms.ProgressBar();
			this.lblDataCnt = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// backgroundWorker1
			//
			this.backgroundWorker1.WorkerReportsProgress = true;//BackgroundWorker が進行状況の変更を報告するかどうかを示す値を取得または設定します
			this.backgroundWorker1.WorkerSupportsCancellation = true;//BackgroundWorker が中断処理を報告するかどうかを示す値を取得または設定します
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			//
			// btnCancel
			//
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
			this.btnCancel.Location = new System.Drawing.Point(246, 89);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size  = new System.Drawing.Size(106, 29);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "中止";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// lblText
			//
			this.lblText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblText.Location = new System.Drawing.Point(14, 9);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(338, 22);
			this.lblText.TabIndex = 4;
			this.lblText.Text = "現在処理中の内容";
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// progInfo
			//
			this.progInfo.Location = new System.Drawing.Point(12, 34);
			this.progInfo.Name = "progInfo";
			this.progInfo.Size = new System.Drawing.Size(340, 26);
			this.progInfo.TabIndex = 3;
			//
			// lblDataCnt
			//
			this.lblDataCnt.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblDataCnt.Location = new System.Drawing.Point(12, 62);
			this.lblDataCnt.Name = "lblDataCnt";
			this.lblDataCnt.Size = new System.Drawing.Size(340, 22);
			this.lblDataCnt.TabIndex = 6;
			this.lblDataCnt.Text = "0件";
			this.lblDataCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DialogLoadEncryption
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize  = new System.Drawing.Size(372, 147);
			this.Controls.Add(this.lblDataCnt);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.progInfo);
			this.Name = "DialogLoadEncryption";
			this.Text = "ファイル読み込み処理 - {0}";
			this.Controls.SetChildIndex(this.progInfo, 0);
			this.Controls.SetChildIndex(this.lblText, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblDataCnt, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
