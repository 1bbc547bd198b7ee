/*
 * Runs a per-row calculation over CSV rows on a background worker while a modal dialog shows
 * progress, then reports the outcome through a completion event and closes itself. BeginDialog
 * stores the input rows and settings, starts the worker and then blocks in ShowDialog. The worker
 * builds one output row per input row from the column settings and reports progress. The UI-thread
 * handlers update the bar and labels, and on completion they turn the shared cancel and error
 * flags and the output list into the event arguments. The cancel button only requests a stop,
 * which the worker checks once per row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using App.Class;
using App.Lib;
namespace App.Special
{
    /// <summary>
    /// 計算結果 出力クラス
    /// </summary>
    public class DialogCalculation : BaseDialog
    {
        /// <summary>親のフォーム</summary>
        public Form OwnerForm;

        /// <summary>データ取得完了イベントクラス定義</summary>
        public CompleteExecuteLoadingEventClass CompleteEvent;

        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>計算処理ワーカー</summary>
        private System.ComponentModel.BackgroundWorker bgwCalculation;
        /// <summary>キャンセルボタン</summary>
        public System.Windows.Forms.Button btnCancel;
        /// <summary>進捗メッセージ</summary>
        private System.Windows.Forms.Label lblProgressText;
        /// <summary>進捗バー</summary>
        private System.Windows.Forms.ProgressBar pbProgress;
        /// <summary>処理件数</summary>
        private System.Windows.Forms.Label lblDataCount;

        /// <summary>CSVデータ</summary>
        List<CsvRow> CsvRowList { get => csvRowList; set => csvRowList = value; }

        /// <summary>
        /// Input rows, read only by the worker. They are indexed from CalculationFileStart up to
        /// the end of the list.
        /// </summary>
        private List<CsvRow> csvRowList = null;
        /// <summary>出力データ</summary>
        List<CsvRow> OutputList { get => outputList; set => outputList = value; }

        /// <summary>
        /// Rebuilt as a new list each time DoWork runs, and handed to the completion arguments only
        /// on success.
        /// </summary>
        private List<CsvRow> outputList = null;
        /// <summary>計算設定情報</summary>
        CalculationSettingInfo CalculationSetting { get => calculationSetting; set => calculationSetting = value; }

        private CalculationSettingInfo calculationSetting = null;
        /// <summary>キャンセルフラグ</summary>
        bool CancelFlg { get => cancelFlg; set => cancelFlg = value; }

        /// <summary>
        /// Set by the worker when it sees a pending cancellation. It is read by the completion
        /// handler, which runs only after DoWork has returned.
        /// </summary>
        private bool cancelFlg = false;
        /// <summary>エラーメッセージ文言</summary>
        string ErrorMessage { get => errorMessage; set => errorMessage = value; }

        private string errorMessage = string.Empty;
        /// <summary>エラーフラグ</summary>
        bool ErrorFlg { get => errorFlg; set => errorFlg = value; }

        /// <summary>
        /// Set either by DoWork's catch block or by the completion handler when the worker reports
        /// an error. While set, it overrides both success and cancellation.
        /// </summary>
        private bool errorFlg = false;

        /// <summary>
        /// 計算結果 出力クラスのコンストラクター
        /// </summary>
        public DialogCalculation()
        {
            // Must run before the title is built below, because the format call reads the Text
            // that InitializeComponent assigns.
            InitializeComponent();

            // タイトル設定
            this.Text = string.Format(StringLookup.bh(1642988414), this.Text);
            // データ取得完了イベントクラス定義
            this.CompleteEvent = new CompleteExecuteLoadingEventClass();
            // キャンセルフラグOFF
            this.CancelFlg = false;
        }

        /// <summary>データ取得完了イベント</summary>
        public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
        {
            // Exposes the same object as CompleteEvent. Assigning a new instance here changes
            // which object the completion handler triggers.
            get { return this.CompleteEvent; }
            set { this.CompleteEvent = value; }
        }

        /// <summary>
        /// 閉じるボタンを無効化する
        /// </summary>
        #region 閉じるボタン無効化
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters and ORs in one class-style bit, so every other
                // style the base sets is kept.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200;
                return cp;
            }
        }
        #endregion 閉じるボタン無効化

        /// <summary>
        /// 計算処理を開始し、ダイアログを表示する
        /// </summary>
        /// <param name="ownerForm">親のフォーム</param>
        /// <param name="csvRowList">CSVデータ</param>
        /// <param name="calculationSettingInfo">計算設定情報</param>
        public void BeginDialog(Form ownerForm, List<CsvRow> csvRowList, CalculationSettingInfo calculationSettingInfo)
        {
            this.OwnerForm = ownerForm;
            this.CsvRowList = csvRowList;
            this.CalculationSetting = calculationSettingInfo;

            // 進捗バーをマーキー表示
            this.pbProgress.Style = ProgressBarStyle.Marquee;
            this.pbProgress.MarqueeAnimationSpeed = 20;

            // Starts the worker before the dialog opens. ShowDialog then runs the message loop
            // that delivers progress and completion events, and it returns when the completion
            // handler calls Close. Calling this again while the worker is busy makes
            // RunWorkerAsync throw.
            this.bgwCalculation.RunWorkerAsync();
            this.ShowDialog(ownerForm);
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        private void bgwCalculation_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // One ProgressInfo instance is mutated and passed to every report. The UI handler
            // shows whatever values it holds when the handler runs.
            ProgressInfo progress = new ProgressInfo();
            this.OutputList = new List<CsvRow>();

            try
            {
                // 進捗初期化
                progress.ProgressText = StringLookup.bh(1642988335);
                progress.DataCnt = 0;
                progress.DataMaxCnt = this.CsvRowList.Count;
                // A percentage of 0 keeps the marquee style in the progress handler. The short
                // sleep gives the UI time to paint before the loop starts.
                this.bgwCalculation.ReportProgress(0, progress);
                Thread.Sleep(100);

                // DataMaxCnt is the full list count, but the loop skips rows before
                // CalculationFileStart. For example, with 1000 rows and a start of 1, DataCnt
                // reaches 999 in the loop and is set to 1000 only on completion.
                for (int rowIndex = this.CalculationSetting.CalculationFileStart; rowIndex < this.CsvRowList.Count; rowIndex++)
                {
                    // キャンセル判定
                    if (worker.CancellationPending)
                    {
                        progress.ProgressText = StringLookup.bh(1642988310);
                        this.bgwCalculation.ReportProgress(100, progress);
                        this.CancelFlg = true;
                        break;
                    }

                    CsvRow row = this.CsvRowList[rowIndex];
                    CsvRow outputRow = new CsvRow();

                    // One column setting can add up to two cells, in order: first its output cell
                    // if OutputFlg is set, then its calculated cell if CalculationColumnFlg is
                    // set.
                    foreach (ColumnSettingInfo column in this.CalculationSetting.ColumnSettingInfoList)
                    {
                        // 出力列
                        if (column.OutputFlg)
                        {
                            if (column.AnonymousFlg)
                            {
                                outputRow.Add(StringLookup.bh(1642988531));
                            }
                            else if (row.ColVal.Length > column.ColumnIndex)
                            {
                                outputRow.Add(row.ColVal[column.ColumnIndex].ToString());
                            }
                            else
                            {
                                outputRow.Add(string.Empty);
                            }
                        }

                        // 計算列
                        if (!column.CalculationColumnFlg)
                        {
                            continue;
                        }

                        double columnValue;
                        double calculationValue;
                        // Both the cell text and the configured value must parse as doubles using
                        // the current culture. Otherwise one of the two fallbacks below supplies
                        // the cell.
                        if (row.ColVal.Length > column.ColumnIndex
                            && double.TryParse(row.ColVal[column.ColumnIndex].ToString(), out columnValue)
                            && double.TryParse(column.CalculationValue.ToString(), out calculationValue))
                        {
                            double result = 0d;
                            double dddValue;
                            string value;
                            switch (column.CalculationMathTypeCd)
                            {
                                case MathTypeCode.Plus:
                                    // The patient value scales the configured value before it is
                                    // added. For example, a cell of 10, a value of 4 and a patient
                                    // value of 2 give 10 + 8 = 18.
                                    result = columnValue + calculationValue * this.CalculationSetting.CalculationPatientVal;
                                    value = AppLibrary.ConvertDoubleString(result, 3);
                                    break;
                                case MathTypeCode.Minus:
                                    result = columnValue - calculationValue * this.CalculationSetting.CalculationPatientVal;
                                    value = AppLibrary.ConvertDoubleString(result, 3);
                                    break;
                                case MathTypeCode.Multiply:
                                    result = columnValue * calculationValue * this.CalculationSetting.CalculationPatientVal;
                                    value = AppLibrary.ConvertDoubleString(result, 3);
                                    break;
                                case MathTypeCode.Divided:
                                    // Evaluated left to right as (cell / value) * patient value,
                                    // so 10, 4 and 2 give 5. Double division by zero yields
                                    // infinity or NaN rather than throwing.
                                    result = columnValue / calculationValue * this.CalculationSetting.CalculationPatientVal;
                                    value = AppLibrary.ConvertDoubleString(result, 3);
                                    break;
                                case MathTypeCode.AUD:
                                    // There are three cases. A numeric DDD cell divides the result
                                    // by it, so 10 / 5 / 4 * 2 = 1. A DDD index that is set but
                                    // points past the row or at empty text yields an empty cell. A
                                    // negative index, or non-numeric DDD text, falls back to the
                                    // plain division without DDD.
                                    if (this.CalculationSetting.CalculationDddIindex >= 0
                                        && row.ColVal.Length > this.CalculationSetting.CalculationDddIindex
                                        && double.TryParse(row.ColVal[this.CalculationSetting.CalculationDddIindex].ToString(), out dddValue))
                                    {
                                        result = columnValue / dddValue / calculationValue * this.CalculationSetting.CalculationPatientVal;
                                        value = AppLibrary.ConvertDoubleString(result, 2);
                                    }
                                    // A row that ends before the DDD column counts as an empty DDD cell.
                                    else if (this.CalculationSetting.CalculationDddIindex >= 0
                                        && (row.ColVal.Length <= this.CalculationSetting.CalculationDddIindex
                                        || row.ColVal[this.CalculationSetting.CalculationDddIindex].ToString() == string.Empty))
                                    {
                                        value = string.Empty;
                                    }
                                    else
                                    {
                                        result = columnValue / calculationValue * this.CalculationSetting.CalculationPatientVal;
                                        value = AppLibrary.ConvertDoubleString(result, 2);
                                    }
                                    break;
                                case MathTypeCode.DOT:
                                    result = columnValue / calculationValue * this.CalculationSetting.CalculationPatientVal;
                                    value = AppLibrary.ConvertDoubleString(result, 2);
                                    break;
                                // An unlisted math type leaves result at 0, so the cell gets 0
                                // formatted with three decimals.
                                default:
                                    value = AppLibrary.ConvertDoubleString(result, 3);
                                    break;
                            }
                            outputRow.Add(value);
                        }
                        else if (row.ColVal.Length <= column.ColumnIndex
                            || row.ColVal[column.ColumnIndex].ToString() == string.Empty)
                        {
                            outputRow.Add(string.Empty);
                        }
                        else
                        {
                            outputRow.Add(StringLookup.bh(1642988496));
                        }
                    }

                    this.OutputList.Add(outputRow);

                    // 進捗更新
                    progress.ProgressText = StringLookup.bh(1642988494);
                    progress.DataCnt += 1;
                    // Reports only on every 321st processed row, which limits cross-thread UI
                    // updates. For example, 1000 processed rows report at 321, 642 and 963, and
                    // the completion step then reports the full count.
                    if (progress.DataCnt % 321 == 0)
                    {
                        this.bgwCalculation.ReportProgress(50, progress);
                    }
                }

                // 完了
                if (!this.CancelFlg)
                {
                    progress.ProgressText = StringLookup.bh(1642988479);
                    // Forces the bar to full, which covers the rows skipped before
                    // CalculationFileStart.
                    progress.DataCnt = progress.DataMaxCnt;
                    this.bgwCalculation.ReportProgress(100, progress);
                }
                // This sleep also runs on cancellation, so the final message stays visible before
                // the completion handler closes the dialog.
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. The completion handler reads ErrorFlg and
                // ErrorMessage; e.Error carries only an exception thrown before this try.
                this.ErrorFlg = true;
                this.ErrorMessage = ex.Message;
                AppLibrary.ErrLog(StringLookup.bh(1642988462), this.Name + StringLookup.bh(1642988455), ex.Message);
            }
        }

        /// <summary>
        /// 進捗表示
        /// </summary>
        private void bgwCalculation_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressInfo progress = e.UserState as ProgressInfo;
            if (progress == null)
            {
                return;
            }

            // Maximum is assigned before Value so that the new value is checked against the new
            // range. An empty input gives 0 for both.
            this.pbProgress.Maximum = progress.DataMaxCnt;
            this.pbProgress.Value = progress.DataCnt;
            this.lblProgressText.Text = progress.ProgressText;
            this.lblDataCount.Text = progress.DataCnt.ToString() + StringLookup.bh(1642988428);

            // Only the initial report uses 0. Any later report switches the bar from marquee to a
            // continuous fill.
            if (e.ProgressPercentage == 0)
            {
                this.Refresh();
                return;
            }
            this.pbProgress.Style = ProgressBarStyle.Continuous;
        }

        /// <summary>
        /// 計算処理完了
        /// </summary>
        private void bgwCalculation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CompleteExecuteLoadingEventArgs args = new CompleteExecuteLoadingEventArgs();
            try
            {
                if (e.Error != null)
                {
                    this.ErrorFlg = true;
                    this.ErrorMessage = e.Error.Message;
                }
                // The order of checks decides the outcome: an error wins over cancellation, and a
                // cancelled run is reported as a failure with an empty message.
                if (this.ErrorFlg)
                {
                    args.Result = ResultCode.Failure;
                    args.Message = this.ErrorMessage;
                }
                else if (!this.CancelFlg)
                {
                    args.Result = ResultCode.Success;
                    args.Message = StringLookup.bh(1642988153);
                    args.CsvRowList = this.OutputList;
                }
                else
                {
                    args.Result = ResultCode.Failure;
                    args.Message = string.Empty;
                }
            }
            catch (Exception ex)
            {
                args.Result = ResultCode.Failure;
                args.Message = ex.Message;
                AppLibrary.ErrLog(StringLookup.bh(1642988462), this.Name + StringLookup.bh(1642988148), ex.Message);
            }

            // Listeners are notified before the dialog closes, and they receive the output list
            // only on success.
            this.CompleteEvent.EventTrigger(this, args);
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.bgwCalculation.IsBusy)
                {
                    // This only sets CancellationPending. The worker stops at its next per-row
                    // check, and the dialog closes from the completion handler, not here.
                    this.bgwCalculation.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog(StringLookup.bh(1642988462), this.Name + StringLookup.bh(1642988105), ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing"></param>
        #region Dispose Method
        protected override void Dispose(bool disposing)
        {
            // The base call below also disposes the child controls added to this form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Method

        /// <summary>
        /// コンポーネント初期化処理
        /// </summary>
        #region InitializeComponent Method
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogCalculation));
            this.bgwCalculation = new System.ComponentModel.BackgroundWorker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblProgressText = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblDataCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bgwCalculation
            // 
            this.bgwCalculation.WorkerReportsProgress = true;
            this.bgwCalculation.WorkerSupportsCancellation = true;
            this.bgwCalculation.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCalculation_DoWork);
            this.bgwCalculation.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwCalculation_ProgressChanged);
            this.bgwCalculation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCalculation_RunWorkerCompleted);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font(StringLookup.bh(1642988080), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
            this.btnCancel.Location = new System.Drawing.Point(246, 89);
            this.btnCancel.Name = StringLookup.bh(1642988071);
            this.btnCancel.Size = new System.Drawing.Size(106, 29);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = StringLookup.bh(1642988055);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblProgressText
            // 
            this.lblProgressText.Font = new System.Drawing.Font(StringLookup.bh(1642988080), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProgressText.Location = new System.Drawing.Point(14, 9);
            this.lblProgressText.Name = StringLookup.bh(1642988036);
            this.lblProgressText.Size = new System.Drawing.Size(338, 22);
            this.lblProgressText.TabIndex = 4;
            this.lblProgressText.Text = StringLookup.bh(1642988277);
            this.lblProgressText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(12, 34);
            this.pbProgress.Name = StringLookup.bh(1642988250);
            this.pbProgress.Size = new System.Drawing.Size(340, 26);
            this.pbProgress.TabIndex = 3;
            // 
            // lblDataCount
            // 
            this.lblDataCount.Font = new System.Drawing.Font(StringLookup.bh(1642988080), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDataCount.Location = new System.Drawing.Point(12, 62);
            this.lblDataCount.Name = StringLookup.bh(1642988235);
            this.lblDataCount.Size = new System.Drawing.Size(340, 22);
            this.lblDataCount.TabIndex = 6;
            this.lblDataCount.Text = StringLookup.bh(1642988229);
            this.lblDataCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DialogCalculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(372, 147);
            this.Controls.Add(this.lblDataCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblProgressText);
            this.Controls.Add(this.pbProgress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.bh(1642988192))));
            this.Name = StringLookup.bh(1642988177);
            this.ShowInTaskbar = false;
            this.Text = StringLookup.bh(1642987897);
            this.Controls.SetChildIndex(this.pbProgress, 0);
            this.Controls.SetChildIndex(this.lblProgressText, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblDataCount, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion InitializeComponent Method
    }
}
