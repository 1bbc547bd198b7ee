/*
 * Edits and runs calculation settings for a source data file. The upper panel previews the loaded
 * rows. The lower grid has one column per source column and fixed setting rows, plus a hidden row
 * holding each column's serialized ColumnSettingInfo. Source files are chosen in a wizard and read
 * by a loader dialog whose completion handler calls SetFileList. GetColumnSetting reads the grid
 * back into a CalculationSettingInfo, which is saved as XML or passed to FrmCalculation.
 * Horizontal scrolling and column widths of the two grids are mirrored both ways.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using App.Class;
using App.Lib;

namespace App.Special
{
    /// <summary>
    /// 計算設定フォーム
    /// </summary>
    public class FrmSettingCalculation : BaseForm
    {
        #region "メンバ変数"

        /// <summary>計算元データ</summary>
        private List<CsvRow> csvRowList;
        /// <summary>親フォーム</summary>
        private Form ownerForm;
        /// <summary>計算設定ファイルの種別（CALCULATION_AUD_CFG／DOT／ETC）</summary>
        private FileTypeCode settingFileType;
        /// <summary>計算元ファイルの情報と患者数</summary>
        private CalculationSettingInfo fileSetting;
        /// <summary>プレビューパネル</summary>
        private UtlCalculationSetting settingPanel;

        /// <summary>関数の選択肢（計算処理が扱う演算区分）</summary>
        private static readonly ConboBoxItem<MathTypeCode>[] MathTypeItems =
        {
            new ConboBoxItem<MathTypeCode>("和", MathTypeCode.Plus),
            new ConboBoxItem<MathTypeCode>("差", MathTypeCode.Minus),
            new ConboBoxItem<MathTypeCode>("積", MathTypeCode.Multiply),
            new ConboBoxItem<MathTypeCode>("除", MathTypeCode.Divided),
            new ConboBoxItem<MathTypeCode>("AUD", MathTypeCode.AUD),
            new ConboBoxItem<MathTypeCode>("DOT", MathTypeCode.DOT),
        };

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSettingCalculation()
        {
            // 初期化
            InitializeComponent();

            // メニュー
            this.menuStrip.Visible = true;
            // Controls come from BaseForm; this form turns on only the menu entries and buttons it
            // uses.
            this.menuBase.Visible = true;
            this.statusStrip.Visible = true;
            this.menuFile.Visible = true;
            this.menuFileSave.Visible = true;
            this.menuFileLoad.Visible = true;
            this.menuFileLineSetting.Visible = true;
            this.menuFileLoadCalculation.Visible = true;
            this.menuFileLoadCalculationSame.Visible = true;
            // Reloading a same-structure file compares against existing columns, so it stays
            // disabled until a source file or setting has been loaded.
            this.menuFileLoadCalculationSame.Enabled = false;
            this.menuFileLineCalculation.Visible = true;
            this.menuFileClose.Visible = true;
            // Menu items and toolbar buttons share handlers, so both paths run the same code.
            this.menuFileSave.Click += new EventHandler(this.FileSave_Click);
            this.menuFileLoad.Click += new EventHandler(this.FileOpen_Click);
            this.menuFileLoadCalculation.Click += new EventHandler(this.SelectCalculationFile_Click);
            this.menuFileLoadCalculationSame.Click += new EventHandler(this.SelectSameFile_Click);
            this.menuFileClose.Click += new EventHandler(this.Close_Click);

            this.menuDo.Visible = true;
            this.menuStart.Visible = true;
            // F10 runs the calculation just like the Start button.
            this.menuStart.ShortcutKeys = Keys.F10;
            this.menuStart.Click += new EventHandler(this.Start_Click);

            // ボタン
            this.btnFileOpen.Visible = true;
            this.btnFileSave.Visible = true;
            this.lineDatafile.Visible = true;
            this.btnDatafile.Visible = true;
            this.btnDatafileCalculation.Visible = true;
            this.btnDatafileCalculationSame.Visible = true;
            this.btnDatafileCalculationSame.Enabled = false;
            this.btnStart.Visible = true;

            this.btnFileSave.Click += new EventHandler(this.FileSave_Click);
            this.btnFileOpen.Click += new EventHandler(this.FileOpen_Click);
            this.btnDatafileCalculation.Click += new EventHandler(this.SelectCalculationFile_Click);
            this.btnDatafileCalculationSame.Click += new EventHandler(this.SelectSameFile_Click);
            this.btnStart.Click += new EventHandler(this.Start_Click);
        }

        #region "subプロシージャ"

        /// <summary>
        /// フォーム初期表示処理
        /// </summary>
        /// <param name="ownerForm">親フォーム</param>
        /// <param name="ownerAssembly">親アセンブリ</param>
        /// <param name="fileTypeCode">計算設定ファイルの種別</param>
        /// <param name="settingFile">計算設定ファイル（空文字は新規）</param>
        public void BeginForm(Form ownerForm, Assembly ownerAssembly, FileTypeCode fileTypeCode, string settingFile)
        {
            // Resets the row list and file setting before anything else, so later code can read
            // them without null checks.
            this.ownerForm = ownerForm;
            this.settingFileType = fileTypeCode;
            this.csvRowList = new List<CsvRow>();
            this.fileSetting = new CalculationSettingInfo();

            try
            {
                // The panel must exist before any load, because SetFileList and the completion
                // handlers write into settingPanel.
                this.InitCalculationPanel(false);

                if (!string.IsNullOrEmpty(settingFile))
                {
                    // An empty path means a new setting; otherwise the setting file, and its
                    // source data if present, are loaded before the modal dialog opens.
                    this.LoadSettingFile(settingFile);
                }
                this.ShowDialog(this.ownerForm);
            }
            #region "例外処理"
            catch (Exception ex)
            {
                // A failure before ShowDialog, such as an unreadable setting file, is logged and
                // shown, and the dialog is then never opened.
                AppLibrary.ErrLog(MessageValue.ApplicationExceptionMsg, this.Name + " 関数「BeginForm」", ex.Message);
                MessageBox.Show(this.ownerForm, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 計算元ファイル選択
        /// </summary>
        private void SelectCalculationFile_Click(object sender, EventArgs e)
        {
            // UNKNOWN leaves the wizard free to accept any file type, with the header option
            // starting checked.
            this.SelectFile(FunctionCode.CALCULATION, FileTypeCode.UNKNOWN, true);
        }

        /// <summary>
        /// 計算元ファイル選択（列構成が同じファイル）
        /// </summary>
        private void SelectSameFile_Click(object sender, EventArgs e)
        {
            // A reload limits the wizard to the current file type and header choice, so the new
            // file is read the same way as the old one.
            this.SelectFile(FunctionCode.CALCULATION_RELOAD, this.fileSetting.CalculationFileTypeCd, this.fileSetting.CalculationIsFirstRowHeader);
        }

        /// <summary>
        /// ウィザードで計算元ファイルを選び、読み込む
        /// </summary>
        /// <param name="function">機能コード</param>
        /// <param name="limitCode">ファイル形式の制限</param>
        /// <param name="firstRowHeader">１行目見出し（初期値）</param>
        private void SelectFile(FunctionCode function, FileTypeCode limitCode, bool firstRowHeader)
        {
            DialogFileWizard wizard = new DialogFileWizard();
            wizard.BeginDialog(this, function, FileDialogType.IMPORT_CALCULATION, limitCode, firstRowHeader);

            if (wizard.DialogResult == DialogResult.OK)
            {
                CalculationSettingInfo current = this.fileSetting;
                List<CsvRow> rows = this.csvRowList;
                // An XML round trip makes a deep copy that receives the wizard's choices;
                // PreLoadingCsv reads path, type and sheet from it, while the original stays
                // untouched for a rollback.
                this.fileSetting = AppLibrary.DeserializeXml<CalculationSettingInfo>(AppLibrary.SerializeXml(current));
                this.fileSetting.CalculationFileTypeCd = wizard.SettingFileType;
                this.fileSetting.CalculationFileName = wizard.OpenFilePath;
                this.fileSetting.CalculationIsFirstRowHeader = wizard.IsFirstRowHeader;
                this.fileSetting.CalculationSheetName = wizard.SheetName;

                // During loading only SetFileList replaces csvRowList, so an unchanged reference
                // afterwards means nothing was installed, for example on a column-count mismatch.
                this.PreLoadingCsv(function);

                //読み込まなかった場合（列数不一致など）は元のファイルのまま
                if (this.csvRowList == rows)
                {
                    // The pre-wizard setting is restored so file name and type keep describing the
                    // rows still shown.
                    this.fileSetting = current;
                }
            }
            wizard.Dispose();
        }

        /// <summary>
        /// CSV一覧作成の実行
        /// </summary>
        /// <param name="function">機能コード（CALCULATION_RELOADは列構成が同じファイル）</param>
        private void PreLoadingCsv(FunctionCode function)
        {
            // The handler decides the outcome: a new file rebuilds the setting columns, while a
            // reload first checks the column count.
            EventHandler handler = new EventHandler(this.CompleteLoadingCalculationFile);
            if (function == FunctionCode.CALCULATION_RELOAD)
            {
                handler = new EventHandler(this.CompleteLoadingSameFile);
            }
            string filePath = this.fileSetting.CalculationFileName;

            // Types not listed here, such as UNKNOWN or MASTER, load nothing and leave csvRowList
            // unchanged.
            switch (this.fileSetting.CalculationFileTypeCd)
            {
                case FileTypeCode.CSV:
                case FileTypeCode.CSV_TAB:
                    {
                        DialogLoadCsv loadForm = new DialogLoadCsv();
                        // The handler is attached before BeginDialog so the loader's completion
                        // event reaches this form.
                        loadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += handler;
                        // CSV is split on commas and CSV_TAB on tabs.
                        loadForm.BeginDialog(this, filePath, this.fileSetting.CalculationFileTypeCd == FileTypeCode.CSV ? "," : "\t");
                        loadForm.Dispose();
                        break;
                    }
                case FileTypeCode.EF_FILE:
                    {
                        DialogLoadEFfile efLoadForm = new DialogLoadEFfile();
                        efLoadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += handler;
                        efLoadForm.BeginDialog(this, filePath);
                        efLoadForm.Dispose();
                        break;
                    }
                case FileTypeCode.XLSX:
                    {
                        DialogLoadXlsx xlsxLoadForm = new DialogLoadXlsx();
                        xlsxLoadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += handler;
                        xlsxLoadForm.BeginDialog(this, filePath, this.fileSetting.CalculationSheetName);
                        xlsxLoadForm.Dispose();
                        break;
                    }
            }
        }

        /// <summary>
        /// CSV一覧作成完了イベント（計算元ファイル）
        /// </summary>
        private void CompleteLoadingCalculationFile(object sender, EventArgs e)
        {
            // Other argument types are ignored. Success installs the rows with a full column
            // rebuild; a failure is shown only when it carries a non-empty message.
            CompleteExecuteLoadingEventArgs evArgs = e as CompleteExecuteLoadingEventArgs;
            if (evArgs != null && evArgs.Result == ResultCode.Success)
            {
                this.SetFileList(evArgs.CsvRowList, true);
            }
            else if (evArgs != null && evArgs.Message.Length > 0)
            {
                MessageBox.Show(this, evArgs.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// CSV一覧作成完了イベント（列構成が同じファイル）
        /// </summary>
        private void CompleteLoadingSameFile(object sender, EventArgs e)
        {
            CompleteExecuteLoadingEventArgs evArgs = e as CompleteExecuteLoadingEventArgs;
            if (evArgs != null && evArgs.Result == ResultCode.Success)
            {
                // An empty file is rejected before any column count is read from the first row.
                if (AppLibrary.IsNullOrEmpty(evArgs.CsvRowList))
                {
                    MessageBox.Show(this, "ファイルにデータがありません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (this.dataGridView.Columns.Count != evArgs.CsvRowList[0].ColVal.Length)
                {
                    MessageBox.Show(this, "列数が設定と一致しません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // false keeps the user's existing column settings and only swaps the preview
                    // data.
                    this.SetFileList(evArgs.CsvRowList, false);
                }
            }
            else if (evArgs != null && evArgs.Message.Length > 0)
            {
                MessageBox.Show(this, evArgs.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// プレビューパネルの作成
        /// </summary>
        /// <param name="isSameFile">ファイル選択ボタンを列構成が同じファイルの選択にするか</param>
        private void InitCalculationPanel(bool isSameFile)
        {
            // pnlCalculation only ever holds the panel added below, so removing the first child
            // drops the previous panel.
            if (this.pnlCalculation.Controls.Count > 0)
            {
                this.pnlCalculation.Controls.RemoveAt(0);
            }

            // Each call builds a new panel with an empty preview grid, which SetFileList relies on
            // when it adds preview columns.
            this.settingPanel = new UtlCalculationSetting();
            this.settingPanel.BeginPanel(this, this.settingFileType);
            this.settingPanel.Width = this.pnlCalculation.Width;
            this.settingPanel.Height = this.pnlCalculation.Height;
            this.settingPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // Once a file is loaded, the panel's own file button picks a same-structure file
            // instead of starting over.
            if (isSameFile)
            {
                this.settingPanel.btnFileSelect.Click += new EventHandler(this.SelectSameFile_Click);
            }
            else
            {
                this.settingPanel.btnFileSelect.Click += new EventHandler(this.SelectCalculationFile_Click);
            }
            // Preview-grid scroll and width changes are mirrored into the setting grid; the
            // reverse direction is wired in InitializeComponent.
            this.settingPanel.dgvCalculationData.Scroll += new ScrollEventHandler(this.dgvCalculationData_Scroll);
            this.settingPanel.dgvCalculationData.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvCalculationData_ColumnWidthChanged);

            this.pnlCalculation.Controls.Add(this.settingPanel);
        }

        /// <summary>
        /// ファイル一覧設定
        /// </summary>
        /// <param name="csvRowList">CSV行一覧</param>
        /// <param name="resetColumns">列設定を作り直すか</param>
        private void SetFileList(List<CsvRow> csvRowList, bool resetColumns)
        {
            // Stored first because GetHeaderText reads csvRowList[0].
            this.csvRowList = csvRowList;
            this.InitCalculationPanel(true);
            this.settingPanel.lblFileInformation.Text = Path.GetFileName(this.fileSetting.CalculationFileName);

            if (!AppLibrary.IsNullOrEmpty(this.csvRowList))
            {
                // With a header row the data starts at index 1; the header row is used for names,
                // not previewed.
                int start = this.fileSetting.CalculationIsFirstRowHeader ? 1 : 0;
                int columnCount = this.csvRowList[0].ColVal.Length;

                for (int x = 0; x < columnCount; x++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.HeaderText = this.GetHeaderText(x);
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    column.DataPropertyName = ConstantManager.Parameter.ListDataPropertyName;
                    // Tag keeps the source column index for the preview column.
                    column.Tag = x;
                    column.ReadOnly = true;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.settingPanel.dgvCalculationData.Columns.Add(column);
                }

                //DataGridView上では、100行に制限する
                this.settingPanel.dgvCalculationData.DataSource = this.csvRowList.Skip(start).Take(AppConst.PREVIEW_MAX_LINE).ToList();

                // A new file rebuilds the setting columns. A reload keeps them, and
                // LoadSettingFile passes false before adding columns from the saved names.
                if (resetColumns)
                {
                    this.dataGridView.Columns.Clear();
                    for (int x = 0; x < columnCount; x++)
                    {
                        this.AddGridColumn(x, this.GetHeaderText(x));
                    }
                }
                this.menuFileLoadCalculationSame.Enabled = true;
                this.btnDatafileCalculationSame.Enabled = true;

                // Counts data rows only; e.g. with the 100-row preview, a header and 150 rows give
                // 149 > 100, so the preview is locked with the notice.
                if (this.csvRowList.Count - start > AppConst.PREVIEW_MAX_LINE)
                {
                    this.settingPanel.trnspcyPreview.LockControl(this.settingPanel.dgvCalculationData, "先頭100行を表示しています。");
                }
            }

            //計算元ファイルの存在確認
            if (!File.Exists(this.fileSetting.CalculationFileName))
            {
                // Runs even with no rows, so a setting whose source file is missing or unnamed
                // shows the warning, with the stored path as tooltip.
                this.settingPanel.labelAttention.Visible = true;
                this.settingPanel.toolTipFilename.SetToolTip(this.settingPanel.labelAttention, this.fileSetting.CalculationFileName);
            }
        }

        /// <summary>
        /// 列見出し（１行目見出しの場合はその値、それ以外はA, B, …）
        /// </summary>
        /// <param name="colIndex">列番号</param>
        private string GetHeaderText(int colIndex)
        {
            // The length guard lets a short header row fall back to generated names for extra
            // columns. When the header flag is set, csvRowList must not be empty, because index 0
            // is read.
            if (this.fileSetting.CalculationIsFirstRowHeader && this.csvRowList[0].ColVal.Length > colIndex)
            {
                return this.csvRowList[0].ColVal[colIndex];
            }
            return OpenXmlLibrary.GetColumnName(colIndex);
        }

        /// <summary>
        /// 列設定追加処理
        /// </summary>
        /// <param name="colIndex">列番号</param>
        /// <param name="headerText">列名</param>
        private void AddGridColumn(int colIndex, string headerText)
        {
            // Column headers are hidden in this grid, so the column name serves lookups while the
            // text is kept for the setting.
            this.dataGridView.Columns.Add(OpenXmlLibrary.GetColumnName(colIndex), headerText);

            // Setting rows are created once, with the first column; adding SETTING_HIDDEN_XML_ROW
            // + 1 rows makes every row index up to the hidden row valid.
            if (this.dataGridView.Columns.Count == 1)
            {
                //設定行の作成
                this.dataGridView.Rows.Add(AppConstCalculation.SETTING_HIDDEN_XML_ROW + 1);
                this.dataGridView.Rows[AppConstCalculation.SETTING_COLUMN_NAME_ROW].HeaderCell.Value = "列名";
                this.dataGridView.Rows[AppConstCalculation.SETTING_OUTPUT_ROW].HeaderCell.Value = "出力";
                this.dataGridView.Rows[AppConstCalculation.SETTING_ANONYMOUS_ROW].HeaderCell.Value = "匿名化";
                this.dataGridView.Rows[AppConstCalculation.SETTING_DDD_ROW].HeaderCell.Value = "DDD計算対象";
                this.dataGridView.Rows[AppConstCalculation.SETTING_VALUE_EDIT_ROW].HeaderCell.Value = "値利用";
                this.dataGridView.Rows[AppConstCalculation.SETTING_MATHTYPE_ROW].HeaderCell.Value = "関数";
                this.dataGridView.Rows[AppConstCalculation.SETTING_VALUE_ROW].HeaderCell.Value = "値";
                // The hidden row stores each column's serialized setting and is never shown.
                this.dataGridView.Rows[AppConstCalculation.SETTING_HIDDEN_XML_ROW].Visible = false;
            }

            int newIndex = this.dataGridView.Columns.Count - 1;

            //チェックボックス行（クリックで切り替える）
            foreach (int row in new int[] { AppConstCalculation.SETTING_OUTPUT_ROW, AppConstCalculation.SETTING_ANONYMOUS_ROW, AppConstCalculation.SETTING_DDD_ROW, AppConstCalculation.SETTING_VALUE_EDIT_ROW })
            {
                // Check cells are read-only so the grid never toggles them by itself;
                // dataGridView_CellMouseClick flips them. They start false so the bool casts in
                // SetColumnStyle and GetColumnSetting work before a setting is written.
                DataGridViewCheckBoxCell checkCell = new DataGridViewCheckBoxCell();
                this.dataGridView[newIndex, row] = checkCell;
                checkCell.Value = false;
                checkCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                checkCell.FlatStyle = FlatStyle.Flat;
                checkCell.ReadOnly = true;
            }

            //関数
            DataGridViewComboBoxCell mathTypeCell = new DataGridViewComboBoxCell();
            // The combo holds display texts only; GetColumnSetting maps the chosen text back to
            // MathTypeCode, so texts in MathTypeItems must be unique.
            this.dataGridView[newIndex, AppConstCalculation.SETTING_MATHTYPE_ROW] = mathTypeCell;
            foreach (ConboBoxItem<MathTypeCode> item in MathTypeItems)
            {
                mathTypeCell.Items.Add(item.Text);
            }

            // A new column starts from the defaults for its header, with both indexes on the new
            // grid column, and goes through SetColumnSetting so the hidden row is filled.
            ColumnSettingInfo columnSetting = new ColumnSettingInfo(headerText);
            columnSetting.ColumnRefIndex = newIndex;
            columnSetting.ColumnHeaderName = headerText;
            columnSetting.ColumnIndex = newIndex;
            columnSetting.ColumnTypeCd = ColumnTypeCode.Calculation;
            this.SetColumnSetting(newIndex, columnSetting);
        }

        /// <summary>
        /// 列設定選択処理
        /// </summary>
        /// <param name="colIndex">列番号</param>
        /// <param name="columnSetting">列設定値</param>
        private void SetColumnSetting(int colIndex, ColumnSettingInfo columnSetting)
        {
            // Out-of-range indexes are ignored, so saved settings for columns beyond the current
            // grid are dropped silently.
            if (colIndex < 0 || colIndex >= this.dataGridView.Columns.Count)
            {
                return;
            }
            this.dataGridView[colIndex, AppConstCalculation.SETTING_COLUMN_NAME_ROW].Value = columnSetting.ColumnName;
            this.dataGridView[colIndex, AppConstCalculation.SETTING_OUTPUT_ROW].Value = columnSetting.OutputFlg;
            this.dataGridView[colIndex, AppConstCalculation.SETTING_ANONYMOUS_ROW].Value = columnSetting.AnonymousFlg;
            this.dataGridView[colIndex, AppConstCalculation.SETTING_DDD_ROW].Value = columnSetting.CalculationDddFlg;
            this.dataGridView[colIndex, AppConstCalculation.SETTING_VALUE_EDIT_ROW].Value = columnSetting.CalculationColumnFlg;
            // First throws if the code has no entry in MathTypeItems; the cell stores the entry's
            // display text.
            this.dataGridView[colIndex, AppConstCalculation.SETTING_MATHTYPE_ROW].Value = MathTypeItems.First(item => item.Value == columnSetting.CalculationMathTypeCd).Text;
            this.dataGridView[colIndex, AppConstCalculation.SETTING_VALUE_ROW].Value = columnSetting.CalculationValue.ToString();
            // The whole setting is stored so properties without a visible row survive until
            // GetColumnSetting reads them back.
            this.dataGridView[colIndex, AppConstCalculation.SETTING_HIDDEN_XML_ROW].Value = AppLibrary.SerializeXml(columnSetting);
            this.SetColumnStyle(colIndex);
        }

        /// <summary>
        /// 列設定の表示色と編集可否（関数と値は値利用の列だけ編集できる）
        /// </summary>
        /// <param name="colIndex">列番号</param>
        private void SetColumnStyle(int colIndex)
        {
            // Assumes the four check rows have consecutive indexes from SETTING_OUTPUT_ROW to
            // SETTING_VALUE_EDIT_ROW; checked cells get the selection colour.
            for (int row = AppConstCalculation.SETTING_OUTPUT_ROW; row <= AppConstCalculation.SETTING_VALUE_EDIT_ROW; row++)
            {
                this.dataGridView[colIndex, row].Style.BackColor = (bool)this.dataGridView[colIndex, row].Value ? AppColor.SelectCol : AppColor.DefaultCol;
            }
            // Function and value can be edited only when use-value is checked; otherwise they are
            // greyed and the combo arrow is hidden.
            bool isCalculation = (bool)this.dataGridView[colIndex, AppConstCalculation.SETTING_VALUE_EDIT_ROW].Value;
            foreach (int row in new int[] { AppConstCalculation.SETTING_MATHTYPE_ROW, AppConstCalculation.SETTING_VALUE_ROW })
            {
                this.dataGridView[colIndex, row].ReadOnly = !isCalculation;
                this.dataGridView[colIndex, row].Style.BackColor = isCalculation ? AppColor.DefaultCol : AppColor.Disabled;
            }
            ((DataGridViewComboBoxCell)this.dataGridView[colIndex, AppConstCalculation.SETTING_MATHTYPE_ROW]).DisplayStyle
                = isCalculation ? DataGridViewComboBoxDisplayStyle.ComboBox : DataGridViewComboBoxDisplayStyle.Nothing;
        }

        /// <summary>
        /// 列設定取得処理
        /// </summary>
        /// <param name="colIndex">列番号</param>
        /// <returns>列設定値</returns>
        private ColumnSettingInfo GetColumnSetting(int colIndex)
        {
            //DataGridViewに格納されている列設定値を初期値とする。
            ColumnSettingInfo columnSetting = AppLibrary.DeserializeXml<ColumnSettingInfo>(this.dataGridView[colIndex, AppConstCalculation.SETTING_HIDDEN_XML_ROW].Value.ToString());
            double calculationValue;

            // The stored setting is overlaid with the visible rows, and ColumnIndex always becomes
            // the current grid position.
            columnSetting.ColumnIndex = colIndex;
            // Convert.ToString turns an empty cell into an empty name instead of throwing.
            columnSetting.ColumnName = Convert.ToString(this.dataGridView[colIndex, AppConstCalculation.SETTING_COLUMN_NAME_ROW].Value);
            columnSetting.OutputFlg = (bool)this.dataGridView[colIndex, AppConstCalculation.SETTING_OUTPUT_ROW].Value;
            columnSetting.AnonymousFlg = (bool)this.dataGridView[colIndex, AppConstCalculation.SETTING_ANONYMOUS_ROW].Value;
            columnSetting.CalculationDddFlg = (bool)this.dataGridView[colIndex, AppConstCalculation.SETTING_DDD_ROW].Value;
            columnSetting.CalculationColumnFlg = (bool)this.dataGridView[colIndex, AppConstCalculation.SETTING_VALUE_EDIT_ROW].Value;
            string mathTypeText = Convert.ToString(this.dataGridView[colIndex, AppConstCalculation.SETTING_MATHTYPE_ROW].Value);
            // An empty or unknown text makes First throw.
            columnSetting.CalculationMathTypeCd = MathTypeItems.First(item => item.Text == mathTypeText).Value;
            // Unparsable text keeps the stored CalculationValue; CheckSetting rejects such text
            // only in use-value columns.
            if (double.TryParse(Convert.ToString(this.dataGridView[colIndex, AppConstCalculation.SETTING_VALUE_ROW].Value), out calculationValue))
            {
                columnSetting.CalculationValue = calculationValue;
            }
            return columnSetting;
        }

        /// <summary>
        /// 計算設定情報の取得
        /// </summary>
        private CalculationSettingInfo GetCalculationSettingInfo()
        {
            // Built fresh from fileSetting, plus one ColumnSettingInfo per grid column in grid
            // order.
            CalculationSettingInfo settingInfo = new CalculationSettingInfo();

            settingInfo.CalculationFileName = this.fileSetting.CalculationFileName;
            settingInfo.CalculationFileTypeCd = this.fileSetting.CalculationFileTypeCd;
            settingInfo.CalculationIsFirstRowHeader = this.fileSetting.CalculationIsFirstRowHeader;
            settingInfo.CalculationSheetName = this.fileSetting.CalculationSheetName;
            // The data start row is 1 when the first row is a header, else 0, matching the
            // preview's skip.
            settingInfo.CalculationFileStart = settingInfo.CalculationIsFirstRowHeader ? 1 : 0;
            settingInfo.CalculationPatientVal = this.fileSetting.CalculationPatientVal;

            for (int x = 0; x < this.dataGridView.Columns.Count; x++)
            {
                ColumnSettingInfo columnSetting = this.GetColumnSetting(x);
                // Only the first DDD-flagged column is recorded, while the index is still
                // negative; the click handler keeps at most one checked anyway.
                if (columnSetting.CalculationDddFlg && settingInfo.CalculationDddIindex < 0)
                {
                    //DDDの列（除数）
                    settingInfo.CalculationDddIindex = x;
                }
                settingInfo.ColumnSettingInfoList.Add(columnSetting);
            }
            return settingInfo;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="needData">計算元データが必要か</param>
        private Result CheckSetting(bool needData)
        {
            // Every problem is collected into one message, one line each, and any problem sets
            // Failure.
            Result result = new Result();
            double calculationValue;

            // Running needs loaded rows, while saving does not.
            if (needData && AppLibrary.IsNullOrEmpty(this.csvRowList))
            {
                result.ResultCode = ResultCode.Failure;
                result.Message += "計算元ファイルを選択してください。" + Environment.NewLine;
            }
            for (int x = 0; x < this.dataGridView.Columns.Count; x++)
            {
                // The value must parse only when use-value is checked; e.g. "abc" in an unchecked
                // column passes.
                if ((bool)this.dataGridView[x, AppConstCalculation.SETTING_VALUE_EDIT_ROW].Value
                    && !double.TryParse(Convert.ToString(this.dataGridView[x, AppConstCalculation.SETTING_VALUE_ROW].Value), out calculationValue))
                {
                    result.ResultCode = ResultCode.Failure;
                    result.Message += this.dataGridView[x, AppConstCalculation.SETTING_COLUMN_NAME_ROW].Value + "：値は数値で入力してください。" + Environment.NewLine;
                }
            }
            return result;
        }

        /// <summary>
        /// 計算の実行
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a cell still in edit so its text is checked and used.
                this.dataGridView.EndEdit();

                //入力チェック
                Result checkResult = this.CheckSetting(true);
                if (checkResult.ResultCode == ResultCode.Success)
                {
                    FrmCalculation frmCalculation = new FrmCalculation();
                    // The rows and a freshly built setting are passed, and the form is disposed as
                    // soon as BeginForm returns.
                    frmCalculation.BeginForm(this, this.csvRowList, this.GetCalculationSettingInfo());
                    frmCalculation.Dispose();
                }
                else
                {
                    MessageBox.Show(this, checkResult.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            #region "例外処理"
            catch (Exception ex)
            {
                AppLibrary.ErrLog(MessageValue.ApplicationExceptionMsg, this.Name + " 関数「Start_Click」", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }

        /// <summary>
        /// 計算設定ファイル保存
        /// </summary>
        private void FileSave_Click(object sender, EventArgs e)
        {
            // Commits a pending edit before checking, as when running.
            this.dataGridView.EndEdit();

            Result checkResult = this.CheckSetting(false);
            if (checkResult.ResultCode != ResultCode.Success)
            {
                MessageBox.Show(this, checkResult.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Starts in the settings folder for this file type, creating it if needed; on cancel
            // nothing is written.
            Result<string> dialogResult = AppLibrary.SaveFileDialog(this, FileDialogType.SAVE_CALCULATION, this.settingFileType, string.Empty);
            if (dialogResult.ResultCode == ResultCode.Success)
            {
                this.SaveSettingFile(dialogResult.Value);
            }
        }

        /// <summary>
        /// 計算設定ファイル書き込み
        /// </summary>
        /// <param name="settingFilePath">計算設定ファイルパス</param>
        private void SaveSettingFile(string settingFilePath)
        {
            // false overwrites any existing file; the XML uses the same type that LoadSettingFile
            // deserializes.
            using (StreamWriter writer = new StreamWriter(settingFilePath, false))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CalculationSettingInfo));
                serializer.Serialize(writer, this.GetCalculationSettingInfo());
            }
        }

        /// <summary>
        /// 計算設定ファイル選択
        /// </summary>
        private void FileOpen_Click(object sender, EventArgs e)
        {
            // A load failure is logged and shown here, so the form stays open with whatever state
            // the load had reached.
            Result<string> dialogResult = AppLibrary.OpenFileDialog(this, FileDialogType.LOAD_CALCULATION, this.settingFileType);
            if (dialogResult.ResultCode == ResultCode.Success)
            {
                try
                {
                    this.LoadSettingFile(dialogResult.Value);
                }
                catch (Exception ex)
                {
                    AppLibrary.ErrLog(MessageValue.ApplicationExceptionMsg, this.Name + " 関数「FileOpen_Click」", ex.Message);
                    MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// 計算設定ファイル読み込みの実行（計算元ファイルがあれば読み込む）
        /// </summary>
        /// <param name="settingFilePath">計算設定ファイルパス</param>
        private void LoadSettingFile(string settingFilePath)
        {
            CalculationSettingInfo settingInfo;

            // The reader refuses DTDs and has no resolver, so no external resources are fetched
            // while the setting is parsed.
            XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (Stream stream = File.OpenRead(settingFilePath))
            using (XmlReader reader = XmlReader.Create(stream, readerSettings))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CalculationSettingInfo));
                settingInfo = (CalculationSettingInfo)serializer.Deserialize(reader);
            }

            // The stored setting replaces the current one and columns are cleared first, so a
            // successful source load rebuilds them through the new-file handler.
            this.fileSetting = settingInfo;
            this.csvRowList = new List<CsvRow>();
            this.dataGridView.Columns.Clear();

            // A missing source file skips loading; the columns are then rebuilt below from the
            // saved names.
            if (File.Exists(settingInfo.CalculationFileName))
            {
                //計算元ファイル設定
                this.PreLoadingCsv(FunctionCode.CALCULATION);
            }

            // An empty list still passes through SetFileList to reset the panel and show the
            // missing-file warning; columns are then appended one per saved setting.
            if (AppLibrary.IsNullOrEmpty(this.csvRowList))
            {
                //読込ファイルなしの場合、設定の列だけ作成する
                this.SetFileList(this.csvRowList, false);
                foreach (ColumnSettingInfo columnSetting in settingInfo.ColumnSettingInfoList)
                {
                    // Columns.Count is the next free index, so columns are appended in saved order
                    // with the saved name as header text.
                    this.AddGridColumn(this.dataGridView.Columns.Count, columnSetting.ColumnName);
                }
            }
            foreach (ColumnSettingInfo columnSetting in settingInfo.ColumnSettingInfoList)
            {
                // A column is marked DDD when its own flag is set or when its index equals the
                // stored CalculationDddIindex.
                columnSetting.CalculationDddFlg |= (columnSetting.ColumnIndex == settingInfo.CalculationDddIindex);
                // Applied by each setting's ColumnIndex; settings whose index exceeds the grid are
                // skipped by SetColumnSetting.
                this.SetColumnSetting(columnSetting.ColumnIndex, columnSetting);
            }
            // Reloading is allowed even when no source rows were read, so a matching file can be
            // picked later.
            this.menuFileLoadCalculationSame.Enabled = true;
            this.btnDatafileCalculationSame.Enabled = true;
        }

        #endregion

        #region "列内容設定"

        /// <summary>
        /// チェックボックスの切り替え
        /// </summary>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignores header clicks (negative indexes), buttons other than left, and cells that
            // are not check boxes.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.Button != MouseButtons.Left
                || !(this.dataGridView[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell))
            {
                return;
            }
            // The cells are read-only, so the toggle is done here in code.
            bool isChecked = !(bool)this.dataGridView[e.ColumnIndex, e.RowIndex].Value;
            this.dataGridView[e.ColumnIndex, e.RowIndex].Value = isChecked;

            //DDDの列は１列だけ
            if (e.RowIndex == AppConstCalculation.SETTING_DDD_ROW && isChecked)
            {
                // Checking DDD clears it in every other column and restyles them, so only one
                // divisor column stays checked.
                for (int x = 0; x < this.dataGridView.Columns.Count; x++)
                {
                    if (x != e.ColumnIndex)
                    {
                        this.dataGridView[x, AppConstCalculation.SETTING_DDD_ROW].Value = false;
                        this.SetColumnStyle(x);
                    }
                }
            }
            this.SetColumnStyle(e.ColumnIndex);
            // EndEdit makes the grid commit the new value straight away.
            this.dataGridView.EndEdit();
        }

        #endregion

        #region "移動用スクロールバー対応"

        /// <summary>
        /// Copies the preview grid's horizontal offset into the setting grid so source and setting
        /// columns stay aligned.
        /// </summary>
        private void dgvCalculationData_Scroll(object sender, ScrollEventArgs e)
        {
            this.dataGridView.HorizontalScrollingOffset = this.settingPanel.dgvCalculationData.HorizontalScrollingOffset;
        }

        private void dgvCalculationData_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The preview may have more columns than the setting grid, so out-of-range widths are
            // skipped.
            if (e.Column.Index < this.dataGridView.Columns.Count)
            {
                this.dataGridView.Columns[e.Column.Index].Width = e.Column.Width;
            }
        }

        /// <summary>
        /// Reverse direction of the mirroring above.
        /// </summary>
        private void dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            this.settingPanel.dgvCalculationData.HorizontalScrollingOffset = this.dataGridView.HorizontalScrollingOffset;
        }

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Guards against the preview having fewer columns, e.g. a setting loaded without its
            // source file.
            if (e.Column.Index < this.settingPanel.dgvCalculationData.Columns.Count)
            {
                this.settingPanel.dgvCalculationData.Columns[e.Column.Index].Width = e.Column.Width;
            }
        }

        #endregion

        /// <summary>
        /// コンポーネントの破棄
        /// </summary>
        /// <param name="disposing">リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when set; base.Dispose then releases the form's
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Splits the form horizontally, with the preview panel above (at least 300 px) and the
        /// setting grid below (at least 100 px). The setting grid hides column headers, since the
        /// preview above shows them, and its wide row headers carry the setting labels.
        /// SetChildIndex 0 puts the container first in the z-order, so its Fill dock takes the
        /// space left by the form's other docked controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SplitContainer1 = new SplitContainer();
            this.pnlCalculation = new Panel();
            this.dataGridView = new DataGridView();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCalculation
            // 
            this.pnlCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCalculation.Name = "pnlCalculation";
            this.pnlCalculation.Size = new System.Drawing.Size(983, 440);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 210;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.TabIndex = 15;
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SplitContainer1.Panel1.Controls.Add(this.pnlCalculation);
            this.SplitContainer1.Panel1MinSize = 300;
            this.SplitContainer1.Panel2.Controls.Add(this.dataGridView);
            this.SplitContainer1.Panel2MinSize = 100;
            this.SplitContainer1.Size = new System.Drawing.Size(983, 632);
            this.SplitContainer1.SplitterDistance = 440;
            this.SplitContainer1.TabIndex = 16;
            // 
            // FrmSettingCalculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.SplitContainer1);
            this.Name = "FrmSettingCalculation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "計算書設定";
            this.Controls.SetChildIndex(this.SplitContainer1, 0);
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region "コントロール"
        /// <summary>
        /// Stays null in this form, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SplitContainer SplitContainer1;
        private Panel pnlCalculation;
        /// <summary>
        /// Setting grid: one column per source column, one row per setting.
        /// </summary>
        private DataGridView dataGridView;
        #endregion
    }
}
