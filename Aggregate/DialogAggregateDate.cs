/*
 * Runs a year-month aggregation of CSV rows on a BackgroundWorker while a modal progress dialog is
 * shown. BeginDialog stores the source rows and the settings, starts the worker, and then blocks
 * in ShowDialog. DoWork groups rows by key columns into one output row per key, totals each key
 * per month in a second dictionary, and then fills each row's twelve month cells from the most
 * recent year. ProgressChanged updates the bar and labels on the UI thread. RunWorkerCompleted
 * passes the results, an error or a cancel to the completion event through shared flags and then
 * closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using App.Class;

namespace App.Aggregate
{
    /// <summary>
    /// 年月集計中ダイアログクラス
    /// </summary>
    public partial class DialogAggregateDate : App.BaseDialog
    {
        #region メンバー変数

        /// <summary>
        /// Created in the constructor and triggered once by RunWorkerCompleted. A handler must be
        /// attached before BeginDialog is called, because BeginDialog returns only after the event
        /// has fired and the dialog has closed.
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteEvent;

        /// <summary>
        /// 親フォーム
        /// </summary>
        private Form _ownerForm;

        /// <summary>
        /// 集計元Csvリスト
        /// </summary>
        private List<CsvRow> _csvRowList;

        /// <summary>
        /// 集計出力Csvリスト
        /// </summary>
        private List<CsvRow> _csvOutputRows;
        
        /// <summary>
        /// 集計出力Csv集計方法表情報
        /// </summary>
        private AggregateSettingInfo _aggregateSetting;

        /// <summary>
        /// 集計値管理Dictionaryオブジェクト
        /// </summary>        
        private Dictionary<string, AggregateResult> _indexDic;

        /// <summary>
        /// グループ化マスター集計結果オブジェクト
        /// </summary>
        private Dictionary<string, AggregateResult> _groupByIndexDic;

        /// <summary>
        /// キー列インデックス
        /// </summary>
        private int[] _keyColumns;

        /// <summary>
        /// 年月値管理List
        /// </summary>
        private List<string> _years;

        /// <summary>
        /// 検索対象日付のインデックス値
        /// </summary>
        private int[] _dayColumns;
                
        /// <summary>
        /// CancelFlg
        /// </summary>
        private bool _cancelFlg = false;

        /// <summary>
        /// ErrMsg
        /// </summary>
        private string _errMessage;

        /// <summary>
        /// ErrFlg
        /// </summary>
        private bool _errExit = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// Private wrappers that read and write the fields above. The worker code uses these names,
        /// so each wrapper and its field refer to the same storage.
        /// </summary>
        private System.Collections.Generic.List<App.Class.CsvRow>csvRowList 
        {
            get { return this._csvRowList; }
            set { this._csvRowList = value; }
        }
        private System.Collections.Generic.List<App.Class.CsvRow>_csvOutputRowList
        {
            get { return this._csvOutputRows; }
            set { this._csvOutputRows = value; }
        }

        private App.Class.AggregateSettingInfo _aggregateSettingInfo
        {
            get { return this._aggregateSetting; }
            set { this._aggregateSetting = value; }
        }
        private System.Collections.Generic.Dictionary<string,App.Class.AggregateResult> _dicIndex
        {
            get { return this._indexDic; }
            set { this._indexDic = value; }
        }
        private System.Collections.Generic.Dictionary<string, App.Class.AggregateResult> _dicGroupByIndex 
        {
            get { return this._groupByIndexDic; }
            set { this._groupByIndexDic = value; }
        }
        private int[] _keyColumnIndex 
        {
            get { return this._keyColumns; }
            set { this._keyColumns = value; }
        }

        private System.Collections.Generic.List<string> _yearList
        {
            get { return this._years; }
            set { this._years = value; }
        }
        private int[] _dayColumnIndex
        {
            get { return this._dayColumns; }
            set { this._dayColumns = value; }
        }

        private bool _canceled
        {
            get { return this._cancelFlg; }
            set { this._cancelFlg = value; }
        }

        private string _errMsg
        {
            get { return this._errMessage; }
            set { this._errMessage = value; }
        }

        private bool _errExitFlg
        {
            get { return this._errExit; }
            set { this._errExit = value; }
        }

        /// <summary>
        /// 親フォームを取得\設定します。
        /// </summary>
        public Form OwnerForm
        {
            get { return _ownerForm; }
            set { _ownerForm = value; }
        }

        /// <summary>
        /// Csv読込完了イベントシグナル
        /// </summary>
        public App.Class.CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
        {
            // Same object as CompleteEvent; callers use it to attach their completion handler.
            get { return CompleteEvent; }
            set { CompleteEvent = value; }
        }
        /// <summary>
        /// Formの生成時に必要なコントロールや値を初期化するためのCreateParamsを取得します
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds a bit to the window class style taken from the base class and keeps every
                // bit the base already set. It takes effect when the window handle is created.
                createParams.ClassStyle |= 0x200;
                return createParams;
            }
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DialogAggregateDate()
        {
            InitializeComponent();

            // Sets the title to the fixed text 年月集計中..., which replaces the designer's title 年月集計.
            this.Text = string.Format("年月集計中...", this.Text);

            this.CompleteEvent = new CompleteExecuteLoadingEventClass();

            _canceled = false;
        }

        /// <summary>
        /// 開始ダイアログ
        /// </summary>
        /// <param name="ownerForm">親フォーム</param>
        /// <param name="csvRowList">集計元Csvリスト</param>
        /// <param name="aggregateSettingInfo">集計方法表情報</param>
        public void BeginDialog(Form ownerForm, List<CsvRow> csvRowList, AggregateSettingInfo aggregateSettingInfo)
        {
            // 親フォーム
            OwnerForm = ownerForm;

            // DoWork reads this list on the worker thread while the dialog is shown.
            this.csvRowList = csvRowList;

            this._aggregateSettingInfo = aggregateSettingInfo;

            // 進捗状況バーを設定
            progressBar1.Style = ProgressBarStyle.Marquee;
            // The marquee keeps running until ProgressChanged gets a non-zero percentage. The
            // first one comes after 321 rows, on cancellation, or at the end.
            progressBar1.MarqueeAnimationSpeed = 20;

            // BackGroundWorkerを開始
            backGroundWorker1.RunWorkerAsync();            

            // RunWorkerAsync is called first, so the work is already queued when ShowDialog starts
            // its modal loop. ShowDialog returns only after RunWorkerCompleted calls Close.
            this.ShowDialog(ownerForm);
        }
       
        #endregion

        #region イベント

        // バックグラウンドで年月集計
        private void backGroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // 集計処理用カウンター
            int rowIndex;
            // Every result collection is created fresh here on the worker thread, before any row
            // is read.
            _csvOutputRowList = new List<CsvRow>();
            _dicIndex = new Dictionary<string, AggregateResult>();
            _dicGroupByIndex = new Dictionary<string, AggregateResult>();
            _keyColumnIndex = null;
            _dayColumnIndex = null;
            _yearList = new List<string>();
                                   
            // 進捗状況バー用オブジェクト
            ProgressInfo progressObject = new ProgressInfo();
                        
            string rowKey;
            string keyString;
            string dayString;
            string opeString;
            // A value of -1 means there is no horizontal date column. It then stays -1, and the
            // month handling below is skipped.
            int horizontalGroupByColumnIndex = -1;
            int aggregateColumnIndex = -1;
            // The kind and operation columns default to column 0 when no setting names them, so in
            // that case column 0 is read for both.
            int kindColumnIndex = 0;
            int opeColumnIndex = 0;
            int csvOutRowIndx = 0;
            int month = 0;

            bool useDayColumnFlg;
            
            DrugTypeCode drugType = DrugTypeCode.NONE;

            useDayColumnFlg = false;
            
            try
            {
                // 進捗状況バーを設定
                progressObject.ProgressText = "年月集計処理中";                   // ラベルテキスト
                progressObject.DataCnt = 0;                                     // 読込済件数
                // The total is the full list count, including any rows before AggregateFileStart
                // that the loop skips.
                progressObject.DataMaxCnt = this.csvRowList.Count;           // 総件数                
                // Percentage 0 makes ProgressChanged redraw the form without leaving marquee
                // style.
                backGroundWorker1.ReportProgress(0, progressObject);
                
                // 列別設定情報リスト
                List<ColumnSettingInfo> chkColumnSettings = _aggregateSetting.ColumnSettingInfoList;
                
                // グループ化順でソート
                List<ColumnSettingInfo> columnSettings = chkColumnSettings.OrderBy(s
                    => s.AggregateGroupByVal).ToList<ColumnSettingInfo>();

                // 集計前処理
                // 集計元Csvデータの項目のうち、年月集計の対象となる項目のインデックス値などを判定
                foreach (ColumnSettingInfo setting in columnSettings)
                {
                    // 横軸以外のグループ化項目の場合、キー列インデックスにindex値を格納
                    if (!setting.AggregateGroupByHorizontal && setting.AggregateGroupByVal > 0)
                    {
                        // キー列
                        if (this._keyColumnIndex == null)
                        {
                            // Key columns are added in ascending AggregateGroupByVal order, so the
                            // key text and the output row's leading cells follow that order. For
                            // example, settings on columns 5 and 3 with values 2 and 1 give {3,
                            // 5}.
                            this._keyColumnIndex = new int[1];
                        }
                        else
                        {
                            // The array grows by one slot per key column: the old entries are
                            // copied over and the new index goes into the last slot.
                            int[] tmpKeyColumnIndex = this._keyColumnIndex;
                            this._keyColumnIndex = new int[this._keyColumnIndex.Length + 1];
                            tmpKeyColumnIndex.CopyTo(this._keyColumnIndex, 0);
                        }
                        this._keyColumnIndex[this._keyColumnIndex.Length - 1] = setting.ColumnIndex;
                    }
                    else if (setting.AggregateGroupByHorizontal && setting.AggregateGroupByVal > 0)
                    {
                        // 年月横軸固定項目
                        horizontalGroupByColumnIndex = setting.ColumnIndex;
                    }

                    // 集計列指定
                    if (setting.AggregateColumnFlg == true)
                    {
                        // 集計列
                        aggregateColumnIndex = setting.ColumnIndex;
                    }

                    // 日付列
                    if (setting.UseDayColumnFlg == true)
                    {
                        // This flag is set before any AggregateResult is created, so every result
                        // in both dictionaries gets the same flag.
                        useDayColumnFlg = true;
                        // 検索対象日付
                        if (this._dayColumnIndex == null)
                        {
                            this._dayColumnIndex = new int[1];
                        }
                        else
                        {
                            int[] tmpDayColumnIndex = this._dayColumnIndex;
                            this._dayColumnIndex = new int[this._dayColumnIndex.Length + 1];
                            tmpDayColumnIndex.CopyTo(this._dayColumnIndex, 0);
                        }
                        this._dayColumnIndex[this._dayColumnIndex.Length - 1] = setting.ColumnIndex;                        
                    }

                    // 薬品種類列
                    if (setting.DataTypeCd == DataTypeCode.DrugType)
                    {
                        // If several settings carry this type, the last one in group-by order
                        // wins. The same holds for the operation and aggregate columns, and for
                        // the horizontal column among settings with a group-by value above zero.
                        kindColumnIndex = setting.ColumnIndex;
                    }
                    // 操業度列
                    if (setting.DataTypeCd == DataTypeCode.Count)
                    {
                        opeColumnIndex = setting.ColumnIndex;
                    }                    
                }

                // 集計元Csvデータのレコード件数文ループ
                for (rowIndex = _aggregateSettingInfo.AggregateFileStart; rowIndex < this.csvRowList.Count; rowIndex++)
                {
                    // 読み込み用変数初期化
                    keyString = string.Empty;
                    // The keys start empty for each row. Key columns that the row does not reach
                    // are skipped, so a short row yields a shorter key than a full one.
                    rowKey = string.Empty;
                    dayString = string.Empty;
                    drugType = DrugTypeCode.NONE;

                    // キャンセルチェック
                    if (((BackgroundWorker)sender).CancellationPending == true)
                    {
                        // The row being checked is not aggregated. After the break the post-loop
                        // steps still run, and RunWorkerCompleted reports Failure with an empty
                        // message because _canceled is set.
                        progressObject.ProgressText = "ユーザによりキャンセルされました。";
                        backGroundWorker1.ReportProgress(100, progressObject);
                        _canceled = true;
                        break;
                    }

                    // キー列の列Index値でループ処理を開始
                    for (int keyNo = 0; keyNo < this._keyColumnIndex.Length; keyNo++)
                    {
                        // 列が存在する場合、グループ化用キーに追加
                        if (this.csvRowList[rowIndex].ColVal.Length > this._keyColumnIndex[keyNo])
                        {
                            // Each value is followed by a tab, so values A and B give "A\tB\t".
                            keyString = keyString + this.csvRowList[rowIndex].ColVal[this._keyColumnIndex[keyNo]].ToString() + "\t";
                        }
                        // rowKey keeps the key without the month part. keyString gets "yyyyMM"
                        // appended below, so the group-by dictionary holds one entry per key and
                        // _dicIndex holds one entry per key and month.
                        rowKey = keyString;
                    }

                    // 横軸固定集計の年単位取得
                    if (horizontalGroupByColumnIndex >= 0)
                    {
                        // 日付型判定
                        DateTime dtValue;

                        // TryParse uses the current culture's formats. The fixed yyyy/MM/dd
                        // HH:mm:ss pattern below is tried only when TryParse fails. A row with no
                        // parsable date keeps keyString equal to rowKey.
                        if (this.csvRowList[rowIndex].ColVal.Length > horizontalGroupByColumnIndex && DateTime.TryParse(this.csvRowList[rowIndex].ColVal[horizontalGroupByColumnIndex].ToString(), out dtValue) == true)
                        {
                            // _yearList holds each distinct yyyy only once, in the order it was
                            // first seen.
                            if (this._yearList.IndexOf(dtValue.ToString("yyyy")) < 0)
                            {                               
                                this._yearList.Add(dtValue.ToString("yyyy"));
                            }
                                                       
                            // For example, "A\tB\t" with a date in March 2023 becomes
                            // "A\tB\t202303".
                            keyString = keyString + dtValue.ToString("yyyyMM");
                            
                            // month is declared outside the row loop. A row whose
                            // date cannot be parsed keeps the month from the previous parsed row,
                            // or 0 if no row has been parsed yet.
                            int.TryParse(dtValue.ToString("MM"), out month);
                            
                        }  // 日付型判定 書式指定
                        else if (this.csvRowList[rowIndex].ColVal.Length > horizontalGroupByColumnIndex && DateTime.TryParseExact(this.csvRowList[rowIndex].ColVal[horizontalGroupByColumnIndex].ToString(), "yyyy/MM/dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dtValue) == true)
                        {
                            // Same steps as the branch above, for values that only the exact
                            // pattern matches.
                            if (this._yearList.IndexOf(dtValue.ToString("yyyy")) < 0)
                            {
                                this._yearList.Add(dtValue.ToString("yyyy"));
                            }

                            keyString = keyString + dtValue.ToString("yyyyMM");

                            int.TryParse(dtValue.ToString("MM"), out month);

                        }
                    }

                    // Each day value is followed by a tab, and the joined text is passed to every
                    // Aggregate call for this row. Day columns the row does not reach are skipped.
                    if (_dayColumnIndex != null)
                    {
                        for (int col = 0; col < this._dayColumnIndex.Length; col++)
                        {

                            if (this.csvRowList[rowIndex].ColVal.Length > this._dayColumnIndex[col])
                            {
                                dayString = dayString + this.csvRowList[rowIndex].ColVal[this._dayColumnIndex[col]].ToString() + "\t";
                            }
                        }
                    }

                    // 操業度（行が操業度列に届かない場合は空）
                    opeString = this.csvRowList[rowIndex].ColVal.Length > opeColumnIndex ? this.csvRowList[rowIndex].ColVal[opeColumnIndex].ToString() : string.Empty;

                    // 薬剤の判定
                    if (this.csvRowList[rowIndex].ColVal.Length > kindColumnIndex && this.csvRowList[rowIndex].ColVal.Length > opeColumnIndex)
                    {
                        // "確"であれば、薬品種類Indexを2(確認薬)に
                        if (this.csvRowList[rowIndex].ColVal[kindColumnIndex].ToString() == "確")
                        {
                            // The kind is set only when the row reaches both the kind and the
                            // operation columns. Any other text, or a row too short for either
                            // column, leaves NONE.
                            drugType = DrugTypeCode.INTERNAL;
                        }
                        // "G"であれば、薬品種類Indexを0(生物学)に
                        else if (this.csvRowList[rowIndex].ColVal[kindColumnIndex].ToString() == "G")
                        {
                            drugType = DrugTypeCode.INJECTION;
                        }
                        // "生"であれば、薬品種類Indexを1(生物学的製剤)に
                        else if (this.csvRowList[rowIndex].ColVal[kindColumnIndex].ToString() == "生")
                        {
                            drugType = DrugTypeCode.EXTERNAL;
                        }
                    }                                       

                    // グループ化マスター集計
                    if (this.csvRowList[rowIndex].ColVal.Length > aggregateColumnIndex)
                    {
                        // 初回はAggregateResultクラス生成
                        if (_dicGroupByIndex.TryGetValue(rowKey, out _) == false)
                        {
                            // This is the first row of a new key. One output row is built per
                            // distinct rowKey, and RowIndex records its position in
                            // _csvOutputRowList for the fill step after the loop.
                            CsvRow newCsvRow = new CsvRow();
                            var newAggregate = new App.Class.AggregateResult(useDayColumnFlg);
                            
                            // グループ化
                            newCsvRow.SetGroupBy(rowKey);

                            // 列インデックス
                            newAggregate.ColumnIndex = -1;
                            // 集計行数指定
                            newAggregate.RowIndex = csvOutRowIndx;

                            // Csv新規作成する場合、ここで入力値1~4 + 年月集計1~12項目分を集計
                            newAggregate.Aggregate(drugType, this.csvRowList[rowIndex].ColVal[aggregateColumnIndex].ToString(), opeString, dayString);

                            this._dicGroupByIndex.Add(rowKey, newAggregate);

                            // The output row copies the key columns and puts an empty cell where
                            // this row is too short, so every output row has the same number of
                            // leading cells.
                            for (int keyNo = 0; keyNo < this._keyColumnIndex.Length; keyNo++)
                            {
                                if (this.csvRowList[rowIndex].ColVal.Length > this._keyColumnIndex[keyNo])
                                {
                                    newCsvRow.Add(this.csvRowList[rowIndex].ColVal[this._keyColumnIndex[keyNo]].ToString());
                                }
                                else
                                {
                                    newCsvRow.Add(string.Empty);
                                }
                            }

                            // Twelve month cells follow the key cells. With two key columns,
                            // January is cell 2 and December is cell 13.
                            for (int num = 1; num <= 12; num++)  // 年月12か月分のセルを用意しておく
                            {
                                newCsvRow.Add(string.Empty);
                            }
                            
                            // 完了後 CSV出力用リストに結果追加
                            _csvOutputRowList.Add(newCsvRow);

                            // Counts the output rows, so the next new key gets the next RowIndex.
                            csvOutRowIndx++;
                        }
                        else   // 2件目以降は集計実行
                        {
                            // Later rows with the same key add into the existing result, across
                            // all months and years.
                            _dicGroupByIndex[rowKey].Aggregate(drugType, this.csvRowList[rowIndex].ColVal[aggregateColumnIndex].ToString(), opeString, dayString);
                        }
                    }
                                        
                    // 集計
                    if (this.csvRowList[rowIndex].ColVal.Length > aggregateColumnIndex)
                    {
                        // 初回はAggregateResultクラス生成
                        if (_dicIndex.TryGetValue(keyString, out _) == false)
                        {
                            // One result is kept per key and month. Its ColumnIndex is the key
                            // count plus month minus 1, so two key columns and March give 2 + 3 -
                            // 1 = 4, the third month cell. With no horizontal column, month stays
                            // 0 and the index is the last key cell.
                            var newAggregate = new App.Class.AggregateResult(useDayColumnFlg);

                            // 出力列番号
                            newAggregate.ColumnIndex = this._keyColumnIndex.Length + month -1;
                            // 集計行数指定
                            newAggregate.RowIndex = -1;
                            //　入力値1~4 + 年月集計1~12項目分を集計                            
                            newAggregate.Aggregate(drugType, this.csvRowList[rowIndex].ColVal[aggregateColumnIndex].ToString(), opeString, dayString);

                            // Entries are only added, so the dictionary grows with each new
                            // key-and-month pair.
                            _dicIndex.Add(keyString, newAggregate);
                        }
                        else　// 存在していれば集計実行
                        {
                            _dicIndex[keyString].Aggregate(drugType, this.csvRowList[rowIndex].ColVal[aggregateColumnIndex].ToString(), opeString, dayString);
                        }
                    }
                    
                    // 1件毎に件数カウントアップ
                    progressObject.ProgressText = " 件処理済み";
                    progressObject.DataCnt = progressObject.DataCnt + 1;
                    // A report is sent every 321 rows rather than every row. The same ProgressInfo
                    // object is passed each time and is read when the UI thread handles the
                    // report, so the count shown can be later than the count at the call.
                    if (progressObject.DataCnt % 321 == 0)
                    {
                        backGroundWorker1.ReportProgress(50, progressObject);
                    }
               }
                
                // 集計終了後処理
                if(_yearList.Count > 0)
                {
                    // 年月リストを降順でソート
                    _yearList = _yearList.OrderByDescending(ym => ym).ToList<string>();

                    // 集計対象となっている年が存在する場合、集計結果を対象行に格納
                    foreach (KeyValuePair<string, AggregateResult> item in _dicGroupByIndex)
                    {
                        // Only _yearList[0], the most recent year after the descending sort, is
                        // looked up. Monthly totals of other years stay in _dicIndex and are not
                        // written into the rows. Keys are rebuilt like keyString, for example
                        // "A\tB\t" + "2023" + "03".
                        string calcDicKey =string.Empty;
                        
                        for (int calcIndx = 1; calcIndx <= 12; calcIndx++)
                        {                            
                            // 数値集計結果格納キー
                            calcDicKey = item.Key + _yearList[0].ToString() + calcIndx.ToString().PadLeft(2, '0');
                            
                            if (_dicIndex.TryGetValue(calcDicKey, out _) == true)
                            {
                                // RowIndex is the row's position when it was created. It is valid
                                // here because the list is sorted only afterwards. The cell gets
                                // the text that AggregateResult.ToString returns for the given
                                // format.
                                this._csvOutputRowList[item.Value.RowIndex].ColVal[_dicIndex[calcDicKey].ColumnIndex] = _dicIndex[calcDicKey].ToString("yyyy/MM集計値");
                            }
                        }
                    }
                }

                // ソートキーでソートし直す
                // OrderBy is a stable sort, so rows with equal first sort keys keep the order in
                // which they were first seen. The list that is handed back is this new sorted
                // list, and RowIndex values refer to the order before sorting.
                _csvOutputRowList = _csvOutputRowList.OrderBy(k => k.SortKey[0]).ToList<CsvRow>();

                progressObject.ProgressText = "年月集計完了";
                // Sets the count to the total, so the bar reaches its maximum at the end.
                progressObject.DataCnt = progressObject.DataMaxCnt;
                backGroundWorker1.ReportProgress(100, progressObject);

                // Keeps the worker running for half a second, so the final report can be drawn
                // before RunWorkerCompleted closes the dialog.
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                // Every exception is caught here, so the completion handler learns of a failure
                // through this flag and message rather than through e.Error.
                _errExitFlg = true;

                _errMsg = ex.Message;

                App.Lib.AppLibrary.ErrLog(System.Windows.Forms.Application.ProductName, this.Name + "_backGroundWorker1_DoWork", ex.Message);
            }
        }

        // 進行状況の更新
        private void backGroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {          
            // Only ProgressInfo payloads are handled; any other user state is ignored.
            if (e.UserState != null && e.UserState is ProgressInfo)
            {
                // Maximum is assigned before Value each time, so the new Value is checked against
                // the current total.
                progressBar1.Maximum = (e.UserState as ProgressInfo).DataMaxCnt;
                progressBar1.Value = (e.UserState as ProgressInfo).DataCnt;
                lblMessage.Text = (e.UserState as ProgressInfo).ProgressText;
                lblLoadedCnt.Text = (e.UserState as ProgressInfo).DataCnt.ToString() + " / 抽出済み件数";

                // Percentage 0 comes only from the first report, so the form is redrawn and the
                // marquee kept. Every later report switches the bar to a continuous fill.
                if (e.ProgressPercentage == 0)
                {
                    this.Refresh();                    
                }
                else
                {
                    progressBar1.Style = ProgressBarStyle.Continuous;

                }
            }
        }

        // バックグラウンド年月集計処理完了後に実行
        private void backGroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Filled in one of the branches below and passed to the event after the try block,
            // including when filling it throws.
            CompleteExecuteLoadingEventArgs smlArg = new CompleteExecuteLoadingEventArgs();
                                    
           try
            {
                // The error flag is checked first, so an exception raised after a cancel still
                // reports its message.
                if (this._errExitFlg == true)
                {                    
                    smlArg.Result = ResultCode.Failure;
                    smlArg.Message = this._errMsg;
                }
                else if (this._canceled == false)
                {
                    // Only a finished run without cancellation hands back the output rows, both
                    // dictionaries, the key column indexes and the year list. These are passed as
                    // references to the same objects.
                    smlArg.Result = ResultCode.Success;
                    smlArg.Message = "計算完了";
                    smlArg.CsvRowList = this._csvOutputRowList;
                    smlArg.DicResult = _dicIndex;
                    smlArg.GroupByDic = _dicGroupByIndex;
                    smlArg.KeyColumnIndex = _keyColumnIndex;
                    smlArg.YearList = this._yearList;
                }
                else
                {
                    // Cancellation is reported as Failure with an empty message and with no result
                    // lists.
                    smlArg.Result = ResultCode.Failure;
                    smlArg.Message = string.Empty;
                }
                
            }
            catch(Exception ex)
            {
                smlArg.Result = ResultCode.Failure;
                smlArg.Message = ex.Message;

                App.Lib.AppLibrary.ErrLog(System.Windows.Forms.Application.ProductName, this.Name + "_backGroundWorker1_RunWorkerCompleted", ex.Message);
            }

            // 完了イベント実行
            CompleteEvent.EventTrigger(this, smlArg);

            // Closing ends the modal loop, which lets BeginDialog return. This runs after the
            // event, on success, on error and on cancel alike.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 処理中の場合は、処理中断
            try
            {
                // CancelAsync only sets CancellationPending. The worker checks it at the start of
                // each row, so the row in progress finishes first.
                if (backGroundWorker1.IsBusy)
                {
                    backGroundWorker1.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                App.Lib.AppLibrary.ErrLog(System.Windows.Forms.Application.ProductName, this.Name + "_btnCancel_Click", ex.Message);

                MessageBox.Show(this, ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion        
    }
}
