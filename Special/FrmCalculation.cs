/*
 * Shows an aggregated view of CSV rows in a read-only grid, in a form that slides up over its
 * owner and offers CSV and Xlsx export of the result. BeginForm stores the owner, source rows and
 * settings, then runs DialogCalculation, whose completion event is handled here: on success that
 * handler keeps the result rows, rebuilds the grid columns and fills ColumnSettingInfoList in the
 * same order. BeginForm shows the form only when the handler has stored a result. Each grid cell
 * is filled in CellFormatting by picking an element of the row's string array by the column's Tag
 * index. The export handlers pass the same rows and column list to the export dialogs.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using App.Lib;
using App.Class;

namespace App.Special {

    /// <summary>
    /// 集計フォーム
    /// </summary>
    public class FrmCalculation : BaseForm {

        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 明細DataGridView
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_List;

        /// <summary>
        /// 列Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn No;

        /// <summary>
        /// 列2Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

        /// <summary>
        /// 列3Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// 列4Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

        /// <summary>
        /// 列5Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;

        /// <summary>
        /// 列6Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;

        /// <summary>
        /// 列7Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;

        /// <summary>
        /// 列8Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;

        /// <summary>
        /// 列9Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;

        /// <summary>
        /// 列10Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;

        /// <summary>
        /// 列11Dataグリッドビュー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;


        /// <summary>
        /// 親フォーム
        /// </summary>
        private Form parentForm;

        /// <summary>
        /// テーブルデータ
        /// </summary>
        private List<CsvRow> orgCsvRowList;

        /// <summary>
        /// 結果テーブルデータ
        /// </summary>
        private List<CsvRow> outputCsvRowList;

        /// <summary>
        /// 集計設定情報
        /// </summary>
        private CalculationSettingInfo calculationSettingInfo;

        /// <summary>
        /// 列定義情報リスト
        /// </summary>
        private List<ColumnSettingInfo> columnSettingInfoList;


        /// <summary>
        /// 親フォーム
        /// </summary>
        private Form CalculationFormParent {
            get { return parentForm; }
            set { parentForm = value; }
        }

        /// <summary>
        /// テーブルデータ
        /// </summary>
        private List<CsvRow> OrgCsvRowList {
            get { return orgCsvRowList; }
            set { orgCsvRowList = value; }
        }

        /// <summary>
        /// 結果テーブルデータ
        /// </summary>
        private List<CsvRow> OutputCsvRowList {
            get { return outputCsvRowList; }
            set { outputCsvRowList = value; }
        }

        /// <summary>
        /// 集計設定情報
        /// </summary>
        private CalculationSettingInfo CalculationSettingInfo {
            get { return calculationSettingInfo; }
            set { calculationSettingInfo = value; }
        }

        /// <summary>
        /// 列定義情報リスト
        /// </summary>
        private List<ColumnSettingInfo> ColumnSettingInfoList {
            get { return columnSettingInfoList; }
            set { columnSettingInfoList = value; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmCalculation() {
            // InitializeComponent must run first because it creates dataGridView_List, which the
            // reflection call below writes to.
            this.InitializeComponent();

            // プロパティ変更
            // Reflection turns on the grid's non-public double buffering so the slide-in animation
            // and large row counts redraw without flicker; GetProperty returns null if the name in
            // ConstantManager does not match, and SetValue would then throw inside the
            // constructor.
            PropertyInfo pi = typeof(DataGridView).GetProperty(ConstantManager.Others.DataGridViewDoubleBufferedPropertyName, (BindingFlags.Instance | BindingFlags.NonPublic));
            pi.SetValue(dataGridView_List, true, null);

            // フォームタイトル編集
            this.Text = string.Format(ConstantManager.FormTitle.Calculation, this.Text);

            // 表示制御
            // ステータスバー
            this.toolStripStatusTELSATRO.IsLink = false;

            // メニューを表示
            this.menuStrip.Visible = true;
            this.menuBase.Visible = true;
            this.statusStrip.Visible = false;

            // ファイルメニュー
            this.menuFile.Visible = true;
            this.menuFileClose.Visible = true;
            this.menuFileClose.Click += new EventHandler(this.menuFileClose_Click);

            // 出力メニュー
            this.menuExport.Visible = true;
            this.menuExportCsv.Visible = true;
            this.menuExportXlsx.Visible = true;
            // The menu items and the toolbar buttons below share these two handlers, so either
            // route exports the same rows and column list.
            this.menuExportCsv.Click += new EventHandler(this.menuExportCsv_Click);
            this.menuExportXlsx.Click += new EventHandler(this.menuExportXlsx_Click);

            // 情報表示
            this.labelInfo.Visible = true;
            // ClearForm resets the label to this same value.
            this.labelInfo.Text = ConstantManager.FormTitle.Calculation;

            this.labelInfo.AutoToolTip = true;
            this.labelInfo.ToolTipText = ConstantManager.FormTitle.Calculation;

            // 出力
            this.lineExport.Visible = true;
            this.btnExport.Visible = true;
            this.btnExportCsv.Visible = true;
            this.btnExportXlsx.Visible = true;

            // Both toolbar buttons reuse the menu handlers rather than having their own.
            this.btnExportCsv.Click += new EventHandler(this.menuExportCsv_Click);
            this.btnExportXlsx.Click += new EventHandler(this.menuExportXlsx_Click);

            // 列ヘッダーのビジュアルスタイルを無効にする
            this.dataGridView_List.EnableHeadersVisualStyles = false;

            return;
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void btnClose_Click(object sender, EventArgs e) {

            this.Close();
            return;
        }

        /// <summary>
        /// 初期表示を行います。
        /// </summary>
        /// <param name="ownerForm">オーナーフォーム</param>
        /// <param name="rowList">テーブルデータ</param>
        /// <param name="calculationSettingInfo">集計設定情報</param>
        public void BeginForm(
            Form ownerForm,
            List<CsvRow> rowList,
            CalculationSettingInfo calculationSettingInfo
            ) {

            try {
                // These are set before the dialog starts because the completion handler reads
                // CalculationSettingInfo when it builds the columns.
                this.CalculationFormParent = ownerForm;
                this.OrgCsvRowList = rowList;
                this.CalculationSettingInfo = calculationSettingInfo;

                // The list starts empty here; the completion handler appends one entry per grid
                // column it adds, and the export dialogs receive it.
                this.ColumnSettingInfoList = new List<ColumnSettingInfo>();

                // 検索条件ダイアログ表示
                DialogCalculation dialogCalculation = new DialogCalculation();
                // The handler is subscribed before BeginDialog so that the dialog's completion
                // result reaches this form.
                dialogCalculation.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(this.CompleteExecuteLoadEvent_CompleteExecuteLoading);
                dialogCalculation.BeginDialog(ownerForm, this.OrgCsvRowList, this.CalculationSettingInfo);
                dialogCalculation.Dispose();

                // 計算がエラー・キャンセルで終わった場合は表示しない
                if (this.OutputCsvRowList == null) {
                    return;
                }

                // 位置調整
                this.Opacity = 0;
                this.Height = 0;
                this.Width = this.CalculationFormParent.Width;
                this.Location = new Point(this.CalculationFormParent.Location.X, this.CalculationFormParent.Location.Y + this.CalculationFormParent.Height);

                // Shown as a modal dialog owned by the parent; the Shown event then runs the
                // animation, and this call returns only when the form is closed.
                this.ShowDialog(this.CalculationFormParent);

            } catch (Exception ex) {

                // ログ
                AppLibrary.ErrLog(ConstantManager.SourceName.AppErrSource, this.Name + "BeginForm：", ex.Message);

                // メッセージ
                MessageBox.Show(this
                               , ex.Message
                               , Application.ProductName
                               , MessageBoxButtons.OK
                               , MessageBoxIcon.Error
                );

                return;
            }

            return;
        }

        /// <summary>
        /// 読込完了イベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void CompleteExecuteLoadEvent_CompleteExecuteLoading(object sender, EventArgs e) {

            try {
                // Event args of any other type are ignored, which leaves OutputCsvRowList unset.
                if (e != null && e is CompleteExecuteLoadingEventArgs) {

                    CompleteExecuteLoadingEventArgs currentEvents = e as CompleteExecuteLoadingEventArgs;
                    if (currentEvents.Result == ResultCode.Success) {

                        // 列定義
                        int cnt = 0;
                        string columnName = string.Empty;
                        // These are the rows later bound to the grid and passed to both export
                        // dialogs.
                        this.OutputCsvRowList = currentEvents.CsvRowList;

                        // フォーム情報
                        this.dataGridView_List.Columns.Clear();

                        // Each setting can add up to two columns: an output column when OutputFlg
                        // is set, then a calculated column when CalculationColumnFlg is set; cnt
                        // counts columns added so far and becomes each column's Tag. For settings
                        // A (output), B (output and calculation) and C (calculation only), the
                        // Tags are A=0, B=1, B's calculated column=2, C's calculated column=3, and
                        // the result rows' values must follow that order.
                        foreach (ColumnSettingInfo displayInfo in this.CalculationSettingInfo.ColumnSettingInfoList) {

                            // The plain name is captured before the calculated column appends its
                            // suffix, so both headers share the same base name.
                            columnName = displayInfo.ColumnName;

                            if (displayInfo.OutputFlg) {

                                // データ
                                DataGridViewTextBoxColumn column
                                    = new DataGridViewTextBoxColumn();

                                // 表示ソース
                                column.Name = OpenXmlLibrary.GetColumnName(cnt);

                                // ヘッダーテキストはユーザカスタマイズ時に表示ラベルと同様に表示されるため
                                column.HeaderText = columnName;

                                // データプロパティ
                                column.DataPropertyName = ConstantManager.Parameter.ListDataPropertyName;
                                column.Tag = cnt;

                                // 編集不可
                                column.ReadOnly = true;

                                // ソート制御（なんでも可能になるとプログラムなしでは実装できない）
                                column.SortMode = DataGridViewColumnSortMode.NotSortable;

                                // 追加
                                this.dataGridView_List.Columns.Add(column);
                                cnt++;

                                // 集計対象列は数値として扱う
                                if (displayInfo.CalculationColumnFlg) {
                                    // This changes the setting object that is held in
                                    // CalculationSettingInfo's list, so the numeric type stays on
                                    // that object after this handler.
                                    displayInfo.DataTypeCd = DataTypeCode.Numeric;
                                }
                                // Entries are added in the same order as grid columns, which keeps
                                // the list aligned with the Tag indexes for export.
                                this.ColumnSettingInfoList.Add(displayInfo);
                            }


                            if (displayInfo.CalculationColumnFlg) {

                                // データ
                                DataGridViewTextBoxColumn column
                                            = new DataGridViewTextBoxColumn();

                                // ヘッダー（演算区分に応じて数式を付加）
                                switch (displayInfo.CalculationMathTypeCd) {
                                    case MathTypeCode.Total:
                                        columnName += ConstantManager.Others.CalculationColumnNameAppendTotal;
                                        break;

                                    case MathTypeCode.Average:
                                        columnName += ConstantManager.Others.CalculationColumnNameAppendAverage;
                                        break;

                                    case MathTypeCode.Max:
                                        columnName += ConstantManager.Others.CalculationColumnNameAppendMax;
                                        break;

                                    case MathTypeCode.Min:
                                        columnName += ConstantManager.Others.CalculationColumnNameAppendMin;
                                        break;

                                    case MathTypeCode.Count:
                                        columnName += ConstantManager.Others.CalculationColumnNameAppendCount;
                                        break;

                                    case MathTypeCode.DistinctCount:
                                        columnName += ConstantManager.Others.CalculationColumnNameAppendDistinctCount;
                                        break;

                                    default:
                                        columnName += ConstantManager.Others.CalculationColumnNameAppendDefault;
                                        break;
                                }

                                // 表示ソース
                                column.Name = OpenXmlLibrary.GetColumnName(cnt);

                                // ヘッダーテキストはユーザカスタマイズ時に表示ラベルと同様に表示されるため
                                column.HeaderText = columnName;

                                // データプロパティ
                                column.DataPropertyName = ConstantManager.Parameter.ListDataPropertyName;
                                column.Tag = cnt;

                                // 編集不可
                                column.ReadOnly = true;

                                // 表示位置
                                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                                // ソート制御（なんでも可能になるとプログラムなしでは実装できない）
                                column.SortMode = DataGridViewColumnSortMode.NotSortable;

                                // 追加
                                this.dataGridView_List.Columns.Add(column);

                                // The entry for a calculated column carries only its header text
                                // and the numeric type; its other properties keep their defaults.
                                ColumnSettingInfo info = new ColumnSettingInfo();
                                info.ColumnName = column.HeaderText;
                                info.DataTypeCd = DataTypeCode.Numeric;
                                this.ColumnSettingInfoList.Add(info);

                                // Incremented after the add, as for output columns, so Tags stay
                                // consecutive.
                                cnt++;
                            }
                        }

                        // データ反映
                        this.dataGridView_List.DataSource = this.OutputCsvRowList;

                    } else if (currentEvents.Result == ResultCode.Failure && currentEvents.Message.Length > 0) {

                        // メッセージ
                        MessageBox.Show(this
                                           , currentEvents.Message
                                           , Application.ProductName
                                           , MessageBoxButtons.OK
                                           , MessageBoxIcon.Warning
                            );

                        return;
                    }
                }

            } catch (Exception ex) {

                // ログ
                AppLibrary.ErrLog(ConstantManager.SourceName.AppErrSource, this.Name + "CompleteExecuteLoadEvent_CompleteExecuteLoading：読込処理：", ex.Message);

                // メッセージ
                MessageBox.Show(this
                               , ex.Message
                               , Application.ProductName
                               , MessageBoxButtons.OK
                               , MessageBoxIcon.Error
                );

                return;
            }

            return;
        }

        /// <summary>
        /// 初期画面へ戻す
        /// </summary>
        private void ClearForm() {

            // ラベル
            this.labelInfo.Text = ConstantManager.FormTitle.Calculation;
            return;
        }

        /// <summary>
        /// 終了ボタンクリック
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void menuFileClose_Click(object sender, EventArgs e) {

            this.Close();
            return;
        }

        /// <summary>
        /// 列FormattingイベントDataGridView
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void dataGridView_List_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {

            try {

                // Header cells report index -1 and are left to the grid's default formatting.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {

                    DataGridViewColumn column = this.dataGridView_List.Columns[e.ColumnIndex];
                    // The Tag is the column's position as set in the completion handler and
                    // indexes into the row's value array.
                    int valueIndex = (int)column.Tag;
                    // The value bound through ListDataPropertyName is treated as the row's string
                    // array.
                    string[] values = (string[])e.Value;

                    // A row shorter than the column index shows an empty cell instead of throwing;
                    // with Tag 5 and a four-element array the cell is blank.
                    if (values.Length > valueIndex) {
                        e.Value = values[valueIndex].ToString();
                        e.FormattingApplied = true;
                    } else {
                        e.Value = string.Empty;
                    }
                }

            } catch (Exception ex) {

                // ログ
                AppLibrary.ErrLog(ConstantManager.SourceName.AppErrSource, this.Name + "dataGridView_List_CellFormatting：", ex.Message);

                // メッセージ
                MessageBox.Show(this
                               , ex.Message
                               , Application.ProductName
                               , MessageBoxButtons.OK
                               , MessageBoxIcon.Error
                );

                return;
            }

            return;
        }

        /// <summary>
        /// CSV出力ボタンクリック
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void menuExportCsv_Click(object sender, EventArgs e) {

            // ログ
            AppLibrary.WriteLog(ConstantManager.SourceName.AppErrSource, this.Name + "menuExportCsv_Click：選択 ", ConstantManager.FormTitle.CalculationForLog, "FileDialogType=Export");

            DialogExportCsv dialog = new DialogExportCsv();

            // The export uses the calculation dialog type with the result rows and the column list
            // built in the completion handler, so the columns match the grid.
            dialog.BeginDialog(
                this
                , FileDialogType.EXPORT_CALCULATION
                , this.OutputCsvRowList
                , this.ColumnSettingInfoList
                , false
                , string.Empty
                , string.Empty
            );

            // The dialog is disposed as soon as BeginDialog returns.
            dialog.Dispose();

            return;
        }

        /// <summary>
        /// Xlsx出力ボタンクリック
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void menuExportXlsx_Click(object sender, EventArgs e) {

            // ログ
            AppLibrary.WriteLog(ConstantManager.SourceName.AppErrSource, this.Name + "menuExportXlsx_Click：選択 ", ConstantManager.FormTitle.CalculationForLog, "FileDialogType=Export");

            // Same flow as CSV export, with the Xlsx dialog and fewer arguments.
            DialogExportXlsx dialog = new DialogExportXlsx();

            dialog.BeginDialog(
                this
                , FileDialogType.EXPORT_CALCULATION
                , this.OutputCsvRowList
                , this.ColumnSettingInfoList
            );

            dialog.Dispose();

            return;
        }

        /// <summary>
        /// 再表示フォーム
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void FrmCalculation_Shown(object sender, EventArgs e) {

            // 表示アニメーション
            Stopwatch sw = new Stopwatch();
            double elapsedTime = 0.0d;
            // The target height is the owner's height read once at the start.
            double destinationHeight = this.CalculationFormParent.Height;

            // The start state is set again here to match the state BeginForm set before
            // ShowDialog.
            this.Location = new Point(this.CalculationFormParent.Location.X, this.CalculationFormParent.Location.Y + this.CalculationFormParent.Height);
            this.Height = 0;
            this.Width = this.CalculationFormParent.Width;

            this.Refresh();

            // Each frame is followed by a 5 ms pause, which sets the frame interval and blocks the
            // UI thread during the slide.
            Thread.Sleep(5);

            sw.Start();

            while (true) {

                elapsedTime = Convert.ToDouble(sw.ElapsedMilliseconds);

                // The loop ends only on elapsed time, not on reaching the target height.
                if (elapsedTime > 1500d) {
                    break;
                }

                this.Height = (int)AppLibrary.GetDeceleration(0d, destinationHeight, elapsedTime, 1500);

                if (this.Height < this.CalculationFormParent.Height) {

                    // Opacity follows the height ratio: with an owner height of 600 and a current
                    // height of 300, opacity is 0.5 and the top sits 300 pixels below the owner's
                    // top.
                    this.Opacity = (double)this.Height / this.CalculationFormParent.Height;
                    this.Location = new Point(this.CalculationFormParent.Location.X, this.CalculationFormParent.Location.Y + this.CalculationFormParent.Height - this.Height);
                    this.Refresh();

                    Thread.Sleep(5);
                }
            }

            // The form is snapped to the owner's full bounds, opacity and window state, also when
            // the loop reached full height and stopped redrawing.
            this.Opacity = 1.0d;
            this.Location = new Point(this.CalculationFormParent.Location.X, this.CalculationFormParent.Location.Y);
            this.Height = this.CalculationFormParent.Height;
            // Copying the owner's window state makes the form maximized when the owner is.
            this.WindowState = this.CalculationFormParent.WindowState;
            this.Refresh();

            // The minimum size is raised only after the animation, because the designer sets it to
            // zero so the height can start at 0; from here on the user cannot shrink the form
            // below 800 by 600.
            this.MinimumSize = new Size(800, 600);
            sw.Stop();
            return;
        }

        /// <summary>
        /// 処理破棄
        /// </summary>
        /// <param name="disposing">破棄しているかどうか</param>
        protected override void Dispose(bool disposing) {

            // Disposes the designer component container only on an explicit dispose, then lets the
            // base form release its own resources.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント内容設定のためのメソッドです。
        /// コードエディターで本メソッドの中身の編集を行わないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalculation));
            this.dataGridView_List = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_List
            // 
            this.dataGridView_List.AllowUserToAddRows = false;
            this.dataGridView_List.AllowUserToDeleteRows = false;
            this.dataGridView_List.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
            this.dataGridView_List.Location = new System.Drawing.Point(0, 71);
            this.dataGridView_List.Name = "dataGridView_List";
            this.dataGridView_List.ReadOnly = true;
            this.dataGridView_List.RowTemplate.Height = 21;
            this.dataGridView_List.Size = new System.Drawing.Size(784, 465);
            this.dataGridView_List.TabIndex = 2;
            this.dataGridView_List.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_List_CellFormatting);
            // 
            // No
            // 
            this.No.HeaderText = "NO 列";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "列2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "列3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "列21";
            this.Column4.Name = "Column21";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 50;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "列12";
            this.Column5.Name = "Column12";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 50;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "列13";
            this.Column6.Name = "Column13";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 50;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "列14";
            this.Column7.Name = "Column14";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 50;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "列15";
            this.Column8.Name = "Column15";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 50;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "列16";
            this.Column9.Name = "Column16";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 50;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "列17";
            this.Column10.Name = "Column17";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "列18";
            this.Column11.Name = "Column18";
            this.Column11.ReadOnly = true;
            // 
            // FrmCalculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.dataGridView_List);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "FrmCalculation";
            this.Text = "集計";
            this.Shown += new System.EventHandler(this.FrmCalculation_Shown);
            this.Controls.SetChildIndex(this.dataGridView_List, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
