/*
 * Runs a group-by aggregation over CSV rows on a BackgroundWorker while a modal progress dialog
 * with a cancel button is shown. BeginDialog stores the rows and settings, starts the worker and
 * then blocks in ShowDialog. DoWork fills the result fields, ProgressChanged updates the bar and
 * labels, and RunWorkerCompleted packs either the results or the error into
 * CompleteExecuteLoadingEventArgs, raises CompleteEvent and closes the form. Each group, keyed by
 * its tab-joined group-by values, gets one output row holding its key values, one cell per
 * distinct value of an optional horizontal column (at most 50), and a total cell, each filled from
 * AggregateResult.ToString(CompareType.STRING).
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;

using App.Class;
using App.Lib;

namespace App.Aggregate
{
	/// <summary>
	/// The result fields below are written by DoWork on the worker thread and read by
	/// RunWorkerCompleted after DoWork has returned, so results reach the caller only through the
	/// completion event.
	/// </summary>
	public class DialogAggregateString : BaseDialog
	{

		/// <summary>
		/// 処理完了時のイベントを定義
		/// </summary>
		public CompleteExecuteLoadingEventClass CompleteEvent;

		/// <summary>
		/// Set by BeginDialog to the form passed to ShowDialog.
		/// </summary>
		public Form OwnerForm
		{
			get { return m_ownerForm; }
			set { m_ownerForm = value; }
		}


		#region メンバ

		/// <summary>
		/// BackgroundWorkerコンポーネント
		/// </summary>
		private IContainer components;   // 必要なコンポーネントデザイナ変数です。
		/// <summary>
		/// Configured in InitializeComponent to report progress and accept cancellation, with
		/// DoWork, ProgressChanged and RunWorkerCompleted wired to the handlers below.
		/// </summary>
		private BackgroundWorker ExecuteLoadingBackgroundWorker;
		/// <summary>
		/// 集約処理を中断ボタン
		/// </summary>
		public Button btnCancel;
		/// <summary>
		/// 処理状況を表すラベル
		/// </summary>
		private Label lblProgress;
		/// <summary>
		/// 進捗状況バー
		/// </summary>
		private ProgressBar pbrProgress;
		/// <summary>
		/// %を表すラベル
		/// </summary>
		private Label lblProgressVal;
		/// <summary>
		/// オーナーフォーム
		/// </summary>
		private Form m_ownerForm;
		/// <summary>
		/// 一時保存用CSV行リスト
		/// </summary>
		private List<CsvRow> m_fileRowList;

		/// <summary>
		/// 結果格納用CSV行リスト
		/// </summary>
		private List<CsvRow> m_csvRowList;

		/// <summary>
		/// 集約設定情報
		/// </summary>
		private AggregateSettingInfo m_aggregateSettingInfo;

		/// <summary>
		/// 集約用アレイ
		/// </summary>
		private Dictionary<string, AggregateResult> m_aggregateArray;

		/// <summary>
		/// 集約用アレイ
		/// </summary>
		private Dictionary<string, AggregateResult> m_groupByResultArray;
		/// <summary>
		/// 集約条件Index配列
		/// </summary>
		private int[] m_keyColumnIndex;
		/// <summary>
		/// 出力日Index配列
		/// </summary>
		private int[] m_useDayColumnIndex;

		/// <summary>
		/// エラー発生有無判定用フラグ
		/// </summary>
		private bool m_ErrorFlg;

		/// <summary>
		/// エラーメッセージ格納用フィールド
		/// </summary>
		private string m_errStr;

		/// <summary>
		/// 中断有無判定用フラグ
		/// </summary>
		private bool m_CancelFlg;

		#endregion // メンバ



		#region 初期化処理
		public DialogAggregateString()
		{
			this.InitializeComponent();

			this.Text = string.Format("DialogAggregateStringB-{0}", this.Text);

			// Created here so callers can subscribe before BeginDialog, because BeginDialog does
			// not return until the dialog has closed and the event has already fired.
			this.CompleteEvent = new CompleteExecuteLoadingEventClass();

			this.m_CancelFlg = false;
		}
		#endregion // 初期化処理


		#region プロパティ
		/// <summary>
		/// CompleteEvent プロパティへのアクセスを提供します。
		/// </summary>
		public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
		{
			// Alias of the CompleteEvent field; assigning a new object changes which instance
			// RunWorkerCompleted triggers.
			get { return this.CompleteEvent; }
			set { this.CompleteEvent = value; }
		}


		#endregion // プロパティ


		#region プロパティ
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ClassStyle |= 0x00000200;	// Form の閉じるボタン off。
				return cp;
			}
		}
		#endregion // プロパティ


		#region ダイアログの起動
		/// <summary>
		/// The worker is started before ShowDialog because ShowDialog blocks until
		/// RunWorkerCompleted calls Close. The worker reads csvRowList directly, so the caller must
		/// leave it unchanged while the dialog is open.
		/// </summary>
		public void BeginDialog(Form ownerForm, List<CsvRow> csvRowList, AggregateSettingInfo aggregateSettingInfo)
		{
			this.OwnerForm = ownerForm;

			this.m_fileRowList = csvRowList;
			this.m_aggregateSettingInfo = aggregateSettingInfo;

			// Marquee style is kept until the first report with a non-zero percentage switches the
			// bar to Continuous.
			this.pbrProgress.Style = ProgressBarStyle.Marquee;
			this.pbrProgress.MarqueeAnimationSpeed = 20;
			this.ExecuteLoadingBackgroundWorker.RunWorkerAsync();

			this.ShowDialog(ownerForm);

		}
		#endregion // ダイアログの起動		


		#region myLoadingBackgroundWorker
		/// <summary>
		/// 集約処理
		/// 	1)集約条件の列位置を取得
		/// 	2)集約実行
		/// 		・集約条件データと一致する場合、
		/// 			集約結果に加算
		/// 		・集約条件データが不一致の場合、
		/// 			集約結果の行を追加
		/// 	3)集約結果をソート
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void myLoadingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Encoding enc = Encoding.GetEncoding("Shift_JIS");

			var progressInfo = new ProgressInfo();
			int vcnt = 0;
			int iCol = 0;
			int KeyCnt = 0;
			// Stays -1 when no setting marks a horizontal group-by column.
			int totalColNum = -1;
			DrugTypeCode iDrug = DrugTypeCode.NONE;
			Dictionary<string, int> dicVerticalCnt = new Dictionary<string, int>();

			int rownum = 0, colnum = 0;
			int VerticalColNum = -1;
			int AggregateColNum = -1;
			// drugTypeColNum and countColNum stay 0 when no setting has the matching DataTypeCd,
			// so column 0 is read for them.
			int drugTypeColNum = 0;
			int countColNum = 0;

			bool useDayColumn = false;

			this.m_csvRowList = new List<CsvRow>();
			this.m_aggregateArray = new Dictionary<string, AggregateResult>();
			this.m_groupByResultArray = new Dictionary<string, AggregateResult>();
			this.m_keyColumnIndex = null;
			this.m_useDayColumnIndex = null;

			rownum = 0;
			try
			{

				// 進捗状況
				progressInfo.ProgressText = "処理を開始しました。";
				progressInfo.DataCnt = 0;
				progressInfo.DataMaxCnt = m_fileRowList.Count;

				this.ExecuteLoadingBackgroundWorker.ReportProgress(0, progressInfo);

				List<ColumnSettingInfo> list = m_aggregateSettingInfo.ColumnSettingInfoList;
				// Ordering by AggregateGroupByVal fixes the order of key columns, and with it both
				// the key string and the order of the key cells in each output row. OrderBy is
				// stable, so settings with equal values keep their list order.
				var _sortList = list.OrderBy(data => data.AggregateGroupByVal).ToList();

				foreach (ColumnSettingInfo info in _sortList)
				{
					// A key column is a non-horizontal setting with a positive group-by value.
					// iCol counts these, so the spread columns start right after the key cells.
					if (
							info.AggregateGroupByHorizontal == false &&
							0 < info.AggregateGroupByVal
					)
					{
						// The array grows by one element per key column, with the old contents
						// copied into the new array.
						if (this.m_keyColumnIndex == null)
						{
							this.m_keyColumnIndex = new int[1];
						}
						else
						{
							int[] work = this.m_keyColumnIndex;
							this.m_keyColumnIndex = new int[this.m_keyColumnIndex.Length + 1];
							work.CopyTo(this.m_keyColumnIndex, 0);
						}
						this.m_keyColumnIndex[this.m_keyColumnIndex.Length - 1] = info.ColumnIndex;

						iCol++;
					}
					else if (
							info.AggregateGroupByHorizontal == true &&
							0 < info.AggregateGroupByVal
					)
					{
						// If several settings qualify, the last one in sorted order is used; the
						// same holds for the aggregate, drug type and count columns.
						VerticalColNum = info.ColumnIndex;
					}

					if (info.AggregateColumnFlg)
					{
						AggregateColNum = info.ColumnIndex;
					}

					if (info.UseDayColumnFlg)
					{
						useDayColumn = true;
						if (this.m_useDayColumnIndex == null)
						{
							this.m_useDayColumnIndex = new int[1];
						}
						else
						{
							int[] work = this.m_useDayColumnIndex;
							this.m_useDayColumnIndex = new int[this.m_useDayColumnIndex.Length + 1];
							work.CopyTo(this.m_useDayColumnIndex, 0);
						}
						this.m_useDayColumnIndex[this.m_useDayColumnIndex.Length - 1] = info.ColumnIndex;
					}

					if (info.DataTypeCd == DataTypeCode.DrugType)
					{
						drugTypeColNum = info.ColumnIndex;
					}

					if (info.DataTypeCd == DataTypeCode.Count)
					{
						countColNum = info.ColumnIndex;
					}
				}

				AggregateResult addValue;

				if (VerticalColNum >= 0)
				{

					// Pre-pass that assigns each distinct horizontal value the next output column.
					// With 2 keys and the values "A","B","A","C", the columns are A→2, B→3, C→4,
					// and iCol ends at 5. The check after each add caps the dictionary at 50
					// entries, and values first seen after that get no column.
					for (rownum = m_aggregateSettingInfo.AggregateFileStart; rownum < this.m_fileRowList.Count; rownum++)
					{
						string _strVerticalKey = string.Empty;
						if (this.m_fileRowList[rownum].ColVal.Length > VerticalColNum)
						{
							_strVerticalKey = this.m_fileRowList[rownum].ColVal[VerticalColNum].ToString();
							if (!dicVerticalCnt.ContainsKey(_strVerticalKey))
							{
								dicVerticalCnt.Add(_strVerticalKey, iCol);
								iCol++;
							}
							if (dicVerticalCnt.Count() == 50)
							{
								break;
							}
						}
					}

					// totalColNum is the column right after the spread columns and holds each group's
					// total; in the example above totalColNum = 5 and iCol becomes 6.
					totalColNum = iCol;
					iCol++;
				}

				//集約処理
				for (rownum = m_aggregateSettingInfo.AggregateFileStart; rownum < this.m_fileRowList.Count; rownum++)
				{

					string _strVerticalKey = string.Empty;
					string groupKey = string.Empty;
					string DayKey = string.Empty;
					string aggregateVal = string.Empty;

					// ProgressDialog のキャンセルボタンが押されたか
					if (((BackgroundWorker)sender).CancellationPending)
					{
						// 中止する場合（バックグラウンド処理をキャンセルする）
						progressInfo.ProgressText = "処理を中断しました。";
						this.ExecuteLoadingBackgroundWorker.ReportProgress(100, progressInfo);
						this.m_CancelFlg = true;
						break;
					}

					//集約条件
					for (colnum = 0; colnum < this.m_keyColumnIndex.Length; colnum++)
					{
						if (this.m_fileRowList[rownum].ColVal.Length > this.m_keyColumnIndex[colnum])
						{
							// Each key part ends with a tab, so "X","Y" gives "X\tY\t". A key
							// column missing from a short row is left out of the key instead of
							// being counted as empty.
							groupKey = groupKey + this.m_fileRowList[rownum].ColVal[this.m_keyColumnIndex[colnum]].ToString() + "\t";
						}
					}

					if (VerticalColNum >= 0 && this.m_fileRowList[rownum].ColVal.Length > VerticalColNum)
					{
						_strVerticalKey = this.m_fileRowList[rownum].ColVal[VerticalColNum].ToString();
					}
					if (this.m_useDayColumnIndex != null)
					{
						for (colnum = 0; colnum < this.m_useDayColumnIndex.Length; colnum++)
						{
							if (this.m_fileRowList[rownum].ColVal.Length > this.m_useDayColumnIndex[colnum])
							{
								// Day values are joined with a "__" suffix on each part, so
								// "A","B" gives "A__B__".
								DayKey = DayKey + this.m_fileRowList[rownum].ColVal[this.m_useDayColumnIndex[colnum]].ToString() + "__";
							}
						}
					}

					// iDrug is reset for each row, so a row whose drug column is short or matches
					// none of the three values stays NONE.
					iDrug = DrugTypeCode.NONE;
					// A drug type is read only when the row reaches both the drug column and the
					// count column. The three fixed strings map to INTERNAL, INJECTION and
					// EXTERNAL in that order.
					if (this.m_fileRowList[rownum].ColVal.Length > drugTypeColNum && this.m_fileRowList[rownum].ColVal.Length > countColNum)
					{
						if (this.m_fileRowList[rownum].ColVal[drugTypeColNum].ToString() == "常備")
						{
							iDrug = DrugTypeCode.INTERNAL;
						}
						else if (this.m_fileRowList[rownum].ColVal[drugTypeColNum].ToString() == "院外")
						{
							iDrug = DrugTypeCode.INJECTION;
						}
						else if (this.m_fileRowList[rownum].ColVal[drugTypeColNum].ToString() == "院内")
						{
							iDrug = DrugTypeCode.EXTERNAL;
						}
					}

					// A row too short for the count column passes an empty count.
					string countVal = this.m_fileRowList[rownum].ColVal.Length > countColNum ? this.m_fileRowList[rownum].ColVal[countColNum].ToString() : string.Empty;

					// The value goes into the spread cell only when the horizontal value was given
					// a column by the pre-pass. A value past the 50-entry cap still adds to the
					// group total.
					if (this.m_fileRowList[rownum].ColVal.Length > AggregateColNum)
					{
						if (dicVerticalCnt.ContainsKey(_strVerticalKey))
						{
							_strVerticalKey = groupKey + _strVerticalKey;
							if (!m_groupByResultArray.TryGetValue(_strVerticalKey, out addValue))
							{
								addValue = new AggregateResult(useDayColumn);
								// Spread results keep -1 positions because the fill loop places
								// them using the group's RowIndex and the column from
								// dicVerticalCnt.
								addValue.ColumnIndex = -1;
								addValue.RowIndex = -1;
								addValue.Aggregate(iDrug, this.m_fileRowList[rownum].ColVal[AggregateColNum].ToString(), countVal, DayKey);
								this.m_groupByResultArray.Add(_strVerticalKey, addValue);
							}
							else
							{
								addValue.Aggregate(iDrug, this.m_fileRowList[rownum].ColVal[AggregateColNum].ToString(), countVal, DayKey);
							}
						}
						{
							// Every value also goes into the group total below.
							aggregateVal = this.m_fileRowList[rownum].ColVal[AggregateColNum].ToString();
						}
					}

					// The first row of a group creates its total and its output row. RowIndex
					// records the row's position in m_csvRowList before sorting.
					if (!this.m_aggregateArray.TryGetValue(groupKey, out addValue))
					{
						//条件データ以外は追加
						//集約対象
						var newRow = new CsvRow();
						addValue = new AggregateResult(useDayColumn);

						newRow.SetGroupBy(groupKey);

						addValue.ColumnIndex = totalColNum;
						addValue.RowIndex = vcnt;

						// aggregateVal stays empty when the row is too short for the aggregate
						// column, so the group is still created but gets no value from this row.
						if (aggregateVal != string.Empty)
						{
							addValue.Aggregate(iDrug, aggregateVal, countVal, DayKey);
						}

						this.m_aggregateArray.Add(groupKey, addValue);

						//集約対象
						//集約条件
						for (colnum = 0; colnum < this.m_keyColumnIndex.Length; colnum++)
						{
							if (this.m_fileRowList[rownum].ColVal.Length > this.m_keyColumnIndex[colnum])
							{
								newRow.Add(this.m_fileRowList[rownum].ColVal[this.m_keyColumnIndex[colnum]].ToString());
							}
							else
							{
								newRow.Add(string.Empty);
							}
						}

						// Pads the row up to index totalColNum. With 2 keys and totalColNum = 5 it adds 4
						// empty cells, giving indexes 0–5 for the keys, the three spread columns
						// and the total.
						for (KeyCnt = this.m_keyColumnIndex.Length - 1; KeyCnt < totalColNum; KeyCnt++)
						{
							newRow.Add(string.Empty);
						}
						//集約条件

						this.m_csvRowList.Add(newRow);

						vcnt++;
					}
					else
					{
						if (aggregateVal != string.Empty)
						{
							addValue.Aggregate(iDrug, aggregateVal, countVal, DayKey);
						}
					}

					progressInfo.ProgressText = "集約処理を実行しています。";
					progressInfo.DataCnt = progressInfo.DataCnt + 1;

					// Progress is reported every 321 rows to limit the number of calls marshalled
					// to the UI thread.
					if (progressInfo.DataCnt % 321 == 0)
					{
						this.ExecuteLoadingBackgroundWorker.ReportProgress(50, progressInfo);
					}

				}

				string key3;
				AggregateResult spreadResult;
				foreach (KeyValuePair<string, AggregateResult> kvp in this.m_aggregateArray)
				{
					key3 = string.Empty;
					foreach (KeyValuePair<string, int> kvp2 in dicVerticalCnt)
					{
						key3 = kvp.Key + kvp2.Key;
						if (m_groupByResultArray.TryGetValue(key3, out spreadResult))
						{
							this.m_csvRowList[kvp.Value.RowIndex].ColVal[kvp2.Value] =
													spreadResult.ToString(CompareType.STRING);
						}
					}
					this.m_csvRowList[kvp.Value.RowIndex].ColVal[kvp.Value.ColumnIndex] =
															kvp.Value.ToString(CompareType.STRING);
				}

				// OrderBy is stable, so rows with equal SortKey[0] keep the order of their first
				// appearance.
				this.m_csvRowList = this.m_csvRowList.OrderBy(data => data.SortKey[0]).ToList();

				progressInfo.ProgressText = "処理が終了しました。";
				progressInfo.DataCnt = progressInfo.DataMaxCnt;
				this.ExecuteLoadingBackgroundWorker.ReportProgress(100, progressInfo);
				// The final 100% state stays on screen for half a second before RunWorkerCompleted
				// closes the dialog.
				System.Threading.Thread.Sleep(500);

			}
			catch (Exception ex)
			{
				// Any exception ends the run. RunWorkerCompleted checks this flag before the
				// cancel flag, so an error is reported as Failure with its message.
				this.m_ErrorFlg = true;
				m_errStr = ex.Message;

				// ログ出力
				AppLibrary.ErrLog("ERROR", this.Name + "-myLoadingBackgroundWorker_DoWork", ex.Message);
			}
			finally
			{
				dicVerticalCnt.Clear();
			}

		}

		/// <summary>
		/// BackgroundWorker の進捗度変更イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void myLoadingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// 進捗状況を判定
			if (
				e.UserState != null &&
				e.UserState is ProgressInfo
			)
			{
				// 進捗率設定
				this.pbrProgress.Maximum = (e.UserState as ProgressInfo).DataMaxCnt;
				// Runs on the UI thread. DataCnt never exceeds DataMaxCnt, because the loop counts
				// at most the rows from AggregateFileStart onward.
				this.pbrProgress.Value = (e.UserState as ProgressInfo).DataCnt;

				// 進捗情報設定
				this.lblProgress.Text = (e.UserState as ProgressInfo).ProgressText;
				// Integer percentage, so 321 of 1000 rows shows "32%". A maximum of 0 shows "0%"
				// instead of dividing by zero.
				this.lblProgressVal.Text = ((e.UserState as ProgressInfo).DataMaxCnt > 0 ? (e.UserState as ProgressInfo).DataCnt * 100 / (e.UserState as ProgressInfo).DataMaxCnt : 0).ToString() + "%";

				// Only the start report (percentage 0) forces a repaint; every later report
				// switches the bar from marquee to continuous.
				if (e.ProgressPercentage == 0)
				{
					// 描画更新
					this.Refresh();
				}
				else
				{
					this.pbrProgress.Style = ProgressBarStyle.Continuous;
				}
			}
		}
		#endregion // myLoadingBackgroundWorker


		#region myLoadingBackgroundWorker処理完了イベント
		/// <summary>
		/// BackgroundWorker の処理完了イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void myLoadingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Success passes the sorted rows, both result dictionaries and the key column indexes.
			// Error and cancel both give Failure, and cancel carries an empty message.
			var para = new CompleteExecuteLoadingEventArgs();
			try
			{
				// 実行結果を判定
				if (this.m_ErrorFlg)
				{
					// エラー
					para.Result = ResultCode.Failure;
					para.Message = m_errStr;
				}
				else if (this.m_CancelFlg == false)
				{
					// 正常
					para.Result = ResultCode.Success;						// Return値設定
					para.Message = string.Empty;							// メッセージ設定
					para.CsvRowList = this.m_csvRowList;				// CSVデータを処理完了イベントパラメタに通知
					para.DicResult = this.m_groupByResultArray;				// 集約結果を処理完了イベントパラメタに通知
					para.GroupByDic = this.m_aggregateArray;				// 集約結果を処理完了イベントパラメタに通知
					para.KeyColumnIndex = this.m_keyColumnIndex;		// GroupByの配列を処理完了イベントパラメタに通知
				}
				else
				{
					// 中断
					para.Result = ResultCode.Failure;
					para.Message = string.Empty;
				}
			}
			catch (Exception ex)
			{
				// 異常
				para.Result = ResultCode.Failure;
				para.Message = ex.Message;

				// ログ出力
				AppLibrary.ErrLog("ERROR", this.Name + "-myLoadingBackgroundWorker_RunWorkerCompleted", ex.Message);
			}

			//State情報をイベントに渡す
			CompleteEvent.EventTrigger(this, para);
			// Closing here ends the ShowDialog call in BeginDialog, after subscribers have
			// received the event.
			this.Close();

		}
		#endregion // myLoadingBackgroundWorker処理完了イベント


		#region 中止ボタンクリック
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// BackgroundWorker コンポーネントを使用した非同期処理を中止を実行
				if (ExecuteLoadingBackgroundWorker.IsBusy)
				{
					// CancelAsync only sets CancellationPending. The worker stops at its next
					// per-row check and sets m_CancelFlg itself.
					ExecuteLoadingBackgroundWorker.CancelAsync();
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				AppLibrary.ErrLog("ERROR", this.Name + "-btnCancel_Click", ex.Message);
				// 表示
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		#endregion // 中止ボタンクリック

		#region Dispose
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogAggregateString));
			this.ExecuteLoadingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblProgress = new System.Windows.Forms.Label();
			this.pbrProgress = new System.Windows.Forms.ProgressBar();
			this.lblProgressVal = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ExecuteLoadingBackgroundWorker
			// 
			this.ExecuteLoadingBackgroundWorker.WorkerReportsProgress = true;
			this.ExecuteLoadingBackgroundWorker.WorkerSupportsCancellation = true;
			this.ExecuteLoadingBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.myLoadingBackgroundWorker_DoWork);
			this.ExecuteLoadingBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.myLoadingBackgroundWorker_ProgressChanged);
			this.ExecuteLoadingBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.myLoadingBackgroundWorker_RunWorkerCompleted);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
			this.btnCancel.Location = new System.Drawing.Point(246, 89);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(106, 29);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "集約処理を中断";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblProgress
			// 
			this.lblProgress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblProgress.Location = new System.Drawing.Point(14, 9);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(338, 22);
			this.lblProgress.TabIndex = 4;
			this.lblProgress.Text = "  集約中";
			this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbrProgress
			// 
			this.pbrProgress.Location = new System.Drawing.Point(12, 34);
			this.pbrProgress.Name = "pbrProgress";
			this.pbrProgress.Size = new System.Drawing.Size(340, 26);
			this.pbrProgress.TabIndex = 3;
			// 
			// lblProgressVal
			// 
			this.lblProgressVal.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblProgressVal.Location = new System.Drawing.Point(12, 62);
			this.lblProgressVal.Name = "lblProgressVal";
			this.lblProgressVal.Size = new System.Drawing.Size(340, 22);
			this.lblProgressVal.TabIndex = 6;
			this.lblProgressVal.Text = "0%";
			this.lblProgressVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DialogAggregateString
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(372, 147);
			this.Controls.Add(this.lblProgressVal);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.pbrProgress);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DialogAggregateString";
			this.ShowInTaskbar = false;
			this.Text = "集約処理";
			this.Controls.SetChildIndex(this.pbrProgress, 0);
			this.Controls.SetChildIndex(this.lblProgress, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblProgressVal, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion // コンポーネント デザイナで生成されたコード
		#endregion // Dispose
	}
}
