/*
 * Writes a list of CSV rows to a file the user picks, on a background thread, while this modal
 * dialog shows progress. BeginDialog stores the rows, column settings, append flag and quote
 * string in private fields, asks for a target path, starts the worker and then blocks in
 * ShowDialog. DoWork writes an optional header from the column settings, builds position maps of
 * skipped and quoted columns, then writes each row, reporting progress that ProgressChanged shows
 * on the bar and labels. Errors and cancellation are kept in flag fields that RunWorkerCompleted
 * reads to build the result passed to CompleteEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using App.Class;
using App.Lib;

namespace App
{
    public partial class DialogExportCsv : BaseDialog
    {
        /// <summary>
        /// Set by BeginDialog to the form the dialog is shown over.
        /// </summary>
        public Form OwnerForm;
        #region "フィールド"
        /// <summary>CompleteEventフィールド</summary>
        public CompleteExecuteLoadingEventClass CompleteEvent;
        /// <summary>ファイルパスフィールド</summary>
        private string _targetFilePath;
        /// <summary>書き込みフィルターフィールド</summary>
        private List<CsvRow> _csvRowList;
        /// <summary>
        /// Column settings in row order; when null or empty no header is written and every value is
        /// handled as numeric.
        /// </summary>
        private List<ColumnSettingInfo> _settingInfo;
        /// <summary>
        /// Passed to StreamWriter as its append argument: true adds to an existing file, false
        /// overwrites it.
        /// </summary>
        private bool _add;
        /// <summary>
        /// Put on both sides of header names and of non-numeric values; BeginDialog defaults it to
        /// a double quote.
        /// </summary>
        private string _surround;
        /// <summary>
        /// Set only by DoWork's catch blocks; once true, RunWorkerCompleted reports failure whether
        /// or not a cancel was seen.
        /// </summary>
        private bool _errorFlag;
        private string _errorMessage;
        /// <summary>
        /// Set by DoWork when it sees a pending cancel; RunWorkerCompleted checks it only after the
        /// error flag.
        /// </summary>
        private bool _cancelFlag;
        #endregion
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DialogExportCsv()
        {
            this.InitializeComponent();
            //タイトル設定
            this.Text = string.Format(Class.Message.GetMessagetext("D01", "1008"), this.Text);
            // Created here so it exists before the worker completes; the CompleteExecuteLoadEvent
            // setter can replace it.
            this.CompleteEvent = new CompleteExecuteLoadingEventClass();
            _cancelFlag = false;
        }

        #region "プロパティ"
        /// <summary>ファイルパス情報を取得・設定します。</summary>
        private string GetTargetFilePathProp()
        {
            return this._targetFilePath;
        }
        /// <summary>ファイルパス情報を取得・設定します。</summary>
        private void SetTargetFilePathProp(string targetFilePath)
        {
            this._targetFilePath = targetFilePath;
        }
        /// <summary>書き込みフィルター情報を取得・設定します。</summary>
        private List<CsvRow> GetCsvRowListProp()
        {
            return this._csvRowList;
        }
        /// <summary>書き込みフィルター情報を取得・設定します。</summary>
        private void SetCsvRowListProp(List<CsvRow> csvRowList)
        {
            this._csvRowList = csvRowList;
        }

        private List<ColumnSettingInfo> GetColSettingInfoProp()
        {
            return this._settingInfo;
        }
        /// <summary>書き込みフィルター情報を取得・設定します。</summary>
        private void SetColSettingInfoProp(List<ColumnSettingInfo> value)
        {
            this._settingInfo = value;
        }

        private bool GetAddProp()
        {
            return this._add;
        }
        private void SetAddProp(bool value)
        {
            this._add = value;
        }

        private string GetSurroundProp()
        {
            return this._surround;
        }
        private void SetSurroundProp(string value)
        {
            this._surround = value;
        }

        private bool GetErrorFlagProp()
        {
            return this._errorFlag;
        }
        private void SetErrorFlagProp(bool value)
        {
            this._errorFlag = value;
        }

        private string GetErrorMessageProp()
        {
            return this._errorMessage;
        }
        private void SetErrorMessageProp(string value)
        {
            this._errorMessage = value;
        }

        private bool GetCancelFlagProp()
        {
            return this._cancelFlag;
        }
        private void SetCancelFlagProp(bool value)
        {
            this._cancelFlag = value;
        }

        /// <summary>ロード完了イベント情報を取得・設定します。</summary>
        public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
        {
            get
            {
                return this.CompleteEvent;
            }
            set
            {
                this.CompleteEvent = value;
            }
        }
        #endregion

        /// <summary>
        /// コントロール作成時のパラメータのプロパティを設定
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                //クローズボタンを消す
                param.ClassStyle = param.ClassStyle | 0x200;
                return param;
            }
        }

        #region "イベントハンドラ"
        /// <summary>ダイアログオープン時</summary>
        /// <param name="ownerForm">親画面フォーム</param>
        /// <param name="fileDialog">ファイルダイアログ直接入力</param>
        /// <param name="csvRowList">書き込みデータ</param>
        /// <param name="settingInfo">保存REC情報</param>
        /// <param name="add">追記フラグ</param>
        /// <param name="defaultFileName">初期ファイル名</param>
        /// <param name="surround">囲み文字</param>
        public void BeginDialog(Form ownerForm, FileDialogType fileDialog, List<CsvRow> csvRowList
            , List<ColumnSettingInfo> settingInfo, bool add, string defaultFileName = "", string surround = "\"")
        {
            // All inputs are stored before the worker starts, since DoWork reads them through the
            // getters on the worker thread.
            this.OwnerForm = ownerForm;
            this.SetCsvRowListProp(csvRowList);
            this.SetColSettingInfoProp(settingInfo);
            this.SetAddProp(add);
            this.SetSurroundProp(surround);
            //保存ファイル選択ダイアログを表示
            Result<string> fileResult = AppLibrary.SaveFileDialog(ownerForm, fileDialog, FileTypeCode.CSV, defaultFileName);
            // If the save dialog returns anything but Success, nothing is written and this dialog
            // is never shown.
            if (fileResult.ResultCode == ResultCode.Success)
            {
                //指定されたファイルパスでファイルを保存
                this.SetTargetFilePathProp(fileResult.Value);
                // The worker starts before ShowDialog because ShowDialog blocks until the dialog
                // closes; the worker's progress and completion events run on the UI thread during
                // that modal loop.
                this.backgroundWorker.RunWorkerAsync();
                this.ShowDialog(ownerForm);
            }
        }

        #region "バックグラウンド処理"
        /// <summary>
        /// Example: settings A (output, text), B (not output, aggregate, numeric), C (output,
        /// numeric) give header "A","C", skipCols {1} and surroundCols {0}; row x / 1,000 / 2,500
        /// is written as "x",2500.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Encoding enc = Encoding.GetEncoding("Shift-JIS");
            StreamWriter sWriter = null;
            ProgressInfo progressInfo = new ProgressInfo();
            int colIndex = 0;
            //出力対象外の列
            Dictionary<int, bool> skipCols = new Dictionary<int, bool>();
            //囲み文字を付ける列
            Dictionary<int, bool> surroundCols = new Dictionary<int, bool>();
            try
            {
                // Empty before the first written field and "," after it, so neither the header nor
                // a row starts with a comma.
                string delimiter = string.Empty;
                string surround = this.GetSurroundProp();

                progressInfo.ProgressText = "CSVファイルを書き込んでいます。 ";
                progressInfo.DataCnt = 0;
                progressInfo.DataMaxCnt = this.GetCsvRowListProp().Count;
                // Percentage 0 makes ProgressChanged call Refresh, so the starting text is painted
                // at once.
                this.backgroundWorker.ReportProgress(0, progressInfo);

                // If the file cannot be opened this throws; the catch blocks below record it and
                // nothing is written.
                sWriter = new StreamWriter(this.GetTargetFilePathProp(), this.GetAddProp(), enc);

                //ヘッダ書き込み
                if (this.GetColSettingInfoProp() != null && this.GetColSettingInfoProp().Count > 0)
                {
                    // colIndex advances only for columns that appear in the rows, so it matches
                    // the ColVal positions used below.
                    foreach (ColumnSettingInfo info in this.GetColSettingInfoProp())
                    {
                        if (info.OutputFlg)
                        {
                            sWriter.Write(delimiter + surround + info.ColumnName + surround);
                            //区切り文字をセット
                            delimiter = ",";
                        }
                        else if (info.AggregateExportFlg)
                        {
                            // Columns with OutputFlg false are in the rows, and skipped, only when
                            // AggregateExportFlg is set.
                            skipCols.Add(colIndex, true);
                        }
                        else
                        {
                            // A column with both flags false is not in the rows (the analysis
                            // hands over its output columns only), so it takes no position.
                            continue;
                        }
                        // surroundCols is filled for every column in the rows, so its keys line
                        // up with the ColVal index i. Without settings this stays empty and every
                        // value is treated as numeric: commas stripped, no quotes.
                        if (info.DataTypeCd != DataTypeCode.Numeric)
                        {
                            surroundCols.Add(colIndex, true);
                        }
                        colIndex++;
                    }
                    // The header is written on every call when settings exist, including when
                    // appending to an existing file.
                    sWriter.WriteLine();
                }

                foreach (CsvRow rec in this.GetCsvRowListProp())
                {
                    // Cancellation is checked once per row, so a row already started is always
                    // finished before stopping.
                    if (!((BackgroundWorker)sender).CancellationPending)
                    {
                        delimiter = string.Empty;
                        for (int i = 0; i < rec.ColVal.Length; i++)
                        {
                            if (surroundCols.ContainsKey(i))
                            {
                                surround = this.GetSurroundProp();
                            }
                            else
                            {
                                // Unquoted values lose all commas so that a value such as 1,000
                                // cannot be split into two fields.
                                rec.ColVal[i] = rec.ColVal[i].Replace(",", string.Empty);
                                surround = string.Empty;
                            }
                            //値書き込み
                            if (!skipCols.ContainsKey(i))
                            {
                                sWriter.Write(delimiter + surround + rec.ColVal[i].ToString() + surround);
                                //区切り文字をセット
                                delimiter = ",";
                            }
                        }
                        sWriter.WriteLine();

                        progressInfo.DataCnt++;
                        // Reports only after rows 321, 642, 963 and so on; percentage 100 means no
                        // forced Refresh.
                        if ((progressInfo.DataCnt % (321)) == 0)
                        {
                            this.backgroundWorker.ReportProgress(100, progressInfo);
                        }
                    }
                    else
                    {
                        // After this break the lines after the loop still run, so the bar is also
                        // filled to its maximum on cancel.
                        progressInfo.ProgressText = "キャンセルしました。";
                        this.backgroundWorker.ReportProgress(100, progressInfo);
                        this.SetCancelFlagProp(true);
                        break;
                    }
                }

                // Rows after the last multiple of 321 were never reported, so the count is set to
                // the total before the final report.
                progressInfo.DataCnt = progressInfo.DataMaxCnt;
                this.backgroundWorker.ReportProgress(100, progressInfo);
                // Keeps the final state visible for half a second before RunWorkerCompleted swaps
                // the buttons.
                System.Threading.Thread.Sleep(500);
            }
            catch (IOException ex)
            {
                // The error is stored rather than rethrown, so the flag, not e.Error, carries the
                // failure to RunWorkerCompleted.
                this.SetErrorFlagProp(true);
                this.SetErrorMessageProp(ex.Message);
                AppLibrary.ErrLog(Log.System, this.Name + "backgroundWorker_DoWork", ex.Message);
            }
            catch (Exception ex)
            {
                this.SetErrorFlagProp(true);
                this.SetErrorMessageProp(ex.Message);
                AppLibrary.ErrLog(Log.System, this.Name + "backgroundWorker_DoWork", ex.Message);
            }
            finally
            {
                if (sWriter != null)
                {
                    // Closing flushes buffered text; after an error, rows written so far stay in
                    // the file.
                    sWriter.Close();
                }
            }
        }
        #endregion

        #region "バックグラウンド詳細に進行状況を報告したときに発生します。"
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only ProgressInfo states update the controls; any other state is ignored.
            if (e.UserState != null)
            {
                if (e.UserState is ProgressInfo)
                {
                    // Maximum is set before Value so the new count never exceeds the old maximum;
                    // an empty list gives 0 and 0.
                    this.proBarProgression.Maximum = ((ProgressInfo)e.UserState).DataMaxCnt;
                    this.proBarProgression.Value = ((ProgressInfo)e.UserState).DataCnt;
                    this.lblState.Text = ((ProgressInfo)e.UserState).ProgressText;
                    // Shows the row count followed by a unit taken from the message table.
                    this.lblExeCnt.Text = ((ProgressInfo)e.UserState).DataCnt.ToString() + Class.Message.GetMessagetext("D01", "1005");

                    if (e.ProgressPercentage == 0)
                    {
                        Refresh();
                    }
                }
            }
        }
        #endregion

        #region "バックグラウンド処理完了時のイベントプロシージャです。"
        /// <summary>
        /// バックグラウンド処理完了時のイベントプロシージャです。
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CompleteExecuteLoadingEventArgs completeEvent = new CompleteExecuteLoadingEventArgs();
            try
            {
                // Both buttons share one location, so hiding Cancel and showing OK swaps them in
                // place.
                this.btnCancel.Visible = false;
                this.btnOK.Visible = true;

                // An error wins over a cancel: if both flags are set, the result is failure with
                // the error message.
                if (this.GetErrorFlagProp())
                {
                    completeEvent.Result = ResultCode.Failure;
                    completeEvent.Message = this.GetErrorMessageProp();
                    this.lblState.Text = "異常終了しました。";
                }
                else if (!this.GetCancelFlagProp())
                {
                    completeEvent.Result = ResultCode.Success;
                    completeEvent.Message = "絞込み結果の書き込みが完了しました。";
                    // Only a successful run hands the row list back through the event.
                    completeEvent.CsvRowList = this.GetCsvRowListProp();
                    AppLibrary.WriteLog(Log.System, this.Name + "backgroundWorker_RunWorkerCompleted", "正常終了しました。" + this.GetTargetFilePathProp()
                        , "CSV出力");
                    this.lblState.Text = "正常終了しました。";
                }
                else
                {
                    completeEvent.Result = ResultCode.Failure;
                    completeEvent.Message = string.Empty;
                    this.lblState.Text = "キャンセルしました。";
                    // On cancel the dialog closes itself, which ends ShowDialog in BeginDialog;
                    // the event below is still triggered afterwards.
                    Close();
                }
            }
            catch (Exception ex)
            {
                completeEvent.Result = ResultCode.Failure;
                completeEvent.Message = ex.Message;
            }

            //ロード完了イベント実行
            this.CompleteEvent.EventTrigger(this, completeEvent);
        }
        #endregion

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // CancelAsync only sets CancellationPending, which DoWork polls once per row; the
                // IsBusy check skips it when the worker has already finished.
                if (this.backgroundWorker.IsBusy)
                    this.backgroundWorker.CancelAsync();
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog(Log.System, this.Name + "btnCancel_Click"
                    , ex.Message);
                //エラーメッセージ表示
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing ends the ShowDialog call in BeginDialog after a success or error.
            Close();
        }
        #endregion
        /// <summary>
        /// Disposes the designer's component container before the base class disposes the form and
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
