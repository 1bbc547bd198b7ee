/*
 * Provides a modal WinForms dialog where the user picks a CSV, TSV, EF or XLSX source, previews up
 * to 100 of its rows, and edits per-column aggregation settings in a seven-row grid before opening
 * the aggregation window. Source rows reach the form in three ways: a loader dialog's completion
 * event, a saved XML setting file, or a list passed in by the caller. All of them go through
 * SetFileList, which rebuilds the preview panel and, when needed, the settings grid. Each settings
 * column keeps its ColumnSettingInfo serialized in a hidden row, and GetColumnSetting overlays the
 * visible cells on it. Settings can be saved, loaded, checked by CheckSetting and passed to
 * FrmAggregate.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using App.Class;
using App.Lib;
using App.Rsc.Properties;
using App.Help;

namespace App.Aggregate
{
    /// <summary>
    /// Derives from BaseForm, whose menu, button and status strip members the constructor shows and
    /// wires. One of the BeginForm or BeginFormUseDay overloads must be called to display the form,
    /// and each blocks in ShowDialog until the form closes.
    /// </summary>
    public class FrmSettingAggregate : BaseForm
    {
        #region "メンバ変数"

        /// <summary>
        /// Set only by DisabledFileOpen. When true, SetFileList hides the panel's file button, and
        /// neither SetFileList nor LoadSettingFile re-enables the same-file menu and button.
        /// </summary>
        private bool isContinue = false;
        /// <summary>
        /// Backing field of IsContinueFlg. When true, LoadSettingFile skips the prompt to reload
        /// the source file, and CheckSetting no longer fails on a missing source file.
        /// </summary>
        private bool isContinueFlg;
        /// <summary>
        /// Rows of the current source, including the header row when isFirstRowHeader is set. Row 0
        /// fixes the column count used throughout the form. SelectSameFile_Click compares this
        /// reference before and after a reload to tell whether the new rows were accepted.
        /// </summary>
        private List<CsvRow> csvRowList;
        private Point startPoint;
        /// <summary>
        /// Kept from the BeginForm arguments.
        /// </summary>
        private Assembly ownerAssembly;
        /// <summary>
        /// Parent passed to ShowDialog and used as the owner of the error message boxes raised from
        /// BeginForm.
        /// </summary>
        private Form ownerForm;
        /// <summary>
        /// Source path. It is set by the file wizard, by a loaded setting file, or to a fixed
        /// localized text in the analysisRowList overloads. It is checked with File.Exists in
        /// SetFileList, LoadSettingFile and CheckSetting.
        /// </summary>
        private string aggregateFilePath;
        /// <summary>
        /// Chooses the loader in PreLoadingCsv; a type that method does not handle loads nothing.
        /// </summary>
        private FileTypeCode aggregateFileType;
        /// <summary>
        /// When true, row 0 of csvRowList supplies the header texts and is skipped in the preview,
        /// and saved settings get AggregateFileStart 1.
        /// </summary>
        private bool isFirstRowHeader;
        /// <summary>
        /// Passed only to the XLSX loader.
        /// </summary>
        private string sheetName;
        /// <summary>
        /// Set by the BeginFormUseDay overloads. It adds two data type choices, shows the use-day
        /// settings row and the help element, selects the day setting file type, and turns on the
        /// use-day checks in CheckSetting.
        /// </summary>
        private bool isUseDay;

        #endregion

        #region "プロパティ"

        /// <summary>
        /// Read by LoadSettingFile and CheckSetting. It must be set before BeginForm, because
        /// BeginForm does not return until the form closes.
        /// </summary>
        public bool IsContinueFlg
        {
            get => isContinueFlg;
            set => isContinueFlg = value;
        }

        /// <summary>
        /// The private accessor pairs below only read or write their matching fields and add no
        /// checks.
        /// </summary>
        private List<CsvRow> GetCsvRowList()
        {
            return csvRowList;
        }

        private void SetCsvRowList(List<CsvRow> value)
        {
            csvRowList = value;
        }

        private Point GetStartPoint()
        {
            return startPoint;
        }

        private void SetStartPoint(Point value)
        {
            startPoint = value;
        }

        private Assembly GetOwnerAssembly()
        {
            return ownerAssembly;
        }

        private void SetOwnerAssembly(Assembly value)
        {
            ownerAssembly = value;
        }

        private Form GetOwnerForm()
        {
            return ownerForm;
        }

        private void SetOwnerForm(Form value)
        {
            ownerForm = value;
        }

        private string GetAggregateFilePath()
        {
            return aggregateFilePath;
        }

        private void SetAggregateFilePath(string value)
        {
            aggregateFilePath = value;
        }

        private FileTypeCode GetAggregateFileType()
        {
            return aggregateFileType;
        }

        private void SetAggregateFileType(FileTypeCode value)
        {
            aggregateFileType = value;
        }

        private bool GetIsFirstRowHeader()
        {
            return isFirstRowHeader;
        }

        private void SetIsFirstRowHeader(bool value)
        {
            isFirstRowHeader = value;
        }

        private string GetSheetName()
        {
            return sheetName;
        }

        private void SetSheetName(string value)
        {
            sheetName = value;
        }

        private bool GetIsUseDay()
        {
            return isUseDay;
        }

        private void SetIsUseDay(bool value)
        {
            isUseDay = value;
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSettingAggregate()
        {
            // 初期化
            InitializeComponent();
            SetStartPoint(Point.Empty);

            // メニュー
            this.menuStrip.Visible = true;
            this.menuBase.Visible = true;
            this.statusStrip.Visible = true;
            this.menuFile.Visible = true;
            this.menuFileSave.Visible = true;
            this.menuFileLoad.Visible = true;
            this.menuFileLineSetting.Visible = true;
            this.menuFileLoadAggregate.Visible = true;
            this.menuFileLoadAggregateSame.Visible = true;
            // The same-file menu and button stay disabled until SetFileList or LoadSettingFile has
            // built settings columns. A reload is accepted only when its width equals the existing
            // column count, so it needs columns to compare against.
            this.menuFileLoadAggregateSame.Enabled = false;
            this.menuFileLineAggregate.Visible = true;
            this.menuFileClose.Visible = true;
            // Menu items and toolbar buttons share the same handlers, so both paths behave
            // identically.
            this.menuFileSave.Click += new EventHandler(FileSave_Click);
            this.menuFileLoad.Click += new EventHandler(FileOpen_Click);
            this.menuFileLoadAggregate.Click += new EventHandler(SelectAggregateFile_Click);
            this.menuFileLoadAggregateSame.Click += new EventHandler(SelectSameFile_Click);
            this.menuFileClose.Click += new EventHandler(Close_Click);

            this.menuDo.Visible = true;
            this.menuStart.Visible = true;
            // F10 runs Start_Click, the same as the start button.
            this.menuStart.ShortcutKeys = Keys.F10;
            this.menuStart.Click += new EventHandler(Start_Click);

            // ボタン
            this.btnFileOpen.Visible = true;
            this.btnFileSave.Visible = true;
            this.lineDatafile.Visible = true;
            this.btnDatafile.Visible = true;
            this.btnDatafileAggregate.Visible = true;
            this.btnDatafileAggregateSame.Visible = true;
            this.btnDatafileAggregateSame.Enabled = false;
            this.btnStart.Visible = true;

            this.btnFileSave.Click += new EventHandler(FileSave_Click);
            this.btnFileOpen.Click += new EventHandler(FileOpen_Click);
            this.btnDatafileAggregate.Click += new EventHandler(SelectAggregateFile_Click);
            this.btnDatafileAggregateSame.Click += new EventHandler(SelectSameFile_Click);
            this.btnStart.Click += new EventHandler(Start_Click);

            this.isContinue = false;
            // When a combo value fails conversion, this handler writes the chosen group number
            // back into the cell.
            this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
        }

        #region "subプロシージャ"

        /// <summary>
        /// フォーム初期表示処理
        /// </summary>
        /// <param name="ownerForm">親フォーム</param>
        /// <param name="ownerAssembly">親アセンブリ</param>
        public void BeginForm(Form ownerForm, Assembly ownerAssembly, string settingFile = "")
        {
            // Every BeginForm overload starts from non-use-day or use-day mode and an empty row
            // list, and stores the owner for the modal display.
            this.SetOwnerForm(ownerForm);
            this.SetOwnerAssembly(ownerAssembly);
            this.SetIsUseDay(false);
            // LoadSettingFile clears this list in place, so a list must exist before that call.
            this.SetCsvRowList(new List<CsvRow>());

            try
            {
                // Builds an empty preview panel whose file button opens the source wizard, and
                // clears all settings columns.
                this.InitAggregatePanel(false);

                // The title is formatted from the text set in the designer.
                this.Text = string.Format(LocalizedText.bm(695545023), base.Text);
                // Only borderless instances get their icon and taskbar entry switched on here.
                if (base.FormBorderStyle == FormBorderStyle.None)
                {
                    base.ShowIcon = true;
                    base.ShowInTaskbar = true;
                }
                base.BringToFront();

                // With a setting file, the saved source can be reloaded and its rows shown.
                // Without one, the form opens empty until a source is chosen.
                if (settingFile != string.Empty)
                {
                    this.LoadSettingFile(settingFile);
                    // resetColumns is false, so columns built while loading the setting file
                    // survive. SetFileList still rebuilds them if their count differs from the row
                    // width. With no rows loaded, only the preview panel is replaced.
                    this.SetFileList(this.GetCsvRowList(), false, false);
                    // Attached after the grid is filled. The handler acts only on edits to a
                    // selected group-by cell.
                    this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                }
                // Blocks until the form closes, so every later step in the caller runs after the
                // user has finished.
                base.ShowDialog(this.GetOwnerForm());
            }
            #region "例外処理"
            catch (Exception ex)
            {
                // Any exception reaching this block is logged and shown over the owner form. It is
                // not rethrown, so the method returns normally.
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695545853), ex.Message);
                MessageBox.Show(this.GetOwnerForm(), ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        /// <summary>
        /// Shows rows supplied by the caller instead of loading a source file. A setting file, when
        /// given, still supplies the column settings first.
        /// </summary>
        public void BeginForm(Form ownerForm, Assembly ownerAssembly, string settingFile, List<CsvRow> analysisRowList)
        {
            this.SetOwnerForm(ownerForm);
            this.SetOwnerAssembly(ownerAssembly);
            this.SetIsUseDay(false);
            this.SetCsvRowList(new List<CsvRow>());

            try
            {
                this.InitAggregatePanel(false);

                this.Text = string.Format(LocalizedText.bm(695545023), base.Text);
                if (base.FormBorderStyle == FormBorderStyle.None)
                {
                    base.ShowIcon = true;
                    base.ShowInTaskbar = true;
                }
                base.BringToFront();

                if (settingFile != string.Empty)
                {
                    this.LoadSettingFile(settingFile);
                }
                // The path becomes a fixed localized text rather than a file. The passed rows
                // always replace the list, even when the setting file has just reloaded its own
                // source.
                this.SetAggregateFilePath(LocalizedText.bm(695542942));
                // With resetColumns false, columns from the setting file are kept when their count
                // matches the row width. Otherwise SetFileList rebuilds them and shows the
                // attention label. Example: with no setting file the grid has 0 columns, so a
                // 5-column list forces a rebuild.
                this.SetFileList(analysisRowList, false, false);
                this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                base.ShowDialog(this.GetOwnerForm());
            }
            #region "例外処理"
            catch (Exception ex)
            {
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695545853), ex.Message);
                MessageBox.Show(this.GetOwnerForm(), ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        /// <summary>
        /// Same flow as the first BeginForm, but in use-day mode. The mode must be set before
        /// InitAggregatePanel, so the panel shows its help element, and before any AddGridColumn
        /// call, so the extra data types are added.
        /// </summary>
        public void BeginFormUseDay(Form ownerForm, Assembly ownerAssembly, string settingFile = "")
        {
            this.SetOwnerForm(ownerForm);
            this.SetOwnerAssembly(ownerAssembly);
            this.SetIsUseDay(true);
            this.SetCsvRowList(new List<CsvRow>());

            try
            {
                this.InitAggregatePanel(false);

                // A localized suffix is appended before the title is formatted.
                this.Text += LocalizedText.bm(695542919);
                this.Text = string.Format(LocalizedText.bm(695545023), base.Text);

                // In this mode the start menu item and the start button get a different label.
                menuStart.Text = LocalizedText.bm(695543016);
                btnStart.Text = LocalizedText.bm(695543016);

                if (base.FormBorderStyle == FormBorderStyle.None)
                {
                    base.ShowIcon = true;
                    base.ShowInTaskbar = true;
                }
                base.BringToFront();

                if (settingFile != string.Empty)
                {
                    this.LoadSettingFile(settingFile);
                    this.SetFileList(this.GetCsvRowList(), false, false);
                    this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                }
                base.ShowDialog(this.GetOwnerForm());
            }
            #region "例外処理"
            catch (Exception ex)
            {
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695543001), ex.Message);
                MessageBox.Show(this.GetOwnerForm(), ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        /// <summary>
        /// Use-day counterpart of the analysisRowList overload. The setting file, path and rows are
        /// handled the same way.
        /// </summary>
        public void BeginFormUseDay(Form ownerForm, Assembly ownerAssembly, string settingFile, List<CsvRow> analysisRowList)
        {
            this.SetOwnerForm(ownerForm);
            this.SetOwnerAssembly(ownerAssembly);
            this.SetIsUseDay(true);
            this.SetCsvRowList(new List<CsvRow>());

            try
            {
                this.InitAggregatePanel(false);

                this.Text += LocalizedText.bm(695542919);
                this.Text = string.Format(LocalizedText.bm(695545023), base.Text);

                menuStart.Text = LocalizedText.bm(695543016);
                btnStart.Text = LocalizedText.bm(695543016);

                if (base.FormBorderStyle == FormBorderStyle.None)
                {
                    base.ShowIcon = true;
                    base.ShowInTaskbar = true;
                }
                base.BringToFront();

                if (settingFile != string.Empty)
                {
                    this.LoadSettingFile(settingFile);
                }
                this.SetAggregateFilePath(LocalizedText.bm(695542942));
                this.SetFileList(analysisRowList, false, false);
                this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                base.ShowDialog(this.GetOwnerForm());
            }
            #region "例外処理"
            catch (Exception ex)
            {
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695543001), ex.Message);
                MessageBox.Show(this.GetOwnerForm(), ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        /// <summary>
        /// Locks every way of choosing a source or setting file and stores the argument in
        /// isContinue. Because BeginForm blocks, this must be called before it to take effect while
        /// the form is shown.
        /// </summary>
        public void DisabledFileOpen(bool isContinue)
        {
            this.btnFileOpen.Enabled = false;
            this.menuFileLoad.Enabled = false;
            this.btnDatafile.Enabled = false;
            this.menuFileLoadAggregate.Enabled = false;
            this.menuFileLoadAggregateSame.Enabled = false;
            this.btnDatafileAggregate.Enabled = false;
            this.btnDatafileAggregateSame.Enabled = false;
            this.isContinue = isContinue;
        }

        /// <summary>
        /// Closing ends the ShowDialog started by BeginForm.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            // 終了
            base.Close();
        }
        /// <summary>
        /// Runs the file wizard for a new source, passing UNKNOWN and true as the initial type and
        /// header arguments, then stores its choices and loads the file. The loader's completion
        /// event then rebuilds the settings grid from scratch through CompleteLoadingAggregateFile.
        /// </summary>
        private void SelectAggregateFile_Click(object sender, EventArgs e)
        {
            // ファイル設定(集計元)
            FunctionCode functionCode = FunctionCode.AGGREGATE;
            FileDialogType dialogType = FileDialogType.IMPORT_AGGREGATE;

            var wizard = new DialogFileWizard();
            wizard.BeginDialog(this, functionCode, dialogType, FileTypeCode.UNKNOWN, true);

            if (wizard.DialogResult == DialogResult.OK)
            {
                this.SetAggregateFileType(wizard.SettingFileType);
                this.SetAggregateFilePath(wizard.OpenFilePath);
                this.SetIsFirstRowHeader(wizard.IsFirstRowHeader);
                this.SetSheetName(wizard.SheetName);

                //CSV一覧行作成
                this.PreLoadingCsv(FunctionCode.AGGREGATE);
            }
            // The wizard is disposed whether or not the user confirmed.
            wizard.Dispose();
        }

        /// <summary>
        /// Loads a second file that must have the same column count, so the current settings are
        /// kept. If the reload is rejected, the previous file details are restored.
        /// </summary>
        private void SelectSameFile_Click(object sender, EventArgs e)
        {
            // ファイル設定(集計元指定一致避け先)
            FunctionCode functionCode = FunctionCode.AGGREGATE_RELOAD;
            FileDialogType dialogType = FileDialogType.IMPORT_AGGREGATE;

            var wizard = new DialogFileWizard();
            // The wizard starts from the current file type and header choice.
            wizard.BeginDialog(this, functionCode, dialogType, this.GetAggregateFileType(), this.GetIsFirstRowHeader());

            if (wizard.DialogResult == DialogResult.OK)
            {
                // These values are remembered so they can be put back if the reload is rejected.
                List<CsvRow> rows = this.GetCsvRowList();
                FileTypeCode fileType = this.GetAggregateFileType();
                string filePath = this.GetAggregateFilePath();
                bool isHeader = this.GetIsFirstRowHeader();
                string sheet = this.GetSheetName();
                // The new details must be in place before PreLoadingCsv, which reads the type,
                // path and sheet from these fields.
                this.SetAggregateFileType(wizard.SettingFileType);
                this.SetAggregateFilePath(wizard.OpenFilePath);
                this.SetIsFirstRowHeader(wizard.IsFirstRowHeader);
                this.SetSheetName(wizard.SheetName);

                //CSV一覧行作成
                this.PreLoadingCsv(FunctionCode.AGGREGATE_RELOAD);

                //読み込まなかった場合（列数不一致など）は元のファイルのまま
                if (this.GetCsvRowList() == rows)
                {
                    // Reference equality works because only SetFileList replaces the list, and
                    // CompleteLoadingSameFile calls it only for a non-empty result whose width
                    // matches the grid. An unhandled file type, a failure or a mismatch leaves the
                    // same object in place. Example: a 5-column grid and a 6-column file produce a
                    // message, and the old path is restored.
                    this.SetAggregateFileType(fileType);
                    this.SetAggregateFilePath(filePath);
                    this.SetIsFirstRowHeader(isHeader);
                    this.SetSheetName(sheet);
                }
            }
            wizard.Dispose();
        }
        /// <summary>
        /// CSV一覧作成完了イベント（集計元ファイル）
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>       
        private void CompleteLoadingAggregateFile(object sender, EventArgs e)
        {
            // Called by the loader dialog when a new source file finishes loading. Event arguments
            // of any other type are ignored.
            try
            {
                if (e != null && (e as CompleteExecuteLoadingEventArgs) != null)
                {
                    var evArgs = (e as CompleteExecuteLoadingEventArgs);
                    if (evArgs.Result == ResultCode.Success)
                    {
                        // checkFileExists and resetColumns are both true, so the settings grid is
                        // rebuilt from the new rows and earlier column settings are replaced.
                        this.SetFileList(evArgs.CsvRowList, true, true);
                        this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                    }
                    else if (evArgs.Result == ResultCode.Failure && evArgs.Message.Length > 0)
                    {
                        // A failure that carries no message is not shown to the user.
                        MessageBox.Show(this, evArgs.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            #region "例外処理"
            catch (Exception ex)
            {
                // Exceptions raised while rebuilding are logged under this form's name and shown
                // to the user.
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695542978), ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }

        /// <summary>
        /// CSV一覧作成完了イベント（集計元指定一致避け先ファイル）
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>       
        private void CompleteLoadingSameFile(object sender, EventArgs e)
        {
            // Accepts reloaded rows only when they are non-empty and as wide as the settings grid,
            // so the existing column settings still line up with the data.
            try
            {
                if (e != null && (e as CompleteExecuteLoadingEventArgs) != null)
                {
                    var evArgs = (e as CompleteExecuteLoadingEventArgs);
                    if (evArgs.Result == ResultCode.Success)
                    {
                        if (CollectionHelper.IsNotNullAndEmpty(evArgs.CsvRowList))
                        {
                            // CSV列数一致
                            if (this.dataGridView.Columns.Count == evArgs.CsvRowList[0].ColVal.Length)
                            {
                                // The handler is detached around SetFileList and attached once
                                // again, so the number of subscriptions stays as it was.
                                this.dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                                // resetColumns false keeps the user's settings. checkFileExists
                                // true flags a path that no longer exists.
                                this.SetFileList(evArgs.CsvRowList, true, false);
                                this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                            }
                            // CSV列数不一致
                            else
                            {
                                // A width mismatch leaves csvRowList untouched, which
                                // SelectSameFile_Click detects in order to restore the old file
                                // details.
                                MessageBox.Show(this, LocalizedText.bm(695542817), LocalizedText.bm(695542908), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // CSV未選択
                        else
                        {
                            // An empty result is reported the same way and also leaves the list
                            // untouched.
                            MessageBox.Show(this, LocalizedText.bm(695542895), LocalizedText.bm(695542908), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (evArgs.Result == ResultCode.Failure && evArgs.Message.Length > 0)
                    {
                        MessageBox.Show(this, evArgs.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            #region "例外処理"
            catch (Exception ex)
            {
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695542862), ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        /// <summary>
        /// ファイル一覧設定
        /// </summary>
        /// <param name="csvRowList">CSV行一覧</param>
        /// <param name="checkFileExists">集計元ファイルの存在を確認するか</param>
        /// <param name="resetColumns">列設定を作り直すか</param>
        private void SetFileList(List<CsvRow> csvRowList, bool checkFileExists, bool resetColumns)
        {
            // Set when the source has more than 100 data rows, so an overlay marks the preview as
            // cut short.
            bool isLimited = false;

            // The rows are stored first, and every step below reads them back through
            // GetCsvRowList.
            this.SetCsvRowList(csvRowList);
            // Each call replaces the preview panel with a new one. Its file button always opens
            // the same-file reload, even after the first load.
            var settingPanel = new UtlAggregateSetting();
            settingPanel.BeginPanel(this);
            settingPanel.Width = this.pnlAggregate.Width;
            settingPanel.Height = this.pnlAggregate.Height;
            settingPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            settingPanel.lblFileInformation.Text = Path.GetFileName(this.GetAggregateFilePath());
            settingPanel.btnFileSelect.Click += new EventHandler(this.SelectSameFile_Click);
            settingPanel.dgvAggregateData.AllowUserToAddRows = false;
            // Preview columns are rebuilt to match the new rows.
            settingPanel.dgvAggregateData.Columns.Clear();

            if (this.GetIsUseDay())
            {
                settingPanel.HelpEfRequire.Visible = true;
            }

            // In continue mode the reload button is hidden and disabled.
            if (this.isContinue == true)
            {
                settingPanel.btnFileSelect.Visible = false;
                settingPanel.btnFileSelect.Enabled = false;
            }

            // With no rows, only the empty preview panel and the file-exists check apply, and the
            // settings grid is left as it is.
            if (CollectionHelper.IsNotNullAndEmpty(this.GetCsvRowList()))
            {
                //列追加
                int x;
                int index;
                int top;

                index = 0;
                // Preview row limit. index skips the header row when there is one.
                top = 100;
                if (this.GetIsFirstRowHeader())
                {
                    index++;
                }

                // Example: 250 rows with a header row put rows 1 to 100 in the preview. The 249
                // data rows exceed 100, so isLimited becomes true further down.
                List<CsvRow> previewRows = this.GetCsvRowList().Skip(index).Take(top).ToList();   //DataGridView上では、100行に制限する
                // Row 0 decides the column count; later rows are not measured here.
                for (x = 0; x <= this.GetCsvRowList()[0].ColVal.Length - 1; x++)
                {
                    var column = new DataGridViewTextBoxColumn();

                    if (this.GetIsFirstRowHeader())
                    {
                        column.HeaderText = this.GetCsvRowList()[0].ColVal[x];
                    }
                    else
                    {
                        // Without a header row, names come from OpenXmlLibrary.GetColumnName for
                        // index x, the same names AddGridColumn uses.
                        column.HeaderText = OpenXmlLibrary.GetColumnName(x);
                    }

                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    column.DataPropertyName = LocalizedText.bm(695545836);
                    // Tag keeps the source column index. Cells are read-only and the columns
                    // cannot be sorted, so preview order always equals file order.
                    column.Tag = x;
                    column.ReadOnly = true;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    settingPanel.dgvAggregateData.Columns.Add(column);
                }

                //バインディング
                settingPanel.dgvAggregateData.DataSource = previewRows;
                settingPanel.dgvAggregateData.Scroll += new ScrollEventHandler(dgvAggregateData_Scroll);
                settingPanel.dgvAggregateData.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgvAggregateData_ColumnWidthChanged);

                if (this.GetCsvRowList().Skip(index).Count() > top)
                {
                    //100行に制限した場合
                    isLimited = true;
                }

                // A width mismatch between the settings grid and the source forces a rebuild even
                // when the caller asked to keep settings, and the attention label's tooltip
                // explains why. Example: settings for 4 columns and a 6-column source rebuild all
                // 6 settings columns with freshly inferred values.
                if (!resetColumns && this.dataGridView.Columns.Count != this.GetCsvRowList()[0].ColVal.Length)
                {
                    //列幅が合わない場合
                    resetColumns = true;
                    settingPanel.labelAttention.Visible = true;
                    settingPanel.toolTipSettingError.SetToolTip(settingPanel.labelAttention, LocalizedText.bm(695543203));
                }
                if (resetColumns)
                {
                    // The rebuild reuses index as the column counter. AddGridColumn creates the
                    // seven setting rows when the first column is added.
                    this.dataGridView.Columns.Clear();
                    for (index = 0; index <= this.GetCsvRowList()[0].ColVal.Length - 1; index++)
                    {
                        if (this.GetIsFirstRowHeader())
                        {
                            this.AddGridColumn(index, this.GetCsvRowList()[0].ColVal[index]);
                        }
                        else
                        {
                            this.AddGridColumn(index, OpenXmlLibrary.GetColumnName(index));
                        }
                    }
                    // Column headers are hidden on the settings grid; the names appear in its
                    // column-name row and in the preview above.
                    this.dataGridView.AllowUserToAddRows = false;
                    this.dataGridView.ColumnHeadersVisible = false;

                    // A rebuilt grid can be reloaded with a same-width file, unless continue mode
                    // has locked file selection.
                    if (!this.isContinue)
                    {
                        this.menuFileLoadAggregateSame.Enabled = true;
                        this.btnDatafileAggregateSame.Enabled = true;
                    }
                }
            }
            //集計元ファイル作成時
            if (checkFileExists && !File.Exists(this.GetAggregateFilePath()))
            {
                // A missing source path is flagged by the attention label, whose tooltip shows the
                // path. This check runs only for newly loaded or reloaded sources.
                settingPanel.labelAttention.Visible = true;
                settingPanel.toolTipFilename.SetToolTip(settingPanel.labelAttention, this.GetAggregateFilePath());
            }

            // Disposing the old panel also removes it from pnlAggregate, so the panel always holds
            // one preview at a time.
            if (this.pnlAggregate.Controls.Count > 0)
            {
                this.pnlAggregate.Controls[0].Dispose();
            }
            this.pnlAggregate.Controls.Add(settingPanel);

            // 使用設定凡例表示
            this.HighlightPreviewColumns();

            // The overlay is applied after the panel is added. Clicking a settings cell or
            // scrolling the settings grid removes it.
            if (isLimited)
            {
                settingPanel.trnspcyPreview.LockControl(settingPanel.dgvAggregateData, LocalizedText.bm(695543260));
            }
        }

        #region "列内容設定強調表示対応"

        /// <summary>
        /// Handles clicks on the settings grid. It highlights the clicked row header and toggles
        /// check box cells by hand, since they are read-only and the grid never toggles them
        /// itself. It also mirrors the clicked column onto the preview. Header clicks, which have
        /// negative indexes, are ignored.
        /// </summary>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
            {
                //行ヘッダの背景色を初期化
                var dataGridViewRow = this.dataGridView.Rows;
                foreach (DataGridViewRow element in dataGridViewRow)
                {
                    element.HeaderCell.Style.BackColor = AppColor.DefaultBg;
                }
                // Only the clicked row header keeps the selection colour.
                this.dataGridView.Rows[e.RowIndex].HeaderCell.Style.BackColor = AppColor.SelectRow;

                if (e.Button == MouseButtons.Left)
                {
                    // Only check box cells toggle, and their colour follows the new value.
                    if (this.dataGridView[e.ColumnIndex, e.RowIndex].GetType() == typeof(DataGridViewCheckBoxCell))
                    {
                        if ((bool)(this.dataGridView[e.ColumnIndex, e.RowIndex].Value))
                        {
                            this.dataGridView[e.ColumnIndex, e.RowIndex].Value = false;
                            this.dataGridView[e.ColumnIndex, e.RowIndex].Style.BackColor = AppColor.DefaultCol;
                        }
                        else
                        {
                            this.dataGridView[e.ColumnIndex, e.RowIndex].Value = true;
                            this.dataGridView[e.ColumnIndex, e.RowIndex].Style.BackColor = AppColor.SelectCol;
                        }

                        // チェックボックスがセルで発火されるように
                        if (e.RowIndex == AppConstAggregate.SETTING_DATA_TYPE_EDIT_ROW & this.dataGridView[e.ColumnIndex, e.RowIndex].GetType() == typeof(DataGridViewCheckBoxCell))
                        {
                            // In the data-type-edit row, the new check state locks or unlocks the
                            // data type combo in the same column. Checked makes it editable with a
                            // drop-down; unchecked makes it read-only, greyed and drawn without
                            // one.
                            if ((bool)(this.dataGridView[e.ColumnIndex, e.RowIndex].Value))
                            {
                                //使用時分列使用チェックがONの場合、列型を編集可能
                                this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].ReadOnly = false;
                                this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Style.BackColor = AppColor.DefaultCol;
                                ((DataGridViewComboBoxCell)this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                            }
                            else
                            {
                                //使用時分列使用チェックがOFFの場合、列型を編集不可
                                this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].ReadOnly = true;
                                this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Style.BackColor = AppColor.Disabled;
                                ((DataGridViewComboBoxCell)this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            }
                        }

                        // コンボボックス選択時に、即時データグリッドビューに反映させる
                        this.dataGridView.EndEdit();
                    }
                    // Preview headers are recoloured after any left click, since a toggled check
                    // can change which columns count as used.
                    this.HighlightPreviewColumns();

                    // The preview grid is found by name anywhere inside pnlAggregate, and the
                    // first match is used.
                    List<System.Windows.Forms.Control> lstFindControl = new List<System.Windows.Forms.Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695544256), true));
                    if (lstFindControl != null && ((DataGridView)lstFindControl[0]).Columns.Count > 0)
                    {
                        //列ヘッダの背景色をプレビューに設定する
                        ((DataGridView)lstFindControl[0]).Columns[e.ColumnIndex].HeaderCell.Style.BackColor = AppColor.SelectRow;

                        //列のデフォルトスタイルの背景色に色をつける
                        for (int x = 0; x <= ((DataGridView)lstFindControl[0]).Columns.Count - 1; x++)
                        {
                            // The clicked column gets the selection colour and every other column
                            // the default, so only one preview column stands out.
                            if (e.ColumnIndex == x)
                            {
                                // 選択された列の背景色を変更
                                ((DataGridView)lstFindControl[0]).Columns[x].DefaultCellStyle.BackColor = AppColor.SelectCol;
                            }
                            else
                            {
                                // 選択されていない列の背景色を変更
                                ((DataGridView)lstFindControl[0]).Columns[x].DefaultCellStyle.BackColor = AppColor.DefaultCol;
                            }
                        }
                    }

                    // Every control found under that name that is a UctlTransparency is unlocked,
                    // which clears the overlay marking a shortened preview.
                    List<Control> l = new List<Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695543085), true));
                    if (l != null)
                    {
                        l.ForEach(ctl => { if (ctl.GetType() == typeof(UctlTransparency)) { (ctl as UctlTransparency).UnlockControl(); } });
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// セル内容変更イベント
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to edits of a selected group-by cell, so values that code writes into
            // other columns never start SetGroupBy.
            if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
            {
                if (e.RowIndex == AppConstAggregate.SETTING_GROUPBY_ROW)
                {
                    // グループ化
                    if (this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Value != null)
                    {
                        //フォーカスが当たっているセルの場合のみ処理する
                        if (this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Selected == true)
                        {
                            // Detached while SetGroupBy renumbers the group-by cells of other
                            // columns, so those writes do not call back into this handler.
                            this.dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                            this.SetGroupBy(e.ColumnIndex, (int)this.dataGridView[e.ColumnIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Value);
                            this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 値変換エラー時、選択したグループ化の値をセルに設定する
        /// （Monoのコンボボックスセルは表示文字列をInt32に変換しようとして失敗するため）
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Acts only while a combo box editor is open and holds a ConboBoxItem<int>; other data
            // errors are left alone.
            ComboBox comboBox = this.dataGridView.EditingControl as ComboBox;
            if (comboBox != null && comboBox.SelectedItem is ConboBoxItem<int>)
            {
                // Writing the item's int Value gives the cell the number that SetGroupBy and
                // GetColumnSetting cast to int. CancelEdit then drops the editor text that failed
                // to convert.
                this.dataGridView.CurrentCell.Value = ((ConboBoxItem<int>)comboBox.SelectedItem).Value;
                this.dataGridView.CancelEdit();
            }
        }

        /// <summary>
        /// 保存時、ファイル保存処理
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void FileSave_Click(object sender, EventArgs e)
        {
            // Collects the current settings and asks for a target path, using the file type that
            // matches the mode. The settings are then written as XML, overwriting any existing
            // file at that path.
            FileTypeCode fileType;

            AggregateSettingInfo settingInfo = this.GetAggregateSettingInfo();
            fileType = FileTypeCode.AGGREGATE_CFG;
            if (this.GetIsUseDay())
            {
                fileType = FileTypeCode.AGGREGATE_DAY_CFG;
            }

            var dialogResult = AppLibrary.SaveFileDialog(this, FileDialogType.SAVE_AGGREGATE, fileType, string.Empty);
            if (dialogResult.ResultCode == ResultCode.Success)
            {
                var filePath = dialogResult.Value;

                using (var writer = new StreamWriter(filePath, false))
                {
                    var serializer = new XmlSerializer(typeof(AggregateSettingInfo));
                    serializer.Serialize(writer, settingInfo);
                }
            }
        }

        /// <summary>
        /// 集計設定情報の取得
        /// </summary>
        private AggregateSettingInfo GetAggregateSettingInfo()
        {
            // Builds the object that FileSave_Click saves and Start_Click passes to FrmAggregate.
            // It uses the file fields plus every settings column that has serialized XML.
            var settingInfo = new AggregateSettingInfo();
            int targetCount = 0;

            settingInfo.AggregateFileName = this.GetAggregateFilePath();
            settingInfo.AggregateFileType = this.GetAggregateFileType();
            settingInfo.AggregateFile_SheetName = this.GetSheetName();
            settingInfo.AggregateFile_IsHeaderRow = this.GetIsFirstRowHeader();
            if (settingInfo.AggregateFile_IsHeaderRow)
            {
                // AggregateFileStart is the first data row, so 1 skips the header row.
                settingInfo.AggregateFileStart = 1;
            }
            else
            {
                settingInfo.AggregateFileStart = 0;
            }
            // The type starts as single aggregation; later columns can switch it.
            settingInfo.AggregateTypeCd = FunctionCode.AGGREGATE_SINGL;

            for (int x = 0; x <= this.dataGridView.Columns.Count - 1; x++)
            {
                // Columns without a serialized setting are left out of the list.
                if (this.dataGridView[x, AppConstAggregate.SETTING_HIDDEN_XML_ROW].Value != null)
                {
                    ColumnSettingInfo columnSetting = this.GetColumnSetting(x);
                    settingInfo.ColumnSettingInfoList.Add(columnSetting);
                }

                //対象データ列チェック
                if (this.dataGridView[x, AppConstAggregate.SETTING_AGGREGATE_ROW].Value != null && (bool)this.dataGridView[x, AppConstAggregate.SETTING_AGGREGATE_ROW].Value)
                {
                    // Example: a second checked target column turns SINGL into MULTI, but only
                    // while the type is still SINGL.
                    targetCount++;
                    if (targetCount > 1 && settingInfo.AggregateTypeCd == FunctionCode.AGGREGATE_SINGL)
                    {
                        settingInfo.AggregateTypeCd = FunctionCode.AGGREGATE_MULTI;
                    }
                }

                // 使用時分分散対応
                if (this.dataGridView[x, AppConstAggregate.SETTING_GROUPBY_ROW].Value != null && (int)this.dataGridView[x, AppConstAggregate.SETTING_GROUPBY_ROW].Value == 99)
                {
                    // A column with group-by value 99 sets the type to DATE when its data type
                    // text matches the date choice, and to STRING otherwise, whatever the target
                    // count. Example: if the 99 column comes first, later targets cannot switch to
                    // MULTI. If targets come first, MULTI is overwritten.
                    if (this.dataGridView[x, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value.ToString() == LocalizedText.bm(695544689))
                    {
                        settingInfo.AggregateTypeCd = FunctionCode.AGGREGATE_DATE;
                        continue;
                    }
                    else
                    {
                        settingInfo.AggregateTypeCd = FunctionCode.AGGREGATE_STRING;
                        continue;
                    }
                }

            }

            return settingInfo;
        }

        /// <summary>
        /// 集計設定ファイル選択
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void FileOpen_Click(object sender, EventArgs e)
        {
            // Each mode uses its own setting file type, so each lists its own files. A confirmed
            // path goes to LoadSettingFile.
            FileTypeCode fileType = FileTypeCode.AGGREGATE_CFG;

            if (this.GetIsUseDay())
            {
                fileType = FileTypeCode.AGGREGATE_DAY_CFG;
            }

            var dialogResult = AppLibrary.OpenFileDialog(this, FileDialogType.LOAD_AGGREGATE, fileType);
            if (dialogResult.ResultCode == ResultCode.Success)
            {
                string settingFilePath = dialogResult.Value;
                this.LoadSettingFile(settingFilePath);
            }
        }

        /// <summary>
        /// 列設定追加処理
        /// </summary>
        /// <param name="colIndex">列番号</param>
        /// <param name="headerText">列名</param>
        private void AddGridColumn(int colIndex, string headerText)
        {
            // Appends one settings column, creating the seven setting rows when it is the first
            // column. It fills the column with text, combo and check box cells, infers a data type
            // from the loaded rows, and stores the result through SetColumnSetting.
            int newIndex;
            ColumnSettingInfo columnSetting;
            string columnHeader;
            DataTypeCode dataType;
            bool isAllEmpty;
            string columnName = string.Empty;

            columnHeader = string.Empty;
            newIndex = 0;
            isAllEmpty = true;
            columnSetting = new ColumnSettingInfo();
            // The grid column name comes from the index. The header text may be empty when
            // settings are loaded without a source.
            columnName = OpenXmlLibrary.GetColumnName(colIndex);
            columnHeader = headerText;
            this.dataGridView.Columns.Add(columnName, columnHeader);

            // After Columns.Clear, the first added column is the only one, and that is when the
            // setting rows are added. Later columns reuse those rows.
            if (this.dataGridView.Columns.Count == 1)
            {
                //設定行の作成
                for (int row = 0; row < 7; row++)
                {
                    // Seven rows, one for each SETTING_*_ROW constant used below.
                    this.dataGridView.Rows.Add();
                }
                this.dataGridView.Rows[AppConstAggregate.SETTING_COLUMN_NAME_ROW].HeaderCell.Value = LocalizedText.bm(695543056);
                this.dataGridView.Rows[AppConstAggregate.SETTING_GROUPBY_ROW].HeaderCell.Value = LocalizedText.bm(695543043);
                this.dataGridView.Rows[AppConstAggregate.SETTING_AGGREGATE_ROW].HeaderCell.Value = LocalizedText.bm(695543138);
                this.dataGridView.Rows[AppConstAggregate.SETTING_USEDAY_ROW].HeaderCell.Value = LocalizedText.bm(695543117);
                this.dataGridView.Rows[AppConstAggregate.SETTING_USEDAY_ROW].HeaderCell.ToolTipText = LocalizedText.bm(695543468);
                this.dataGridView.Rows[AppConstAggregate.SETTING_DATA_TYPE_EDIT_ROW].HeaderCell.Value = LocalizedText.bm(695543503);
                this.dataGridView.Rows[AppConstAggregate.SETTING_DATA_TYPE_ROW].HeaderCell.Value = LocalizedText.bm(695543334);
                // The hidden row holds the serialized ColumnSettingInfo and is never shown.
                this.dataGridView.Rows[AppConstAggregate.SETTING_HIDDEN_XML_ROW].Visible = false;
                if (!this.GetIsUseDay())
                {
                    // Outside use-day mode the use-day row is hidden, but its cells still exist
                    // and are read and written.
                    this.dataGridView.Rows[AppConstAggregate.SETTING_USEDAY_ROW].Visible = false;
                }
                // Wide row headers leave room for the labels and for the information icon that
                // CellPainting draws in the use-day row header.
                this.dataGridView.RowHeadersWidth = 210;
            }

            // The new column is always the last one.
            newIndex = this.dataGridView.Columns.Count - 1;

            //列名
            this.dataGridView[newIndex, AppConstAggregate.SETTING_COLUMN_NAME_ROW] = new DataGridViewTextBoxCell();
            this.dataGridView[newIndex, AppConstAggregate.SETTING_COLUMN_NAME_ROW].Value = columnHeader;
            this.dataGridView[newIndex, AppConstAggregate.SETTING_COLUMN_NAME_ROW].ReadOnly = false;

            //グループ化
            var groupByCell = new DataGridViewComboBoxCell();
            // Items are added after the cell is placed in the grid. Values are 0 with empty text,
            // 1 to 10 for groups, and 99 for the last choice, which GetColumnSetting marks as
            // horizontal.
            this.dataGridView[newIndex, AppConstAggregate.SETTING_GROUPBY_ROW] = groupByCell;
            groupByCell.Items.Add(new ConboBoxItem<int>(string.Empty, 0));
            for (int groupNo = 1; groupNo <= 10; groupNo++)
            {
                groupByCell.Items.Add(new ConboBoxItem<int>(LocalizedText.bm(695543317) + groupNo.ToString(), groupNo));
            }
            groupByCell.Items.Add(new ConboBoxItem<int>(LocalizedText.bm(695543298), 99));
            groupByCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            // ValueMember and DisplayMember name ConboBoxItem properties, so the cell's Value
            // holds the int.
            groupByCell.ValueMember = LocalizedText.bm(695543423);
            groupByCell.DisplayMember = LocalizedText.bm(695543403);
            this.dataGridView[newIndex, AppConstAggregate.SETTING_GROUPBY_ROW].ReadOnly = false;

            //チェックボックス行
            for (int row = AppConstAggregate.SETTING_AGGREGATE_ROW; row <= AppConstAggregate.SETTING_DATA_TYPE_EDIT_ROW; row++)
            {
                // Every row index from SETTING_AGGREGATE_ROW to SETTING_DATA_TYPE_EDIT_ROW
                // inclusive becomes a check box cell that starts unchecked.
                var checkCell = new DataGridViewCheckBoxCell();
                this.dataGridView[newIndex, row] = checkCell;
                checkCell.Value = false;
                checkCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                checkCell.FlatStyle = FlatStyle.Flat;
                checkCell.Style.ForeColor = AppColor.ButtonText;
                checkCell.Style.BackColor = AppColor.DefaultCol;
                // クリックでの切替はCellMouseClickで行う（Monoではセル自身の切替がEndEditで戻されるため）
                checkCell.ReadOnly = true;
            }

            //列型
            var dataTypeCell = new DataGridViewComboBoxCell();
            // The data type combo starts read-only, greyed and without a drop-down. Checking the
            // data-type-edit row in CellMouseClick unlocks it.
            this.dataGridView[newIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW] = dataTypeCell;
            dataTypeCell.Items.Add(LocalizedText.bm(695543392));
            dataTypeCell.Items.Add(LocalizedText.bm(695543379));
            dataTypeCell.Items.Add(LocalizedText.bm(695544689));
            // Two extra choices exist only in use-day mode; GetColumnSetting maps them to DrugType
            // and Count.
            if (this.GetIsUseDay())
            {
                dataTypeCell.Items.Add(LocalizedText.bm(695543368));
                dataTypeCell.Items.Add(LocalizedText.bm(695543733));
            }
            dataTypeCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dataTypeCell.Style.BackColor = AppColor.Disabled;
            this.dataGridView[newIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].ReadOnly = true;

            // Defaults before type inference: string type, and not a target column.
            columnSetting.ColumnRefIndex = newIndex;
            columnSetting.ColumnHeaderName = columnHeader;
            columnSetting.ColumnName = columnHeader;
            columnSetting.ColumnIndex = newIndex;
            columnSetting.ColumnTypeCd = ColumnTypeCode.Aggregate;
            columnSetting.DataTypeCd = DataTypeCode.String;
            columnSetting.DataTypeName = LocalizedText.bm(695543392);
            columnSetting.AggregateColumnFlg = false;

            //先頭50行から列型を判定する
            dataType = DataTypeCode.Date | DataTypeCode.Numeric | DataTypeCode.String;
            // Inference starts with all three flags set and narrows them through
            // AppLibrary.GetColumnTypeCode over non-empty values, stopping early once only String
            // remains. Row 0 is skipped whether or not it is a header. Rows too short for this
            // column are passed over.
            for (int rowIndex = 1; rowIndex < this.GetCsvRowList().Count; rowIndex++)
            {
                CsvRow csvRow = this.GetCsvRowList()[rowIndex];
                if (csvRow.ColVal.Length > newIndex)
                {
                    string value = csvRow.ColVal[newIndex];
                    if (value != string.Empty)
                    {
                        dataType = AppLibrary.GetColumnTypeCode(dataType, value);
                        isAllEmpty = false;
                        if (dataType == DataTypeCode.String)
                        {
                            break;
                        }
                    }
                }
                // Row 50 is the last row examined, so at most 50 rows are read.
                if (rowIndex == 50)
                {
                    break;
                }
            }

            // Date takes priority over Numeric, which takes priority over String, and an all-empty
            // column is String. Example: if every value left both Date and Numeric set, the column
            // becomes Date.
            if ((dataType & DataTypeCode.Date) == DataTypeCode.Date && !isAllEmpty)
            {
                columnSetting.DataTypeCd = DataTypeCode.Date;
                columnSetting.DataTypeName = LocalizedText.bm(695544689);
            }
            else if ((dataType & DataTypeCode.Numeric) == DataTypeCode.Numeric && !isAllEmpty)
            {
                columnSetting.DataTypeCd = DataTypeCode.Numeric;
                columnSetting.DataTypeName = LocalizedText.bm(695543379);
            }
            else
            {
                columnSetting.DataTypeCd = DataTypeCode.String;
                columnSetting.DataTypeName = LocalizedText.bm(695543392);
            }

            // Writes the visible cells and the hidden XML for the new column.
            this.SetColumnSetting(newIndex, columnSetting);
        }

        /// <summary>
        /// Commits any pending edit and validates. Valid settings are built and opened in
        /// FrmAggregate inside an MDIAggregate window; otherwise the collected messages are shown.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            try
            {
                // Without EndEdit, a value still in an editor would not be seen by CheckSetting.
                this.dataGridView.EndEdit();

                //入力チェック
                Result checkResult = this.CheckSetting();
                if (checkResult.ResultCode == ResultCode.Success)
                {
                    //集計設定情報の取得
                    AggregateSettingInfo settingInfo = this.GetAggregateSettingInfo();
                    FrmAggregate frmAggregate = new FrmAggregate();
                    // Rows are passed as stored, header row included.
                    frmAggregate.BeginForm(this, this.GetCsvRowList(), settingInfo, this.GetIsUseDay());

                    MDIAggregate mdiAggregate = new MDIAggregate();
                    mdiAggregate.BeginForm(this, frmAggregate);
                    // mdiAggregate is disposed once its BeginForm returns.
                    mdiAggregate.Dispose();
                }
                else
                {
                    MessageBox.Show(this, checkResult.Message, LocalizedText.bm(695542908), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            #region "例外処理"
            catch (Exception ex)
            {
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695543710), ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }

        /// <summary>
        /// 列設定選択処理
        /// </summary>
        /// <param name="colIndex">列番号</param>
        /// <param name="columnSetting">列設定値</param> 
        private void SetColumnSetting(int colIndex, ColumnSettingInfo columnSetting)
        {
            // Out-of-range indexes are ignored, so a saved setting for a column the grid lacks is
            // dropped.
            if ((colIndex >= 0) && (colIndex <= dataGridView.Columns.Count - 1))
            {
                try
                {
                    this.dataGridView[colIndex, AppConstAggregate.SETTING_COLUMN_NAME_ROW].Value = columnSetting.ColumnName;
                    this.dataGridView[colIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value = columnSetting.DataTypeName;
                    // Writing the group-by cell raises CellValueChanged, but the handler acts only
                    // on a selected cell.
                    this.dataGridView[colIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Value = columnSetting.AggregateGroupByVal;
                    this.dataGridView[colIndex, AppConstAggregate.SETTING_AGGREGATE_ROW].Value = columnSetting.AggregateColumnFlg;
                    this.dataGridView[colIndex, AppConstAggregate.SETTING_USEDAY_ROW].Value = columnSetting.UseDayColumnFlg;
                    // The whole setting is serialized into the hidden row. GetColumnSetting starts
                    // from it later, so fields with no visible row survive.
                    this.dataGridView[colIndex, AppConstAggregate.SETTING_HIDDEN_XML_ROW].Value = AppLibrary.SerializeXml(columnSetting);

                    // Check cell colours follow the flags, matching what CellMouseClick sets when
                    // toggling.
                    if (columnSetting.AggregateColumnFlg)
                    {
                        this.dataGridView[colIndex, AppConstAggregate.SETTING_AGGREGATE_ROW].Style.BackColor = AppColor.SelectCol;
                    }
                    else
                    {
                        this.dataGridView[colIndex, AppConstAggregate.SETTING_AGGREGATE_ROW].Style.BackColor = AppColor.DefaultCol;
                    }

                    if (columnSetting.UseDayColumnFlg)
                    {
                        this.dataGridView[colIndex, AppConstAggregate.SETTING_USEDAY_ROW].Style.BackColor = AppColor.SelectCol;
                    }
                    else
                    {
                        this.dataGridView[colIndex, AppConstAggregate.SETTING_USEDAY_ROW].Style.BackColor = AppColor.DefaultCol;
                    }
                }
                #region "例外処理"
                catch (Exception ex)
                {
                    App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695543800), ex.Message);
                    MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                #endregion
            }
        }

        /// <summary>
        /// 列設定取得処理
        /// </summary>
        /// <param name="colIndex">列番号</param>
        /// <returns>列設定値</returns>
        private ColumnSettingInfo GetColumnSetting(int colIndex)
        {
            // Starts from the hidden XML, then overlays the visible cells: column name, group-by,
            // target and use-day flags, and data type. Column index and column type code are
            // always forced. Null cells fall back to the header text, 0 or false.
            var columnSetting = new ColumnSettingInfo();

            try
            {
                //DataGridViewに格納されている列設定値を初期値とする。
                string listColumnSetting = this.dataGridView[colIndex, AppConstAggregate.SETTING_HIDDEN_XML_ROW].Value.ToString();
                columnSetting = AppLibrary.DeserializeXml<ColumnSettingInfo>(listColumnSetting);

                // ColumnIndex is set to the grid position, which SetGroupBy and CheckSetting rely
                // on.
                columnSetting.ColumnIndex = colIndex;
                columnSetting.ColumnTypeCd = ColumnTypeCode.Aggregate;

                if (this.dataGridView[colIndex, AppConstAggregate.SETTING_COLUMN_NAME_ROW].Value != null)
                {
                    columnSetting.ColumnName = this.dataGridView[colIndex, AppConstAggregate.SETTING_COLUMN_NAME_ROW].Value.ToString();
                }
                else
                {
                    columnSetting.ColumnName = this.dataGridView.Columns[colIndex].HeaderText;
                }

                if (this.dataGridView[colIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Value != null)
                {
                    columnSetting.AggregateGroupByVal = (int)this.dataGridView[colIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Value;
                }
                else
                {
                    columnSetting.AggregateGroupByVal = 0;
                }

                if (this.dataGridView[colIndex, AppConstAggregate.SETTING_AGGREGATE_ROW].Value != null)
                {
                    columnSetting.AggregateColumnFlg = (bool)this.dataGridView[colIndex, AppConstAggregate.SETTING_AGGREGATE_ROW].Value;
                }
                else
                {
                    columnSetting.AggregateColumnFlg = false;
                }

                if (this.dataGridView[colIndex, AppConstAggregate.SETTING_USEDAY_ROW].Value != null)
                {
                    columnSetting.UseDayColumnFlg = (bool)this.dataGridView[colIndex, AppConstAggregate.SETTING_USEDAY_ROW].Value;
                }
                else
                {
                    columnSetting.UseDayColumnFlg = false;
                }

                //横列表示情報設定
                if (columnSetting.AggregateGroupByVal == 99)
                {
                    // Only 99 sets the horizontal flag; other values leave the deserialized flag
                    // as it was.
                    columnSetting.AggregateGroupByHorizontal = true;
                }

                // The data type text is matched against the five localized choices. Text that
                // matches none keeps the deserialized type.
                if (this.dataGridView[colIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value != null)
                {
                    if (this.dataGridView[colIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value.ToString() == LocalizedText.bm(695544689))
                    {
                        columnSetting.DataTypeCd = DataTypeCode.Date;
                        columnSetting.DataTypeName = LocalizedText.bm(695544689);
                    }
                    else if (this.dataGridView[colIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value.ToString() == LocalizedText.bm(695543379))
                    {
                        columnSetting.DataTypeCd = DataTypeCode.Numeric;
                        columnSetting.DataTypeName = LocalizedText.bm(695543379);
                    }
                    else if (this.dataGridView[colIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value.ToString() == LocalizedText.bm(695543392))
                    {
                        columnSetting.DataTypeCd = DataTypeCode.String;
                        columnSetting.DataTypeName = LocalizedText.bm(695543392);
                    }
                    else if (this.dataGridView[colIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value.ToString() == LocalizedText.bm(695543368))
                    {
                        columnSetting.DataTypeCd = DataTypeCode.DrugType;
                        columnSetting.DataTypeName = LocalizedText.bm(695543368);
                    }
                    else if (this.dataGridView[colIndex, AppConstAggregate.SETTING_DATA_TYPE_ROW].Value.ToString() == LocalizedText.bm(695543733))
                    {
                        columnSetting.DataTypeCd = DataTypeCode.Count;
                        columnSetting.DataTypeName = LocalizedText.bm(695543733);
                    }
                }
            }
            #region "例外処理"
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the default or partly filled
                // setting is still returned.
                App.Lib.AppLibrary.ErrLog(LocalizedText.bm(695545263), base.Name + LocalizedText.bm(695543780), ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
            return columnSetting;
        }

        #region "移動用スクロールバー対応"

        /// <summary>
        /// 移動用スクロール値変更
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void dgvAggregateData_Scroll(object sender, ScrollEventArgs e)
        {
            // Copies the preview's horizontal offset to the settings grid so their columns stay
            // aligned. The search must find exactly one preview grid.
            var l = new List<Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695544256), true));
            if (l != null && l.Count == 1)
            {
                this.dataGridView.HorizontalScrollingOffset = ((DataGridView)l[0]).HorizontalScrollingOffset;
            }
        }

        private void dgvAggregateData_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Columns correspond by index, so a width change in the preview is copied to the
            // settings column at the same index.
            this.dataGridView.Columns[e.Column.Index].Width = e.Column.Width;
        }

        private void dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // Reverse direction of dgvAggregateData_Scroll. Scrolling the settings grid also
            // removes the overlay that marks a shortened preview.
            var l = new List<Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695544256), true));
            if (l != null && l.Count == 1)
            {
                //ヘッダ対応
                ((DataGridView)l[0]).HorizontalScrollingOffset = this.dataGridView.HorizontalScrollingOffset;
                var l2 = new List<Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695543085), true));
                if (l2 != null)
                {
                    l2.ForEach(ctl =>
                    {
                        if (ctl.GetType() == typeof(UctlTransparency))
                        {
                            (ctl as UctlTransparency).UnlockControl();
                        }
                    });
                }
            }
        }

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Width changes in the settings grid go to the preview column at the same index.
            var l = new List<Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695544256), true));
            if (l != null && l.Count == 1)
            {
                ((DataGridView)l[0]).Columns[e.Column.Index].Width = e.Column.Width;
            }
        }

        #endregion

        #region "ドラッグファイル対応"
        /// <summary>
        /// Replaces the preview panel with an empty one and clears the settings grid. isSameFile
        /// decides whether the panel's button reloads a same-width file or chooses a new source.
        /// </summary>
        private void InitAggregatePanel(bool isSameFile)
        {
            if (this.pnlAggregate.Controls.Count > 0)
            {
                //一時パネルを削除
                this.pnlAggregate.Controls[0].Dispose();
            }

            UtlAggregateSetting settingPanel = new UtlAggregateSetting();
            settingPanel.BeginPanel(this);

            settingPanel.Width = this.pnlAggregate.Width;
            settingPanel.Height = this.pnlAggregate.Height;

            settingPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            if (isSameFile)
            {
                settingPanel.btnFileSelect.Click += new EventHandler(this.SelectSameFile_Click);
            }
            else
            {
                settingPanel.btnFileSelect.Click += new EventHandler(this.SelectAggregateFile_Click);
            }

            settingPanel.dgvAggregateData.Scroll += new ScrollEventHandler(this.dgvAggregateData_Scroll);
            settingPanel.dgvAggregateData.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvAggregateData_ColumnWidthChanged);

            this.pnlAggregate.Controls.Add(settingPanel);
            // With visual styles on, the header back colours set elsewhere in this form would not
            // show.
            this.dataGridView.EnableHeadersVisualStyles = false;
            // Clearing also removes the designer's blank column, so the next AddGridColumn creates
            // the setting rows again.
            this.dataGridView.Columns.Clear();

            if (this.GetIsUseDay())
            {
                settingPanel.HelpEfRequire.Visible = true;
            }
        }

        #endregion

        /// <summary>
        /// 集計設定ファイル読み込みの実行
        /// </summary>
        /// <param name="settingFilePath">集計設定ファイルパス</param>
        private void LoadSettingFile(string settingFilePath)
        {

            // A missing setting file leaves every field as it was and only refreshes the
            // highlighting.
            AggregateSettingInfo settingInfo = new AggregateSettingInfo();

            if (File.Exists(settingFilePath))
            {
                // DTD processing is prohibited and no resolver is set, so DTDs are rejected and no
                // external resources are fetched while reading.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (Stream stream = File.OpenRead(settingFilePath))
                using (XmlReader reader = XmlReader.Create(stream, readerSettings))
                {
                    var serializer = new XmlSerializer(typeof(AggregateSettingInfo));
                    settingInfo = (AggregateSettingInfo)serializer.Deserialize(reader);
                }

                this.SetAggregateFileType(settingInfo.AggregateFileType);
                this.SetAggregateFilePath(settingInfo.AggregateFileName);
                this.SetIsFirstRowHeader(settingInfo.AggregateFile_IsHeaderRow);
                this.SetSheetName(settingInfo.AggregateFile_SheetName);

                // The existing list object is cleared in place rather than replaced.
                this.GetCsvRowList().Clear();
                // true wires the new panel's button to the same-file reload.
                this.InitAggregatePanel(true);

                //ファイルの存在確認
                if (File.Exists(this.GetAggregateFilePath()) && this.IsContinueFlg == false)
                {
                    // The user decides whether to reload the saved source. Yes loads it and,
                    // through CompleteLoadingAggregateFile, rebuilds the settings grid from its
                    // rows.
                    if (MessageBox.Show(this, LocalizedText.bm(695543744), LocalizedText.bm(695543575), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //集計元ファイル設定
                        this.PreLoadingCsv(FunctionCode.AGGREGATE);
                    }
                }

                // With rows loaded, saved settings are written onto the rebuilt columns by their
                // ColumnIndex. Example: a setting with ColumnIndex 3 fills column 3, while one
                // with ColumnIndex 8 on a 6-column grid is dropped by SetColumnSetting.
                if (CollectionHelper.IsNotNullAndEmpty(this.GetCsvRowList()))
                {
                    foreach (ColumnSettingInfo set in settingInfo.ColumnSettingInfoList)
                    {
                        this.SetColumnSetting(set.ColumnIndex, set);
                    }
                }
                else
                {
                    // Without rows, one blank-header column is created per saved setting, in list
                    // order. Type inference finds no rows, so the saved values are what remain.
                    int x = 0;
                    foreach (ColumnSettingInfo set in settingInfo.ColumnSettingInfoList)
                    {
                        this.AddGridColumn(x, string.Empty);
                        //ヘッダなし、読込ファイルなしの場合、とりあえず、列数だけ設定させる
                        this.SetColumnSetting(x, set);
                        x += 1;
                    }
                }
                // A settings grid now exists, so a same-width reload is offered unless continue
                // mode is on.
                if (!this.isContinue)
                {
                    this.menuFileLoadAggregateSame.Enabled = true;
                    this.btnDatafileAggregateSame.Enabled = true;
                }
            }

            // Runs even when the setting file was missing.
            this.HighlightPreviewColumns();
        }

        /// <summary>
        /// 列データの強調表示
        /// </summary>
        private void HighlightPreviewColumns()
        {
            //プレビューの列ヘッダのデフォルトスタイルの設定を行う。
            List<Control> l = new List<Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695544256), true));
            // Resets every preview header to the default colour, then marks each column that is a
            // target, has any group-by value (including 99), or is a use-day column. Settings
            // columns are read at the preview's column index.
            if (l != null)
            {
                //一旦初期化
                ((DataGridView)l[0]).ClearSelection();
                for (int x = 0; x <= ((DataGridView)l[0]).Columns.Count - 1; x++)
                {
                    ((DataGridView)l[0]).Columns[x].HeaderCell.Style.BackColor = AppColor.DefaultBg;

                    // Columns without serialized settings keep the default colour.
                    if (this.dataGridView[x, AppConstAggregate.SETTING_HIDDEN_XML_ROW].Value != null)
                    {

                        ColumnSettingInfo columnSetting = this.GetColumnSetting(x);
                        if (columnSetting.AggregateColumnFlg)
                        {
                            //ヘッダ、列の表示色をかえる
                            ((DataGridView)l[0]).Columns[x].HeaderCell.Style.BackColor = AppColor.SelectRow;
                        }

                        //横列設定でも、ヘッダの表示色をかえる
                        if (columnSetting.AggregateGroupByVal > 0)
                        {
                            //ヘッダ、列の表示色をかえる
                            ((DataGridView)l[0]).Columns[x].HeaderCell.Style.BackColor = AppColor.SelectRow;
                        }

                        if (columnSetting.UseDayColumnFlg)
                        {
                            //ヘッダ、列の表示色をかえる
                            ((DataGridView)l[0]).Columns[x].HeaderCell.Style.BackColor = AppColor.SelectRow;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CSV一覧作成の実行
        /// </summary>
        private void PreLoadingCsv(FunctionCode functionCode)
        {
            // Picks the loader dialog for the current file type and subscribes the completion
            // handler chosen by the function code. AGGREGATE_RELOAD keeps the current settings;
            // any other code rebuilds them. File types not listed load nothing and leave
            // csvRowList unchanged.
            switch (this.GetAggregateFileType())
            {
                case FileTypeCode.CSV:
                    {
                        //CSV
                        DialogLoadCsv loadForm = new DialogLoadCsv();
                        if (functionCode == FunctionCode.AGGREGATE_RELOAD)
                        {
                            loadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingSameFile;
                        }
                        else
                        {
                            loadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingAggregateFile;
                        }
                        // CSV and TSV share one loader and differ only in the separator passed
                        // here.
                        loadForm.BeginDialog(this, this.GetAggregateFilePath(), ",");
                        // The dialog is disposed as soon as BeginDialog returns.
                        loadForm.Dispose();
                        break;
                    }

                case FileTypeCode.CSV_TAB:
                    {
                        //TSV
                        DialogLoadCsv loadForm = new DialogLoadCsv();
                        if (functionCode == FunctionCode.AGGREGATE_RELOAD)
                        {
                            loadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingSameFile;
                        }
                        else
                        {
                            loadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingAggregateFile;
                        }
                        loadForm.BeginDialog(this, this.GetAggregateFilePath(), "\t");
                        loadForm.Dispose();
                        break;
                    }
                case FileTypeCode.EF_FILE:
                    {
                        //EFファイル
                        DialogLoadEFfile efLoadForm = new DialogLoadEFfile();
                        if (functionCode == FunctionCode.AGGREGATE_RELOAD)
                        {
                            efLoadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingSameFile;
                        }
                        else
                        {
                            efLoadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingAggregateFile;
                        }
                        // EF files are loaded without a separator.
                        efLoadForm.BeginDialog(this, this.GetAggregateFilePath());
                        efLoadForm.Dispose();
                        break;
                    }

                case FileTypeCode.XLSX:

                    {
                        //xlsx
                        DialogLoadXlsx xlsxLoadForm = new DialogLoadXlsx();
                        if (functionCode == FunctionCode.AGGREGATE_RELOAD)
                        {
                            xlsxLoadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingSameFile;
                        }
                        else
                        {
                            xlsxLoadForm.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.CompleteLoadingAggregateFile;
                        }
                        // XLSX loading uses the sheet name from the wizard or the setting file.
                        xlsxLoadForm.BeginDialog(this, this.GetAggregateFilePath(), this.GetSheetName());
                        xlsxLoadForm.Dispose();
                        break;
                    }
            }
        }

        /// <summary>
        /// 列グループ選択処理
        /// </summary>
        /// <param name="colIndex">列番号</param>
        /// <param name="groupByVal">列設定値</param> 
        private void SetGroupBy(int colIndex, int groupByVal)
        {

            // After colIndex's group-by cell has changed to groupByVal, keeps group numbers from 1
            // upward dense and unique, and lets only one column hold 99.
            int x;
            ColumnSettingInfo columnSetting;

            int groupNo = 1;
            List<ColumnSettingInfo> settingList = new List<ColumnSettingInfo>();

            // A value of 99 clears any other column's 99 and leaves the numbered groups alone.
            if (groupByVal == 99)
            {
                //他の列で横列の設定されている場合ははずす
                for (x = 0; x <= dataGridView.Columns.Count - 1; x++)
                {

                    if (this.dataGridView[x, AppConstAggregate.SETTING_HIDDEN_XML_ROW].Value != null)
                    {
                        ColumnSettingInfo otherSetting = this.GetColumnSetting(x);
                        if (otherSetting.ColumnIndex != colIndex && otherSetting.AggregateGroupByVal == 99)
                        {
                            // Setting the other column to 0 removes its horizontal setting without
                            // renumbering anything.
                            this.dataGridView[x, AppConstAggregate.SETTING_GROUPBY_ROW].Value = 0;
                        }
                    }
                }
                // The cell already holds this value, and it is written again after the loop.
                this.dataGridView[colIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Value = groupByVal;
                return;
            }

            // For a numbered value or 0, every other numbered column at or above groupByVal moves
            // up by one to make room. Then all numbered columns are renumbered from 1 in ascending
            // order.
            for (x = 0; x <= dataGridView.Columns.Count - 1; x++)
            {

                if (this.dataGridView[x, AppConstAggregate.SETTING_HIDDEN_XML_ROW].Value != null)
                {
                    columnSetting = this.GetColumnSetting(x);
                    // The edited column is read with its new value, since the handler runs after
                    // the change.
                    if (columnSetting.ColumnIndex != colIndex && columnSetting.AggregateGroupByVal > 0 && columnSetting.AggregateGroupByVal < 99 && columnSetting.AggregateGroupByVal >= groupByVal)
                    {
                        columnSetting.AggregateGroupByVal += 1;
                    }
                    settingList.Add(columnSetting);
                }

            }

            // Example: A=1, B=2, C=3 and the user sets C to 1. A becomes 2 and B becomes 3;
            // sorting gives C, A, B, renumbered 1, 2, 3. Example: setting A from 1 to 0 with B=3
            // bumps B to 4, and B is then renumbered to 1.
            settingList = settingList.OrderBy(t => t.AggregateGroupByVal).ToList();

            foreach (ColumnSettingInfo setting in settingList)
            {
                // 0 and 99 are skipped, so they keep their values. OrderBy is stable, so equal
                // numbers keep their column order.
                if (setting.AggregateGroupByVal > 0 && setting.AggregateGroupByVal < 99)
                {
                    this.dataGridView[setting.ColumnIndex, AppConstAggregate.SETTING_GROUPBY_ROW].Value = groupNo;
                    groupNo += 1;
                }
            }
        }

        /// <summary>
        /// 行ヘッダのPainting
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Custom-paints only the row header of the use-day row, and only when its background
            // is being painted. The background is drawn first, then a 16x16 information icon near
            // the right edge, then the remaining parts. The event is then marked handled.
            if ((e.ColumnIndex < 0 & e.RowIndex == AppConstAggregate.SETTING_USEDAY_ROW) && (e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                Bitmap imgInformation = App.Rsc.Properties.Resources.IconInformation;
                DataGridViewPaintParts paintParts;

                //背景を描画する(Select状態の場合にも行ヘッダーの背景を描画する必要がある)
                paintParts = e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                e.Paint(e.ClipBounds, paintParts);

                //Informationアイコン描画
                int x = e.CellBounds.X + e.CellBounds.Width - 16 - 2;
                // Example: a header at X 0 with width 210, and Y 42 with height 21, puts the icon
                // at x = 0 + 210 - 16 - 2 = 192 and y = 42 + 10 - 8 = 44. That places it 2 pixels
                // from the right edge and centred vertically.
                int y = e.CellBounds.Y + e.CellBounds.Height / 2 - 8;
                e.Graphics.DrawImage(imgInformation, x, y, 16, 16);
                // The bitmap is disposed after each use.
                imgInformation.Dispose();

                //背景以外のPartsを描画する
                paintParts = e.PaintParts & ~paintParts;
                // Paints every part except the background parts already drawn, so text and borders
                // land on top of the icon.
                e.Paint(e.ClipBounds, paintParts);

                // Handled stops the grid from painting this header again with its default
                // painting.
                e.Handled = true;
            }
        }

        #region "集計設定チェック処理"

        /// <summary>
        /// Runs every check and collects all messages, so several problems are reported at once.
        /// Any failed check sets Failure.
        /// </summary>
        private Result CheckSetting()
        {
            Result result = new Result();
            ColumnSettingInfo columnSetting;

            bool hasGroupBy = false;                    //集計軸があるか
            bool hasHorizontal = false;                 //横列集計があるか
            int targetCount = 0;                        //集計対象となっている列
            bool hasUseDay = false;                     //使用時分　使用の有無
            int hourCount = 0;                          //使用時分（時）列数
            int minuteCount = 0;                        //使用時分（分）列数
            result.ResultCode = ResultCode.Success;

            // The source file must exist unless IsContinueFlg is set.
            if (File.Exists(this.GetAggregateFilePath()) == false && this.IsContinueFlg == false)
            {
                result.ResultCode = ResultCode.Failure;
                result.Message += LocalizedText.bm(695543564);
            }

            //列ループ
            for (int x = 0; x <= dataGridView.Columns.Count - 1; x++)
            {
                // Each settings column must point to a column of the preview grid. Out-of-range
                // columns get the error colour on their name cell.
                columnSetting = GetColumnSetting(x);

                List<Control> l = new List<Control>(this.pnlAggregate.Controls.Find(LocalizedText.bm(695544256), true));
                if (l != null)
                {
                    if (columnSetting.ColumnIndex >= 0 && columnSetting.ColumnIndex < ((DataGridView)l[0]).Columns.Count)
                    {
                        dataGridView[x, AppConstAggregate.SETTING_COLUMN_NAME_ROW].Style.BackColor = AppColor.DefaultCol;
                    }
                    else
                    {
                        result.ResultCode = ResultCode.Failure;
                        dataGridView[x, AppConstAggregate.SETTING_COLUMN_NAME_ROW].Style.BackColor = AppColor.ErrorBg;
                    }
                }

                // Group-by values 1 to 98 count as a grouping axis; 99 counts as horizontal.
                if (columnSetting.AggregateGroupByVal > 0 && columnSetting.AggregateGroupByVal < 99)
                {
                    hasGroupBy = true;
                }
                if (columnSetting.AggregateGroupByVal == 99)
                {
                    hasHorizontal = true;
                }
                if (columnSetting.AggregateColumnFlg)
                {
                    targetCount += 1;
                }
                if (columnSetting.UseDayColumnFlg)
                {
                    hasUseDay = true;
                }

                if (columnSetting.DataTypeCd == DataTypeCode.DrugType)
                {
                    hourCount += 1;
                }
                if (columnSetting.DataTypeCd == DataTypeCode.Count)
                {
                    minuteCount += 1;
                }
            }

            // Both messages are added whenever any earlier check has failed, including the source
            // file check.
            if (result.ResultCode == ResultCode.Failure)
            {
                result.Message += LocalizedText.bm(695543641);
                result.Message += LocalizedText.bm(695541928);
            }

            // At least one grouping axis is required.
            if (hasGroupBy == false)
            {
                //集計軸チェック
                result.ResultCode = ResultCode.Failure;
                result.Message += LocalizedText.bm(695542007);
            }

            // At least one target column is required, and exactly one when a horizontal column
            // exists. Example: one 99 column with two target columns fails.
            if (targetCount == 0)
            {
                //対象データ列チェック
                result.ResultCode = ResultCode.Failure;
                result.Message += LocalizedText.bm(695541822);
            }
            else if (hasHorizontal == true && targetCount > 1)
            {
                //対象データ列チェック
                result.ResultCode = ResultCode.Failure;
                result.Message += LocalizedText.bm(695541887);
            }

            // In use-day mode a use-day column is required. The DrugType and Count data types must
            // either both appear exactly once or not appear at all. Example: one DrugType and no
            // Count fails, while neither passes.
            if (this.GetIsUseDay())
            {
                //使用時分列使用チェック
                if (hasUseDay == false)
                {
                    result.ResultCode = ResultCode.Failure;
                    result.Message += LocalizedText.bm(695542198);
                }

                //使用時分列設定整合チェック
                if (!(hourCount == 1 && minuteCount == 1))
                {
                    if (!(hourCount == 0 && minuteCount == 0))
                    {
                        result.ResultCode = ResultCode.Failure;
                        result.Message += LocalizedText.bm(695542149);
                    }
                }
            }

            return result;
        }

        #endregion

        private void helpButton_Click(object sender, EventArgs e)
        {
            //ヘルプ表示対応
            using (var helpForm = new App.Help.FrmHelp())
            {
                // Shows the aggregate-setting help as a popup; the help form is disposed when
                // BeginForm returns.
                helpForm.BeginForm(this, HelpCode.AggregateSetting, OpenMode.POPUP);
            }
        }
        #endregion

        /// <summary>
        /// コンポーネントの破棄
        /// </summary>
        /// <param name="disposing">リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The preview host pnlAggregate sits above the settings grid in
        /// SplitContainer1, and the storage and cancel buttons start hidden. The settings grid's
        /// click, paint, width and scroll events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettingAggregate));
            this.pnlRoutAggregate = new SplitContainer();
            this.ButtonStorage = new Button();
            this.btnCancel = new Button();
            this.dataGridView = new DataGridView();
            this.colBlank = new DataGridViewTextBoxColumn();
            this.pnlAggregate = new Panel();
            this.SplitContainer1 = new SplitContainer();
            this.helpButton = new App.Help.UtlHelpButton();
            this.pnlRoutAggregate.Panel1.SuspendLayout();
            this.pnlRoutAggregate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoutAggregate
            // 
            this.pnlRoutAggregate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRoutAggregate.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.pnlRoutAggregate.IsSplitterFixed = true;
            this.pnlRoutAggregate.Location = new System.Drawing.Point(0, 2);
            this.pnlRoutAggregate.Name = LocalizedText.bm(695542050);
            // 
            // pnlRoutAggregate.Panel1
            // 
            this.pnlRoutAggregate.Panel1.Controls.Add(this.ButtonStorage);
            this.pnlRoutAggregate.Panel1.Controls.Add(this.btnCancel);
            this.pnlRoutAggregate.Panel1.Controls.Add(this.dataGridView);
            this.pnlRoutAggregate.Panel2Collapsed = true;
            this.pnlRoutAggregate.Panel2MinSize = 50;
            this.pnlRoutAggregate.Size = new System.Drawing.Size(980, 156);
            this.pnlRoutAggregate.SplitterDistance = 705;
            this.pnlRoutAggregate.TabIndex = 18;
            // 
            // ButtonStorage
            // 
            this.ButtonStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonStorage.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonStorage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonStorage.Font = new System.Drawing.Font(LocalizedText.bm(695545142), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ButtonStorage.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
            this.ButtonStorage.Location = new System.Drawing.Point(750, 102);
            this.ButtonStorage.Name = LocalizedText.bm(695542030);
            this.ButtonStorage.Size = new System.Drawing.Size(142, 36);
            this.ButtonStorage.TabIndex = 20;
            this.ButtonStorage.Text = LocalizedText.bm(695542128);
            this.ButtonStorage.UseVisualStyleBackColor = false;
            this.ButtonStorage.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font(LocalizedText.bm(695545142), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
            this.btnCancel.Location = new System.Drawing.Point(668, 120);
            this.btnCancel.Name = LocalizedText.bm(695542117);
            this.btnCancel.Size = new System.Drawing.Size(142, 36);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = LocalizedText.bm(695542103);
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font(LocalizedText.bm(695545142), 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBlank});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = LocalizedText.bm(695542086);
            this.dataGridView.RowHeadersWidth = 150;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(980, 156);
            this.dataGridView.TabIndex = 15;
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
            // 
            // colBlank
            // 
            this.colBlank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colBlank.HeaderText = "";
            this.colBlank.Name = LocalizedText.bm(695544092);
            this.colBlank.ReadOnly = true;
            this.colBlank.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBlank.Width = 15;
            // 
            // pnlAggregate
            // 
            this.pnlAggregate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAggregate.Location = new System.Drawing.Point(0, 0);
            this.pnlAggregate.Name = LocalizedText.bm(695542453);
            this.pnlAggregate.Size = new System.Drawing.Size(983, 467);
            this.pnlAggregate.TabIndex = 16;
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitContainer1.Location = new System.Drawing.Point(12, 72);
            this.SplitContainer1.Name = LocalizedText.bm(695542439);
            this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.pnlAggregate);
            this.SplitContainer1.Panel1MinSize = 300;
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.pnlRoutAggregate);
            this.SplitContainer1.Panel2MinSize = 100;
            this.SplitContainer1.Size = new System.Drawing.Size(983, 632);
            this.SplitContainer1.SplitterDistance = 467;
            this.SplitContainer1.TabIndex = 16;
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.BackColor = System.Drawing.Color.White;
            this.helpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LocalizedText.bm(695542414))));
            this.helpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.helpButton.FlatAppearance.BorderSize = 0;
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.helpButton.ForeColor = System.Drawing.Color.Black;
            this.helpButton.Location = new System.Drawing.Point(842, 43);
            this.helpButton.Name = LocalizedText.bm(695542511);
            this.helpButton.Size = new System.Drawing.Size(162, 21);
            this.helpButton.TabIndex = 17;
            this.helpButton.Tag = "";
            this.helpButton.Text = LocalizedText.bm(695542488);
            this.helpButton.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.helpButton.UseVisualStyleBackColor = false;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // FrmSettingAggregate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.SplitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(LocalizedText.bm(695545510))));
            this.Name = LocalizedText.bm(695542335);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LocalizedText.bm(695542309);
            this.Controls.SetChildIndex(this.SplitContainer1, 0);
            this.Controls.SetChildIndex(this.helpButton, 0);
            this.pnlRoutAggregate.Panel1.ResumeLayout(false);
            this.pnlRoutAggregate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).EndInit();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region "コントロール"
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the settings grid; its second panel is collapsed.
        /// </summary>
        private SplitContainer pnlRoutAggregate;
        private Button ButtonStorage;
        private Button btnCancel;

        /// <summary>
        /// Settings grid: one column per source column, plus the seven setting rows built by
        /// AddGridColumn.
        /// </summary>
        private DataGridView dataGridView;
        /// <summary>
        /// Designer placeholder column, removed by the first Columns.Clear.
        /// </summary>
        private DataGridViewTextBoxColumn colBlank;

        /// <summary>
        /// Holds exactly one UtlAggregateSetting preview panel, which InitAggregatePanel and
        /// SetFileList replace.
        /// </summary>
        private Panel pnlAggregate;
        private SplitContainer SplitContainer1;

        /// <summary>
        /// Opens the aggregate-setting help through helpButton_Click.
        /// </summary>
        private App.Help.UtlHelpButton helpButton;
        #endregion
    }
}
