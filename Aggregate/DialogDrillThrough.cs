/*
 * Shows a modal progress dialog while a background worker picks out the CSV rows behind one cell
 * of an aggregate result. BeginDialog stores the rows, settings and keys in fields and starts the
 * worker, and then ShowDialog blocks. On the worker thread, DoWork keeps each row whose tab-joined
 * key columns equal selectedKey and whose column value equals columnKey. The column value depends
 * on the aggregate type. ProgressChanged updates the bar and labels on the UI thread.
 * RunWorkerCompleted turns the exception and cancel flags into a result, passes it to
 * CompleteEvent's handler and closes the dialog, which ends the ShowDialog call inside
 * BeginDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Lib;
using App.Class;
using System.Globalization;
using System.Linq;

namespace App.Aggregate
{
    /// <summary>
    /// 「ドリルスルー」の表示情報
    /// </summary>
    public partial class DialogDrillThrough : BaseDialog
    {
        /// <summary>
        /// オーナーフォームのRefrence
        /// </summary>
        public Form OwnerForm;
        #region イベント処理用オブジェクト
        /// <summary>
        /// 実行メソッドの実行終了イベントハンドラで必要な情報
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteEvent;
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// プロパティ初期化
        /// </summary>
        public DialogDrillThrough()
        {
            this.InitializeComponent();

            // The designer title is placed into the DLG_TITLE_DRILLTHROUGH format, so the final
            // caption is built from both texts.
            this.Text = string.Format(AppDefs.DLG_TITLE_DRILLTHROUGH, this.Text);

            this.CompleteEvent = new CompleteExecuteLoadingEventClass();
            // Reset here and set only by DoWork when it sees a pending cancellation;
            // RunWorkerCompleted reads it to choose the result.
            this.cancelRequest = false;
        }
        /// <summary>
        /// 集計の設定情報
        /// </summary>
        private AggregateSettingInfo _AggregateSettingInfo;
        private AggregateSettingInfo AggregateSettingInfo
        {
            get { return _AggregateSettingInfo; }
            set { _AggregateSettingInfo = value; }
        }
        /// <summary>
        /// CSVデータ
        /// </summary>
        private List<CsvRow> _read_CsvRowList;
        private List<CsvRow> read_CsvRowList
        {
            get { return _read_CsvRowList; }
            set { _read_CsvRowList = value; }
        }

        /// <summary>
        /// 結果データ
        /// </summary>
        private List<CsvRow> _write_CsvRowList;
        private List<CsvRow> write_CsvRowList
        {
            get { return _write_CsvRowList; }
            set { _write_CsvRowList = value; }
        }
        /// <summary>
        /// キー情報
        /// </summary>
        private int[] _KeyIndex;
        private int[] KeyIndex
        {
            get { return _KeyIndex; }
            set { _KeyIndex = value; }
        }
        /// <summary>
        /// 要求キャンセルフラグ
        /// </summary>
        private bool cancelRequest;

        /// <summary>
        /// Compared with the row key built in DoWork, so it must use the same layout: each key
        /// column value followed by a tab.
        /// </summary>
        private string _selectedKey;
        private string selectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }

        /// <summary>
        /// Compared with the per-row column value; an empty string selects rows for aggregate types
        /// that build no column value.
        /// </summary>
        private string _columnKey;
        private string columnKey
        {
            get { return _columnKey; }
            set { _columnKey = value; }
        }
        /// <summary>
        /// Only its emptiness matters: for string aggregates, a non-empty dictionary turns every
        /// column value into the empty key.
        /// </summary>
        private Dictionary<string, bool> _etcDrillDic;
        private Dictionary<string, bool> etcDrillDic
        {
            get { return this._etcDrillDic; }
            set { this._etcDrillDic = value; }
        }
        /// <summary>
        /// Set on the worker thread inside DoWork's catch. DoWork handles its own exceptions, so
        /// RunWorkerCompleted reads this flag rather than the event's Error.
        /// </summary>
        private bool exception;
        private string exceptionMessage;

        /// <summary>
        /// 実行終了イベントの情報
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
        {
            get { return this.CompleteEvent; }
            set { this.CompleteEvent = value; }
        }

        /// <summary>
        /// デザイナで編集できない「CreateParams」をオーバーライドして
        /// 閉じるボタンを無効にする
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // CS_NOCLOSE is added to the window class style, which disables the close button.
                // The dialog can only end through RunWorkerCompleted calling Close, and the cancel
                // button just asks the worker to stop.
                const int CS_NOCLOSE = 0x200;

                CreateParams baseParm = base.CreateParams;
                baseParm.ClassStyle |= CS_NOCLOSE;
                return baseParm;
            }
        }

        public void BeginDialog(Form ownerForm,
                                List<CsvRow> csvRowList,
                                AggregateSettingInfo aggregateSettingInfo,
                                string selectedKey, int[] keyColumnIndex,
                                string columnKey,
                                Dictionary<string, bool> etcDrillDic)
        {
            this.OwnerForm = ownerForm;

            //読み込みバックグラウド処理
            // フォームにCSVと集計情報を保存する
            this.AggregateSettingInfo = aggregateSettingInfo;
            this.read_CsvRowList = csvRowList;
            this.selectedKey = selectedKey;
            // The backing fields are set directly here; the matching properties would do the same.
            this._KeyIndex = keyColumnIndex;
            this.columnKey = columnKey;
            this._etcDrillDic = etcDrillDic;

            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 20;
            // The worker starts before ShowDialog. ShowDialog does not return until
            // RunWorkerCompleted closes the form, so BeginDialog finishes only after the filtering
            // is done and the completion event has fired.
            BackgroundWorker.RunWorkerAsync();
            this.ShowDialog(OwnerForm);
        }

        /// <summary>
        /// データ処理(重い処理の前に描画する場合など以下の様にする)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // One ProgressInfo instance is reused for every report. ProgressChanged reads whatever
            // values it holds at that moment.
            ProgressInfo pi = new ProgressInfo();

            this.write_CsvRowList = new List<CsvRow>();
            
            try
            {
                pi.ProgressText = AppDefs.DLG_TITLE_DRILLTHROUGH_PROGRESS_TEXT_MESSAGE;
                pi.DataCnt = 0;
                // The bar maximum is the number of input rows, while DataCnt below counts only
                // matches. A null row list throws here and ends up as a Failure result.
                pi.DataMaxCnt = this.read_CsvRowList.Count();
                this.BackgroundWorker.ReportProgress(0, pi);
                // A short pause after the first report lets ProgressChanged, which refreshes on
                // percentage 0, draw the dialog before the loop starts.
                System.Threading.Thread.Sleep(100);
                //-------------------------------------;
                string colVal;
                int keyColumnIndex = -1;
                int i;
                string colGroupVal;
                // The first column flagged AggregateGroupByHorizontal supplies the column value.
                // If none is flagged, keyColumnIndex stays -1 and colVal stays empty for every
                // row.
                foreach (ColumnSettingInfo columnSettingInfo in this.AggregateSettingInfo.ColumnSettingInfoList)
                {
                    if (columnSettingInfo.AggregateGroupByHorizontal == true)
                    {
                        keyColumnIndex = columnSettingInfo.ColumnIndex;
                        break;
                    }
                }
                foreach (CsvRow row in read_CsvRowList)
                {
                    colGroupVal = string.Empty;
                    colVal = string.Empty;
                    // The built key is each key column value followed by a tab, so columns 2 and
                    // 5 holding "A" and "B" give "A\tB\t". selectedKey must be passed in this same
                    // trailing-tab form or no row matches.
                    for (i = 0; i < _KeyIndex.Length; i++)
                    {
                        // A key index outside a row's ColVal throws. The catch below then fails
                        // the whole run, not just that row.
                        colGroupVal = colGroupVal + row.ColVal[_KeyIndex[i]].ToString() + "\t";
                    }
                    // colVal stays empty for any other aggregate type, so such a drill matches
                    // only when columnKey is also empty.
                    if (AggregateSettingInfo.AggregateTypeCd == FunctionCode.AGGREGATE_DATE)
                    {
                        if(keyColumnIndex >= 0)
                        {
                            colVal = row.ColVal[keyColumnIndex].ToString();
                            DateTime dt;
                            // Dates are normalised to yyyyMM so "2024/01/05" and "20240105"
                            // compare equal to the year-month column key. A value that parses
                            // neither way is compared as it stands.
                            if (DateTime.TryParse(colVal, out dt) || DateTime.TryParseExact(colVal, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
                            {
                                colVal = dt.ToString("yyyyMM");
                            }
                        }
                    }
                    else if (AggregateSettingInfo.AggregateTypeCd == FunctionCode.AGGREGATE_STRING)
                    {
                        if (keyColumnIndex >= 0)
                        {
                            colVal = row.ColVal[keyColumnIndex].ToString();
                            // A non-empty etcDrillDic (the total column) folds every value to the
                            // empty key, so the total is drilled with an empty columnKey. A null
                            // or empty dictionary leaves every value as it is.
                            if (_etcDrillDic != null && _etcDrillDic.Any())
                            {
                                colVal = string.Empty;
                            }
                        }
                    }
                    // A row is kept only when both keys match exactly, and input order is kept in
                    // write_CsvRowList.
                    if ((colGroupVal == this.selectedKey) && (colVal == this.columnKey))
                    {
                        write_CsvRowList.Add(row);
                        pi.ProgressText = AppDefs.DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_LOADFILE_MESSAGE;
                        pi.DataCnt = pi.DataCnt + 1;
                        // Progress is reported only on every 321st match, so with 700 matches the
                        // UI gets reports at 321 and 642, and the final report below shows the
                        // full 700.
                        if ((pi.DataCnt % 321 == 0))
                            BackgroundWorker.ReportProgress(50, pi);
                    }
                    // Cancellation is checked once per row, after that row's match test, so the
                    // row being processed when Cancel is pressed may still be added.
                    if ((sender as BackgroundWorker).CancellationPending == true )
                    {
                        pi.ProgressText = AppDefs.DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_CANCEL_MESSAGE;
                        this.BackgroundWorker.ReportProgress(100, pi);
                        this.cancelRequest = true;
                        break;
                    }
                }
                // This also runs after a cancel break and replaces the cancel text with the
                // completion text. The result still depends on cancelRequest.
                pi.ProgressText = AppDefs.DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_COMPLETE_MESSAGE;
                this.BackgroundWorker.ReportProgress(100, pi);
                // Keeps the worker alive for half a second so the final counts stay visible before
                // RunWorkerCompleted closes the dialog.
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                exception = true;
                exceptionMessage = ex.Message;
                //エラーログ処理
                AppLibrary.ErrLog(AppDefs.LOGTYPE, this.Name + "_BackgroundWorker_DoWork", ex.Message);
            }
        }

        /// <summary>
        /// 処理中間報告(ユーザインターフェイス更新)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // UIにメッセージを通知する時は、以下の様にする
            if ((e.UserState != null) && (e.UserState is ProgressInfo))
            {
                // Maximum is set before Value. DataCnt counts matches out of DataMaxCnt input
                // rows, so Value can never go above Maximum.
                progressBar.Maximum = (e.UserState as ProgressInfo).DataMaxCnt;
                progressBar.Value = (e.UserState as ProgressInfo).DataCnt;
                LabelResult.Text = (e.UserState as ProgressInfo).ProgressText;
                LabelCount.Text = (e.UserState as ProgressInfo).DataCnt.ToString() + AppDefs.DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_LOADFILE_REMAIN_MESSAGE;

                // Only the first report forces a repaint. Later reports rely on normal painting.
                if (e.ProgressPercentage == 0)
                    this.Refresh();
            }
        }

        /// <summary>
        /// 処理終了報告(ユーザインターフェイス更新)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            CompleteExecuteLoadingEventArgs completeExecuteLoadingEventArgs = new CompleteExecuteLoadingEventArgs();
            
            try
            {
                // An exception wins over a cancel. Only the success branch fills CsvRowList and
                // KeyColumnIndex, so on Failure a handler gets no rows.
                if (exception ==  true)
                {
                    completeExecuteLoadingEventArgs.Result = ResultCode.Failure;
                    completeExecuteLoadingEventArgs.Message = exceptionMessage;
                }
                else if (cancelRequest == true)
                {
                    // A cancel is reported as Failure with an empty message, unlike an exception,
                    // which carries its text.
                    completeExecuteLoadingEventArgs.Result = ResultCode.Failure;
                    completeExecuteLoadingEventArgs.Message = string.Empty;
                }
                else
                {
                    completeExecuteLoadingEventArgs.Result = ResultCode.Success;
                    completeExecuteLoadingEventArgs.Message = AppDefs.DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_COMPLETE_ENDMSG_MESSAGE;
                    
                    completeExecuteLoadingEventArgs.CsvRowList = this.write_CsvRowList;

                    completeExecuteLoadingEventArgs.KeyColumnIndex = this._KeyIndex;
                }
            }
            catch (Exception ex)
            {
                completeExecuteLoadingEventArgs.Result = ResultCode.Failure;
                completeExecuteLoadingEventArgs.Message = ex.Message;
                //エラーログ処理
                AppLibrary.ErrLog(AppDefs.LOGTYPE, this.Name + "_BackgroundWorker_RunWorkerCompleted", ex.Message);
            }
            // フォームのイベントハンドラを呼び出す
            this.CompleteEvent.EventTrigger(this, completeExecuteLoadingEventArgs);

            // The completion handler has already run by this point while the dialog was still
            // open. Closing the dialog lets BeginDialog's ShowDialog return.
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // CancelAsync only sets CancellationPending, and DoWork reacts at its next row
                // check. The IsBusy test skips the call once the worker has finished.
                if (this.BackgroundWorker.IsBusy)
                    this.BackgroundWorker.CancelAsync();
            }
            catch (Exception ex)
            {
                // エラーログ処理
                AppLibrary.ErrLog(AppDefs.LOGTYPE, this.Name + "_btnCancel_Click", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and the field was created. The
            // base dialog then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
