/*
 * Shows an aggregation result in a read-only grid and lets the user switch the statistic, change
 * the year, drill into a cell and export. BeginForm opens one of three setup dialogs according to
 * the aggregation type. The completion handler for that dialog stores the prepared rows and result
 * dictionaries, builds the grid columns and wires the statistic menus and buttons to a matching
 * refresh handler. Every grid column binds to the whole ColVal string array of a row, and
 * data_CellFormatting shows the element whose position is held in the column Tag, so the refresh
 * handlers rewrite ColVal in place and then call Refresh. Result lookups use a key made of the
 * row's leading group values, each followed by AppValue.COLUMN_SEPARATOR, plus a suffix that
 * depends on the aggregation type.
 */
using App.Class;
using App.Lib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace App.Aggregate {
    /// <summary>
    /// 集計結果
    /// </summary>
    public partial class FrmAggregate : BaseForm {

        #region フィールド

        /// <summary>
        /// ファイルデータ
        /// </summary>
        private List<CsvRow> _csvRowList = null;

        /// <summary>
        /// 表示用ファイルデータ
        /// </summary>
        private List<CsvRow> _targetCsvRowList = null;

        /// <summary>
        /// 集計設定
        /// </summary>
        private AggregateSettingInfo _aggregateSettingInfo = null;

        /// <summary>
        /// 集計結果用辞書
        /// </summary>
        private Dictionary<string, AggregateResult> _dicResult = null;

        /// <summary>
        /// 横計用
        /// </summary>
        private Dictionary<string, AggregateResult> _dicHorizontal = null;

        /// <summary>
        /// グループ化した際のインデックス管理用
        /// </summary>
        private Dictionary<string, int> _dicIndex = null;

        /// <summary>
        /// 西暦リスト
        /// </summary>
        private List<string> _yearList;

        /// <summary>
        /// 集計グループ用キーの列インデックスリスト
        /// </summary>
        private int[] _keyColumnIndex = null;

        /// <summary>
        /// 稼働日計算フラグ
        /// </summary>
        private bool _useDayFunction = false;

        /// <summary>
        /// 出力項目列リスト
        /// </summary>
        private List<ColumnSettingInfo> _exportToColumnList = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmAggregate() {
            // InitializeComponent has to run first, because every step below touches controls it
            // creates, including the grid whose designer columns the completion handlers later
            // clear.
            InitializeComponent();

            //////////////
            // ダブルバッファリング有効化
            Type dgvType = typeof(DataGridView);
            // DoubleBuffered is not public on DataGridView, so it is reached through reflection
            // with NonPublic instance binding flags. Buffering the grid keeps it from flickering
            // when Refresh repaints every cell after a statistic or year change.
            PropertyInfo dgvPropertyInfo = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            dgvPropertyInfo.SetValue(data, true, null);

            /////////////////
            // ウィンドウ表示
            Text = string.Format("{0} {1}", MsgConst.CAPTION_AGGREGATE, Text);

            ////////////////////////
            // 共通部品 透過用部品
            toolStripStatusTELSATRO.IsLink = false;

            /////////////////////////////
            // 共通部品 メニューバー部品
            menuStrip.Visible = false;
            menuBase.Visible = true;  // 表示有無のみ制御

            ///////////////////////////////
            // 共通部品 ステータスバー部品
            statusStrip.Visible = true;  // 表示有無のみ制御

            //////////////////
            // 出力メニュー表示
            menuExport.Visible = true;        // 表示有無のみ制御
            menuExportCsv.Visible = true;     // 表示有無のみ制御
            menuExportXlsx.Visible = true;    // 表示有無のみ制御
            // The export menu items and the export toolbar buttons further down share these two
            // handlers, so either entry point exports the same way.
            menuExportCsv.Click += new EventHandler(menuExportCsv_Click);
            menuExportXlsx.Click += new EventHandler(menuExportXlsx_Click);

            ////////////////////
            // 集計メニュー表示
            menuAggregate.Visible = true;         // 表示有無のみ制御
            menuAggregateCount.Visible = true;    // 表示有無のみ制御
            menuAggregateSum.Visible = true;      // 表示有無のみ制御
            menuAggregateAvg.Visible = true;      // 表示有無のみ制御
            menuAggregateMed.Visible = true;      // 表示有無のみ制御
            menuAggregateMax.Visible = true;      // 表示有無のみ制御
            menuAggregateMin.Visible = true;      // 表示有無のみ制御
            // The Sum check on the menu item and on the button is what GetCurrentAggregateType and
            // ShowAggregateInfo read until a completion handler or a click changes it.
            menuAggregateSum.Checked = true;          // 初期選択

            ////////////////
            // 情報表示欄表示
            labelInfo.Visible = true;                 // 表示有無のみ制御
            // The label starts with the bare caption. ShowAggregateInfo later appends the chosen
            // statistic name and puts the file name and row counts in the tooltip.
            labelInfo.Text = MsgConst.CAPTION_AGGREGATE;
            labelInfo.AutoToolTip = true;             // Label自動ToolTip設定
            labelInfo.ToolTipText = string.Empty;     // Labelツールチップ初期化

            ////////////////////
            // ボタンメニュー表示
            lineExport.Visible = true;                // 表示有無のみ制御
            btnExport.Visible = true;                 // 表示有無のみ制御
            btnExportCsv.Visible = true;              // 表示有無のみ制御
            btnExportXlsx.Visible = true;             // 表示有無のみ制御
            btnAggregate.Visible = true;              // 表示有無のみ制御
            btnAggregateCount.Visible = true;         // 表示有無のみ制御
            btnAggregateSum.Visible = true;           // 表示有無のみ制御
            btnAggregateAvg.Visible = true;           // 表示有無のみ制御
            btnAggregateMed.Visible = true;           // 表示有無のみ制御
            btnAggregateMax.Visible = true;           // 表示有無のみ制御
            btnAggregateMin.Visible = true;           // 表示有無のみ制御
            btnExportCsv.Click += new EventHandler(menuExportCsv_Click);
            btnExportXlsx.Click += new EventHandler(menuExportXlsx_Click);
            btnAggregateSum.Checked = true;           // 初期選択

            // Header visual styles must be off for the HeaderCell.Style.BackColor given to
            // aggregate columns to take effect. With them on, the theme paints the headers
            // instead.
            data.EnableHeadersVisualStyles = false;
        }
        #endregion


        #region プロパティ
        /// <summary>
        /// 読込データ行
        /// </summary>
        private List<CsvRow> CsvRowList {
            get { return this._csvRowList; }
            set { this._csvRowList = value; }
        }

        /// <summary>
        /// 表示用読込データ行
        /// </summary>
        private List<CsvRow> TargetCsvRowList {
            get { return this._targetCsvRowList; }
            set { this._targetCsvRowList = value; }
        }

        /// <summary>
        /// 集計設定
        /// </summary>
        private AggregateSettingInfo AggregateSettingInfo {
            get { return this._aggregateSettingInfo; }
            set { this._aggregateSettingInfo = value; }

        }

        /// <summary>
        /// 集計結果
        /// </summary>
        private Dictionary<string, AggregateResult> DicResult {
            // Holds the results prepared by the setup dialog. Keys are the group key plus a suffix
            // that depends on the type: year and two-digit month for dates, TEXT_AGGREGATE_KEY and
            // the source column index for multi aggregation, and the horizontal value for string
            // aggregation.
            get { return this._dicResult; }
            set { this._dicResult = value; }
        }

        /// <summary>
        /// 横計用
        /// </summary>
        private Dictionary<string, AggregateResult> DicHorizontal {
            // Holds per-group results keyed by the group key alone. OnChangeAggregateLiteral
            // writes each one at the result's own ColumnIndex as that row's total.
            get { return this._dicHorizontal; }
            set { this._dicHorizontal = value; }
        }

        /// <summary>
        /// グループ化した際のインデックス管理用
        /// </summary>
        private Dictionary<string, int> DicIndex {
            // Filled only by string aggregation. It maps each distinct horizontal value to its
            // grid column position, which is also the ColVal slot that OnChangeAggregateLiteral
            // writes for that value.
            get { return this._dicIndex; }
            set { this._dicIndex = value; }
        }

        /// <summary>
        /// 西暦リスト
        /// </summary>
        private List<string> YearList {
            // Holds the years offered in the year combo. The first element is the year used
            // whenever no later combo item is selected.
            get { return this._yearList; }
            set { this._yearList = value; }
        }

        /// <summary>
        /// 集計グループ用キーの列インデックスリスト
        /// </summary>
        private int[] KeyColumnIndex {
            // Only its Length is read in this form. That many leading ColVal entries of each
            // displayed row are the group values used to build lookup keys, and the cells after
            // them hold computed values.
            get { return this._keyColumnIndex; }
            set { this._keyColumnIndex = value; }
        }

        /// <summary>
        /// 稼働日計算フラグ
        /// </summary>
        private bool UseDayFunction {
            // Decides whether the working-day pair or the count pair of menu item and button is
            // shown, wired, checked and used in header and label text.
            get { return this._useDayFunction; }
            set { this._useDayFunction = value; }
        }

        /// <summary>
        /// 出力項目列リスト
        /// </summary>
        private List<ColumnSettingInfo> ExportToColumnList {
            // Holds one entry per grid column, in grid column order. The export handlers copy each
            // column's visibility into its entry and pass the list to the export dialogs.
            get { return this._exportToColumnList; }
            set { this._exportToColumnList = value; }
        }

        #endregion

        #region オーバーライド

        /// <summary>
        /// 作成時のパラメーターを返す
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                // Starts from the base parameters, and the OR below only adds one class-style bit,
                // so every style BaseForm sets is kept.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200; // CS_NOCLOSE ×ボタン無効
                return cp;
            }
        }
        #endregion

        #region イベントメソッド
        /// <summary>
        /// Form起動
        /// </summary>
        /// <param name="ownerForm">親フォーム</param>
        /// <param name="rowList">ファイルデータリスト</param>
        /// <param name="aggregateSettingInfo">集計設定Item</param>
        /// <param name="useDayFunction">稼働日計算を行うかどうか</param>
        public void BeginForm(Form ownerForm, List<CsvRow> rowList, AggregateSettingInfo aggregateSettingInfo, bool useDayFunction = false) {

            // Any exception from the setup dialog or the menu switching is logged with the form
            // name and shown in a message box instead of reaching the caller.
            try {
                this.CsvRowList = rowList;
                this.AggregateSettingInfo = aggregateSettingInfo;
                this.UseDayFunction = useDayFunction;

                // 集計結果を格納する辞書型
                this.DicIndex = new Dictionary<string, int>();

                // 出力項目
                this.ExportToColumnList = new List<ColumnSettingInfo>();

                ///////////////////////////////////////////
                // 縦軸項目によって、ダイアログを開き分ける
                switch (this.AggregateSettingInfo.AggregateTypeCd) {
                    case FunctionCode.AGGREGATE_DATE:
                        // 営業日出力の場合
                        // 年/月のコンボボックスを使用する為ダイアログ表示は一番先頭にする
                        // 執行日集計ダイアログ
                        DialogAggregateDate dlgAggregateDate = new DialogAggregateDate();
                        // The completion handler is subscribed before BeginDialog is called. It
                        // stores the rows, results and YearList, builds the month columns and
                        // wires OnChangeAggregateDate to the statistic menus.
                        dlgAggregateDate.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoadingIsDataAggregate);
                        dlgAggregateDate.BeginDialog(ownerForm, this.CsvRowList, this.AggregateSettingInfo);
                        // The dialog is disposed as soon as BeginDialog returns. From then on,
                        // only the references the completion handler stored in this form's
                        // properties remain in use.
                        dlgAggregateDate.Dispose();

                        // The year controls appear only for date aggregation. The combo is rebuilt
                        // from YearList, which only the completion handler sets, and it stays
                        // empty when that list is null or empty.
                        this.lineYear.Visible = true;
                        this.labelYear.Visible = true;
                        this.cmbYear.Items.Clear();
                        if (CollectionHelper.IsNotNullAndEmpty(YearList)) {
                            foreach (string year in YearList) {
                                // Each item displays the year followed by TEXT_YEAR and carries
                                // the bare year as its Value, which the key-building code reads
                                // back.
                                cmbYear.Items.Add(new ConboBoxItem<string>(year + MsgConst.TEXT_YEAR, year));
                            }
                            // Index 0 holds YearList[0], the same year that OnChangeYear falls
                            // back to, so the first fill and the fallback agree.
                            this.cmbYear.SelectedIndex = 0;
                        }
                        this.cmbYear.Visible = true;
                        // The handler is attached after the initial selection, so only user
                        // changes re-aggregate; the first year is filled once here with the
                        // checked statistic.
                        this.cmbYear.SelectedIndexChanged += new EventHandler(OnChangeYear);
                        // When YearList is null or empty this call does nothing, and the month
                        // cells keep whatever the dialog left in the rows.
                        this.OnChangeYear(this.cmbYear, EventArgs.Empty);

                        break;

                    case FunctionCode.AGGREGATE_STRING:
                        // 文字列集計ダイアログ
                        DialogAggregateString dlgAggregateString = new DialogAggregateString();
                        // The string dialog's completion handler builds one column for each
                        // distinct horizontal value plus a total column, then fills them with the
                        // Sum statistic.
                        dlgAggregateString.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoadingIsDataCharacter);
                        dlgAggregateString.BeginDialog(ownerForm, this.CsvRowList, this.AggregateSettingInfo);
                        dlgAggregateString.Dispose();
                        break;

                    // Any other type code falls through to the multi dialog. Its handler then
                    // branches again on whether the code is exactly AGGREGATE_MULTI.
                    case FunctionCode.AGGREGATE_MULTI:
                    default:
                        // マルチ集計ダイアログ
                        DialogAggregateMulti dlgAggregateMulti = new DialogAggregateMulti();
                        dlgAggregateMulti.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoadingIsDataMulti);
                        dlgAggregateMulti.BeginDialog(ownerForm, this.CsvRowList, this.AggregateSettingInfo);
                        dlgAggregateMulti.Dispose();
                        break;
                }

                // 稼働日計算の有無によりメニューを切り替える
                if (this.UseDayFunction) {
                    // This block runs after the dialog has closed, so the completion handler has
                    // already used UseDayFunction. Exactly one of the working-day and count items
                    // is visible and takes F1, and the buttons follow the same split.
                    this.menuUseDay.Visible = true;
                    this.menuUseDay.ShortcutKeys = Keys.F1;
                    this.menuAggregateCount.Visible = false;

                    // ボタンメニュー
                    this.btnUseDay.Visible = true;
                    this.btnAggregateCount.Visible = false;
                } else {
                    this.menuUseDay.Visible = false;
                    this.menuAggregateCount.Visible = true;
                    this.menuAggregateCount.ShortcutKeys = Keys.F1;

                    // ボタンメニュー
                    this.btnUseDay.Visible = false;
                    this.btnAggregateCount.Visible = true;
                }
            } catch (Exception ex) {
                // The error is written to the log under the form name before the message box
                // appears.
                AppLibrary.ErrLog(MsgConst.TEXT_ERROR_TITLE, this.Name + " :集計エラー ", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 年別の表示
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void OnChangeYear(object sender, EventArgs e) {

            string year = string.Empty;
            // The statistic comes from the checked menu item, so changing the year keeps the
            // statistic the user already chose.
            string type = GetCurrentAggregateType();
            if (CollectionHelper.IsNotNullAndEmpty(YearList)) {
                // Index 0 and no selection (-1) both fall back to YearList[0]. Since index 0 holds
                // that same year, only later items are read from the combo's Value.
                if (cmbYear.SelectedIndex > 0) {
                    year = ((ConboBoxItem<string>)cmbYear.SelectedItem).Value;
                } else {
                    year = YearList[0].ToString();
                }

                // 選択した年の集計結果を表示
                ExecEventAggregateType(type, year);
            }
        }


        #region 執行日集計画面表示
        /// <summary>
        /// 執行日集計画面表示
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void CompleteExecuteLoadingIsDataAggregate(object sender, EventArgs e) {

            try {

                // Only CompleteExecuteLoadingEventArgs carries results. Any other argument type is
                // ignored without a message.
                if (e != null && e is CompleteExecuteLoadingEventArgs) {
                    CompleteExecuteLoadingEventArgs cele = e as CompleteExecuteLoadingEventArgs;

                    // On Success, the dialog's rows, results and years replace this form's state
                    // and the grid is rebuilt. On Failure, a warning appears only when the message
                    // is non-empty. Any other result does nothing.
                    if (cele.Result == ResultCode.Success) {
                        // 列数
                        int index = 0;

                        // 表示用ファイルデータを更新
                        this.TargetCsvRowList = cele.CsvRowList;
                        this.DicResult = cele.DicResult;

                        // 集計Key作成
                        this.DicHorizontal = cele.GroupByDic;
                        this.KeyColumnIndex = cele.KeyColumnIndex;
                        // YearList must be set here, because BeginForm fills the year combo from
                        // it after the dialog returns.
                        this.YearList = cele.YearList;

                        // 画面のカラムをクリア
                        data.Columns.Clear();

                        ///////////////////////////////////////////////////
                        // 集計設定（集計設定のグループ区分）より画面列を作成する。
                        List<ColumnSettingInfo> groupColumns = this.AggregateSettingInfo.ColumnSettingInfoList.OrderBy(x => x.AggregateGroupByVal).ToList();
                        foreach (ColumnSettingInfo columnSettingInfo in groupColumns) {
                            // The horizontal group column is left out here, because its values
                            // become the twelve month columns instead.
                            if (columnSettingInfo.AggregateGroupByHorizontal == false && 0 < columnSettingInfo.AggregateGroupByVal) {
                                // ※集計設定により、取得した一覧検索条件列が順不同のため、並び替えを行い列作成
                                //集計結果一覧の列を生成
                                DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                                dgvtc.Name = columnSettingInfo.ColumnHeaderName;
                                dgvtc.HeaderText = columnSettingInfo.ColumnName;
                                // Every column binds to the row's whole ColVal array. The Tag set
                                // next tells data_CellFormatting which element to show, so the Tag
                                // must equal the ColVal position of the value.
                                dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                                dgvtc.Tag = index;
                                dgvtc.ReadOnly = true;

                                this.data.Columns.Add(dgvtc);
                                // index counts the columns added so far, so it is also the
                                // position of the column just added.
                                this.data.Columns[index].SortMode = DataGridViewColumnSortMode.Automatic;
                                index++;

                                //出力対象列リスト(集計結果用)
                                this.ExportToColumnList.Add(columnSettingInfo);
                            }
                        }

                        ////////////////////////////////////////
                        int aggregateGroupByHorizontalIndex = -1;
                        int aggregateColumnFlgIndex = -1;
                        // Both checks keep the last match. If several horizontal or aggregate
                        // columns exist, the last one in group order wins.
                        foreach (ColumnSettingInfo columnSettingInfo in groupColumns) {
                            // 横軸項目の列番号の取得([xx]月列)
                            if (columnSettingInfo.AggregateGroupByHorizontal == true && 0 < columnSettingInfo.AggregateGroupByVal) {
                                aggregateGroupByHorizontalIndex = columnSettingInfo.ColumnIndex;
                            }

                            // 集計項目の列番号の取得([xx]月の行を作成するために取得)
                            if (columnSettingInfo.AggregateColumnFlg == true) {
                                aggregateColumnFlgIndex = columnSettingInfo.ColumnIndex;
                            }
                        }

                        // Month columns are added only when both a horizontal column and an
                        // aggregate column were found. Otherwise the grid shows only the group
                        // columns.
                        if (0 <= aggregateGroupByHorizontalIndex && 0 <= aggregateColumnFlgIndex) {
                            // The months follow the group columns. For example, with two group
                            // columns, month 4 gets Tag 5, the same slot ExecEventAggregateType
                            // fills when KeyColumnIndex.Length is also two.
                            for (int month = 1; month <= 12; month++) {
                                DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                                dgvtc.Name = "column" + month.ToString();
                                dgvtc.HeaderText = month.ToString() + "月";
                                dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                                dgvtc.Tag = index;
                                dgvtc.ReadOnly = true;
                                dgvtc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                                this.data.Columns.Add(dgvtc);
                                this.data.Columns[index].SortMode = DataGridViewColumnSortMode.Automatic;
                                // Aggregate columns get their own header color, which shows only
                                // because header visual styles were turned off in the constructor.
                                this.data.Columns[index].HeaderCell.Style.BackColor = AppColor.AggregateHeader;
                                index++;

                                //出力対象列リスト(集計結果用)
                                ColumnSettingInfo c = new ColumnSettingInfo();
                                c.ColumnName = dgvtc.HeaderText;
                                c.DataTypeCd = DataTypeCode.Numeric;
                                this.ExportToColumnList.Add(c);
                            }
                        }
                        ////////////////////////////////////////

                        this.data.DataSource = this.TargetCsvRowList;

                        // The label is updated here, but the month cells are filled afterwards by
                        // OnChangeYear, which BeginForm calls once the year combo is filled.
                        ShowAggregateInfo();

                        // 集計項目メニューのClickイベント設定
                        this.MenuAggregateClickList(new EventHandler(this.OnChangeAggregateDate));
                    } else if (cele.Result == ResultCode.Failure && cele.Message.Length > 0) {
                        MessageBox.Show(this, cele.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            } catch (Exception ex) {
                AppLibrary.ErrLog(MsgConst.TEXT_ERROR_TITLE, this.Name + " :集計エラー ", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 執行日集計メニュークリック集計項目変更
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void OnChangeAggregateDate(object sender, EventArgs e) {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            string tagType = menu.Tag.ToString();
            string year = string.Empty;

            // 集計メニューの表示チェック
            this.SetAggregateType(tagType, false);

            // SetAggregateType has just made the clicked statistic the only checked one, so the
            // label shows the new choice.
            this.ShowAggregateInfo();

            // The year is chosen by the same rule as in OnChangeYear. With no years, year stays
            // empty and each key ends directly with the month digits.
            if (CollectionHelper.IsNotNullAndEmpty(this.YearList)) {
                if (cmbYear.SelectedIndex > 0) {
                    year = ((ConboBoxItem<string>)cmbYear.SelectedItem).Value;
                } else {
                    year = this.YearList[0].ToString();
                }
            }

            this.ExecEventAggregateType(tagType, year);
        }

        /// <summary>
        /// 年月別の集計結果表示
        /// </summary>
        /// <param name="aggregateTypeName">集計種別名</param>
        /// <param name="year">西暦</param>
        private void ExecEventAggregateType(string aggregateTypeName, string year) {
            // Rewrites the twelve month cells of every displayed row for one year and one
            // statistic, leaving the group cells untouched.
            for (int i = 0; i < this.TargetCsvRowList.Count; i++) {
                string byKey = string.Empty;

                // 集計区分列の数だけ回る
                for (int j = 0; j < this.KeyColumnIndex.Length; j++) {
                    // The group key is the leading group values, each followed by
                    // AppValue.COLUMN_SEPARATOR. Values A and B give A, separator, B, separator,
                    // which must match the prefix of the DicResult keys.
                    byKey = byKey + this.TargetCsvRowList[i].ColVal[j].ToString() + AppValue.COLUMN_SEPARATOR;
                }

                // 1月～12月
                for (int monthIndex = 0; monthIndex < 12; monthIndex++) {
                    int month = monthIndex + 1;
                    // The key is the group key, then the year, then a two-digit month. For
                    // monthIndex 3, month is 4 and pads to "04", so the key is byKey + year +
                    // "04".
                    string key = byKey + year + month.ToString().PadLeft(2, '0');

                    AggregateResult result;
                    if (this.DicResult.TryGetValue(key, out result)) {
                        // Month m is written at KeyColumnIndex.Length + m - 1, right after the
                        // group values.
                        this.TargetCsvRowList[i].ColVal[this.KeyColumnIndex.Length + monthIndex] = this.GetAggregateTypeValue(aggregateTypeName, result);
                    } else {
                        // A month with no result is blanked rather than left alone, so switching
                        // years never leaves figures from the previous year on screen.
                        this.TargetCsvRowList[i].ColVal[this.KeyColumnIndex.Length + monthIndex] = string.Empty;
                    }
                }
            }
            // The cells are bound to these same arrays, so a repaint is enough and no rebinding is
            // needed.
            this.data.Refresh();
        }
        #endregion

        #region マルチ集計表示
        /// <summary>
        /// マルチ集計表示
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void CompleteExecuteLoadingIsDataMulti(object sender, EventArgs e) {

            try {

                if (e != null && e is CompleteExecuteLoadingEventArgs) {
                    CompleteExecuteLoadingEventArgs cele = e as CompleteExecuteLoadingEventArgs;

                    if (cele.Result == ResultCode.Success) {
                        ////////////////////////
                        // 列数（表記がそぐわないが、通時番号として捉えてください）
                        int columnNumber = 0;
                        // 集計列の名前用番号
                        int aggregateColumnNumber = 0;

                        // 表示用ファイルデータを更新
                        this.TargetCsvRowList = cele.CsvRowList;
                        this.DicResult = cele.DicResult;

                        // 集計Key作成
                        this.DicHorizontal = cele.GroupByDic;
                        this.KeyColumnIndex = cele.KeyColumnIndex; //※文字列集計が具体例

                        // 稼働日計算の場合は稼働日を初期選択
                        if (this.UseDayFunction) {
                            // These checks are set again by the setup that follows in each branch,
                            // through AddAggregateType or OnChangeAggregateMethod.
                            this.menuUseDay.Checked = true;
                            this.btnUseDay.Checked = true;
                        }

                        data.Columns.Clear();


                        // 集計設定（集計設定のグループ区分）より画面列を作成する。
                        List<ColumnSettingInfo> groupColumns = this.AggregateSettingInfo.ColumnSettingInfoList.OrderBy(x => x.AggregateGroupByVal).ToList();
                        foreach (ColumnSettingInfo columnSettingInfo in groupColumns) {
                            // Unlike the date and string handlers, this one does not skip the
                            // horizontal column: every column with a positive group value becomes
                            // a group column.
                            if (0 < columnSettingInfo.AggregateGroupByVal) {
                                //※集計結果一覧の列を生成
                                DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                                dgvtc.Name = columnSettingInfo.ColumnHeaderName;
                                dgvtc.HeaderText = columnSettingInfo.ColumnName;
                                dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                                dgvtc.Tag = columnNumber;
                                dgvtc.ReadOnly = true;

                                this.data.Columns.Add(dgvtc);
                                this.data.Columns[columnNumber].SortMode = DataGridViewColumnSortMode.Automatic;
                                columnNumber++;

                                //出力対象列リスト(集計結果用)
                                this.ExportToColumnList.Add(columnSettingInfo);
                            }
                        }

                        ////////////////////////////////////////
                        if (this.AggregateSettingInfo.AggregateTypeCd == FunctionCode.AGGREGATE_MULTI) {
                            // In this branch (exactly AGGREGATE_MULTI), each aggregate column
                            // first gets a row-count column and then the statistic columns are
                            // added. Any other type code that reaches this handler gets one value
                            // column per aggregate column in the else branch instead.
                            foreach (ColumnSettingInfo columnSettingInfo in this.AggregateSettingInfo.ColumnSettingInfoList) {
                                //集計列設定のON/OFF
                                if (columnSettingInfo.AggregateColumnFlg == true) {
                                    DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                                    // All these count columns share the Name "column". This form
                                    // only addresses them by position.
                                    dgvtc.Name = "column";
                                    if (this.UseDayFunction == true) {
                                        dgvtc.HeaderText = columnSettingInfo.ColumnName + MsgConst.TEXT_USE_DAY_NUM_OF_ROWS;
                                    } else {
                                        dgvtc.HeaderText = columnSettingInfo.ColumnName + MsgConst.TEXT_NUM_OF_ROWS;
                                    }
                                    dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                                    dgvtc.Tag = columnNumber;
                                    dgvtc.ReadOnly = true;
                                    dgvtc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                                    this.data.Columns.Add(dgvtc);
                                    this.data.Columns[columnNumber].SortMode = DataGridViewColumnSortMode.Automatic;
                                    this.data.Columns[columnNumber].HeaderCell.Style.BackColor = AppColor.AggregateHeader;

                                    // Without working-day calculation these columns stay hidden,
                                    // and the export handlers copy that visibility into their
                                    // entries as OutputFlg false.
                                    if (this.UseDayFunction == false) {
                                        this.data.Columns[columnNumber].Visible = false;
                                    }

                                    //出力対象列リスト(集計結果用)
                                    ColumnSettingInfo c = new ColumnSettingInfo();
                                    c.ColumnName = dgvtc.HeaderText;
                                    c.DataTypeCd = DataTypeCode.Numeric;
                                    this.ExportToColumnList.Add(c);
                                    columnNumber++;
                                }
                            }

                            // 集計種別ごとの列を追加（集計値は先頭の集計列）
                            string aggregateColumnName = this.AggregateSettingInfo.ColumnSettingInfoList.First(x => x.AggregateColumnFlg).ColumnName;
                            // Only the count column starts visible and checked. TEXT_SUM,
                            // TEXT_AVG, TEXT_MAX and TEXT_MED are built hidden, so turning them on
                            // later just shows them. A TEXT_MIN column is created the first time
                            // it is selected.
                            this.AddAggregateType(MsgConst.TEXT_SUM, aggregateColumnName, false);
                            this.AddAggregateType(MsgConst.TEXT_AVG, aggregateColumnName, false);
                            this.AddAggregateType(MsgConst.TEXT_MAX, aggregateColumnName, false);
                            this.AddAggregateType(MsgConst.TEXT_COUNT, aggregateColumnName, true);
                            this.AddAggregateType(MsgConst.TEXT_MED, aggregateColumnName, false);
                            // 集計項目リスト表示
                            this.MenuAggregateClickList(new EventHandler(this.OnChangeAggregateMulti));
                        } else {
                            foreach (ColumnSettingInfo columnSettingInfo in this.AggregateSettingInfo.ColumnSettingInfoList) {
                                // 集計列設定のON/OFF
                                if (columnSettingInfo.AggregateColumnFlg == true) {
                                    DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                                    dgvtc.Name = "column" + aggregateColumnNumber.ToString();
                                    dgvtc.HeaderText = columnSettingInfo.ColumnName;
                                    dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                                    dgvtc.Tag = columnNumber;
                                    dgvtc.ReadOnly = true;

                                    this.data.Columns.Add(dgvtc);
                                    this.data.Columns[columnNumber].SortMode = DataGridViewColumnSortMode.Automatic;
                                    this.data.Columns[columnNumber].HeaderCell.Style.BackColor = AppColor.AggregateHeader;
                                    columnNumber++;
                                    aggregateColumnNumber++;

                                    //出力対象列リスト(集計結果用)
                                    ColumnSettingInfo c = new ColumnSettingInfo();
                                    c.ColumnName = dgvtc.HeaderText;
                                    c.DataTypeCd = DataTypeCode.Numeric;
                                    this.ExportToColumnList.Add(c);
                                }
                            }

                            // The first fill uses working days when they are enabled and Sum
                            // otherwise, passing the menu item as sender just as a click would.
                            this.OnChangeAggregateMethod(this.UseDayFunction ? this.menuUseDay : this.menuAggregateSum, EventArgs.Empty);

                            ////////////////////////
                            // 集計項目メニュー表示
                            // Clickイベントの読み込み
                            this.MenuAggregateClickList(new EventHandler(this.OnChangeAggregateMethod));
                        }
                        ////////////////////////

                        this.data.DataSource = this.TargetCsvRowList;
                    } else if (cele.Result == ResultCode.Failure && cele.Message.Length > 0) {
                        MessageBox.Show(this, cele.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            } catch (Exception ex) {
                AppLibrary.ErrLog(MsgConst.TEXT_ERROR_TITLE, this.Name + " :集計エラー ", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 集計種別項目追加
        /// </summary>
        /// <param name="aggregateTypeName">集計種別名</param>
        /// <param name="columnName">集計列名</param>
        /// <param name="visibleOff">表示・選択状態</param>
        private void AddAggregateType(string aggregateTypeName, string columnName, bool visibleOff) {
            // Shows or creates the grid column for one statistic, named after the upper-cased type
            // name, and sets the matching menu item and button check to visibleOff.
            string headerText = columnName;
            // The upper-cased name is both what is compared with the MsgConst names and the column
            // Name, so OnChangeAggregateMulti can find the column with tagType.ToUpper().
            string upperTypeName = aggregateTypeName.ToUpper();

            // 集計種別ごとの見出しとメニューの選択状態
            if (upperTypeName == MsgConst.TEXT_SUM) {
                headerText += LocalizedText.bm(695544028);
                this.menuAggregateSum.Checked = visibleOff;
                this.btnAggregateSum.Checked = visibleOff;
            } else if (upperTypeName == MsgConst.TEXT_AVG) {
                headerText += LocalizedText.bm(695544001);
                this.menuAggregateAvg.Checked = visibleOff;
                this.btnAggregateAvg.Checked = visibleOff;
            } else if (upperTypeName == MsgConst.TEXT_MIN) {
                headerText += LocalizedText.bm(695543862);
                this.menuAggregateMin.Checked = visibleOff;
                this.btnAggregateMin.Checked = visibleOff;
            } else if (upperTypeName == MsgConst.TEXT_MAX) {
                headerText += LocalizedText.bm(695543835);
                this.menuAggregateMax.Checked = visibleOff;
                this.btnAggregateMax.Checked = visibleOff;
            } else if (upperTypeName == MsgConst.TEXT_MED) {
                headerText += LocalizedText.bm(695543816);
                this.menuAggregateMed.Checked = visibleOff;
                this.btnAggregateMed.Checked = visibleOff;
            } else if (this.UseDayFunction) {
                headerText += MsgConst.TEXT_USE_DAY_NUM_OF_ROWS;
                this.menuUseDay.Checked = visibleOff;
                this.btnUseDay.Checked = visibleOff;
            } else {
                headerText += MsgConst.TEXT_NUM_OF_ROWS;
                this.menuAggregateCount.Checked = visibleOff;
                this.btnAggregateCount.Checked = visibleOff;
            }

            // 作成済みの列は表示のみ
            if (this.data.Columns.Contains(upperTypeName)) {
                // Columns.Contains with a string matches column Names. A statistic turned on a
                // second time is only shown again, and the values and export entry from its first
                // creation are reused.
                this.data.Columns[upperTypeName].Visible = true;
                return;
            }

            DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
            dgvtc.Name = upperTypeName;
            dgvtc.HeaderText = headerText;
            dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
            // Tag is the column count before the add, which is the new column's position. The
            // values added to the rows below are read back through this Tag.
            dgvtc.Tag = this.data.Columns.Count;
            dgvtc.ReadOnly = true;
            dgvtc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.data.Columns.Add(dgvtc);
            this.data.Columns[this.data.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.Automatic;
            this.data.Columns[this.data.Columns.Count - 1].HeaderCell.Style.BackColor = AppColor.AggregateHeader;
            // The column's visibility follows visibleOff, the same flag used for the menu and
            // button checks above.
            this.data.Columns[this.data.Columns.Count - 1].Visible = visibleOff;

            // 出力列情報
            ColumnSettingInfo c = new ColumnSettingInfo();
            c.ColumnName = dgvtc.HeaderText;
            c.DataTypeCd = DataTypeCode.Numeric;
            this.ExportToColumnList.Add(c);

            // 集計区分列の数だけ回る
            for (int i = 0; i < this.TargetCsvRowList.Count; i++) {
                // 初期化
                string byKey = string.Empty;
                string key = string.Empty;
                // 集計区分列の数だけ回る
                for (int j = 0; j < this.KeyColumnIndex.Length; j++) {
                    // The group key is built as in ExecEventAggregateType: each group value
                    // followed by AppValue.COLUMN_SEPARATOR.
                    byKey = byKey + this.TargetCsvRowList[i].ColVal[j].ToString() + AppValue.COLUMN_SEPARATOR;
                }

                AggregateResult result;
                // Only the first aggregate-flagged setting is used, because both outcomes break
                // after it. A row with no result for that key gets no value added.
                foreach (ColumnSettingInfo columnSettingInfo in this.AggregateSettingInfo.ColumnSettingInfoList) {
                    // ファイルレイアウト設定で集計列が設定されている場合
                    if (columnSettingInfo.AggregateColumnFlg == true) {
                        key = byKey;
                        // The multi key is the group key, then TEXT_AGGREGATE_KEY, then the source
                        // column index. A column at index 5 gives byKey + TEXT_AGGREGATE_KEY +
                        // "5".
                        key = key + MsgConst.TEXT_AGGREGATE_KEY + columnSettingInfo.ColumnIndex.ToString();

                        if (!this.DicResult.TryGetValue(key, out result)) {
                            break;
                        }

                        // The statistic named by aggregateTypeName is formatted from the result
                        // and added to the row, so the new column shows it through its Tag.
                        string ret = this.GetAggregateTypeValue(aggregateTypeName, result);
                        this.TargetCsvRowList[i].Add(ret);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// マルチ集計メニュークリック集計項目変更
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void OnChangeAggregateMulti(object sender, EventArgs e) {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            string tagType = menu.Tag.ToString();
            // The upper-cased tag is the Name that AddAggregateType gave to this statistic's
            // column.
            string menuName = tagType.ToUpper();

            // 選択した集計種別のチェックのみ切り替える
            this.SetAggregateType(tagType, true);
            // keepChecked true flipped only the clicked statistic, so several statistic columns
            // can be visible at once. The label is refreshed only for exactly AGGREGATE_MULTI.
            if (this.AggregateSettingInfo.AggregateTypeCd == FunctionCode.AGGREGATE_MULTI) {
                this.ShowAggregateInfo();
            }

            // 選択した集計種別のみ表示状態を変更
            if (menu.Checked) {
                // Turning a statistic on creates its column the first time, as happens for
                // TEXT_MIN, or just shows it. The empty column name affects only the header of a
                // newly created column.
                this.AddAggregateType(tagType, string.Empty, true);
            } else {
                // Turning a statistic off hides its column without removing it. The export
                // handlers read this visibility.
                this.data.Columns[menuName].Visible = false;
            }
            this.data.Refresh();
        }

        /// <summary>
        /// Every display path goes through here. The statistic name is handed to
        /// AggregateResult.ToString, which decides which stored value to format.
        /// </summary>
        private string GetAggregateTypeValue(string aggregateTypeName, AggregateResult result) {
            ///////////////////////////////////////
            // 集計種別によって取得値を変える。
            return result.ToString(aggregateTypeName);
        }
        #endregion

        #region 文字集計引継ぎ画面表示
        /// <summary>
        /// 文字集計引継ぎ画面表示
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void CompleteExecuteLoadingIsDataCharacter(object sender, EventArgs e) {

            try {

                if (e != null && e is CompleteExecuteLoadingEventArgs) {
                    CompleteExecuteLoadingEventArgs cele = e as CompleteExecuteLoadingEventArgs;

                    if (cele.Result == ResultCode.Success) {
                        ////////////////////////
                        #region 共通設定部

                        // 列数
                        int columnNumber = 0;

                        // 表示用ファイルデータを更新
                        this.TargetCsvRowList = cele.CsvRowList;
                        this.DicResult = cele.DicResult;

                        // 集計Key作成
                        this.DicHorizontal = cele.GroupByDic;
                        this.KeyColumnIndex = cele.KeyColumnIndex; //※文字列集計が具体例

                        data.Columns.Clear();

                        // 集計設定（集計設定のグループ区分）より画面列を作成する。
                        List<ColumnSettingInfo> groupColumns = this.AggregateSettingInfo.ColumnSettingInfoList.OrderBy(x => x.AggregateGroupByVal).ToList();
                        foreach (ColumnSettingInfo columnSettingInfo in groupColumns) {
                            // As with dates, the horizontal column is not a group column. Its
                            // distinct values become value columns instead.
                            if (columnSettingInfo.AggregateGroupByHorizontal == false && 0 < columnSettingInfo.AggregateGroupByVal) {
                                //※集計結果一覧の列を生成
                                DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                                dgvtc.Name = columnSettingInfo.ColumnHeaderName;
                                dgvtc.HeaderText = columnSettingInfo.ColumnName;
                                dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                                dgvtc.Tag = columnNumber;
                                dgvtc.ReadOnly = true;

                                this.data.Columns.Add(dgvtc);
                                this.data.Columns[columnNumber].SortMode = DataGridViewColumnSortMode.Automatic;
                                columnNumber++;

                                //出力対象列リスト(集計結果用)
                                this.ExportToColumnList.Add(columnSettingInfo);
                            }
                        }

                        ////////////////////////////////////////
                        // 集計設定（集計設定のグループ区分）より横軸項目の番号取得
                        int aggregateGroupByHorizontalIndex = -1;
                        foreach (ColumnSettingInfo columnSettingInfo in groupColumns) {
                            if (columnSettingInfo.AggregateGroupByHorizontal == true && 0 < columnSettingInfo.AggregateGroupByVal) {
                                aggregateGroupByHorizontalIndex = columnSettingInfo.ColumnIndex;
                            }
                        }
                        #endregion

                        #region 任意部（文字集計のみの設定部）
                        // 横軸項目の値の数だけ列を作成する
                        if (0 <= aggregateGroupByHorizontalIndex) {
                            // Distinct horizontal values are taken from the full CsvRowList,
                            // starting at AggregateFileStart, in the order they first appear, not
                            // from the displayed rows.
                            for (int i = this.AggregateSettingInfo.AggregateFileStart; i < this.CsvRowList.Count; i++) {
                                // 初期化
                                string columnName = string.Empty;
                                // 集計グループ用キーのインデックスを作成
                                columnName = this.CsvRowList[i].ColVal[aggregateGroupByHorizontalIndex].ToString();

                                // DicIndex records each new value with its column position, which
                                // is both the Tag and the ColVal slot that
                                // OnChangeAggregateLiteral writes. A repeated value adds nothing.
                                if (!this.DicIndex.ContainsKey(columnName)) {
                                    this.DicIndex.Add(columnName, columnNumber);

                                    DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                                    dgvtc.Name = "column" + columnNumber.ToString();
                                    dgvtc.HeaderText = columnName;
                                    dgvtc.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                                    dgvtc.Tag = columnNumber;
                                    dgvtc.ReadOnly = true;
                                    dgvtc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                                    this.data.Columns.Add(dgvtc);
                                    this.data.Columns[columnNumber].SortMode = DataGridViewColumnSortMode.Automatic;
                                    this.data.Columns[columnNumber].HeaderCell.Style.BackColor = AppColor.AggregateHeader;
                                    columnNumber++;

                                    //出力対象列リスト(集計結果用)
                                    ColumnSettingInfo c = new ColumnSettingInfo();
                                    c.ColumnName = dgvtc.HeaderText;
                                    c.DataTypeCd = DataTypeCode.Numeric;
                                    this.ExportToColumnList.Add(c);
                                }

                                // 過剰な処理を防ぐ
                                if (this.DicIndex.Count() == 50) {
                                    // The count is checked after every row, so the loop stops as
                                    // soon as the 50th distinct value is recorded. Values first
                                    // seen later get no column.
                                    break;
                                }
                            }

                            // Whenever a horizontal column exists, a total column follows the
                            // value columns. OnChangeAggregateLiteral fills it from DicHorizontal
                            // at the result's ColumnIndex.
                            DataGridViewTextBoxColumn dgvtc2 = new DataGridViewTextBoxColumn();
                            dgvtc2.Name = MsgConst.TEXT_GROUP_TOTAL;
                            dgvtc2.HeaderText = MsgConst.TEXT_SUM_FOR_COMMIT_NAME;
                            dgvtc2.DataPropertyName = "ColVal";  //それぞれの表示メソッドでセルに格納する文字列を返すメソッドを用意する
                            dgvtc2.Tag = columnNumber;
                            dgvtc2.ReadOnly = true;
                            dgvtc2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                            this.data.Columns.Add(dgvtc2);
                            this.data.Columns[columnNumber].SortMode = DataGridViewColumnSortMode.Automatic;
                            this.data.Columns[columnNumber].HeaderCell.Style.BackColor = AppColor.AggregateHeader;
                            columnNumber++;

                            //出力対象列リスト(集計結果用)
                            ColumnSettingInfo c2 = new ColumnSettingInfo();
                            c2.ColumnName = dgvtc2.HeaderText;
                            c2.DataTypeCd = DataTypeCode.Numeric;
                            this.ExportToColumnList.Add(c2);
                        }

                        // The data source is bound before the first fill. The fill then writes
                        // into the bound arrays and calls Refresh.
                        this.data.DataSource = this.TargetCsvRowList;

                        // The first fill uses Sum, passing the Sum menu item as sender as a click
                        // would. SetAggregateType then leaves Sum as the only checked statistic.
                        this.OnChangeAggregateLiteral(this.menuAggregateSum, EventArgs.Empty);

                        // 集計項目メニューのClickイベント設定
                        this.MenuAggregateClickList(new EventHandler(this.OnChangeAggregateLiteral));
                        #endregion

                    } else if (cele.Result == ResultCode.Failure && cele.Message.Length > 0) {
                        MessageBox.Show(this, cele.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            } catch (Exception ex) {
                AppLibrary.ErrLog(MsgConst.TEXT_ERROR_TITLE, this.Name + " :集計エラー ", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 文字集計メニュークリック集計項目変更
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void OnChangeAggregateLiteral(object sender, EventArgs e) {

            ////////////////////////////////////
            // 集計メニューの表示チェック～
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            string tagType = menu.Tag.ToString();

            // keepChecked false clears every check before the toggle, so the clicked statistic
            // ends up as the only one checked.
            this.SetAggregateType(tagType, false);

            this.ShowAggregateInfo();

            // 集計区分列の数だけ回る
            for (int i = 0; i < this.TargetCsvRowList.Count; i++) {
                string byKey = string.Empty;
                for (int j = 0; j < this.KeyColumnIndex.Length; j++) {
                    // The group key is each leading group value followed by
                    // AppValue.COLUMN_SEPARATOR.
                    byKey = byKey + this.TargetCsvRowList[i].ColVal[j].ToString() + AppValue.COLUMN_SEPARATOR;
                }

                // 集計区分列を除いたセルをクリアする
                for (int j = this.KeyColumnIndex.Length; j < this.TargetCsvRowList[i].ColVal.Length; j++) {
                    // Every cell after the group values is blanked first, so a value column with
                    // no result for this row shows empty rather than the previous statistic.
                    this.TargetCsvRowList[i].ColVal[j] = string.Empty;
                }

                AggregateResult result;

                // 横軸項目ごとの集計値
                foreach (KeyValuePair<string, int> pair in this.DicIndex) {
                    // The string key is the group key followed directly by the horizontal value.
                    // The result goes to the column that DicIndex assigned to that value.
                    string key = byKey + pair.Key;
                    if (this.DicResult.TryGetValue(key, out result)) {
                        this.TargetCsvRowList[i].ColVal[pair.Value] = this.GetAggregateTypeValue(tagType, result);
                    }
                }

                // 横計
                if (this.DicHorizontal.TryGetValue(byKey, out result)) {
                    // The row total is written at whatever ColumnIndex the DicHorizontal result
                    // holds. A group missing from DicHorizontal keeps a blank total.
                    this.TargetCsvRowList[i].ColVal[result.ColumnIndex] = this.GetAggregateTypeValue(tagType, result);
                }
            }
            this.data.Refresh();
        }
        #endregion

        /// <summary>
        /// 集計結果の集計項目表示非表示変更
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void OnChangeAggregateMethod(object sender, EventArgs e) {

            string key;
            string byKey;
            int i;
            int j;
            AggregateResult result;
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            string tagType = menu.Tag.ToString();


            // 集計メニューの表示チェック
            this.SetAggregateType(tagType, false);

            this.ShowAggregateInfo();

            // 集計区分列の数だけ回る
            for (i = 0; i < this.TargetCsvRowList.Count; i++) {
                byKey = string.Empty;
                key = string.Empty;

                // 集計区分列の数だけ回る
                for (j = 0; j < this.KeyColumnIndex.Length; j++) {
                    byKey = byKey + this.TargetCsvRowList[i].ColVal[j].ToString() + AppValue.COLUMN_SEPARATOR;
                }

                // 集計区分列を除いたセルをクリアする
                for (j = this.KeyColumnIndex.Length; j < this.TargetCsvRowList[i].ColVal.Length; j++) {
                    // The cells after the group values are cleared before the new statistic is
                    // written, so keys without a result read blank.
                    this.TargetCsvRowList[i].ColVal[j] = string.Empty;
                }

                foreach (ColumnSettingInfo columnSettingInfo in this.AggregateSettingInfo.ColumnSettingInfoList) {
                    // ファイルレイアウト設定で集計列が設定されている場合
                    if (columnSettingInfo.AggregateColumnFlg == true) {
                        key = byKey;
                        // The key is built the same way as in AddAggregateType. This loop,
                        // however, visits every aggregate column and writes each result at its own
                        // ColumnIndex.
                        key = key + MsgConst.TEXT_AGGREGATE_KEY + columnSettingInfo.ColumnIndex.ToString();

                        // 集計区分共通キー+CSV行+集計列
                        if (DicResult.TryGetValue(key, out result)) {
                            this.TargetCsvRowList[i].ColVal[result.ColumnIndex] = this.GetAggregateTypeValue(tagType, result);
                        }
                    }
                }
            }
            this.data.Refresh();
        }

        /// <summary>
        /// 選択中の集計種別を取得
        /// </summary>
        /// <returns>集計種別名</returns>
        private string GetCurrentAggregateType() {
            // The checks are read in a fixed order, and a later hit overwrites an earlier one. The
            // working-day item wins over count, count over TEXT_MIN, and so on back to TEXT_AVG.
            // With nothing checked, the result is empty.
            string aggregateTypeName = string.Empty;
            if (menuAggregateAvg.Checked) {
                aggregateTypeName = menuAggregateAvg.Tag.ToString();
            }
            if (menuAggregateSum.Checked) {
                aggregateTypeName = menuAggregateSum.Tag.ToString();
            }
            if (menuAggregateMax.Checked) {
                aggregateTypeName = menuAggregateMax.Tag.ToString();
            }
            if (menuAggregateMed.Checked) {
                aggregateTypeName = menuAggregateMed.Tag.ToString();
            }
            if (menuAggregateMin.Checked) {
                aggregateTypeName = menuAggregateMin.Tag.ToString();
            }
            if (menuAggregateCount.Checked) {
                aggregateTypeName = menuAggregateCount.Tag.ToString();
            }
            if (menuUseDay.Checked) {
                aggregateTypeName = menuUseDay.Tag.ToString();
            }
            return aggregateTypeName;
        }

        /// <summary>
        /// 集計情報の表示
        /// </summary>
        private void ShowAggregateInfo() {
            // Uses the same last-wins rule as GetCurrentAggregateType but in a different order.
            // The working-day name is used only when working-day calculation is on.
            string aggregateTypeName = string.Empty;
            if (menuAggregateSum.Checked) {
                aggregateTypeName = LocalizedText.bm(695544028);
            }
            if (menuAggregateAvg.Checked) {
                aggregateTypeName = LocalizedText.bm(695544001);
            }
            if (menuAggregateMin.Checked) {
                aggregateTypeName = LocalizedText.bm(695543862);
            }
            if (menuAggregateMax.Checked) {
                aggregateTypeName = LocalizedText.bm(695543835);
            }
            if (menuAggregateMed.Checked) {
                aggregateTypeName = LocalizedText.bm(695543816);
            }
            if (menuAggregateCount.Checked) {
                aggregateTypeName = MsgConst.TEXT_NUM_OF_ROWS;
            }
            if (this.UseDayFunction && menuUseDay.Checked) {
                aggregateTypeName = MsgConst.TEXT_USE_DAY_NUM_OF_ROWS;
            }

            labelInfo.Text = MsgConst.CAPTION_AGGREGATE + aggregateTypeName;
            // The tooltip joins the file name, the number of loaded rows and the number of
            // displayed rows with LocalizedText strings. The status text repeats the two counts.
            labelInfo.ToolTipText = this.AggregateSettingInfo.AggregateFileName
                + LocalizedText.bm(695543933) + this.CsvRowList.Count.ToString()
                + LocalizedText.bm(695543925) + this.TargetCsvRowList.Count.ToString()
                + LocalizedText.bm(695543910);
            toolStripStatusTELSATRO.Text = this.CsvRowList.Count.ToString()
                + LocalizedText.bm(695543925) + this.TargetCsvRowList.Count.ToString()
                + LocalizedText.bm(695543910);
        }

        /// <summary>
        /// 集計種別の選択状態切替
        /// </summary>
        /// <param name="aggregateTypeName">集計種別名</param>
        /// <param name="keepChecked">他の集計種別の選択状態を保持するかどうか</param>
        private void SetAggregateType(string aggregateTypeName, bool keepChecked) {
            // With keepChecked false, all seven items and buttons are cleared, so the toggle below
            // always ends checked, which gives single selection. With true, only the named pair
            // flips, which is what the multi view needs for independent columns.
            if (!keepChecked) {
                // すべての選択を解除
                menuAggregateCount.Checked = false;
                btnAggregateCount.Checked = false;
                menuAggregateSum.Checked = false;
                btnAggregateSum.Checked = false;
                menuAggregateAvg.Checked = false;
                btnAggregateAvg.Checked = false;
                menuAggregateMax.Checked = false;
                btnAggregateMax.Checked = false;
                menuAggregateMin.Checked = false;
                btnAggregateMin.Checked = false;
                menuAggregateMed.Checked = false;
                btnAggregateMed.Checked = false;
                menuUseDay.Checked = false;
                btnUseDay.Checked = false;
            }

            bool check;
            string upperTypeName = aggregateTypeName.ToUpper();
            if (upperTypeName == MsgConst.TEXT_SUM) {
                check = !menuAggregateSum.Checked;
                menuAggregateSum.Checked = check;
                btnAggregateSum.Checked = check;
            } else if (upperTypeName == MsgConst.TEXT_AVG) {
                check = !menuAggregateAvg.Checked;
                menuAggregateAvg.Checked = check;
                btnAggregateAvg.Checked = check;
            } else if (upperTypeName == MsgConst.TEXT_MIN) {
                check = !menuAggregateMin.Checked;
                menuAggregateMin.Checked = check;
                btnAggregateMin.Checked = check;
            } else if (upperTypeName == MsgConst.TEXT_MAX) {
                check = !menuAggregateMax.Checked;
                menuAggregateMax.Checked = check;
                btnAggregateMax.Checked = check;
            } else if (upperTypeName == MsgConst.TEXT_MED) {
                check = !menuAggregateMed.Checked;
                menuAggregateMed.Checked = check;
                btnAggregateMed.Checked = check;
            } else if (this.UseDayFunction) {
                check = !menuUseDay.Checked;
                menuUseDay.Checked = check;
                btnUseDay.Checked = check;
            } else {
                check = !menuAggregateCount.Checked;
                menuAggregateCount.Checked = check;
                btnAggregateCount.Checked = check;
            }
        }

        /// <summary>
        /// 集計メニューのClickイベント設定
        /// </summary>
        /// <param name="handler">Clickイベント</param>
        private void MenuAggregateClickList(EventHandler handler) {
            // Only the visible one of the working-day and count pairs is wired, plus the five
            // statistics on both menu and buttons. Because handlers are added with +=, wiring
            // twice would run a handler twice per click.
            if (this.UseDayFunction) {
                menuUseDay.Click += handler;
                btnUseDay.Click += handler;
            } else {
                menuAggregateCount.Click += handler;
                btnAggregateCount.Click += handler;
            }
            menuAggregateSum.Click += handler;
            btnAggregateSum.Click += handler;
            menuAggregateAvg.Click += handler;
            btnAggregateAvg.Click += handler;
            menuAggregateMax.Click += handler;
            btnAggregateMax.Click += handler;
            menuAggregateMin.Click += handler;
            btnAggregateMin.Click += handler;
            menuAggregateMed.Click += handler;
            btnAggregateMed.Click += handler;
        }

        /// <summary>
        /// 集計結果セルのダブルクリック（明細表示）
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void data_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Only value cells open the drill-through. Columns before KeyColumnIndex.Length hold
            // group values, and RowIndex -1 is the header row.
            if (e.ColumnIndex >= this.KeyColumnIndex.Length && e.RowIndex >= 0) {
                string year = string.Empty;
                string horizontalKey = string.Empty;
                string byKey = string.Empty;
                Dictionary<string, bool> horizontalKeys = new Dictionary<string, bool>();

                // 集計区分列の値からキーを作成
                for (int i = 0; i < this.KeyColumnIndex.Length; i++) {
                    // The group key is built in the same form as the result keys, from the
                    // double-clicked row's leading values.
                    byKey = byKey + this.TargetCsvRowList[e.RowIndex].ColVal[i].ToString() + AppValue.COLUMN_SEPARATOR;
                }

                // For dates, horizontalKey becomes the year plus the two-digit month taken from
                // the column header, matching the tail of the date result keys.
                if (this.AggregateSettingInfo.AggregateTypeCd == FunctionCode.AGGREGATE_DATE) {
                    foreach (ColumnSettingInfo columnSettingInfo in this.AggregateSettingInfo.ColumnSettingInfoList) {
                        if (columnSettingInfo.AggregateGroupByHorizontal) {
                            if (CollectionHelper.IsNotNullAndEmpty(this.YearList)) {
                                if (cmbYear.SelectedIndex > 0) {
                                    year = ((ConboBoxItem<string>)cmbYear.SelectedItem).Value;
                                } else {
                                    year = this.YearList[0].ToString();
                                }
                            }
                            // 年＋月（2桁）
                            horizontalKey = this.data.Columns[e.ColumnIndex].HeaderText;
                            // The header has the LocalizedText string removed, is trimmed and is
                            // padded to two digits. A header reducing to "4" gives year + "04",
                            // while "12" stays "12".
                            horizontalKey = year + horizontalKey.Replace(LocalizedText.bm(695543901), string.Empty).Trim().PadLeft(2, '0');
                            break;
                        }
                    }
                } else if (this.AggregateSettingInfo.AggregateTypeCd == FunctionCode.AGGREGATE_STRING) {
                    // For strings, the last column is the total, so every header between the group
                    // columns and the total goes into horizontalKeys. Any other column passes its
                    // own header, which is its horizontal value.
                    if (e.ColumnIndex == this.data.Columns.Count - 1) {
                        // 合計列の場合は横軸項目すべてが対象
                        for (int i = this.KeyColumnIndex.Length; i < this.data.Columns.Count - 1; i++) {
                            horizontalKeys.Add(this.data.Columns[i].HeaderText, true);
                        }
                    } else {
                        foreach (ColumnSettingInfo columnSettingInfo in this.AggregateSettingInfo.ColumnSettingInfoList) {
                            if (columnSettingInfo.AggregateGroupByHorizontal) {
                                horizontalKey = this.data.Columns[e.ColumnIndex].HeaderText;
                                break;
                            }
                        }
                    }
                }

                // Other aggregation types pass an empty horizontalKey and an empty horizontalKeys,
                // so only the group key narrows the drill-through. The form is shown modeless as a
                // child of the same MDI parent.
                FrmDrillThrough form = new FrmDrillThrough();
                form.BeginForm(this, this.CsvRowList, this.AggregateSettingInfo, byKey, this.KeyColumnIndex, horizontalKey, horizontalKeys);
                form.MdiParent = this.MdiParent;
                form.Show();
            }
        }

        /// <summary>
        /// 集計結果セルの表示値設定
        /// </summary>
        /// <param name="sender">イベント送信が発生コントロールの情報</param>
        /// <param name="e">イベントデータ</param>
        private void data_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                // Header cells have index -1 and are left to the grid.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
                    DataGridViewColumn column = this.data.Columns[e.ColumnIndex];
                    // The Tag holds the ColVal position. Each column built in this form gets an
                    // int Tag.
                    int index = (int)column.Tag;
                    // The bound value is the row's whole ColVal array, because every column's
                    // DataPropertyName is ColVal.
                    string[] values = (string[])e.Value;
                    // A row whose array is too short to have an element at the Tag position shows
                    // an empty cell instead of failing.
                    if (values.Length > index) {
                        e.Value = values[index].ToString();
                        e.FormattingApplied = true;
                    } else {
                        e.Value = string.Empty;
                    }
                }
            } catch (Exception ex) {
                AppLibrary.ErrLog(MsgConst.TEXT_ERROR_TITLE, this.Name + LocalizedText.bm(695543892), ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 最前面に表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAggregate_Activated(object sender, EventArgs e) {
            // TopMost is set on every activation, so once the form has been active it stays above
            // the other windows.
            this.TopMost = true;
        }

        /// <summary>
        ///  CSVファイル出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuExportCsv_Click(object sender, EventArgs e) {

            // 表示非表示変更
            int i = 0;
            // ExportToColumnList was appended in step with the grid columns, so entry i takes the
            // visibility of grid column i, and hidden statistic or count columns get OutputFlg
            // false.
            foreach (ColumnSettingInfo columnSettingInfo in this.ExportToColumnList) {
                // The entries for group columns are the ColumnSettingInfo objects from
                // AggregateSettingInfo itself, so these flags are also set on the shared settings.
                columnSettingInfo.AggregateExportFlg = true;
                columnSettingInfo.OutputFlg = this.data.Columns[i].Visible;
                i++;
            }

            // 出力ダイアログを開く
            DialogExportCsv dlgExportCsv = new DialogExportCsv();
            // The rows are passed as they stand, holding the statistic values currently shown in
            // the grid.
            AppLibrary.WriteLog(MsgConst.TEXT_ERROR_TITLE, this.Name + " :印刷情報", "集計結果印刷", "CSVファイル出力");
            dlgExportCsv.BeginDialog(this , FileDialogType.EXPORT_AGGREGATE, this.TargetCsvRowList, this.ExportToColumnList, false, LocalizedText.bm(695544288), string.Empty);
            dlgExportCsv.Dispose();

            return;
        }

        /// <summary>
        /// EXCELファイル出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuExportXlsx_Click(object sender, EventArgs e) {
            
            int i = 0;
            // Visibility is copied into the export entries position by position, the same way as
            // in the CSV export.
            foreach (ColumnSettingInfo columnSettingInfo in this.ExportToColumnList) {
                columnSettingInfo.AggregateExportFlg = true;  // 集計結果の出力時のプロパティ
                columnSettingInfo.OutputFlg = this.data.Columns[i].Visible; i++;
            }

            // Excel出力ダイアログを開く
            DialogExportXlsx dlgExportXlsx = new DialogExportXlsx();
            AppLibrary.WriteLog(MsgConst.TEXT_ERROR_TITLE, this.Name + " :印刷情報", "集計結果印刷", "CSVファイル出力");
            dlgExportXlsx.BeginDialog(this , FileDialogType.EXPORT_AGGREGATE, this.TargetCsvRowList, this.ExportToColumnList);
            dlgExportXlsx.Dispose();

            return;
        }

        /// <summary>
        /// ヘルプボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpButton_Click(object sender, EventArgs e) {
            Help.FrmHelp form = new Help.FrmHelp();
            // Help opens on the aggregate-output topic as a popup, and the help form is disposed
            // as soon as BeginForm returns.
            form.BeginForm(MdiParent, App.Help.HelpCode.AggregateOutput, App.Help.OpenMode.POPUP);
            form.Dispose();
        }
        #endregion

    }
}
