/*
 * Shows a modal progress dialog while a BackgroundWorker reads a tab-separated Shift_JIS file into
 * CsvRow objects. It keeps the first row and the filtered later rows, and it counts distinct
 * grouping keys. BeginDialog resets the result collections, starts the worker and then blocks in
 * ShowDialog. DoWork runs off the UI thread and reports progress to the labels through
 * ProgressChanged. It records failure in NGflg and ErrorMessage, or cancellation in UserCancel.
 * RunWorkerCompleted reads those flags, raises CompleteEvent with the outcome and closes the
 * dialog.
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
	public class DialogLoadEFfile : BaseDialog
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
		public DialogLoadEFfile()
		{
			InitializeComponent();
			// The designer sets the title to "ファイル読み込み処理 - {0}", so this must run after
			// InitializeComponent to fill the product name into the placeholder.
			this.Text = string.Format(this.Text, ConstString.ProductName);
			// Created here so RunWorkerCompleted always has an object to call EventTrigger on.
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
		private Dictionary<string, bool> m_varGroupByDic;
		private bool m_blnUserCancel;
		private string m_strErrorMessage;
		/// <summary>
		/// Set by any exception caught in DoWork. RunWorkerCompleted tests it before UserCancel, so
		/// an error outranks a cancel.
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
		/// グルーピングKey配列
		/// </summary>
		public Dictionary<string,bool> GroupByDic
		{
			get
			{
				return m_varGroupByDic;
			}
			set
			{
				m_varGroupByDic = value;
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
				// 0x200 is CS_NOCLOSE, which disables the title-bar close button. The dialog then
				// ends only through the Close call in RunWorkerCompleted.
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
		public void BeginDialog(System.Windows.Forms.Form ownerForm,string filePath)
		{
			OwnerForm = ownerForm;
			FileName = filePath;
			// Fresh collections on each call keep rows and keys from an earlier load from piling
			// up. They must exist before RunWorkerAsync, because DoWork adds to them.
			this.CsvRowList = new List<CsvRow>();
			this.GroupByDic =new Dictionary<string, bool>();
			//============================================================================
			// ダイアログを表示する前に初期化処理を記述します
			//============================================================================
			//マーキー表示、速度20にします
			this.progInfo.Style = ProgressBarStyle.Marquee;
			// In Marquee style the bar only animates, so the percentages passed to ReportProgress
			// never move it. Only the labels show real progress.
			this.progInfo.MarqueeAnimationSpeed = 20;
			//ファイルLoad
			this.backgroundWorker1.RunWorkerAsync();
			//モーダル
			this.ShowDialog(ownerForm);

		}
		//============================================================================
		/// <summary>
		/// データ取込み
		/// </summary>
		//============================================================================
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ProgressInfo pi ;
			string strKey;
			bool blnEx;
			string stressSetting;
			Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");	//ファイルの文字コードの移管定

			pi = new ProgressInfo();
			try
			{
				// Read once per load and compared case-insensitively against "external",
				// "internal" and "inside". Any other value keeps every qualifying row in the
				// grouping.
				stressSetting = AppLibrary.GetAppSetting("Stress");
				pi.ProgressText = "ファイル読込み開始";
				this.backgroundWorker1.ReportProgress(0, pi);
				// Pauses 300 ms after the start report so the text is visible before reading
				// begins.
				System.Threading.Thread.Sleep(300);

				// A missing file throws when it is opened and is reported as an error.
				{
					//TextFieldParserでファイルを開く
					using (IEnumerator<CsvRow> rowEnumerator= TextField.Context(this.FileName, '\t'.ToString() , enc).GetEnumerator()){
						//ファイルを1行ずつ読み込む
						pi.DataCnt=0;
						// Cancellation is checked once for each row fetched, so a cancel takes
						// effect at the next row.
						while (rowEnumerator.MoveNext()){
							if ((sender as System.ComponentModel.BackgroundWorker).CancellationPending == false)
							{
								// The first row is stored with no column checks. Every later row
								// needs non-empty columns 0, 1, 2, 3, 6, 8 and 23; otherwise it is
								// neither stored nor grouped.
								if(pi.DataCnt==0){
									//配列に格納
									this.CsvRowList.Add(rowEnumerator.Current);//明細データを全件（skip不可）
									pi.DataCnt = pi.DataCnt + 1;
								}else{
									if(string.IsNullOrEmpty(rowEnumerator.Current.ColVal[6])==false
									&& string.IsNullOrEmpty(rowEnumerator.Current.ColVal[2])==false
									&& string.IsNullOrEmpty(rowEnumerator.Current.ColVal[3])==false
									&& string.IsNullOrEmpty(rowEnumerator.Current.ColVal[8])==false
									&& string.IsNullOrEmpty(rowEnumerator.Current.ColVal[0])==false
									&& string.IsNullOrEmpty(rowEnumerator.Current.ColVal[1])==false
									&& string.IsNullOrEmpty(rowEnumerator.Current.ColVal[23])==false){
										// A row is stored only if column 6 is not "会計取消" and
										// column 8 starts with "1". For example, "10" is stored
										// and "20" is not. Rows that fail this test still take
										// part in grouping below.
										if(rowEnumerator.Current.ColVal[6] != "会計取消" && rowEnumerator.Current.ColVal[8].Substring(0,1)=="1"){//User会計(非表示をのぞく）&& 会計取消以外）
											//配列に格納
											this.CsvRowList.Add(rowEnumerator.Current);//明細データを全件（skip不可）
											pi.DataCnt = pi.DataCnt + 1;
											// Reports at stored counts 321, 642 and so on, which
											// keeps cross-thread UI updates rare. The same pi
											// instance is passed each time, so the label may show
											// a later count.
											if (pi.DataCnt% 321 == 0) {
												this.backgroundWorker1.ReportProgress(100, pi);
											}
										}
										//グルーピング
										blnEx=false;
										// The key joins columns 0, 1 and 23, each followed by "|".
										// For example, P1, A1 and X give "P1|A1|X|".
										strKey =rowEnumerator.Current.ColVal[0]+"|";//Patinet_ID
										strKey = strKey + rowEnumerator.Current.ColVal[1]+"|";//AccountID
										strKey = strKey + rowEnumerator.Current.ColVal[23]+"|";//[24] 会計
										bool StressJudge =true;
										// external excludes a row when column 23 equals column 2.
										// internal excludes it when column 3 differs from column 2
										// and column 23 equals column 2. inside excludes it when
										// column 3 equals column 2. Example for internal: col2
										// "A", col3 "B", col23 "A" gives exclusion.
										if(stressSetting.ToUpper() == "external".ToUpper() && rowEnumerator.Current.ColVal[23] == rowEnumerator.Current.ColVal[2]) {
											StressJudge = false;
										}else if (stressSetting.ToUpper() == "internal".ToUpper() && rowEnumerator.Current.ColVal[3] != rowEnumerator.Current.ColVal[2] && rowEnumerator.Current.ColVal[23] == rowEnumerator.Current.ColVal[2]) {
											StressJudge = false;
										}else if (stressSetting.ToUpper() == "inside".ToUpper() && rowEnumerator.Current.ColVal[3] == rowEnumerator.Current.ColVal[2]) {
											StressJudge = false;
										}else {
											StressJudge = true;
										}

										// A key is added only when absent, so GroupByDic.Count is
										// the number of distinct keys among the non-excluded rows.
										// The stored bool and blnEx are not read.
										if(StressJudge ==true && this.GroupByDic.TryGetValue(strKey ,out blnEx ) == false){
											this.GroupByDic.Add (strKey,true );
										}
									}
								}
							}else{
								//処理のキャンセル
								pi.ProgressText = "ユーザーによって処理が中止されました";
								this.backgroundWorker1.ReportProgress(100, pi);
								// Set before break so RunWorkerCompleted reports failure with an
								// empty message. The rows already stored are not handed on.
								UserCancel=true;
								break;
							}
						}
					}
				}

				// Also runs after a cancel, which overwrites the cancel text with "終了".
				pi.ProgressText = "終了";
				this.backgroundWorker1.ReportProgress(100, pi);
				System.Threading.Thread.Sleep(300);

			}catch (System.IndexOutOfRangeException ex){
				// An IndexOutOfRangeException from the read loop is reported as a wrong file
				// format, not with its own message.
				NGflg =true;
				ErrorMessage = "ファイルフォーマットが異なります";

				AppLibrary.ErrLog("FileClear",this.Name +"_backgroundWorker1_DoWork",ex.Message);
			}catch (MalformedLineException ex){
				NGflg =true;
				ErrorMessage = "ファイルフォーマットが異なります";

				AppLibrary.ErrLog("FileClear",this.Name +"_backgroundWorker1_DoWork",ex.Message);
			}catch(Exception ex){
				NGflg =true;
				// Any other failure, such as the file failing to open, passes its own message to
				// the caller.
				ErrorMessage = ex.Message;
				AppLibrary.ErrLog("FileClear",this.Name + "_backgroundWorker1_DoWork", ex.Message);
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
				// Runs on the UI thread. The count is shown with the suffix 件.
				this.lblText.Text = (e.UserState as ProgressInfo).ProgressText;
				this.lblDataCnt.Text = (e.UserState as ProgressInfo).DataCnt.ToString() + "件";

				// Only the start report (percentage 0) forces an immediate repaint.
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
			CompleteExecuteLoadingEventArgs ev = new CompleteExecuteLoadingEventArgs();
			try
			{
				//処理結果判定
				if (this.NGflg ==true)
				{
					//NG
					ev.Result = ResultCode.Failure;
					// NGflg is checked first, so an error that happens alongside a cancel is
					// reported as the error.
					ev.Message = ErrorMessage;

				}else if(this.UserCancel == false){
					//OK
					ev.Result = ResultCode.Success;
					ev.Message = "";
					ev.FileName = this.FileName;
					ev.CsvRowList =this.CsvRowList;
					// PatientCount is the number of distinct grouping keys, not the number of
					// stored rows.
					ev.PatientCount=this.GroupByDic.Count;

				}else {
					//NG ユーザー処理中止
					ev.Result = ResultCode.Failure;
					ev.Message = string.Empty;
				}

			}catch(Exception ex){
				//NG
				ev.Result = ResultCode.Failure;
				ev.Message = ex.Message;

				// Even when building the result fails, the event is still raised and the dialog
				// still closes below.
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
				// CancelAsync only sets CancellationPending. DoWork never sets e.Cancel, so
				// completion arrives as normal and the cancel is told apart only by UserCancel.
				if(this.backgroundWorker1.IsBusy){
					this.backgroundWorker1.CancelAsync();
				}
			}catch(Exception ex){
				AppLibrary.ErrLog("FileClear",this.Name + "_btnCancel_Click", ex.Message);
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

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
		/// WorkerReportsProgress and WorkerSupportsCancellation must stay true. Without them,
		/// ReportProgress and CancelAsync throw InvalidOperationException.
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
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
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
			// DialogLoadEFfile
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize  = new System.Drawing.Size(372, 147);
			this.Controls.Add(this.lblDataCnt);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.progInfo);
			this.Name = "DialogLoadEFfile";
			this.Text = "ファイル読み込み処理 - {0}";
			this.Controls.SetChildIndex(this.progInfo, 0);
			this.Controls.SetChildIndex(this.lblText, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblDataCnt, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
