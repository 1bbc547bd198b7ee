/*
 * Shows a read-only preview of a loaded file's rows and lets the user drag one column out as a
 * DragDropColumnInfo, with a data type inferred from the shown values. BeginPanel must run first:
 * it stores the owner form and function code, builds one grid column per value in the first row,
 * and binds a capped slice of rows. Every column is bound to the whole ColVal array and keeps its
 * array index in Tag. CellFormatting uses that index to pick the text each cell shows, and
 * CellMouseDown uses it to scan the column's values. The overlay set by BeginPanel is hidden by
 * the next mouse press on the grid.
 */
using App.Class;
using App.Help;
using App.Lib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace App.Analysis
{
    /// <summary>
    /// テーブルプロパティ設定パネル
    /// </summary>
    public class UtlAnalysisSetting : UserControl
    {
        /// <summary>呼出Form</summary>
        private Form ownerForm = null;
        /// <summary>分析元ファイルの判定コード</summary>
        private FunctionCode funcCode = FunctionCode.INIT;
        /// <summary>コンテナー</summary>
        private IContainer components = null;
        /// <summary>参照ファイル名表示ラベル</summary>
        public Label labelFileName;
        /// <summary>分析対象定義ヘルプボタン(分析元ファイル用)</summary>
        private UtlHelpButton btnHelpAnalysisRow;
        /// <summary>訂正編集画面のラベル</summary>
        private Label label1;
        /// <summary>訂正編集画面の下の灰色のライン</summary>
        private Label label3;
        /// <summary>取り込みボタン</summary>
        public Button btnFileSelect;
        /// <summary>訂正編集画面の上の灰色のライン </summary>
        public Label label2;
        /// <summary>分析対象定義ヘルプボタン(分析先ファイル用)</summary>
        private UtlHelpButton btnHelpAnalysisColumn;
        /// <summary>データ結合チェックボックス</summary>
        public CheckBox checkBoxJoin;
        /// <summary>データグリッドビュー</summary>
        public DataGridView dgvAnalysisData;
        /// <summary>エラーラベル</summary>
        public Label labelAttention;
        /// <summary>参照ファイル名ツールチップ</summary>
        public ToolTip toolTipFilename;
        /// <summary>透明制御ラベル</summary>
        public UctlTransparency trnspcyPreview;

        /// <summary>コンストラクタ </summary>
        public UtlAnalysisSetting()
        {
            // Must come first, because it creates dgvAnalysisData and the other controls that the
            // following lines use.
            this.InitializeComponent();
            var dataGridViewType = typeof(DataGridView);

            // ダブルバッファ設定
            PropertyInfo doubleBufferPropertyInfo = dataGridViewType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            // DoubleBuffered is protected on DataGridView, so it can only be set through
            // reflection with the NonPublic flag. Turning it on cuts flicker while the preview
            // redraws.
            doubleBufferPropertyInfo.SetValue(this.dgvAnalysisData, true, null);
            // Header cells then draw with the grid's own cell styles rather than the system theme,
            // so the header style set in BeginPanel is what shows.
            this.dgvAnalysisData.EnableHeadersVisualStyles = false;
            // ビューの初期化
            this.dgvAnalysisData.Columns.Clear();
        }

        /// <summary>パネルの表示処理</summary>
        /// <param name="ownerForm">呼出Form</param>
        /// <param name="functionCode">判定コード</param>
        /// <param name="RowList">表示対象データ</param>
        /// <param name="isFirstRowHeader">ヘッダフラグ</param>
        public void BeginPanel(Form ownerForm, FunctionCode functionCode, List<CsvRow> RowList, bool isFirstRowHeader = false)
        {
            // 引数を内部変数にセットする
            this.ownerForm = ownerForm;
            // The stored code later decides the drag's source grid and its column type code.
            this.funcCode = functionCode;

            // Any other function code leaves both help buttons and the check box as the designer
            // set them, all hidden.
            switch (functionCode)
            {
                // Only the source-file panel shows the join check box.
                case FunctionCode.ANALYSIS_L:
                    // With ANALYSIS_L, CellMouseDown later tags dragged columns as Analysis.
                    btnHelpAnalysisRow.Visible = true;
                    checkBoxJoin.Visible = true;
                    break;

                // With ANALYSIS_R, dragged columns are tagged as Master.
                case FunctionCode.ANALYSIS_R:
                    btnHelpAnalysisColumn.Visible = true;
                    // Set to false explicitly, so calling BeginPanel with ANALYSIS_R after
                    // ANALYSIS_L hides the check box again.
                    checkBoxJoin.Visible = false;
                    break;
            }

            // 表示させるデータがあるかチェック
            if (RowList.Any())
            {
                // 読み込みデータをデータグリッドにセットする(表示するレコード件数のみ)
                int offset = 0;
                // Take(count) binds at most this many rows. The full count is compared against it
                // below to decide whether the overlay is shown.
                int count = AppConst.PREVIEW_MAX_LINE;

                if (isFirstRowHeader)
                {
                    // With a header row, the first row is skipped and the same 100 data rows are
                    // taken. For example, 500 rows with a header gives Skip(1).Take(100).
                    offset += 1;
                }

                // ToList builds a new list of the same CsvRow objects, and the grid binds to that
                // list, not to RowList.
                var reloadRowList
                    = RowList
                    .Skip(offset)
                    .Take(count)
                    .ToList();

                // 列名の取得
                this.dgvAnalysisData.Columns.Clear();
                // ヘッダ行再設定
                for (int i = 0; i < RowList[0].ColVal.Length; i++)
                {
                    // The column count comes from the first row's ColVal length. A shorter row
                    // shows empty text in CellFormatting, and values past that length in a longer
                    // row are never shown.
                    DataGridViewTextBoxColumn dvc = new DataGridViewTextBoxColumn();
                    // 列Nameプロパティ設定
                    dvc.Name = OpenXmlLibrary.GetColumnName(i);

                    // With a header, row 0 supplies the header texts, and because of the skip
                    // above it is not bound as data.
                    if (isFirstRowHeader)
                    {
                        dvc.HeaderText = RowList[0].ColVal[i];
                    }
                    else
                    {
                        // Without a header, the header text is the same generated name given to
                        // dvc.Name.
                        dvc.HeaderText = OpenXmlLibrary.GetColumnName(i);
                    }
                    dvc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Every column binds to the same ColVal array. Tag holds the array index that
                    // CellFormatting and the drag code use to pick this column's value, so Tag
                    // must stay an int.
                    dvc.DataPropertyName = "ColVal";
                    dvc.Tag = i;
                    dvc.ReadOnly = true;
                    // Must be set before Columns.Add, because the designer sets the grid to
                    // FullColumnSelect, and WinForms does not accept a column with the default
                    // Automatic sort mode in that selection mode.
                    dvc.SortMode = DataGridViewColumnSortMode.NotSortable;

                    this.dgvAnalysisData.Columns.Add(dvc);
                }

                // Binding through DataPropertyName "ColVal" makes every cell's Value the row's
                // whole string array. That is why CellFormatting and CellMouseDown cast it to
                // string[].
                this.dgvAnalysisData.DataSource = reloadRowList;
                // Rows come only from the bound list, so the new-row line is turned off again
                // after binding.
                this.dgvAnalysisData.AllowUserToAddRows = false;

                // 読み込みデータが表示件数を超える場合
                if (RowList.Skip(offset).Count() > count)
                {
                    // Example: 201 rows with a header leaves 200 data rows, and the overlay is
                    // shown whenever that count is greater than count. An empty RowList skips this
                    // whole block and leaves the grid as it was.
                    trnspcyPreview.LockControl(dgvAnalysisData, "");
                }
            }
        }


        /// <summary>ビューのマウスダウンイベント</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgvAnalysisData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 透明化端子制御処理
            trnspcyPreview.Visible = false;

            // RowIndex is -1 when the press is on the column header.
            int nRowNo = e.RowIndex;
            int nColNo = e.ColumnIndex;
            // Reassigned from the column's Tag on every pass of the type scan below.
            int nDataIndex = 0;

            // ダブルクリックは処理未対応
            if (e.Button == MouseButtons.Left && e.Clicks >= 2)
            {
                // A double click returns before any drag starts, though the overlay has already
                // been hidden above.
                return;
            }

            // 列マウスクリック時はその列情報を移行対象リストに設定
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Only a left click inside the cell, clear of the resize border on either edge,
                // starts a drag, so dragging a column edge still resizes it. Both data cells and
                // the header row (row index below zero) qualify.
                if(nColNo >= 0 && nRowNo >= 0 && e.X < dgvAnalysisData.Columns[nColNo].Width - SystemInformation.HorizontalResizeBorderThickness && e.X > SystemInformation.HorizontalResizeBorderThickness
                  || nColNo >= 0 && nRowNo < 0 && e.X < dgvAnalysisData.Columns[nColNo].Width - SystemInformation.HorizontalResizeBorderThickness && e.X > SystemInformation.HorizontalResizeBorderThickness)
                {
                    // 移行テーブル情報構造体
                    var pasteColumnInfo = new DragDropColumnInfo();
                    // This is the function code stored by BeginPanel, so a press before BeginPanel
                    // carries FunctionCode.INIT.
                    pasteColumnInfo.DragStartGridView = this.funcCode;
                    pasteColumnInfo.DragStartColIndex = nColNo;
                    // This can be -1 when the drag starts from the header cell.
                    pasteColumnInfo.DragStartRowIndex = nRowNo;

                    // 対象カラング列分の物理名及び論理名を取得
                    pasteColumnInfo.ColumnHeaderName = dgvAnalysisData.Columns[nColNo].HeaderText;
                    // The column name and the header name both take the header text. That is the
                    // first row's value when a header is used, otherwise the generated column
                    // name.
                    pasteColumnInfo.ColumnName = dgvAnalysisData.Columns[nColNo].HeaderText;

                    if (funcCode == FunctionCode.ANALYSIS_L)
                    {
                        // Source-file panel columns are marked Analysis.
                        pasteColumnInfo.ColumnTypeCd = ColumnTypeCode.Analysis;
                    }
                    else if (funcCode == FunctionCode.ANALYSIS_R)
                    {
                        // Target-file panel columns are marked Master. With any other code,
                        // ColumnTypeCd keeps its default value.
                        pasteColumnInfo.ColumnTypeCd = ColumnTypeCode.Master;
                    }

                    // The label text goes in as it is, including its initial text when no file has
                    // been chosen.
                    pasteColumnInfo.ColumnRefFileName = this.labelFileName.Text;

                    // 列のIndexを取得
                    pasteColumnInfo.ColumnRefIndex = nColNo;

                    #region データ型判定(選択した列に値が存在しない場合の物理名判定処理,選択列全データから型判定処理)

                    // Every type flag starts set, and each non-empty value narrows the set through
                    // GetColumnTypeCode. If no value is examined, all flags stay set and the
                    // result is Number.
                    DataTypeCode dataTypeCode = DataTypeCode.Numeric | DataTypeCode.Date | DataTypeCode.String;

                    // Every shown row, from grid row 0, takes part in the type check.
                    for (int i = 0; i < dgvAnalysisData.RowCount; i++)
                    {
                        // This is the same column on every pass, and its Tag gives the array index
                        // that the cell value is read from.
                        var dgvColumn = dgvAnalysisData.Columns[nColNo];
                        // 列Indexを取得
                        nDataIndex = (int)dgvColumn.Tag;
                        // Because of the ColVal binding, this is the row's full value array, not
                        // the single cell's text.
                        string[] strColumnValues = (string[])dgvAnalysisData[nColNo, i].Value;

                        //値が空文字の場合は処理を飛ばす
                        if (strColumnValues.Length > nDataIndex && strColumnValues[nDataIndex] != string.Empty)
                        {
                            // The current flag set and the value are passed in, and the set
                            // returned replaces the current one.
                            dataTypeCode = AppLibrary.GetColumnTypeCode(dataTypeCode, strColumnValues[nDataIndex]);

                            // 行の値に文字型が設定されたらbreak
                            if (dataTypeCode == DataTypeCode.String)
                            {
                                // Once only Varchar remains, no later value can change the result,
                                // so the scan stops.
                                break;
                            }
                        }

                    }

                    // 結果を「データ型」プロパティにセット
                    if ((dataTypeCode & DataTypeCode.Numeric) == DataTypeCode.Numeric)
                    {
                        // The checks run in order Numeric, then Date, then String. Example: if the
                        // remaining set is Date | String, the Numeric test fails and Date is
                        // chosen.
                        pasteColumnInfo.DataTypeCd = DataTypeCode.Numeric;
                        pasteColumnInfo.DataTypeName = AppConst.DATA_TYPE_NUMERIC;
                    }
                    else if ((dataTypeCode & DataTypeCode.Date) == DataTypeCode.Date)
                    {
                        pasteColumnInfo.DataTypeCd = DataTypeCode.Date;
                        // The display name comes from the matching AppConst constant, so
                        // DataTypeCd and DataTypeName always agree.
                        pasteColumnInfo.DataTypeName = AppConst.DATA_TYPE_DATE;
                    }
                    else
                    {
                        pasteColumnInfo.DataTypeCd = DataTypeCode.String;
                        pasteColumnInfo.DataTypeName = AppConst.DATA_TYPE_STRING;
                    }

                    #endregion

                    // The drag carries the column information with a Copy effect. The receiving
                    // control decides what to do with it.
                    this.dgvAnalysisData.DoDragDrop(pasteColumnInfo, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>グリッドビューデータ表示データ形式変換処理</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void gridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The casts of Tag and e.Value below throw if either is not the expected type. The
            // catch reports the error each time a cell is formatted.
            try
            {
                // Header cells (row index -1) pass through unformatted.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    var column = dgvAnalysisData.Columns[e.ColumnIndex];
                    int index = (int)column.Tag;
                    // The bound value is the row's whole ColVal array. This column's Tag picks one
                    // element from it.
                    string[] column_value = (string[])e.Value;

                    // This is false for a row with fewer values than this column's index needs.
                    if (column_value.Length > index)
                    {
                        // Each array element becomes the text for its own column.
                        e.Value = column_value[index].ToString();
                        // This tells the grid that the value is final and needs no further
                        // conversion.
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        // FormattingApplied is not set here, so the grid may still format the
                        // empty value itself.
                        e.Value = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown instead of thrown, because this handler runs inside
                // the grid's painting.
                AppLibrary.ErrLog(ResString.ERR_TITLE_ERROR, this.Name + "(" + System.Reflection.MethodBase.GetCurrentMethod().Name + ")", ex.Message);
                // The message box is owned by this control, so it appears over the panel.
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>ドラッグエンター時の処理</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgvDragEnter(object sender, DragEventArgs e)
        {
            // ドラッグ中のデータにファイルが 1 つ以上入っているか判別
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // ドラッグしている アイテム一覧を取得（配列で帰ってくる)
                string[] dragList = (string[])e.Data.GetData(DataFormats.FileDrop);

                // 取得しているファイル数が複数であれば抜ける
                if (dragList.Length > 1)
                {
                    // More than one item leaves Effect unchanged, so the drop is refused.
                    return;
                }

                // 取得しているファイルにフォルダが混じっている場合は抜ける
                foreach (var dragFile in dragList)
                {
                    // A folder or missing path refuses the whole drag.
                    if (!File.Exists(dragFile))
                    {
                        // Effect is only set to Copy for a single existing file. A column drag
                        // started by CellMouseDown carries no FileDrop data, so this grid never
                        // accepts it.
                        return;
                    }
                }

                // コピー
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>分析対象定義(分析元ファイル)ヘルプ表示イベント</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnHelpAnalysisRow_Click(object sender, EventArgs e)
        {
            FrmHelp frmHelp = new FrmHelp();
            // ownerForm is whatever BeginPanel stored, and it is still null if BeginPanel has not
            // run.
            frmHelp.BeginForm(this.ownerForm, HelpCode.AnalysisAddColumn, OpenMode.POPUP);
            // The help form is disposed as soon as BeginForm returns.
            frmHelp.Dispose();
        }

        /// <summary>分析対象定義(分析先ファイル)ヘルプ表示イベント</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnHelpAnalysisColumn_Click(object sender, EventArgs e)
        {
            FrmHelp frmHelp = new FrmHelp();
            // Same as the source-file help, but with the join-master help code.
            frmHelp.BeginForm(this.ownerForm, HelpCode.AnalysisJoinMaster, OpenMode.POPUP);
            frmHelp.Dispose();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components holds the tooltip, which was created with this container. The child
                // controls are disposed through base.Dispose as members of Controls.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。 このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UtlAnalysisSetting));
            this.dgvAnalysisData = new System.Windows.Forms.DataGridView();
            this.labelFileName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnFileSelect = new System.Windows.Forms.Button();
            this.toolTipFilename = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxJoin = new System.Windows.Forms.CheckBox();
            this.labelAttention = new System.Windows.Forms.Label();
            this.trnspcyPreview = new App.Help.UctlTransparency();
            this.btnHelpAnalysisColumn = new App.Help.UtlHelpButton();
            this.btnHelpAnalysisRow = new App.Help.UtlHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnalysisData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAnalysisData
            // 
            this.dgvAnalysisData.AllowDrop = true;
            this.dgvAnalysisData.AllowUserToAddRows = false;
            this.dgvAnalysisData.AllowUserToDeleteRows = false;
            this.dgvAnalysisData.AllowUserToResizeRows = false;
            this.dgvAnalysisData.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAnalysisData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAnalysisData.Location = new System.Drawing.Point(0, 30);
            this.dgvAnalysisData.MultiSelect = false;
            this.dgvAnalysisData.Name = "utlDataGridView";
            this.dgvAnalysisData.ReadOnly = true;
            this.dgvAnalysisData.RowHeadersVisible = false;
            this.dgvAnalysisData.RowTemplate.Height = 21;
            this.dgvAnalysisData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
            this.dgvAnalysisData.Size = new System.Drawing.Size(489, 311);
            this.dgvAnalysisData.TabIndex = 0;
            this.dgvAnalysisData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridView_CellFormatting);
            this.dgvAnalysisData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAnalysisData_CellMouseDown);
            this.dgvAnalysisData.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvDragEnter);
            // 
            // labelFileName
            // 
            this.labelFileName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFileName.AutoEllipsis = true;
            this.labelFileName.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(65)))));
            this.labelFileName.Location = new System.Drawing.Point(3, 3);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(443, 25);
            this.labelFileName.TabIndex = 16;
            this.labelFileName.Text = "ファイル未選択";
            this.labelFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(0, 344);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(0, 356);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(489, 32);
            this.label3.TabIndex = 18;
            // 
            // btnFileSelect
            // 
            this.btnFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSelect.BackColor = System.Drawing.SystemColors.Control;
            this.btnFileSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileSelect.BackgroundImage")));
            this.btnFileSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFileSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileSelect.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFileSelect.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFileSelect.Location = new System.Drawing.Point(448, 2);
            this.btnFileSelect.Name = "btnFileSelect";
            this.btnFileSelect.Size = new System.Drawing.Size(39, 28);
            this.btnFileSelect.TabIndex = 20;
            this.btnFileSelect.UseVisualStyleBackColor = false;
            // 
            // toolTipFilename
            // 
            this.toolTipFilename.IsBalloon = true;
            this.toolTipFilename.ToolTipTitle = "ファイル名";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoEllipsis = true;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(489, 32);
            this.label2.TabIndex = 23;
            this.label2.Text = "ファイル未選択";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxJoin
            // 
            this.checkBoxJoin.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxJoin.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxJoin.Checked = true;
            this.checkBoxJoin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxJoin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxJoin.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxJoin.ForeColor = System.Drawing.Color.RoyalBlue;
            this.checkBoxJoin.Location = new System.Drawing.Point(315, 342);
            this.checkBoxJoin.Name = "chkOuterJoin";
            this.checkBoxJoin.Size = new System.Drawing.Size(179, 16);
            this.checkBoxJoin.TabIndex = 24;
            this.checkBoxJoin.Text = "既存の設定に追加する";
            this.checkBoxJoin.UseVisualStyleBackColor = false;
            this.checkBoxJoin.Visible = false;
            // 
            // labelAttention
            // 
            this.labelAttention.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAttention.Image = ((System.Drawing.Image)(resources.GetObject("labelAttention.Image")));
            this.labelAttention.Location = new System.Drawing.Point(415, 3);
            this.labelAttention.Name = "labelAttention";
            this.labelAttention.Size = new System.Drawing.Size(25, 25);
            this.labelAttention.TabIndex = 26;
            this.labelAttention.Visible = false;
            // 
            // trnspcyPreview
            // 
            this.trnspcyPreview.AlphaImage = null;
            this.trnspcyPreview.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trnspcyPreview.BackColor = System.Drawing.Color.Gray;
            this.trnspcyPreview.BackgroundAlpha = 180;
            this.trnspcyPreview.Font = new System.Drawing.Font("MS UI Gothic", 15F, System.Drawing.FontStyle.Bold);
            this.trnspcyPreview.ForeColor = System.Drawing.Color.White;
            this.trnspcyPreview.Location = new System.Drawing.Point(130, 125);
            this.trnspcyPreview.Message = "ビッグデータモード";
            this.trnspcyPreview.Name = "utlColumn";
            this.trnspcyPreview.Size = new System.Drawing.Size(233, 137);
            this.trnspcyPreview.TabIndex = 30;
            this.trnspcyPreview.Visible = false;
            // 
            // btnHelpAnalysisColumn
            // 
            this.btnHelpAnalysisColumn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelpAnalysisColumn.AutoSize = true;
            this.btnHelpAnalysisColumn.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpAnalysisColumn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelpAnalysisColumn.BackgroundImage")));
            this.btnHelpAnalysisColumn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelpAnalysisColumn.FlatAppearance.BorderSize = 0;
            this.btnHelpAnalysisColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpAnalysisColumn.ForeColor = System.Drawing.Color.Black;
            this.btnHelpAnalysisColumn.Location = new System.Drawing.Point(0, 341);
            this.btnHelpAnalysisColumn.Name = "btnHelpAnalysisColumn";
            this.btnHelpAnalysisColumn.Size = new System.Drawing.Size(162, 22);
            this.btnHelpAnalysisColumn.TabIndex = 25;
            this.btnHelpAnalysisColumn.Tag = "";
            this.btnHelpAnalysisColumn.Text = "分析先ファイルの設定について";
            this.btnHelpAnalysisColumn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnHelpAnalysisColumn.UseVisualStyleBackColor = false;
            this.btnHelpAnalysisColumn.Visible = false;
            this.btnHelpAnalysisColumn.Click += new System.EventHandler(this.btnHelpAnalysisColumn_Click);
            // 
            // btnHelpAnalysisRow
            // 
            this.btnHelpAnalysisRow.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelpAnalysisRow.AutoSize = true;
            this.btnHelpAnalysisRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpAnalysisRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelpAnalysisRow.BackgroundImage")));
            this.btnHelpAnalysisRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelpAnalysisRow.FlatAppearance.BorderSize = 0;
            this.btnHelpAnalysisRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpAnalysisRow.ForeColor = System.Drawing.Color.Black;
            this.btnHelpAnalysisRow.Location = new System.Drawing.Point(0, 341);
            this.btnHelpAnalysisRow.Name = "btnHelpAnalysisRow";
            this.btnHelpAnalysisRow.Size = new System.Drawing.Size(138, 22);
            this.btnHelpAnalysisRow.TabIndex = 17;
            this.btnHelpAnalysisRow.Tag = "";
            this.btnHelpAnalysisRow.Text = "分析元ファイルの設定について";
            this.btnHelpAnalysisRow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnHelpAnalysisRow.UseVisualStyleBackColor = false;
            this.btnHelpAnalysisRow.Visible = false;
            this.btnHelpAnalysisRow.Click += new System.EventHandler(this.btnHelpAnalysisRow_Click);
            // 
            // UtlAnalysisSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trnspcyPreview);
            this.Controls.Add(this.labelAttention);
            this.Controls.Add(this.btnHelpAnalysisColumn);
            this.Controls.Add(this.btnFileSelect);
            this.Controls.Add(this.btnHelpAnalysisRow);
            this.Controls.Add(this.dgvAnalysisData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBoxJoin);
            this.Controls.Add(this.label3);
            this.Name = "UtlAnalysisSetting";
            this.Size = new System.Drawing.Size(492, 387);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnalysisData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
