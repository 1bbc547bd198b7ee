/*
 * Runs a configured analysis in a modal progress dialog. Rows of an analysis file are joined to
 * rows of a master file by key, and each row is turned into an output row of plain, anonymised or
 * computed values. BeginDialog stores the inputs, starts the background worker and then blocks in
 * ShowDialog. The DoWork handler fills _outputRowList and sets the errFlg and cancel fields. The
 * completed handler reads those fields to choose Success or Failure, raises CompleteEvent and
 * closes the dialog, which returns control to the caller of BeginDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using App.Lib;
using App.Class;

namespace App.Analysis
{
    /// <summary>
    /// [クラス]情報同期ダイアログ
    /// </summary>
    public class DialogAnalysis : BaseDialog
    {
        /// <summary>
        /// Form passed to BeginDialog; it owns the modal dialog.
        /// </summary>
        public Form OwnerForm;
        /// <summary>
        /// Receives the result once the worker finishes. The CompleteExecuteLoadEvent property
        /// exposes this same object, so assigning either one replaces it.
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteEvent;

        private IContainer components = null;
        private BackgroundWorker backgroundWorker1;
        public Button btnCancel;
        private Label labelProgressMessage;
        private ProgressBar progressBar;
        private Label labelCnt;

        /// <summary>
        /// Input lists are only read by the worker. _outputRowList is rebuilt by each BeginDialog
        /// call and handed to the listener only on success.
        /// </summary>
        private List<CsvRow> _csvRowList;
        private List<CsvRow> _mstRowList;
        private List<CsvRow> _outputRowList;
        private AnalysisSettingInfo _analysisSettingInfo;

        /// <summary>
        /// Written on the worker thread and read in RunWorkerCompleted. errFlg takes precedence
        /// over cancel when both are set.
        /// </summary>
        private bool errFlg = false;
        private string errMsg = string.Empty;
        private bool cancel = false;

        /// <summary>
        /// [コンストラクタ]
        /// </summary>
        public DialogAnalysis()
        {
            // Runs first so that Text already holds the designer title before it is wrapped in the
            // format below.
            InitializeComponent();

            // ダイアログ名
            this.Text = string.Format("分析 {0}", Text);

            // 実行終了通知イベント
            CompleteEvent = new CompleteExecuteLoadingEventClass();

            cancel = false;
        }

        /// <summary>
        /// [プロパティ]ダイアログ終了通知メソッド
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
        {
            get { return CompleteEvent; }
            set { CompleteEvent = value; }
        }

        /// <summary>
        /// [プロパティ]閉じるボタン無効
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra bit into the base class style each time the handle parameters are
                // requested, keeping every other bit set by the base.
                cp.ClassStyle |= 0x00200;
                return cp;
            }
        }

        /// <summary>
        /// [メソッド]ダイアログ表示
        /// </summary>
        /// <param name="ownerForm">イベント実行元フォーム</param>
        /// <param name="csvRowList">分析ファイル行リスト</param>
        /// <param name="mstRowList">マスタファイル行リスト</param>
        /// <param name="analysisSettingInfo">分析設定情報</param>
        public void BeginDialog(Form ownerForm, List<CsvRow> csvRowList, List<CsvRow> mstRowList, AnalysisSettingInfo analysisSettingInfo)
        {
            // All inputs must be stored before RunWorkerAsync, because DoWork reads these fields
            // on another thread. A second call while the worker is still busy makes RunWorkerAsync
            // throw.
            OwnerForm = ownerForm;
            _csvRowList = csvRowList;
            _mstRowList = mstRowList;
            _analysisSettingInfo = analysisSettingInfo;
            _outputRowList = new List<CsvRow>();

            // CSVファイル読み込み実行
            backgroundWorker1.RunWorkerAsync();

            // ダイアログ表示
            this.ShowDialog(ownerForm);
        }

        /// <summary>
        /// [イベント]BackgroundWorker_DoWork
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Nothing shown reads enc.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            ProgressInfo progressInfo;
            DataTable columnTable = new DataTable();
            int joinIndex = -1;
            int refIndex = -1;
            // Starts at 0 but is reset to -1 at the top of each analysis row, so every row begins
            // with no master match.
            int joinMasterLine = 0;
            Dictionary<string, int> masterDic = new Dictionary<string, int>();
            CsvRow nowOutputRow = new CsvRow();
            bool masterMode = AppLibrary.CheckMasterMode();

            try 
            {
                progressInfo = new ProgressInfo();
                progressInfo.ProgressText = "準備中...";
                progressInfo.DataCnt = 0;
                // The maximum is the full analysis row count, including rows skipped before
                // AnalysisFileStartLeft.
                progressInfo.DataMaxCnt = _csvRowList.Count;
                backgroundWorker1.ReportProgress(0, progressInfo);

                // 列検索と列登録
                foreach (ColumnSettingInfo info in _analysisSettingInfo.ColumnSettingInfoList)
                {
                    // 結合列検索
                    if (info.ColumnTypeCd == ColumnTypeCode.Join)
                    {
                        // Only Join columns set the key pair, and a later Join column overwrites
                        // an earlier one. For a master-side reference, JoinColumnIndex is the
                        // analysis key and ColumnRefIndex the master key; otherwise the two swap.
                        // If no Join column exists, both stay -1 and no matching happens.
                        if (info.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                        {
                            joinIndex = info.JoinColumnIndex;
                            refIndex = info.ColumnRefIndex;
                        }
                        else
                        {
                            joinIndex = info.ColumnRefIndex;
                            refIndex = info.JoinColumnIndex;
                        }
                    }
                    // 結果列登録
                    columnTable.Columns.Add(info.ColumnHeaderName, typeof(Double));
                }

                // 結果列部数式設定
                foreach (ColumnSettingInfo info in _analysisSettingInfo.ColumnSettingInfoList)
                {
                    if (info.ColumnTypeCd == ColumnTypeCode.Math)
                    {
                        // Expressions are set only after every column exists, because an
                        // expression can refer to any header. An invalid expression throws here
                        // and ends the run as Failure.
                        columnTable.Columns[info.ColumnHeaderName].Expression = info.ColumnException;
                    }
                }

                // マスタファイル用Dictionary作成
                for (int i = _analysisSettingInfo.AnalysisFileStartRight; i < _mstRowList.Count; i++)
                {
                    // Maps each master key text to its master row index. A duplicate key keeps its
                    // first row, and rows too short to hold the key column are skipped. When
                    // refIndex is -1 the map stays empty.
                    if (refIndex >= 0 && _mstRowList[i].ColVal.Length > refIndex && !masterDic.ContainsKey(_mstRowList[i].ColVal[refIndex].ToString()))
                    {
                        masterDic.Add(_mstRowList[i].ColVal[refIndex].ToString(), i);
                    }
                }

                // 分析ファイル
                for (int i = _analysisSettingInfo.AnalysisFileStartLeft; i < _csvRowList.Count; i++)
                {
                    nowOutputRow = new CsvRow();
                    var joinFlg = true;
                    joinMasterLine = -1;
                    var outputCnt = 0;
                    string joinTarget;

                    // Cancellation is checked only at the start of each row, so a row already
                    // begun is always finished.
                    if (!backgroundWorker1.CancellationPending)
                    {
                        foreach (ColumnSettingInfo info in _analysisSettingInfo.ColumnSettingInfoList)
                        {
                            var targetIndex = info.ColumnRefIndex;
                            if (info.OutputFlg)
                            {
                                // The lookup runs only while no master line is known. After a
                                // miss, it is tried again for each later output column of the same
                                // row.
                                if (joinMasterLine < 0 && joinIndex >= 0 && _csvRowList[i].ColVal.Length > joinIndex)
                                {
                                    // マスタから行を取得
                                    joinTarget = _csvRowList[i].ColVal[joinIndex].ToString();
                                    if (!masterDic.TryGetValue(joinTarget, out joinMasterLine))
                                    {
                                        joinMasterLine = -1;
                                        // In master mode, an exact miss falls back to a prefix
                                        // match. Each master key has '?', '/' and '／' replaced by
                                        // '・' and 'B' by 'Ｂ'. Example: key "A/B" becomes "A・Ｂ" and
                                        // matches the analysis value "A・Ｂ-01", because IndexOf
                                        // returns 0. The first hit in dictionary order wins.
                                        if (masterMode)
                                        {
                                            foreach (KeyValuePair<string, int> pair in masterDic)
                                            {
                                                var masKey = pair.Key;
                                                masKey = masKey.Replace('?', '・');
                                                masKey = masKey.Replace('/', '・');
                                                masKey = masKey.Replace('／', '・');
                                                masKey = masKey.Replace('B', 'Ｂ');
                                                if (joinTarget.IndexOf(masKey) == 0)
                                                {
                                                    joinMasterLine = pair.Value;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // 左結合以外でマスタファイル結合行が取取出来ない場合は次の行へ
                                if (_analysisSettingInfo.JoinTypeCd == JoinTypeCode.INNER_JOIN && joinMasterLine < 0 && joinIndex >= 0)
                                {
                                    joinFlg = false;
                                    break;
                                }

                                // 結果データ取得
                                if (info.ColumnTypeCd == ColumnTypeCode.Math)
                                {   // 結果列作成
                                    // Builds one scratch row holding every column's input value,
                                    // so the expression columns can be evaluated against it.
                                    DataRow dr = columnTable.NewRow();
                                    int columnIndex = 0;
                                    foreach (ColumnSettingInfo columnInfo in _analysisSettingInfo.ColumnSettingInfoList)
                                    {
                                        int colColumnRefIndex = columnInfo.ColumnRefIndex;
                                        double tmpVal = 0;
                                        if (columnInfo.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                                        {   // マスタファイル列
                                            // Master-side inputs become 0 when there is no master
                                            // line or the cell is empty. They become NaN when the
                                            // cell is missing or not numeric, and NaN then
                                            // propagates through the expression.
                                            if (joinMasterLine < 0)
                                            {
                                                dr[columnIndex] = 0;
                                            }
                                            else if (_mstRowList[joinMasterLine].ColVal.Length > colColumnRefIndex && double.TryParse(_mstRowList[joinMasterLine].ColVal[colColumnRefIndex].ToString(), out tmpVal))
                                            {
                                                dr[columnIndex] = tmpVal;
                                            }
                                            else if (_mstRowList[joinMasterLine].ColVal.Length > colColumnRefIndex && _mstRowList[joinMasterLine].ColVal[colColumnRefIndex].ToString() == string.Empty)
                                            {
                                                dr[columnIndex] = 0;
                                            }
                                            else
                                            {
                                                dr[columnIndex] = Double.NaN;
                                            }
                                        }
                                        else if (columnInfo.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                                        {   // 分析ファイル列
                                            // Analysis-side inputs follow the same rules. Columns
                                            // whose source is neither side are left unset, which
                                            // is DBNull.
                                            if (_csvRowList[i].ColVal.Length > colColumnRefIndex && double.TryParse(_csvRowList[i].ColVal[colColumnRefIndex].ToString(), out tmpVal))
                                            {
                                                dr[columnIndex] = tmpVal;
                                            }
                                            else if (_csvRowList[i].ColVal.Length > colColumnRefIndex && _csvRowList[i].ColVal[colColumnRefIndex].ToString() == string.Empty)
                                            {
                                                dr[columnIndex] = 0;
                                            }
                                            else
                                            {
                                                dr[columnIndex] = Double.NaN;
                                            }
                                        }
                                        columnIndex++;
                                    }
                                    // The row must be in the table for expression columns to
                                    // compute. Rows.Clear at the end keeps the table at one row at
                                    // a time.
                                    columnTable.Rows.Add(dr);
                                    double resultVal;
                                    if (info.AnonymousFlg)
                                    {
                                        nowOutputRow.Add("匿名");
                                    }
                                    else if (dr[outputCnt] == DBNull.Value)
                                    {
                                        nowOutputRow.Add("");
                                    }
                                    else if (double.TryParse(dr[outputCnt].ToString(), out resultVal))
                                    {
                                        if (Double.IsNaN(resultVal))
                                        {
                                            nowOutputRow.Add("データ不正");
                                        }
                                        else
                                        {
                                            nowOutputRow.Add(dr[outputCnt].ToString());
                                        }

                                    }
                                    else
                                    {
                                        nowOutputRow.Add("データ不正");
                                    }
                                    columnTable.Rows.Clear();
                                }
                                else
                                {   // 通常列
                                    // Plain columns copy the cell text unchanged. The anonymity
                                    // text takes priority, and a missing master line or a short
                                    // row gives an empty string.
                                    if (info.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                                    {   // マスタファイル列
                                        if (info.AnonymousFlg)
                                        {
                                            nowOutputRow.Add("匿名");
                                        }
                                        else if (joinMasterLine < 0)
                                        {
                                            nowOutputRow.Add("");
                                        }
                                        else if (_mstRowList[joinMasterLine].ColVal.Length > targetIndex)
                                        {
                                            nowOutputRow.Add(_mstRowList[joinMasterLine].ColVal[targetIndex].ToString());
                                        }
                                        else
                                        {
                                            nowOutputRow.Add("");
                                        }
                                    }
                                    else
                                    {   // 分析ファイル列
                                        if (info.AnonymousFlg)
                                        {
                                            nowOutputRow.Add("匿名");
                                        }
                                        else if (_csvRowList[i].ColVal.Length > targetIndex)
                                        {
                                            nowOutputRow.Add(_csvRowList[i].ColVal[targetIndex].ToString());
                                        }
                                        else
                                        {
                                            nowOutputRow.Add("");
                                        }
                                    }
                                }
                            }
                            // Incremented for every setting, including non-output ones, so it
                            // stays aligned with the table column index. Settings with OutputFlg
                            // false add no cell, so output rows contain only output columns.
                            outputCnt++;
                        }

                        // 結合に成功していたら出力
                        if (joinFlg)
                        {
                            // Progress is reported only on kept rows whose index is a multiple of
                            // 321. The short sleep yields the thread between reports.
                            _outputRowList.Add(nowOutputRow);
                            if (i % 321 == 0)
                            {
                                progressInfo.DataCnt = i;
                                backgroundWorker1.ReportProgress(50, progressInfo);
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                    }
                    else
                    {
                        // Rows gathered so far are discarded later, because RunWorkerCompleted
                        // treats cancel as Failure. The report below still shows the count at its
                        // maximum.
                        progressInfo.ProgressText = "中断中...";
                        backgroundWorker1.ReportProgress(100, progressInfo);
                        cancel = true;
                        break;
                    }
                }
                progressInfo.DataCnt = progressInfo.DataMaxCnt;
                backgroundWorker1.ReportProgress(100, progressInfo);
                // The half-second pause leaves the final progress state visible before the dialog
                // closes.
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception err)
            {
                // Any exception ends the loop. The partial output is never delivered, because
                // errFlg forces Failure.
                errFlg = true;
                errMsg = err.Message;
                AppLibrary.ErrLog("ana", "DialogAnalysis.cs", err.Message);
            }
            finally
            {
                // Runs on success, cancel and error alike.
                columnTable.Dispose();
                masterDic.Clear();
            }
        }

        /// <summary>
        /// [イベント]BackgroundWorker_ProgressChanged
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null && e.UserState is ProgressInfo)
            {
                // Raised on the UI thread. Maximum is set before Value, and DataCnt never exceeds
                // DataMaxCnt, so Value stays in range.
                progressBar.Maximum = (e.UserState as ProgressInfo).DataMaxCnt;
                progressBar.Value = (e.UserState as ProgressInfo).DataCnt;
                labelProgressMessage.Text = (e.UserState as ProgressInfo).ProgressText;
                labelCnt.Text = (e.UserState as ProgressInfo).DataCnt.ToString() + " / " + (e.UserState as ProgressInfo).DataMaxCnt.ToString();
                // Only the opening report, sent with percentage 0, forces an immediate repaint.
                if (e.ProgressPercentage == 0)
                {
                    this.Refresh();                    
                }
            }
        }

        /// <summary>
        /// [イベント]BackgroundWorker_RunWorkerCompleted
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CompleteExecuteLoadingEventArgs evt = new CompleteExecuteLoadingEventArgs();
            try
            {
                if (errFlg)
                {
                    // Failure takes priority: an exception reports its message even if cancel was
                    // also requested.
                    evt.Result = ResultCode.Failure;
                    evt.Message = errMsg;
                }
                else if (!cancel)
                {
                    evt.Result = ResultCode.Success;
                    evt.Message = "";
                    // Only the success path passes the output rows to the listener.
                    evt.CsvRowList = _outputRowList;
                }
                else
                {
                    evt.Result = ResultCode.Failure;
                    evt.Message = "分析処理を中断しました。";
                }
            }
            catch (Exception err)
            {
                evt.Result = ResultCode.Failure;
                evt.Message = err.Message;
                AppLibrary.ErrLog("ana", "DialogAnalysis", err.Message);
            }

            // Listeners are notified before Close, and Close ends ShowDialog in BeginDialog.
            CompleteEvent.EventTrigger(this, evt);
            this.Close();
        }

        /// <summary>
        /// [イベント]中止ボタンクリック
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only requests cancellation. The worker stops at its next row check, and the
                // completed handler closes the dialog.
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                }
            }
            catch (Exception err)
            {
                AppLibrary.ErrLog("ana", "DialogAnalysis.cs", err.Message);
                MessageBox.Show(this, err.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// [メソッド]ダイアログ用オブジェクトの破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and it may be null.
            if (disposing && (components != null))
                components.Dispose();
            // Always called, so base form resources are released even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// [メソッド]画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogAnalysis));
            this.backgroundWorker1 = new BackgroundWorker();
            this.btnCancel = new Button();
            this.labelProgressMessage = new Label();
            this.progressBar = new ProgressBar();
            this.labelCnt = new Label();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.ForeColor = Color.FromArgb(150, 175, 255);
            this.btnCancel.Location = new Point(246, 89);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(106, 29);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "中止";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // labelProgressMessage
            // 
            this.labelProgressMessage.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelProgressMessage.Location = new Point(14, 9);
            this.labelProgressMessage.Name = "labelProgressMessage";
            this.labelProgressMessage.Size = new Size(338, 22);
            this.labelProgressMessage.TabIndex = 4;
            this.labelProgressMessage.Text = "準備中...";
            this.labelProgressMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = SystemColors.Control;
            this.progressBar.Location = new Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(340, 26);
            this.progressBar.TabIndex = 3;
            // 
            // labelCnt
            // 
            this.labelCnt.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelCnt.Location = new Point(12, 62);
            this.labelCnt.Name = "labelCnt";
            this.labelCnt.Size = new Size(340, 22);
            this.labelCnt.TabIndex = 6;
            this.labelCnt.Text = "0 / ";
            this.labelCnt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DialogAnalysis
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(372, 147);
            this.Controls.Add(this.labelCnt);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelProgressMessage);
            this.Controls.Add(this.progressBar);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogAnalysis";
            this.ShowInTaskbar = false;
            this.Text = "処理中";
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.labelProgressMessage, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.labelCnt, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
