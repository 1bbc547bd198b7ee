/*
 * Lets the user build an ordered list of output columns for an analysis that joins two loaded
 * source files, a left analysis file and a right master file, and then runs that analysis. Each
 * source file goes through a file wizard and a loader dialog for its file type. The loader's
 * completion event reaches CompleteExecuteLoad, which calls whichever panel-building method the
 * PrepareModified delegate currently holds. The settings grid dgvAnalysisData has ten fixed rows
 * and alternates narrow spacer columns with setting columns. Each setting column keeps its
 * serialized ColumnSettingInfo in hidden row 9, and GetColumnSettingInfo and SetColumnSettingInfo
 * convert between the grid and that object. Columns arrive by drag and drop, by double-click, from
 * the outlier editor or from a saved XML file. Callers must set IsContinueFlg and then call
 * BeginForm, which shows the form modally.
 */
using App.Help;
using App.Lib;
using App.Class;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace App.Analysis
{
    public class FrmSettingAnalysis : BaseForm
    {
        #region コントロール
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Horizontal split. The top half holds the two source-file panels and the bottom half
        /// holds the settings grid. The constructor raises the bottom minimum to 230 after the
        /// designer has set it to 80.
        /// </summary>
        private SplitContainer splitDragPanel;
        /// <summary>
        /// Wraps panelAnalysisData. The drop and click handlers search it for controls named
        /// "utlColumn" so they can unlock the drag overlays.
        /// </summary>
        private Panel panelDataFiles;
        /// <summary>
        /// Panel1 hosts the left (analysis) source view and Panel2 the right (master) one. Each
        /// side holds one UtlAnalysisSetting, and the code finds its inner controls by the names
        /// "utlDataGridView" and "chkOuterJoin".
        /// </summary>
        private SplitContainer panelAnalysisData;
        private Button btnShowException;
        private Button btnExecuteAnalysis;
        /// <summary>
        /// Panel1 holds the settings grid and its buttons. Panel2 holds at most one outlier editor
        /// and starts collapsed, and SetExceptionPanel and MenuException_Click open and close it.
        /// </summary>
        private SplitContainer splitDataGrid;
        /// <summary>
        /// The settings grid. Row positions come from the AppConst SETTING_* constants, and column
        /// positions alternate spacer, setting, spacer, setting, starting from the narrow column at
        /// index 0.
        /// </summary>
        private DataGridView dgvAnalysisData;
        /// <summary>
        /// Designer column that shows before InitializeView runs; InitializeView then removes it
        /// when it clears all columns.
        /// </summary>
        private DataGridViewTextBoxColumn colSequence;
        private Button btnSaveSetting;
        private UtlHelpButton utlHelpException;
        private Button btnPredict;
        private UtlHelpButton utlHelpAnalysis;
        private OpenFileDialog openFileDialog;
        private UtlHelpButton utlHelpOutlier;
        #endregion
        #region フィールド
        /// <summary>
        /// 継続フラグ
        /// </summary>
        private bool _IsContinueFlg = false;
        /// <summary>
        /// 分析結果データ
        /// </summary>
        private List<CsvRow> _analysisRowList = null;
        /// <summary>
        /// 分析データ(INPUTデータ)
        /// </summary>
        private List<CsvRow> _analysisDataList = null;
        /// <summary>
        /// マスタデータ(INPUT2データ)
        /// </summary>
        private List<CsvRow> _masterDataList = null;
        /// <summary>
        /// ドラッグ開始時の座標
        /// </summary>
        private Point _dragStartPoint = Point.Empty;
        /// <summary>
        /// 列連番
        /// </summary>
        private int _csId = 0;
        /// <summary>
        /// 呼出し元のフォーム
        /// </summary>
        private Form _ownerForm = null;
        /// <summary>
        /// 呼出し元のアセンブリ
        /// </summary>
        private Assembly _ownerAssembly = null;
        /// <summary>
        /// 分析データファイル名
        /// </summary>
        private string _analysisFileName;
        /// <summary>
        /// 分析データファイルの種類
        /// </summary>
        private FileTypeCode _analysisFileTypeCode;
        /// <summary>
        /// マスタデータファイル名
        /// </summary>
        private string _masterFileName;
        /// <summary>
        /// マスタデータファイルの種類
        /// </summary>
        private FileTypeCode _masterFileTypeCode;
        /// <summary>
        /// 分析データファイル・ヘッダフラグ
        /// </summary>
        private bool _analysisIsHeaderRow;
        /// <summary>
        /// マスタデータファイル・ヘッダフラグ
        /// </summary>
        private bool _masterIsHeaderRow;
        /// <summary>
        /// 分析データファイル・シート名
        /// </summary>
        private string _analysisSheetName;
        /// <summary>
        /// マスタデータファイル・シート名
        /// </summary>
        private string _masterSheetName;
        /// <summary>
        /// デリゲート
        /// </summary>
        private delegate void LoadCompletedHandler(List<CsvRow> CsvRowList, string FileName, bool EnabledFlg = true);
        /// <summary>
        /// デリゲート：読込完了時の画面展開
        /// </summary>
        private LoadCompletedHandler PrepareModified;
        #endregion
        #region プロパティ
        /// <summary>
        /// 継続フラグを取得または設定します。
        /// </summary>
        public bool IsContinueFlg
        {
            // When true, a successful analysis run stores its rows in AnalysisRowList and closes
            // the form, and OpenAnalysisInfo skips its prompts to reload the source files. When
            // false, results open in a separate viewer and the form stays open.
            get { return _IsContinueFlg; }
            set { _IsContinueFlg = value; }
        }
        /// <summary>
        /// 分析結果データを取得または設定します。
        /// </summary>
        public List<CsvRow> AnalysisRowList
        {
            // Null until a continue-mode analysis succeeds. The list then holds a header row of
            // output column names at index 0, followed by the result rows, for the caller to read
            // after BeginForm returns.
            get { return _analysisRowList; }
            set { _analysisRowList = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        public FrmSettingAnalysis()
        {
            // Must run first, since every later step in the constructor touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            //最小コンテナサイズを設定
            splitDragPanel.Panel2MinSize = 230;
            //DataGridViewのダブルバッファリング
            Type dgvType = typeof(DataGridView);
            // DoubleBuffered is a protected property, so reflection sets it on the grid to reduce
            // flicker while dragging and scrolling.
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgvAnalysisData, true, null);
            //初期処理
            _dragStartPoint = Point.Empty;
            // Restarting the counter at 0 means the first spacer name and the first generated
            // header name both start from index 0.
            _csId = 0;
            //フォームタイトル設定
            this.Text = string.Format(global::ana.Properties.Resources.STR_ANALYSIS_LIST, this.Text);
            //メニュー処理
            menuStrip.Visible = true;
            // Shows the inherited menu and toolbar entries this form uses. F10 runs the analysis
            // and F9 opens or closes the outlier panel, through the same handlers as the toolbar
            // buttons.
            menuBase.Visible = true;
            statusStrip.Visible = true;
            menuFile.Visible = true;
            menuFileSave.Visible = true;
            menuFileLoad.Visible = true;
            menuFileLineSetting.Visible = true;
            menuFileLoadAnalysis.Visible = true;
            menuFileLoadMaster.Visible = true;
            menuFileLineAnalysis.Visible = true;
            menuFileClose.Visible = true;
            menuDo.Visible = true;
            menuAnalysis.Visible = true;
            menuAnalysis.ShortcutKeys = Keys.F10;
            lineMenuException.Visible = true;
            menuException.Visible = true;
            menuException.ShortcutKeys = Keys.F9;
            //クイックメニュー処理
            btnFileOpen.Visible = true;
            btnFileSave.Visible = true;
            lineDatafile.Visible = true;
            btnDatafile.Visible = true;
            btnDatafileAnalysis.Visible = true;
            btnDatafileMaster.Visible = true;
            btnException.Visible = true;
            btnAnalysis.Visible = true;
            //メニューイベント
            menuFileSave.Click += new EventHandler(MenuFileSave_Click);
            // Each menu item and its matching toolbar button are wired to one handler, so both
            // paths behave the same.
            menuFileLoad.Click += new EventHandler(MenuFileLoad_Click);
            menuFileLoadAnalysis.Click += new EventHandler(MenuFileLoadAnalysis_Click);
            menuFileLoadMaster.Click += new EventHandler(MenuFileLoadMaster_Click);
            menuFileClose.Click += new EventHandler(MenuFileClose_Click);
            menuAnalysis.Click += new EventHandler(MenuAnalysis_Click);
            menuException.Click += new EventHandler(MenuException_Click);
            btnFileOpen.Click += new EventHandler(MenuFileLoad_Click);
            btnFileSave.Click += new EventHandler(MenuFileSave_Click);
            btnDatafileAnalysis.Click += new EventHandler(MenuFileLoadAnalysis_Click);
            btnDatafileMaster.Click += new EventHandler(MenuFileLoadMaster_Click);
            btnException.Click += new EventHandler(MenuException_Click);
            btnAnalysis.Click += new EventHandler(MenuAnalysis_Click);
            //画面初期化
            InitializeView();
            // Both source panels start with empty lists, and EnabledFlg false keeps the
            // missing-file marker hidden.
            PrepareModifiedDataAnalysis(new List<CsvRow>(), global::ana.Properties.Resources.STR_AnalysisData, false);
            // Builds the empty master panel the same way. After this both source grids exist,
            // which the lookups for "utlDataGridView" in later handlers rely on.
            PrepareModifiedDataMaster(new List<CsvRow>(), global::ana.Properties.Resources.STR_MasterData, false);
        }
        #endregion
        #region メソッド：外部公開

        /// <summary>
        /// 分析リストの作成を開始します。
        /// </summary>
        /// <param name="ownerForm">分析リストの所有者を表すフォーム</param>
        /// <param name="ownerAssembly">分析リストが定義されたアセンブリ</param>
        public void BeginForm(Form ownerForm, Assembly ownerAssembly, string settingFile="")
        {
            // The owner form is the parent for ShowDialog, and the assembly is later passed to the
            // encrypted-file loader in PrepareDataImport.
            this._ownerForm = ownerForm;
            this._ownerAssembly = ownerAssembly;
            // Exceptions from loading a settings file or from the modal session are logged and
            // shown. If OpenAnalysisInfo throws, ShowDialog is never reached, so the form does not
            // appear.
            try
            {
                //枠なしで開く場合
                if (this.FormBorderStyle == FormBorderStyle.None)
                {
                    // A borderless form would otherwise have no icon or taskbar entry, so both are
                    // turned back on.
                    this.ShowIcon = true; //アイコン
                    this.ShowInTaskbar = true; //タスクバー
                }
                //最前面に表示
                this.BringToFront();
                // Setting loading only happens when a path is passed. The default empty string
                // skips it.
                if (settingFile != string.Empty) OpenAnalysisInfo(settingFile);
                // Blocks until the form closes. In continue mode a successful run closes it
                // through MenuAnalysis_Click, leaving AnalysisRowList filled.
                this.ShowDialog(_ownerForm);
            }
            catch (Exception e)
            {
                AppLibrary.ErrLog("EXC", this.Name + ".BeginForm", e.Message);
                MessageBox.Show(this, e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 分析条件設定のオープンを不許可にします。
        /// </summary>
        public void DisabledOpenAnalysisInfo()
        {
            // Disables both the menu item and the toolbar button that open a settings file. A path
            // passed to BeginForm is still loaded, because that call goes straight to
            // OpenAnalysisInfo.
            btnFileOpen.Enabled = false;
            menuFileLoad.Enabled = false;
        }

        #endregion
        #region メソッド：フォーム
        /// <summary>
        /// 画面を閉じる。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void MenuFileClose_Click(object sender, EventArgs e)
        {
            // Closing without running leaves AnalysisRowList as it was, which is null unless a run
            // already succeeded.
            this.Close();
        }
        /// <summary>
        /// ファイルを読み込む。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void MenuFileLoadAnalysis_Click(object sender, EventArgs e)
        {
            // The wizard is opened for the left side with an unknown file type, so the user
            // chooses both the file and its type.
            DialogFileWizard dialogFileWizard = new DialogFileWizard();
            dialogFileWizard.BeginDialog(this, FunctionCode.ANALYSIS_L, Class.FileDialogType.IMPORT_ANALYSIS, FileTypeCode.UNKNOWN, true);
            // The four fields are stored only when the wizard ends with OK. Cancelling keeps the
            // current file and its panel unchanged.
            if (dialogFileWizard.DialogResult == DialogResult.OK)
            {
                this._analysisFileTypeCode = dialogFileWizard.SettingFileType;
                this._analysisIsHeaderRow = dialogFileWizard.IsFirstRowHeader;
                this._analysisFileName = dialogFileWizard.OpenFilePath;
                this._analysisSheetName = dialogFileWizard.SheetName;
                // The header flag must already be stored, because the panel-building step reads
                // _analysisIsHeaderRow once the load completes.
                PrepareDataImport(FunctionCode.ANALYSIS_L, this._analysisFileTypeCode, this._analysisFileName, this._analysisSheetName);
            }
            // The wizard is disposed whether or not the user confirmed.
            dialogFileWizard.Dispose();
        }
        /// <summary>
        /// マスタファイルを読み込む。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void MenuFileLoadMaster_Click(object sender, EventArgs e)
        {
            // Same flow as the analysis loader, but for the right side: the master fields and
            // FunctionCode.ANALYSIS_R, so the rows reach PrepareModifiedDataMaster.
            DialogFileWizard dialogFileWizard = new DialogFileWizard();
            dialogFileWizard.BeginDialog(this, FunctionCode.ANALYSIS_R, Class.FileDialogType.IMPORT_ANALYSIS, FileTypeCode.UNKNOWN, true);
            if (dialogFileWizard.DialogResult == DialogResult.OK)
            {
                this._masterFileTypeCode = dialogFileWizard.SettingFileType;
                this._masterIsHeaderRow = dialogFileWizard.IsFirstRowHeader;
                this._masterFileName = dialogFileWizard.OpenFilePath;
                this._masterSheetName = dialogFileWizard.SheetName;
                // On success PrepareModifiedDataMaster overwrites _masterFileName with the name
                // the loader reports.
                PrepareDataImport(FunctionCode.ANALYSIS_R, this._masterFileTypeCode, this._masterFileName, this._masterSheetName);
            }
        }
        /// <summary>
        /// ファイルインポート
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void CompleteExecuteLoad(object sender, EventArgs e)
        {
            // Passes loaded rows to the panel chosen in PrepareDataImport. A failure with no
            // message shows nothing, and the current panel stays as it is.
            try
            {
                // Event arguments of any other type are ignored, so unrelated events do nothing.
                if (e != null && e is CompleteExecuteLoadingEventArgs)
                {
                    CompleteExecuteLoadingEventArgs loadingE = e as CompleteExecuteLoadingEventArgs;
                    if (loadingE.Result == ResultCode.Success)
                    {
                        // Stays null until the first PrepareDataImport call. The check guards
                        // against a completion event arriving before that.
                        if (PrepareModified != null)
                        {
                            // The delegate is called with its default EnabledFlg of true, so a
                            // loaded path that no longer exists shows the warning marker.
                            PrepareModified(loadingE.CsvRowList, loadingE.FileName);
                        }
                    }
                    else if (loadingE.Result == ResultCode.Failure && loadingE.Message.Length > 0)
                    {
                        // A failure message is shown as a warning, and the panel keeps its earlier
                        // rows.
                        MessageBox.Show(this, loadingE.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog("EXC", this.Name + ".CompleteExecuteLoad", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ドラッグ中、マウスが離されたとき(DropEffect = Effect)のイベント。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DragEventArgs</param>
        private void dgvAnalysisData_DragDrop(object sender, DragEventArgs e)
        {
            //DataGridViewが受け取ったデータのフォーマットが、
            //Formatsプロパティで指定したフォーマットか調べる
            ColumnSettingInfo columnSetting;
            DragDropColumnInfo dropColumnInfo;
            int x;
            List<Control> lCtrl;
            // DragEventArgs reports screen coordinates, so they are converted to grid client
            // coordinates before the hit test.
            Point mousePoint = new Point(e.X, e.Y);
            mousePoint = dgvAnalysisData.PointToClient(mousePoint);

            //列インデックス、行インデックスを取得する
            var hitTestInfo = dgvAnalysisData.HitTest(mousePoint.X, mousePoint.Y);
            // ColumnIndex is -1 when the drop lands outside every column, for example on the empty
            // area right of the last column; the branch that appends at the end handles that case.
            int colIndex = hitTestInfo.ColumnIndex;

            // Only DragDropColumnInfo payloads are processed; any other dragged data leaves the
            // grid unchanged.
            if (e.Data.GetDataPresent(typeof(DragDropColumnInfo)))
            {
                dropColumnInfo = (DragDropColumnInfo)e.Data.GetData(typeof(DragDropColumnInfo));
                // Viewer drags start in this grid (see CellMouseMove), so they only move columns.
                if (dropColumnInfo.DragStartGridView == FunctionCode.Viewer)
                {
                    // MoveColumn acts only when the start is a setting column and the target is a
                    // spacer not adjacent to it. Drops that don't meet this leave the order as it
                    // is.
                    MoveColumn(dropColumnInfo.DragStartColIndex, colIndex);
                }
                else
                {
                    if (colIndex >= 0)
                    {
                        // A spacer column has nothing in hidden row 9, so it yields a freshly
                        // constructed ColumnSettingInfo rather than a stored setting.
                        columnSetting = GetColumnSettingInfo(colIndex);
                        // Cross-file join: the target keeps its own setting, and the dropped
                        // column is recorded as its join partner in rows 4 and 8.
                        if (columnSetting.ColumnRefFuncCd != dropColumnInfo.DragStartGridView &&
                            (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_L ||
                            columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_R))
                        {
                            // Only one join pair is kept at a time. Every other column's join name
                            // and index are cleared, and -1 marks "none".
                            for (x = 0; x < dgvAnalysisData.Columns.Count; x++)
                            {
                                if (colIndex == x)
                                {
                                    // SelectCol marks the one active join. GetColumnSettingInfo
                                    // later reads rows 4 and 8, and treats an index of 0 or more
                                    // as a Join column.
                                    dgvAnalysisData[x, AppConst.SETTING_MASTER_ROW].Style.BackColor = AppColor.SelectCol;
                                    dgvAnalysisData[x, AppConst.SETTING_MASTER_ROW].Value = dropColumnInfo.ColumnName;
                                    dgvAnalysisData[x, AppConst.SETTING_HIDDEN_ANALYSIS_ROW].Value = dropColumnInfo.ColumnRefIndex;
                                }
                                else
                                {
                                    // Disabled colour, empty name and index -1 together mean "no
                                    // join", the same values the Delete key writes.
                                    dgvAnalysisData[x, AppConst.SETTING_MASTER_ROW].Style.BackColor = AppColor.Disabled;
                                    dgvAnalysisData[x, AppConst.SETTING_MASTER_ROW].Value = string.Empty;
                                    dgvAnalysisData[x, AppConst.SETTING_HIDDEN_ANALYSIS_ROW].Value = -1;
                                }
                            }
                        }
                        else if (columnSetting.ColumnRefFuncCd == dropColumnInfo.DragStartGridView)
                        {
                            // Replaces the setting in place. The header name stays, and the output
                            // and anonymize flags reset to true and false.
                            columnSetting = new ColumnSettingInfo();
                            // Keeping the header text keeps the column's identity and position.
                            // Only the source reference and type details change.
                            columnSetting.ColumnHeaderName = dgvAnalysisData.Columns[colIndex].HeaderText;
                            columnSetting.ColumnRefFuncCd = dropColumnInfo.DragStartGridView;
                            columnSetting.ColumnRefFileName = dropColumnInfo.ColumnRefFileName;
                            columnSetting.ColumnRefIndex = dropColumnInfo.ColumnRefIndex;
                            columnSetting.ColumnName = dropColumnInfo.ColumnName;
                            columnSetting.ColumnTypeCd = dropColumnInfo.ColumnTypeCd;
                            columnSetting.DataTypeCd = dropColumnInfo.DataTypeCd;
                            columnSetting.DataTypeName = dropColumnInfo.DataTypeName;
                            columnSetting.ColumnException = dropColumnInfo.ColumnException;
                            columnSetting.OutputFlg = true;
                            columnSetting.AnonymousFlg = false;
                            columnSetting.JoinColumnName = string.Empty;
                            columnSetting.JoinColumnIndex = -1;
                            // SetColumnSettingInfo rewrites every visible row and the hidden XML
                            // snapshot together, so the two stay consistent.
                            SetColumnSettingInfo(colIndex, columnSetting);
                        }
                        else
                        {
                            // Drop on any other column, such as an outlier column: append the new
                            // column, then move it next to the drop target.
                            columnSetting = new ColumnSettingInfo();
                            columnSetting.ColumnRefFuncCd = dropColumnInfo.DragStartGridView;
                            columnSetting.ColumnRefFileName = dropColumnInfo.ColumnRefFileName;
                            columnSetting.ColumnRefIndex = dropColumnInfo.ColumnRefIndex;
                            // The header name comes from the current counter, and
                            // AddColumnSettingInfo then advances the counter for the next column.
                            columnSetting.ColumnHeaderName = OpenXmlLibrary.GetColumnName(_csId);
                            columnSetting.ColumnName = dropColumnInfo.ColumnName;
                            columnSetting.ColumnTypeCd = dropColumnInfo.ColumnTypeCd;
                            columnSetting.DataTypeCd = dropColumnInfo.DataTypeCd;
                            columnSetting.DataTypeName = dropColumnInfo.DataTypeName;
                            columnSetting.ColumnException = dropColumnInfo.ColumnException;
                            // Example: columns spacer0, A1, spacer2, B3, dropping on B (3). This
                            // appends spacer4 and C5. MoveColumn(5, 2) then gives the order A, C,
                            // B; dropping on spacer2 gives the same result.
                            AddColumnSettingInfo(columnSetting);
                            // The new column is always last, so its index is Count - 1. It is
                            // moved to the target column's position: the spacer just before it.
                            MoveColumn(dgvAnalysisData.Columns.Count - 1, colIndex - colIndex % 2);
                        }
                    }
                    else
                    {
                        // Dropped past the last column, so the new setting is appended with no
                        // move.
                        columnSetting = new ColumnSettingInfo();
                        columnSetting.ColumnRefFuncCd = dropColumnInfo.DragStartGridView;
                        columnSetting.ColumnRefFileName = dropColumnInfo.ColumnRefFileName;
                        columnSetting.ColumnRefIndex = dropColumnInfo.ColumnRefIndex;
                        columnSetting.ColumnHeaderName = OpenXmlLibrary.GetColumnName(_csId);
                        columnSetting.ColumnName = dropColumnInfo.ColumnName;
                        columnSetting.ColumnTypeCd = dropColumnInfo.ColumnTypeCd;
                        columnSetting.DataTypeCd = dropColumnInfo.DataTypeCd;
                        columnSetting.DataTypeName = dropColumnInfo.DataTypeName;
                        columnSetting.ColumnException = dropColumnInfo.ColumnException;
                        AddColumnSettingInfo(columnSetting);
                        // Scrolls so the appended column is visible.
                        dgvAnalysisData.FirstDisplayedScrollingColumnIndex = dgvAnalysisData.Columns.Count - 1;
                    }
                    // Recolours the source grid headers so every referenced column, including the
                    // new one or the new join partner, is marked.
                    SetEnabledListColor();
                }
                // Releases the overlay controls named "utlColumn" in the file panels. This runs
                // after any drop of column data, whether or not the drop changed anything.
                lCtrl = new List<Control>(panelDataFiles.Controls.Find("utlColumn", true));
                if (lCtrl != null)
                {
                    lCtrl.ForEach(ctrl =>
                    {
                        // Only controls of exactly the UctlTransparency type are unlocked; other
                        // controls that share the name are skipped.
                        if (ctrl.GetType() == typeof(Help.UctlTransparency))
                        {
                            (ctrl as Help.UctlTransparency).UnlockControl();
                        }
                    });
                }
            }
        }
        /// <summary>
        /// ドラッグ中、マウスがコントロールの上にあるとき(DropEffect = Effect)のイベント。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DragEventArgs</param>
        private void dgvAnalysisData_DragEnter(object sender, DragEventArgs e)
        {
            //DataGridViewが受け取ったデータのフォーマットが、
            //Formatsプロパティで指定したフォーマットか調べる
            if (e.Data.GetDataPresent(typeof(DragDropColumnInfo)))
            {
                // DragDrop fires only when Effect is not None. Setting Move for internal reorders
                // and Copy for drags from a source file is what lets both kinds of drop through.
                DragDropColumnInfo dropColumnInfo = (DragDropColumnInfo)e.Data.GetData(typeof(DragDropColumnInfo));
                if (dropColumnInfo.DragStartGridView == FunctionCode.Viewer)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }
        /// <summary>
        /// ドラッグ中、マウスがコントロールの上にあるとき(DropEffect = Effect)のイベント。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DragEventArgs</param>
        private void dgvAnalysisData_DragOver(object sender, DragEventArgs e)
        {
            // Holds the widest scroll offset that is allowed.
            int x;
            Point mousePoint = new Point(e.X, e.Y);
            mousePoint = dgvAnalysisData.PointToClient(mousePoint);
            // Auto-scrolls while dragging near an edge. Within 100 px of the row headers it
            // scrolls left, and within 100 px of the right edge it scrolls right. Each DragOver
            // event moves 10 px.
            if (dgvAnalysisData.RowHeadersWidth + 100 > mousePoint.X)
            {
                // An offset below 10 is clamped to 0 so it cannot go negative.
                if (dgvAnalysisData.HorizontalScrollingOffset < 10)
                {
                    // Example: an offset of 7 becomes 0, while an offset of 35 drops to 25.
                    dgvAnalysisData.HorizontalScrollingOffset = 0;
                }
                else
                {
                    dgvAnalysisData.HorizontalScrollingOffset -= 10;
                }
            }
            if (dgvAnalysisData.Width - 100 < mousePoint.X)
            {
                // x is the width out of view: every column width less the client width beside the
                // row headers (0 or less when all fit). This is the upper limit for the scroll offset.
                x = 0;
                // Example: headers 200 wide, client width 988, columns totalling 1000, so x = 200
                // − 988 + 1000 = 212. An offset of 205 exceeds 202 and is set to 212; an offset of
                // 150 becomes 160.
                x = dgvAnalysisData.RowHeadersWidth - dgvAnalysisData.ClientSize.Width;
                foreach (DataGridViewColumn dgvc in dgvAnalysisData.Columns)
                {
                    x += dgvc.Width;
                }
                // Once the offset is within 10 px of the limit it is set to the limit itself, with
                // a floor of 0 when every column already fits.
                if (dgvAnalysisData.HorizontalScrollingOffset > x - 10)
                {
                    dgvAnalysisData.HorizontalScrollingOffset = Math.Max(x, 0);
                }
                else
                {
                    dgvAnalysisData.HorizontalScrollingOffset += 10;
                }
            }
        }
        /// <summary>
        /// マウスのボタンが押されたときのイベントです。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DataGridViewCellMouseEventArgs</param>
        private void dgvAnalysisData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //double click ignire
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 2)
            {
                // The second press of a double-click returns early and keeps whatever
                // _dragStartPoint the first press set.
                return;
            }
            //変数宣言
            int colIndex = e.ColumnIndex;
            try
            {
                // A drag arms only on a setting column. Index 0 is the narrow column, and spacers
                // have no row 0 value. The press must also be away from the left and right resize
                // borders so that column resizing still works.
                if (colIndex > 0 && e.X < dgvAnalysisData.Columns[colIndex].Width - SystemInformation.HorizontalResizeBorderThickness &&
                    e.X > SystemInformation.HorizontalResizeBorderThickness && dgvAnalysisData[colIndex, AppConst.SETTING_COLUMN_NAME_ROW].Value != null)
                {
                    // e.X and e.Y are cell-relative, so CellMouseMove compares them against the
                    // same cell-relative coordinates.
                    _dragStartPoint = new Point(e.X, e.Y);
                }
                else
                {
                    // Clearing the point disarms the drag, so moving the mouse after a press on a
                    // border or a spacer starts nothing.
                    _dragStartPoint = Point.Empty;
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog("EXC", this.Name + ".dgvAnalysisData_CellMouseDown", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// マウスを移動したときのイベントです。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DataGridViewCellMouseEventArgs</param>
        private void dgvAnalysisData_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            //変数宣言
            DragDropColumnInfo dragInfo;
            int rowIndex, colIndex;
            rowIndex = e.RowIndex;
            colIndex = e.ColumnIndex;

            // A drag needs the left button held, a point armed by CellMouseDown and a real column
            // under the pointer.
            if (e.Button == MouseButtons.Left && _dragStartPoint != Point.Empty && colIndex >= 0)
            {
                // The drag starts only once the pointer leaves the system drag rectangle centred
                // on the press point. This stops ordinary clicks from starting drags.
                if (!new Rectangle(
                    _dragStartPoint.X - (SystemInformation.DragSize.Width / 2),
                    _dragStartPoint.Y - (SystemInformation.DragSize.Height / 2),
                    SystemInformation.DragSize.Width,
                    SystemInformation.DragSize.Height).Contains(e.X, e.Y) &&
                    dgvAnalysisData[colIndex, AppConst.SETTING_COLUMN_NAME_ROW].Value != null)
                {
                    // The payload is marked as coming from the settings grid. DragDrop then only
                    // reads DragStartColIndex and moves the column instead of adding one.
                    dragInfo = new DragDropColumnInfo();
                    var columnSetting = GetColumnSettingInfo(colIndex);
                    dragInfo.DragStartGridView = FunctionCode.Viewer;
                    dragInfo.DragStartColIndex = colIndex;
                    dragInfo.DragStartRowIndex = rowIndex;
                    dragInfo.ColumnHeaderName = dgvAnalysisData.Columns[colIndex].HeaderText;
                    dragInfo.DataTypeCd = columnSetting.DataTypeCd;
                    // DoDragDrop runs until the drop finishes, so dgvAnalysisData_DragDrop and its
                    // MoveColumn rebuild happen inside this call.
                    dgvAnalysisData.DoDragDrop(dragInfo, DragDropEffects.Move);
                    // Resetting the point means a single press can start at most one drag.
                    _dragStartPoint = Point.Empty;
                }
            }
        }

        /// <summary>
        /// マウスのボタンを押してクリックしたときのイベントです。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DataGridViewCellMouseEventArgs</param>
        private void dgvAnalysisData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // A single left click does several things: it highlights the clicked row header, shows
            // where a setting column comes from in the source grids, toggles checkboxes, and runs
            // the delete button.
            try
            {
                // Clicks on headers (index -1) are ignored, including the overlay unlock further
                // down.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    if (e.Button == MouseButtons.Left && e.Clicks == 1)
                    {
                        // Resets every row header first so that only the clicked row stays
                        // highlighted.
                        foreach (DataGridViewRow dr in dgvAnalysisData.Rows)
                        {
                            dr.HeaderCell.Style.BackColor = AppColor.DefaultBg;
                        }
                        dgvAnalysisData.Rows[e.RowIndex].HeaderCell.Style.BackColor = AppColor.SelectRow;
                        // Only setting columns have row 9. Spacers skip the source highlighting.
                        if (dgvAnalysisData[e.ColumnIndex, AppConst.SETTING_HIDDEN_XML_ROW].Value != null)
                        {
                            // Gives the current settings of the clicked column, with the name,
                            // type and flags taken from the visible rows.
                            ColumnSettingInfo cs = GetColumnSettingInfo(e.ColumnIndex);
                            // Clears old highlights in both source grids before marking the new
                            // ones.
                            var ctrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                            if (ctrl != null)
                            {
                                // Setting DefaultCellStyle to null returns each column and row to
                                // the grid's default style, which removes earlier highlights.
                                for (var x = 0; x < ((DataGridView)ctrl[0]).Columns.Count; x++)
                                {
                                    ((DataGridView)ctrl[0]).Columns[x].DefaultCellStyle = null;
                                }
                                for (var x = 0; x < ((DataGridView)ctrl[0]).Rows.Count; x++)
                                {
                                    ((DataGridView)ctrl[0]).Rows[x].DefaultCellStyle = null;
                                }
                            }
                            ctrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                            if (ctrl != null)
                            {
                                for (var x = 0; x < ((DataGridView)ctrl[0]).Columns.Count; x++)
                                {
                                    ((DataGridView)ctrl[0]).Columns[x].DefaultCellStyle = null;
                                }
                                for (var x = 0; x < ((DataGridView)ctrl[0]).Rows.Count; x++)
                                {
                                    ((DataGridView)ctrl[0]).Rows[x].DefaultCellStyle = null;
                                }
                            }
                            // Scrolls the matching source grid to the referenced column and
                            // highlights it. Outlier columns refer to neither file, so nothing is
                            // scrolled for them.
                            if (cs.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                            {
                                ctrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                                // The index is checked against the grid's column count, so
                                // settings that point past a reloaded, narrower file are not
                                // scrolled to.
                                if (ctrl != null &&
                                    ((DataGridView)ctrl[0]).Columns.Count > cs.ColumnRefIndex)
                                {
                                    ((DataGridView)ctrl[0]).FirstDisplayedScrollingColumnIndex = cs.ColumnRefIndex;
                                    ((DataGridView)ctrl[0]).Columns[cs.ColumnRefIndex].DefaultCellStyle.BackColor = AppColor.SelectCol;
                                }
                            }
                            else if (cs.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                            {
                                ctrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                                if (ctrl != null &&
                                    ((DataGridView)ctrl[0]).Columns.Count > cs.ColumnRefIndex)
                                {
                                    ((DataGridView)ctrl[0]).FirstDisplayedScrollingColumnIndex = cs.ColumnRefIndex;
                                    ((DataGridView)ctrl[0]).Columns[cs.ColumnRefIndex].DefaultCellStyle.BackColor = AppColor.SelectCol;
                                }
                            }
                            // Join columns also highlight their partner column in the other file's
                            // grid.
                            if (cs.ColumnTypeCd == ColumnTypeCode.Join)
                            {
                                if (cs.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                                {
                                    ctrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                                }
                                else if (cs.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                                {
                                    ctrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                                }
                                if (ctrl != null &&
                                    ((DataGridView)ctrl[0]).Columns.Count > cs.JoinColumnIndex)
                                {
                                    ((DataGridView)ctrl[0]).FirstDisplayedScrollingColumnIndex = cs.JoinColumnIndex;
                                    ((DataGridView)ctrl[0]).Columns[cs.JoinColumnIndex].DefaultCellStyle.BackColor = AppColor.SelectCol;
                                }
                            }
                            else if (cs.ColumnTypeCd == ColumnTypeCode.Math)
                            {
                                // Keeps the clicked outlier column in view while the editor panel
                                // opens beside the grid.
                                dgvAnalysisData.FirstDisplayedScrollingColumnIndex = e.ColumnIndex;
                                // Clicking the delete button on an outlier column closes the
                                // editor panel. Any other cell opens the editor for this column.
                                if (dgvAnalysisData[e.ColumnIndex, e.RowIndex].GetType() == typeof(DataGridViewButtonCell))
                                {
                                    SetExceptionPanel(-1, string.Empty, true);
                                    dgvAnalysisData.Refresh();
                                }
                                else
                                {
                                    SetExceptionPanel(e.ColumnIndex, cs.ColumnException, false);
                                }
                            }
                            // Recolours the source headers after the highlights change, so marked
                            // columns match the current settings.
                            SetEnabledListColor();
                        }
                        // Checkbox cells are toggled and recoloured here rather than by the grid's
                        // own editing. EndEdit commits the value right away.
                        if (dgvAnalysisData[e.ColumnIndex, e.RowIndex].GetType() == typeof(DataGridViewCheckBoxCell))
                        {
                            // The cast is valid because AddColumnSettingInfo and
                            // SetColumnSettingInfo always store bools in rows 2 and 3. Those cells
                            // are read-only, so this toggle is the only way the value changes.
                            if ((bool)dgvAnalysisData[e.ColumnIndex, e.RowIndex].Value == true)
                            {
                                dgvAnalysisData[e.ColumnIndex, e.RowIndex].Value = false;
                                dgvAnalysisData[e.ColumnIndex, e.RowIndex].Style.BackColor = AppColor.DefaultCol;
                            }
                            else
                            {
                                dgvAnalysisData[e.ColumnIndex, e.RowIndex].Value = true;
                                dgvAnalysisData[e.ColumnIndex, e.RowIndex].Style.BackColor = AppColor.SelectCol;
                            }
                            // Commits right away, so a save or run that follows reads the new
                            // flag.
                            dgvAnalysisData.EndEdit();
                        }
                        // The delete button removes the column and its spacer through
                        // DeleteColumn, once the grid has finished handling the click on that cell.
                        if (dgvAnalysisData[e.ColumnIndex, e.RowIndex].GetType() == typeof(DataGridViewButtonCell))
                        {
                            // Only row 7 holds button cells, so e.ColumnIndex is a setting column.
                            // DeleteColumn removes it together with the spacer on its left.
                            BeginInvoke(new Action<int>(DeleteColumn), e.ColumnIndex);
                        }
                    }

                    // Unlocks the drag overlays after any click on a cell, as a drop does.
                    var lCtrl = new List<Control>(panelDataFiles.Controls.Find("utlColumn", true));
                    if (lCtrl != null)
                    {
                        lCtrl.ForEach(ctrl =>
                        {
                            if (ctrl.GetType() == typeof(Help.UctlTransparency))
                            {
                                (ctrl as Help.UctlTransparency).UnlockControl();
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog("EXC", this.Name + ".dgvAnalysisData_CellMouseClick", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// セル上でキーが入力されたときに発生します。（キー入力）
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.KeyEventArgs</param>
        private void dgvAnalysisData_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled; every other key keeps the grid's default behaviour.
            if (e.KeyCode == Keys.Delete)
            {
                // Delete only clears a join and only acts on row 4. Because MultiSelect is off, at
                // most one cell is affected.
                foreach (DataGridViewCell dgvc in dgvAnalysisData.SelectedCells)
                {
                    // Cells outside row 4 are ignored, so Delete never clears a name, a type or a
                    // flag.
                    if (dgvc.ColumnIndex >= 0 && dgvc.RowIndex == AppConst.SETTING_MASTER_ROW)
                    {
                        dgvAnalysisData[dgvc.ColumnIndex, AppConst.SETTING_MASTER_ROW].Style.BackColor = AppColor.Disabled;
                        dgvAnalysisData[dgvc.ColumnIndex, AppConst.SETTING_MASTER_ROW].Value = string.Empty;
                        // -1 in hidden row 8 makes GetColumnSettingInfo fall back from Join to
                        // Analysis or Master.
                        dgvAnalysisData[dgvc.ColumnIndex, AppConst.SETTING_HIDDEN_ANALYSIS_ROW].Value = -1;
                        SetEnabledListColor();
                        // Stops after the first matching cell, since only one join cell can be
                        // cleared per key press.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 分析データの列をダブルクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DataGridViewCellMouseEventArgs</param>
        private void AnalysisDataGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The sender is the inner grid of the left UtlAnalysisSetting panel, which
            // PrepareModifiedDataAnalysis wired to this handler.
            DataGridView sourceGrid = (DataGridView)sender;
            ColumnSettingInfo columnSetting = new ColumnSettingInfo();
            int colIndex = e.ColumnIndex;

            // The header name uses the counter before AddColumnSettingInfo advances it, so it
            // matches the spacer name created in the same call.
            columnSetting.ColumnHeaderName = OpenXmlLibrary.GetColumnName(_csId);
            columnSetting.ColumnName = sourceGrid.Columns[colIndex].HeaderText;
            columnSetting.ColumnTypeCd = ColumnTypeCode.Analysis;
            columnSetting.ColumnRefFuncCd = FunctionCode.ANALYSIS_L;
            // Only the file name is kept as the reference, not the full path held in
            // _analysisFileName.
            columnSetting.ColumnRefFileName = Path.GetFileName(_analysisFileName);
            columnSetting.ColumnRefIndex = colIndex;
            columnSetting.ColumnException = string.Empty;

            // Unknown is the starting point, and AppLibrary.GetColumnTypeCode folds each non-empty
            // value into the running result.
            DataTypeCode workDataType = DataTypeCode.Unknown;
            // Sampling starts at grid row 0, the first shown data row. Each cell value is a
            // string array, and the column Tag gives the field index inside it.
            for (int y = 0; y < sourceGrid.RowCount; y++)
            {
                var dgvc = sourceGrid.Columns[colIndex];
                // The Tag must hold an int field index; the cast fails for a column whose Tag is
                // unset.
                int txtIndex = (int)dgvc.Tag;
                // Every cell holds the whole row as a string array, and only the field at txtIndex
                // is sampled.
                string[] txtCsv = (string[])sourceGrid[colIndex, y].Value;
                // Rows that are too short and empty fields are skipped. If every row is skipped,
                // the type stays Unknown and falls through to Character.
                if (txtCsv.Length > txtIndex && txtCsv[txtIndex] != string.Empty)
                {
                    workDataType = AppLibrary.GetColumnTypeCode(workDataType, txtCsv[txtIndex]);
                    //数字文字混在判定：早期break（テキストと確定したら速やかに判定から抜ける）
                    if (workDataType == DataTypeCode.String)
                    {
                        // Once the result is String no later value can change the choice, so the
                        // remaining rows are skipped.
                        break;
                    }
                }
            }
            // These are flag tests, so Integer is checked before Double and wins when both bits
            // are set.
            if ((workDataType & DataTypeCode.Integer) == DataTypeCode.Integer)
            {
                columnSetting.DataTypeCd = DataTypeCode.Integer;
                columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_INTEGER;
            }
            else if ((workDataType & DataTypeCode.Double) == DataTypeCode.Double)
            {
                columnSetting.DataTypeCd = DataTypeCode.Double;
                columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_DOUBLE;
            }
            else
            {
                columnSetting.DataTypeCd = DataTypeCode.String;
                columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_CHARACTER;
            }
            // Adds the new setting column at the end, with the output flag on and anonymization
            // off.
            AddColumnSettingInfo(columnSetting);
            // Scrolls the settings grid so the column just added is visible.
            dgvAnalysisData.FirstDisplayedScrollingColumnIndex = dgvAnalysisData.Columns.Count - 1;
            // Highlights the chosen source column and clears the style on every other column.
            var ctrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
            // The left source grid is looked up again by name, because the sender is not kept.
            if (ctrl != null)
            {
                ((DataGridView)ctrl[0]).ClearSelection();
                ((DataGridView)ctrl[0]).Columns[colIndex].HeaderCell.Style.BackColor = AppColor.SelectRow;
                for (var x = 0; x < ((DataGridView)ctrl[0]).Columns.Count; x++)
                {
                    if (x == colIndex)
                    {
                        ((DataGridView)ctrl[0]).Columns[x].DefaultCellStyle.BackColor = AppColor.SelectCol;
                    }
                    else
                    {
                        ((DataGridView)ctrl[0]).Columns[x].DefaultCellStyle = null;
                    }
                }
            }
        }

        /// <summary>
        /// マスタデータの列をダブルクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.DataGridViewCellMouseEventArgs</param>
        private void MasterDataGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mirrors the analysis double-click handler, but builds a Master column that refers to
            // ANALYSIS_R and the master file, and highlights it in Panel2.
            DataGridView sourceGrid = (DataGridView)sender;
            ColumnSettingInfo columnSetting = new ColumnSettingInfo();
            int colIndex = e.ColumnIndex;

            columnSetting.ColumnHeaderName = OpenXmlLibrary.GetColumnName(_csId);
            columnSetting.ColumnName = sourceGrid.Columns[colIndex].HeaderText;
            columnSetting.ColumnTypeCd = ColumnTypeCode.Master;
            columnSetting.ColumnRefFileName = Path.GetFileName(_masterFileName);
            columnSetting.ColumnRefFuncCd = FunctionCode.ANALYSIS_R;
            columnSetting.ColumnRefIndex = colIndex;
            columnSetting.ColumnException = string.Empty;
            // Types are inferred by the same sampling as on the analysis side, with an early stop
            // at String.
            DataTypeCode workDataType = DataTypeCode.Unknown;
            for (int y = 0; y < sourceGrid.RowCount; y++)
            {
                var dgvc = sourceGrid.Columns[colIndex];
                int txtIndex = (int)dgvc.Tag;
                string[] txtCsv = (string[])sourceGrid[colIndex, y].Value;
                if (txtCsv.Length > txtIndex && txtCsv[txtIndex] != string.Empty)
                {
                    workDataType = AppLibrary.GetColumnTypeCode(workDataType, txtCsv[txtIndex]);
                    //数字文字混在判定：早期break（テキストと確定したら速やかに判定から抜ける）
                    if (workDataType == DataTypeCode.String)
                    {
                        break;
                    }
                }
            }
            // Integer takes precedence over Double, and anything else, including Unknown, becomes
            // Character.
            if ((workDataType & DataTypeCode.Integer) == DataTypeCode.Integer)
            {
                columnSetting.DataTypeCd = DataTypeCode.Integer;
                columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_INTEGER;
            }
            else if ((workDataType & DataTypeCode.Double) == DataTypeCode.Double)
            {
                columnSetting.DataTypeCd = DataTypeCode.Double;
                columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_DOUBLE;
            }
            else
            {
                columnSetting.DataTypeCd = DataTypeCode.String;
                columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_CHARACTER;
            }
            AddColumnSettingInfo(columnSetting);
            dgvAnalysisData.FirstDisplayedScrollingColumnIndex = dgvAnalysisData.Columns.Count - 1;
            // Highlights the chosen column in the right source grid and clears the style on the
            // others.
            var ctrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
            if (ctrl != null)
            {
                ((DataGridView)ctrl[0]).ClearSelection();
                ((DataGridView)ctrl[0]).Columns[colIndex].HeaderCell.Style.BackColor = AppColor.SelectRow;
                for (var x = 0; x < ((DataGridView)ctrl[0]).Columns.Count; x++)
                {
                    if (x == colIndex)
                    {
                        ((DataGridView)ctrl[0]).Columns[x].DefaultCellStyle.BackColor = AppColor.SelectCol;
                    }
                    else
                    {
                        ((DataGridView)ctrl[0]).Columns[x].DefaultCellStyle = null;
                    }
                }
            }
        }
        /// <summary>
        /// 分析処理実行
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void MenuAnalysis_Click(object sender, EventArgs e)
        {
            // The check runs before anything else and also recolours invalid setting headers, so
            // the user can see which columns failed.
            Result chkResult = DataEmptyCheck();
            if (chkResult.ResultCode == ResultCode.Success)
            {
                // The settings are read from the grid once and used for both the run and the
                // header row.
                AnalysisSettingInfo utlSetting = GetUtlSetting();
                DialogAnalysis DialogAnalysis;
                CsvRow tmpCsvRow;
                // Continue mode runs the analysis here and returns its rows to the caller.
                // Otherwise the rows are shown in a separate viewer window.
                if (IsContinueFlg == true)
                {
                    DialogAnalysis = new DialogAnalysis();
                    // 完了イベントの設定
                    DialogAnalysis.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteAnalysis);
                    // BeginDialog runs while CompleteExecuteAnalysis sets AnalysisRowList. A failed
                    // or cancelled run leaves the list unset and the form open.
                    DialogAnalysis.BeginDialog(this, this._analysisDataList, this._masterDataList, utlSetting);
                    // AnalysisRowList is read only after the dialog is disposed. The completion
                    // event has already fired inside BeginDialog.
                    DialogAnalysis.Dispose();
                    if (this.AnalysisRowList != null)
                    {
                        // Adds a header row of the output column names at index 0 of the result,
                        // in the same order as the result columns.
                        tmpCsvRow = new CsvRow();
                        // Uses the same OutputFlg filter and order as the setting list, so each
                        // header lines up with its result column.
                        tmpCsvRow.ColVal = utlSetting.ColumnSettingInfoList.Where(o => o.OutputFlg).Select(o => o.ColumnName).ToArray();
                        this.AnalysisRowList.Insert(0, tmpCsvRow);
                        // The form closes only after a successful run. A failure leaves it open so
                        // the user can change the settings.
                        this.Close();
                    }
                }
                else
                {
                    // The viewer gets the same source lists and settings, and the form stays open
                    // after the viewer closes.
                    FrmAnalysisData analysisViewer = new FrmAnalysisData();
                    analysisViewer.BeginForm(this, this._analysisDataList, this._masterDataList, utlSetting);
                    analysisViewer.Dispose();
                }
            }
            else
            {
                // The message collects every failed check, one per line, as DataEmptyCheck built
                // it.
                MessageBox.Show(this, chkResult.Message, global::ana.Properties.Resources.STR_SET_ANALYSIS, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 分析処理完了
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void CompleteExecuteAnalysis(object sender, EventArgs e)
        {
            try
            {
                // Only CompleteExecuteLoadingEventArgs are handled, the same check as in
                // CompleteExecuteLoad.
                if (e != null && e is CompleteExecuteLoadingEventArgs)
                {
                    CompleteExecuteLoadingEventArgs loadingE = e as CompleteExecuteLoadingEventArgs;
                    if (loadingE.Result == ResultCode.Success)
                    {
                        // Replaces any earlier result. MenuAnalysis_Click adds the header row
                        // after this returns.
                        AnalysisRowList = loadingE.CsvRowList;
                    }
                    else if (loadingE.Result == ResultCode.Failure && loadingE.Message.Length > 0)
                    {
                        MessageBox.Show(this, loadingE.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog("EXC", this.Name + ".CompleteExecuteLoad", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 値外れ値処理。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void MenuException_Click(object sender, EventArgs e)
        {
            // Opens or closes the outlier editor. Opening with index -1 gives an empty editor that
            // will create a new column.
            if (splitDataGrid.Panel2Collapsed == true)
            {
                dgvAnalysisData.Refresh();
                SetExceptionPanel(-1, string.Empty, false);
            }
            else
            {
                // Closing only collapses the panel. The editor control stays in Panel2 until
                // SetExceptionPanel replaces it.
                dgvAnalysisData.Refresh();
                splitDataGrid.Panel2Collapsed = true;
            }
        }
        /// <summary>
        /// 値外れ値処理登録
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void btnAddException_Click(object sender, EventArgs e)
        {
            // The editor is found by name, so this runs only while a panel built by
            // SetExceptionPanel is present.
            var ctrl = new List<Control>(splitDataGrid.Panel2.Controls.Find("utlException", true));
            if (ctrl != null && ((UtlExceptionTxt)ctrl[0]).CheckOperation(_csId))
            {
                // A negative edit index means the editor was opened for a new column. Otherwise it
                // edits the column at EditColumnIndex.
                if (((UtlExceptionTxt)ctrl[0]).EditColumnIndex < 0)
                {
                    ColumnSettingInfo columnSetting = new ColumnSettingInfo();
                    columnSetting.ColumnRefFuncCd = FunctionCode.MATH;
                    // Outlier columns have no source file or source index, so -1 keeps them out of
                    // the source-grid lookups.
                    columnSetting.ColumnRefFileName = "Viewer";
                    // The "Viewer" file name and index -1 mark this column as not tied to either
                    // source file.
                    columnSetting.ColumnRefIndex = -1;
                    columnSetting.ColumnHeaderName = OpenXmlLibrary.GetColumnName(_csId);
                    columnSetting.ColumnName = ((UtlExceptionTxt)ctrl[0]).utlColumnName.Text;
                    columnSetting.ColumnTypeCd = ColumnTypeCode.Math;
                    columnSetting.DataTypeCd = DataTypeCode.Double;
                    columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_DOUBLE;
                    columnSetting.ColumnException = ((UtlExceptionTxt)ctrl[0]).rtbOperationString.Text;
                    // Outlier columns are always Double. AddColumnSettingInfo makes their type
                    // cell read-only.
                    AddColumnSettingInfo(columnSetting);
                }
                else
                {
                    // Edits only rows 0 and 5 and leaves hidden row 9 as it was.
                    // GetColumnSettingInfo reads the name and expression from these rows, so the
                    // edit still takes effect.
                    dgvAnalysisData[((UtlExceptionTxt)ctrl[0]).EditColumnIndex, AppConst.SETTING_COLUMN_NAME_ROW].Value = ((UtlExceptionTxt)ctrl[0]).utlColumnName.Text;
                    dgvAnalysisData[((UtlExceptionTxt)ctrl[0]).EditColumnIndex, AppConst.SETTING_EXCEPTION_ROW].Value = ((UtlExceptionTxt)ctrl[0]).rtbOperationString.Text;
                }
                // The panel closes only after CheckOperation passes. A rejected expression keeps
                // the editor open.
                splitDataGrid.Panel2Collapsed = true;
            }
        }
        #endregion
        #region メソッド：共通
        /// <summary>
        /// ファイルを保存する。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void MenuFileSave_Click(object sender, EventArgs e)
        {
            Result<string> result;
            string saveFileName;
            AnalysisSettingInfo utlSetting;
            StreamWriter sw;
            XmlSerializer serializer;
            // Returns a failure result when the user cancels, and then nothing is written.
            result = AppLibrary.SaveFileDialog(this, FileDialogType.SAVE_ANALYSIS, FileTypeCode.ANALYSIS_CFG, string.Empty);
            if (result.ResultCode == ResultCode.Success)
            {
                saveFileName = result.Value;
                utlSetting = GetUtlSetting();
                // The false argument overwrites an existing file instead of appending to it.
                sw = new StreamWriter(saveFileName, false);
                try
                {
                    serializer = new XmlSerializer(typeof(AnalysisSettingInfo));
                    serializer.Serialize(sw, utlSetting);
                }
                finally
                {
                    // Closes the file even when serialization throws. The exception itself is not
                    // caught here.
                    sw.Dispose();
                }
            }
        }
        /// <summary>
        /// ファイルを読み込む。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void MenuFileLoad_Click(object sender, EventArgs e)
        {
            Result<string> result;
            string settingFileName;
            // Cancelling the dialog skips loading, and the current grid stays as it is.
            result = AppLibrary.OpenFileDialog(this, FileDialogType.LOAD_ANALYSIS, FileTypeCode.ANALYSIS_CFG);
            if (result.ResultCode == ResultCode.Success)
            {
                settingFileName = result.Value;
                try
                {
                    // Errors while reading or applying the file are logged and shown, and the form
                    // stays usable.
                    OpenAnalysisInfo(settingFileName);
                }
                catch (Exception ex)
                {
                    AppLibrary.ErrLog("EXC", this.Name + ".MenuFileLoad_Click", ex.Message);
                    MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 分析条件を取得する。
        /// </summary>
        /// <returns>UtlSetting</returns>
        private AnalysisSettingInfo GetUtlSetting()
        {
            // Collects the saved file references from the fields, not from the panels, so they
            // reflect the last wizard choice or loaded setting.
            AnalysisSettingInfo result = new AnalysisSettingInfo();
            result.AnalysisFileNameLeft = _analysisFileName;
            result.AnalysisFileTypeLeft = _analysisFileTypeCode;
            result.AnalysisFile_IsHeaderRowLeft = _analysisIsHeaderRow;
            result.AnalysisFile_SheetNameLeft = _analysisSheetName;
            result.AnalysisFileNameRight = _masterFileName;
            result.AnalysisFileTypeRight = _masterFileTypeCode;
            result.AnalysisFile_IsHeaderRowRight = _masterIsHeaderRow;
            result.AnalysisFile_SheetNameRight = _masterSheetName;
            // The outer-join checkbox is read only from the left panel. Checked means LEFT_JOIN
            // and unchecked means INNER_JOIN.
            var ctrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("chkOuterJoin", true));
            if (ctrl != null)
            {
                if (((CheckBox)ctrl[0]).Checked == true)
                {
                    result.JoinTypeCd = JoinTypeCode.LEFT_JOIN;
                }
                else
                {
                    result.JoinTypeCd = JoinTypeCode.INNER_JOIN;
                }
            }
            // The data start row is 1 when the file has a header row, and 0 otherwise.
            result.AnalysisFileStartLeft = 0;
            result.AnalysisFileStartRight = 0;
            if (result.AnalysisFile_IsHeaderRowLeft == true)
            {
                result.AnalysisFileStartLeft = 1;
            }
            if (result.AnalysisFile_IsHeaderRowRight == true)
            {
                result.AnalysisFileStartRight = 1;
            }
            // The sequence number is saved so a reloaded layout keeps producing fresh header
            // names.
            result.ColumnSeqId = _csId;

            // Commits a pending cell edit first, otherwise the last change would be missing from
            // the saved settings.
            dgvAnalysisData.EndEdit();
            // The list follows the grid's left-to-right order. Spacers have no value in hidden row
            // 9 and are skipped.
            for (int colIndex = 0; colIndex < dgvAnalysisData.Columns.Count; colIndex++)
            {
                if (dgvAnalysisData[colIndex, AppConst.SETTING_HIDDEN_XML_ROW].Value != null)
                {
                    ColumnSettingInfo columnSetting = GetColumnSettingInfo(colIndex);
                    result.ColumnSettingInfoList.Add(columnSetting);
                }
            }
            return result;
        }
        /// <summary>
        /// 分析条件を設定する。
        /// </summary>
        /// <param name="settingFileName">ファイル名</param>
        private void OpenAnalysisInfo(string settingFileName)
        {
            AnalysisSettingInfo utlSetting = new AnalysisSettingInfo();
            // When the file is missing nothing is loaded, but the source header colours are still
            // refreshed at the end.
            if (File.Exists(settingFileName))
            {
                using (Stream stream = File.OpenRead(settingFileName))
                {
                    XmlSerializer serializer;
                    serializer = new XmlSerializer(typeof(AnalysisSettingInfo));
                    // The XML is the format MenuFileSave_Click writes with the same serializer
                    // type.
                    utlSetting = (AnalysisSettingInfo)serializer.Deserialize(stream);
                }
                // The file fields are overwritten before any reload, so PrepareDataImport and the
                // header flags use the saved values.
                this._analysisFileName = utlSetting.AnalysisFileNameLeft;
                this._analysisFileTypeCode = utlSetting.AnalysisFileTypeLeft;
                this._analysisIsHeaderRow = utlSetting.AnalysisFile_IsHeaderRowLeft;
                this._analysisSheetName = utlSetting.AnalysisFile_SheetNameLeft;
                this._masterFileName = utlSetting.AnalysisFileNameRight;
                this._masterFileTypeCode = utlSetting.AnalysisFileTypeRight;
                this._masterIsHeaderRow = utlSetting.AnalysisFile_IsHeaderRowRight;
                this._masterSheetName = utlSetting.AnalysisFile_SheetNameRight;
                // Asks before reloading the analysis file, and only when that path exists and the
                // form is not in continue mode.
                if (File.Exists(this._analysisFileName) && this.IsContinueFlg == false &&
                    MessageBox.Show(this, global::ana.Properties.Resources.STR_AVAILABLE_ANALYSIS_DATA,
                    global::ana.Properties.Resources.STR_Confirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The reload goes through the same loader path as the wizard, so the rows
                    // reach PrepareModifiedDataAnalysis.
                    PrepareDataImport(FunctionCode.ANALYSIS_L, this._analysisFileTypeCode, this._analysisFileName, this._analysisSheetName);
                }

                if (File.Exists(this._masterFileName) && this.IsContinueFlg == false &&
                    MessageBox.Show(this, global::ana.Properties.Resources.STR_AVAILABLE_TARGET_DATA,
                    global::ana.Properties.Resources.STR_Confirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    PrepareDataImport(FunctionCode.ANALYSIS_R, this._masterFileTypeCode, this._masterFileName, this._masterSheetName);
                }
                // Sets the left panel's outer-join checkbox: inner join unchecks it, and any other
                // saved join type checks it.
                var ctrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("chkOuterJoin", true));
                if (ctrl != null)
                {
                    if (utlSetting.JoinTypeCd == JoinTypeCode.INNER_JOIN)
                    {
                        ((CheckBox)ctrl[0]).Checked = false;
                    }
                    else
                    {
                        ((CheckBox)ctrl[0]).Checked = true;
                    }
                }
                // Clears the grid before adding the loaded columns so they do not pile on top of
                // the current ones, first scrolled back to its left edge as in MoveColumn.
                this.dgvAnalysisData.CurrentCell = this.dgvAnalysisData[0, 0];
                // Clears every column and rebuilds the narrow column and the ten rows before the
                // saved columns are added.
                this.InitializeView();
                foreach (ColumnSettingInfo cs in utlSetting.ColumnSettingInfoList)
                {
                    // Columns are rebuilt in saved order. Each call adds a spacer after the first
                    // and writes the saved setting into the rows.
                    AddColumnSettingInfo(cs);
                }
                // This must run after the loop, because each AddColumnSettingInfo call increments
                // _csId. The saved value is then restored over the count reached during loading.
                this._csId = utlSetting.ColumnSeqId;
            }
            this.SetEnabledListColor();
        }

        /// <summary>
        /// ov 列移動の処理
        /// </summary>
        /// <param name="sourceColumnIndex">元の列インデックス</param>
        /// <param name="destColumnIndex">移動する列インデックス</param>
        /// <remarks></remarks>
        private void MoveColumn(int sourceColumnIndex, int destColumnIndex)
        {
            // 移動操作かつ設定列の場合
            // Viewer to Viewer で有効、データと例外処理列を一緒に移動する
            if (sourceColumnIndex % 2 != 0 && destColumnIndex % 2 == 0 && sourceColumnIndex - 1 != destColumnIndex && sourceColumnIndex + 1 != destColumnIndex)
            {
                // The grid is rebuilt from its column settings in the new order, as
                // OpenAnalysisInfo does: inserting columns into a grid that has rows leaves the
                // new cells at the end of each row under Mono.
                List<ColumnSettingInfo> columnSettings = new List<ColumnSettingInfo>();
                // Only setting columns, at odd indexes 1, 3, 5 and so on, are collected;
                // AddColumnSettingInfo recreates the spacers. The guard above admits only an odd
                // source and an even target, and leaves out the two spacers beside the source,
                // where the order would not change.
                for (int colIndex = 1; colIndex < dgvAnalysisData.Columns.Count; colIndex += 2)
                {
                    columnSettings.Add(GetColumnSettingInfo(colIndex));
                }
                // Setting column n sits at index 2n+1, and spacer 2n lies just before it.
                columnSettings.Insert(destColumnIndex / 2, columnSettings[sourceColumnIndex / 2]);
                // Example with settings A, B, C at indexes 1, 3, 5. Moving 1 to spacer 4 inserts A
                // at 2, giving A, B, A, C, and removes index 0, giving B, A, C. Moving 5 to 0
                // inserts C at 0 and removes index 3, giving C, A, B.
                columnSettings.RemoveAt(sourceColumnIndex > destColumnIndex ? sourceColumnIndex / 2 + 1 : sourceColumnIndex / 2);
                // Each re-add advances _csId, but the saved headers are reused, so the counter is
                // restored afterwards and does not grow with every move.
                int csId = _csId;
                // Making the first cell current scrolls the grid back to its left edge: under Mono a
                // rebuild of a grid scrolled right selects a cell that no longer exists.
                dgvAnalysisData.CurrentCell = dgvAnalysisData[0, 0];
                // Clears all columns, so the settings collected above are the only record of the
                // layout until they are added back.
                InitializeView();
                columnSettings.ForEach(AddColumnSettingInfo);
                _csId = csId;
            }
        }

        /// <summary>
        /// ov 列設定初期化処理
        /// </summary>
        private void InitializeView()
        {
            // Without this, the grid draws headers with visual styles and ignores the header
            // background colours set throughout the form.
            dgvAnalysisData.EnableHeadersVisualStyles = false;
            // This clears every existing setting column. Callers that restore settings must call
            // it before adding columns again.
            dgvAnalysisData.Columns.Clear();
            // The narrow column is named from the counter, so it shares the "cidx-" scheme with
            // the spacers that AddColumnSettingInfo adds.
            string colName = "cidx-" + _csId.ToString();
            // 設定列連番
            dgvAnalysisData.Columns.Add(colName, string.Empty);
            int colIndex = dgvAnalysisData.Columns.Count - 1;
            dgvAnalysisData.Columns[colIndex].Width = 15;
            dgvAnalysisData.Columns[colIndex].Resizable = DataGridViewTriState.False; //列のサイズ変更不可とする
            // Exactly ten rows are created, one for each SETTING_* row constant, [0] to [9] as
            // tagged below. The grid cannot add or delete rows itself.
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            dgvAnalysisData.Rows.Add();
            DataGridViewRow dgvRow;
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_COLUMN_NAME_ROW]; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_ColumnName; /* [0]列名称 */
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_DATA_TYPE_ROW]; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_COLUMN_TYPE; dgvRow.ReadOnly = false; /* [1]データ型 */
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_OUTPUT_ROW]; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_ColumnOutput; dgvRow.ReadOnly = false;/* [2]出力有無 */
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_ANONYMOUS_ROW]; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_CLEARTEXT; dgvRow.ReadOnly = false;/* [3]匿名化の有無 */
            // Rows 4, 5 and 6 are grey and read-only. Joins are set by drag and drop, expressions
            // by the outlier editor, and the file name comes from the setting.
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_MASTER_ROW]; dgvRow.DefaultCellStyle.BackColor = AppColor.Disabled; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_JoinColumnName; dgvRow.ReadOnly = true; /* [4]結合列名称 */
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_EXCEPTION_ROW]; dgvRow.DefaultCellStyle.BackColor = AppColor.Disabled; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_OBSERVEVAL; dgvRow.ReadOnly = true; /* [5]観測値列名称 */
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_REFERENCE_ROW]; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_FILENAME; dgvRow.ReadOnly = true; dgvRow.DefaultCellStyle.BackColor = AppColor.Disabled;/* [6]ファイル名称 */
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_DELETE_ROW]; dgvRow.HeaderCell.Value = global::ana.Properties.Resources.STR_DELETE; dgvRow.ReadOnly = false;/* [7]削除 */
            // Rows 8 and 9 are hidden. Row 8 holds the join index as an int and row 9 the
            // serialized setting; a non-null row 9 is how setting columns are told apart from
            // spacers.
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_HIDDEN_ANALYSIS_ROW]; dgvRow.HeaderCell.Value = string.Empty; dgvRow.ReadOnly = true; dgvRow.Visible = false;/* [8]列連番 */
            dgvRow = dgvAnalysisData.Rows[AppConst.SETTING_HIDDEN_XML_ROW]; dgvRow.HeaderCell.Value = string.Empty; dgvRow.ReadOnly = true; dgvRow.Visible = false;/* [9]設定値 */
        }
        /// <summary>
        /// ov 列設定追加処理
        /// </summary>
        /// <param name="columnSetting">ColumnSetting</param>
        private void AddColumnSettingInfo(ColumnSettingInfo columnSetting)
        {
            // Every call adds one setting column. It also adds a spacer in front of it unless only
            // the initial narrow column exists.
            string colName = string.Empty;
            int colIndex = 0;
            // With only the initial narrow column present (Count == 1), that column already serves
            // as the spacer, so no extra one is added.
            if (dgvAnalysisData.Columns.Count > 1)
            {
                // 設定列連番
                colName = "cidx-" + _csId.ToString();
                // The spacer is named from the counter value before it is advanced at the end of
                // this method.
                dgvAnalysisData.Columns.Add(colName, string.Empty);
                colIndex = dgvAnalysisData.Columns.Count - 1;
                dgvAnalysisData.Columns[colIndex].Width = 15;
                dgvAnalysisData.Columns[colIndex].Resizable = DataGridViewTriState.False; //列のサイズ変更不可とする
            }
            // The column name and the header text are both the setting's header name.
            dgvAnalysisData.Columns.Add(columnSetting.ColumnHeaderName, columnSetting.ColumnHeaderName);
            colIndex = dgvAnalysisData.Columns.Count - 1;
            // NotSortable keeps a header click from reordering the ten fixed rows.
            dgvAnalysisData.Columns[colIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAnalysisData.Columns[colIndex].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //[0]列名称
            dgvAnalysisData[colIndex, AppConst.SETTING_COLUMN_NAME_ROW].ReadOnly = false;
            //[1]データ型
            if (columnSetting.ColumnTypeCd == ColumnTypeCode.Math)
            {
                // An outlier column's type is fixed, so its cell stays a grey read-only text cell.
                dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW].ReadOnly = true;
                dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW].Style.BackColor = AppColor.Disabled;
            }
            else
            {
                // The three items are exactly the texts GetColumnSettingInfo maps back to Integer,
                // Double and String.
                dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW] = new DataGridViewComboBoxCell();
                ((DataGridViewComboBoxCell)dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW]).Items.Add(global::ana.Properties.Resources.STR_DATATYPE_CHARACTER);
                ((DataGridViewComboBoxCell)dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW]).Items.Add(global::ana.Properties.Resources.STR_DATATYPE_DOUBLE);
                ((DataGridViewComboBoxCell)dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW]).Items.Add(global::ana.Properties.Resources.STR_DATATYPE_INTEGER);
                dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW].ReadOnly = false;
            }
            //[2]出力有無
            dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW] = new DataGridViewCheckBoxCell();
            // New columns default to being output and not anonymized. SetColumnSettingInfo then
            // overwrites these defaults with the setting's own flags.
            dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW].Value = true;
            dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ((DataGridViewCheckBoxCell)dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewCheckBoxCell)dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW]).Style.ForeColor = AppColor.ButtonText;
            // Read-only keeps the grid from toggling the box itself.
            // dgvAnalysisData_CellMouseClick flips it and sets its colour.
            dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW].ReadOnly = true;
            //[3]匿名化の有無
            dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW] = new DataGridViewCheckBoxCell();
            dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW].Value = false;
            dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ((DataGridViewCheckBoxCell)dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewCheckBoxCell)dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW]).Style.ForeColor = AppColor.ButtonText;
            dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW].ReadOnly = true;
            //[4]結合列名称
            dgvAnalysisData[colIndex, AppConst.SETTING_MASTER_ROW].Value = string.Empty;
            // Starts empty so GetColumnSettingInfo finds a non-null join name. Dropping a partner
            // column fills it in.
            dgvAnalysisData[colIndex, AppConst.SETTING_MASTER_ROW].ReadOnly = true;
            //[5]観測値列名称
            dgvAnalysisData[colIndex, AppConst.SETTING_EXCEPTION_ROW].ReadOnly = true;
            //[6]ファイル名称
            dgvAnalysisData[colIndex, AppConst.SETTING_REFERENCE_ROW].ReadOnly = true;
            //[7]削除
            dgvAnalysisData[colIndex, AppConst.SETTING_DELETE_ROW] = new DataGridViewButtonCell();
            // Clicking this button is the only way the delete runs, through a deferred
            // DeleteColumn call.
            dgvAnalysisData[colIndex, AppConst.SETTING_DELETE_ROW].Value = global::ana.Properties.Resources.STR_Delete;
            dgvAnalysisData[colIndex, AppConst.SETTING_DELETE_ROW].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ((DataGridViewButtonCell)dgvAnalysisData[colIndex, AppConst.SETTING_DELETE_ROW]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewButtonCell)dgvAnalysisData[colIndex, AppConst.SETTING_DELETE_ROW]).Style.ForeColor = AppColor.ButtonText;
            dgvAnalysisData[colIndex, AppConst.SETTING_DELETE_ROW].ReadOnly = false;

            // Writes the visible rows and the hidden XML snapshot, overwriting the defaults set
            // above.
            SetColumnSettingInfo(colIndex, columnSetting);
            // The counter advances for every column added, whether it comes from a drop, a
            // double-click, an outlier or a loaded file. It supplies both spacer names and header
            // names, so each added column gets a fresh value.
            this._csId++;
        }
        /// <summary>
        /// ov 列削除の処理
        /// </summary>
        /// <param name="colIndex">列のインデックス</param>
        private void DeleteColumn(int colIndex)
        {
            // The setting column is removed first, so index colIndex-1 still points at the column
            // to its left when the second removal runs.
            dgvAnalysisData.Columns.RemoveAt(colIndex);
            // Example: spacer0, A1, spacer2, B3. Deleting B removes 3 and then 2, leaving spacer0
            // and A1. Deleting A removes 1 and then 0, so the former spacer2 becomes the new
            // narrow column at index 0.
            if (dgvAnalysisData.Columns.Count > 1)
            {
                dgvAnalysisData.Columns.RemoveAt(colIndex - 1);
            }
        }

        /// <summary>
        /// ov 値外れ値処理の表示／非表示
        /// </summary>
        /// <param name="colIndex">列のインデックス</param>
        /// <param name="strCode">値外れ値処置</param>
        /// <param name="collapsed">パネルを閉じる場合はtrue</param>
        private void SetExceptionPanel(int colIndex, string strCode, bool collapsed)
        {
            // Collapsing hides the panel, but a fresh editor is still built, so the next expand
            // does not need to rebuild it.
            splitDataGrid.Panel2Collapsed = collapsed;
            // Panel2 holds at most one editor control, so the previous one is removed before the
            // new one is added.
            if (splitDataGrid.Panel2.Controls.Count > 0)
            {
                // Removes the earlier editor, so only one editor and one Click subscription exist
                // at a time.
                splitDataGrid.Panel2.Controls.RemoveAt(0);
            }
            string columnName = string.Empty;
            if (colIndex >= 0)
            {
                // Reads the name from row 0. This assumes colIndex is a setting column whose name
                // has already been filled in.
                columnName = dgvAnalysisData[colIndex, AppConst.SETTING_COLUMN_NAME_ROW].Value.ToString();
            }
            UtlExceptionTxt utlException = new UtlExceptionTxt();
            // The editor gets the edit index (-1 for a new column), the next counter value and the
            // current expression and name.
            utlException.BeginPanel(this, colIndex, _csId, strCode, columnName);
            // The editor is sized to the panel and anchored on all sides, so it resizes with the
            // split.
            utlException.Width = splitDataGrid.Panel2.Width;
            utlException.Height = splitDataGrid.Panel2.Height;
            utlException.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            // The add button is wired on each newly created editor. Because the old editor is
            // removed, only the current one ends up calling btnAddException_Click.
            utlException.btnAddException.Click += new EventHandler(btnAddException_Click);
            splitDataGrid.Panel2.Controls.Add(utlException);
        }

        /// <summary>
        /// obnk HelpボタンClickイベント
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void menuHelpAnalysis_Click(object sender, EventArgs e)
        {
            // Opens the outlier panel first when it is collapsed.
            if (splitDataGrid.Panel2Collapsed == true)
            {
                // A new empty editor is built here even when the panel was already hidden, so it
                // is visible while help is open.
                SetExceptionPanel(-1, string.Empty, false);
                this.Refresh();
            }
            Help.FrmHelp frmHelp = new global::App.Help.FrmHelp();
            // FrmHelp is disposed right after BeginForm returns, in each of the three help
            // handlers.
            frmHelp.BeginForm(this, HelpCode.AnalysisColumnSort, OpenMode.POPUP);
            frmHelp.Dispose();
        }

        /// <summary>
        /// ov 値外れ値一覧Helpボタンのイベント
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void menuHelpException_Click(object sender, EventArgs e)
        {
            // Opens the help topic for adding outlier columns.
            Help.FrmHelp frmHelp = new global::App.Help.FrmHelp();
            frmHelp.BeginForm(this, HelpCode.AnalysisAddException, OpenMode.POPUP);
            frmHelp.Dispose();
        }

        /// <summary>
        /// ov 値外れ値Helpボタンのイベント
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void menuHelpOutlier_Click(object sender, EventArgs e)
        {
            // Opens the help topic that explains what an outlier is.
            Help.FrmHelp frmHelp = new global::App.Help.FrmHelp();
            frmHelp.BeginForm(this, HelpCode.AnalysisWhatException, OpenMode.POPUP);
            frmHelp.Dispose();
        }

        /// <summary>
        /// 参照元データの列見出しの背景色を設定する。
        /// </summary>
        /// <remarks></remarks>
        private void SetEnabledListColor()
        {
            // Recalculates every source header colour from scratch and never toggles the current
            // colours.
            List<Control> lCtrl = null;
            try
            {
                // Both source grids are first reset to the default header colour and lose their
                // selection.
                lCtrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                if (lCtrl != null)
                {
                    ((DataGridView)lCtrl[0]).ClearSelection();
                    for (var x = 0; x < ((DataGridView)lCtrl[0]).Columns.Count; x++)
                    {
                        ((DataGridView)lCtrl[0]).Columns[x].HeaderCell.Style.BackColor = AppColor.DefaultBg;
                    }
                }

                lCtrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                if (lCtrl != null)
                {
                    ((DataGridView)lCtrl[0]).ClearSelection();
                    for (var x = 0; x < ((DataGridView)lCtrl[0]).Columns.Count; x++)
                    {
                        ((DataGridView)lCtrl[0]).Columns[x].HeaderCell.Style.BackColor = AppColor.DefaultBg;
                    }
                }

                // Spacers have nothing in hidden row 9 and are skipped. Setting columns mark their
                // source column and, for joins, the partner column too.
                for (int colIndex = 0; colIndex < dgvAnalysisData.Columns.Count; colIndex++)
                {
                    // Resets the lookup for each column so outlier columns, which have no source
                    // file, mark nothing.
                    lCtrl = null;
                    if (dgvAnalysisData[colIndex, AppConst.SETTING_HIDDEN_XML_ROW].Value != null)
                    {
                        ColumnSettingInfo columnSetting = GetColumnSettingInfo(colIndex);
                        if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                        {
                            lCtrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                        }
                        else if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                        {
                            lCtrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                        }
                        // The index is compared with the grid's column count, so a setting that
                        // points beyond a smaller reloaded file marks nothing. Negative indexes
                        // are not filtered here.
                        if (lCtrl != null &&
                            ((DataGridView)lCtrl[0]).Columns.Count > columnSetting.ColumnRefIndex)
                        {
                            ((DataGridView)lCtrl[0]).Columns[columnSetting.ColumnRefIndex].HeaderCell.Style.BackColor = AppColor.SelectRow;
                        }
                        // A join lights two headers: its own column in its source grid and its
                        // partner in the other grid.
                        if (columnSetting.ColumnTypeCd == ColumnTypeCode.Join)
                        {
                            if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                            {
                                lCtrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                            }
                            else if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                            {
                                lCtrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                            }
                            if (lCtrl != null &&
                                ((DataGridView)lCtrl[0]).Columns.Count > columnSetting.JoinColumnIndex)
                            {
                                ((DataGridView)lCtrl[0]).Columns[columnSetting.JoinColumnIndex].HeaderCell.Style.BackColor = AppColor.SelectRow;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown, and some headers may then keep their reset colour.
                AppLibrary.ErrLog("EXC", this.Name + ".SetEnabledListColor", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 列の設定情報を取得する。
        /// </summary>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>ColumnSetting</returns>
        private ColumnSettingInfo GetColumnSettingInfo(int colIndex)
        {
            // Spacers, or any failure while reading, return this default object and not a stored
            // setting.
            ColumnSettingInfo columnSetting = new ColumnSettingInfo();
            try
            {
                if (dgvAnalysisData[colIndex, AppConst.SETTING_HIDDEN_XML_ROW].Value != null)
                {
                    string xmlValue = dgvAnalysisData[colIndex, AppConst.SETTING_HIDDEN_XML_ROW].Value.ToString();
                    // The snapshot supplies the source reference and file details. The visible
                    // rows below then override name, type, flags, expression and join.
                    columnSetting = AppLibrary.DeserializeXml<ColumnSettingInfo>(xmlValue);
                    // The snapshot's stored index may be stale after moves, so the current grid
                    // position is used.
                    columnSetting.ColumnIndex = colIndex;
                    columnSetting.ColumnName = dgvAnalysisData[colIndex, AppConst.SETTING_COLUMN_NAME_ROW].Value.ToString();
                    // The type is mapped back from the displayed resource text. If row 1 matches
                    // none of the three texts, the type from the snapshot is kept.
                    if (dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW].Value.ToString() == global::ana.Properties.Resources.STR_DATATYPE_INTEGER)
                    {
                        columnSetting.DataTypeCd = DataTypeCode.Integer;
                        columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_INTEGER;
                    }
                    else if (dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW].Value.ToString() == global::ana.Properties.Resources.STR_DATATYPE_DOUBLE)
                    {
                        columnSetting.DataTypeCd = DataTypeCode.Double;
                        columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_DOUBLE;
                    }
                    else if (dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW].Value.ToString() == global::ana.Properties.Resources.STR_DATATYPE_CHARACTER)
                    {
                        columnSetting.DataTypeCd = DataTypeCode.String;
                        columnSetting.DataTypeName = global::ana.Properties.Resources.STR_DATATYPE_CHARACTER;
                    }
                    // Rows 2 and 3 must hold bools. AddColumnSettingInfo and SetColumnSettingInfo
                    // always fill them that way.
                    columnSetting.OutputFlg = (bool)dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW].Value;
                    // Takes the current checkbox states, which the click handler may have changed
                    // after the snapshot was stored.
                    columnSetting.AnonymousFlg = (bool)dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW].Value;
                    // Row 5 holds the outlier expression. An empty value leaves the type from the
                    // snapshot as it is.
                    if (dgvAnalysisData[colIndex, AppConst.SETTING_EXCEPTION_ROW].Value != null)
                    {
                        columnSetting.ColumnException = dgvAnalysisData[colIndex, AppConst.SETTING_EXCEPTION_ROW].Value.ToString();
                        // A non-empty outlier expression makes the column an outlier column. The
                        // join check below runs afterwards and can override this.
                        if (columnSetting.ColumnException != string.Empty)
                        {
                            columnSetting.ColumnTypeCd = ColumnTypeCode.Math;
                        }
                    }
                    // Row 4 holds a string for setting columns, because AddColumnSettingInfo sets
                    // it to empty.
                    if (dgvAnalysisData[colIndex, AppConst.SETTING_MASTER_ROW].Value != null)
                    {
                        columnSetting.JoinColumnName = dgvAnalysisData[colIndex, AppConst.SETTING_MASTER_ROW].Value.ToString();
                        // Row 8 holds an int, and -1 means no join. That value is written by the
                        // drop, Delete-key and set paths.
                        columnSetting.JoinColumnIndex = (int)dgvAnalysisData[colIndex, AppConst.SETTING_HIDDEN_ANALYSIS_ROW].Value;
                        // Example: expression "x" with join index 2 gives Join. With index -1 and
                        // ANALYSIS_L it gives Analysis. An outlier column refers to MATH and so
                        // stays Math.
                        if (columnSetting.JoinColumnIndex >= 0)
                        {
                            // A join index of 0 or more takes precedence over every other type.
                            // Without one, the type falls back to File or JoinKey depending on the
                            // source file.
                            columnSetting.ColumnTypeCd = ColumnTypeCode.Join;
                        }
                        else
                        {
                            if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                            {
                                columnSetting.ColumnTypeCd = ColumnTypeCode.Analysis;
                            }
                            else if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                            {
                                columnSetting.ColumnTypeCd = ColumnTypeCode.Master;
                            }
                        }
                    }
                    else
                    {
                        // The join is cleared only when row 4 is null. An empty name with an index
                        // of 0 or more still counts as a join.
                        columnSetting.JoinColumnName = string.Empty;
                        columnSetting.JoinColumnIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry carries its own label text, which differs from the method name.
                AppLibrary.ErrLog("EXC", this.Name + ".GetColumnSection", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Callers get the default object after an error and carry on with it.
            return columnSetting;
        }

        /// <summary>
        /// ov 列設定反映処理
        /// </summary>
        /// <param name="colIndex">列のインデックス</param>
        /// <param name="columnSetting">ColumnSetting</param>
        private void SetColumnSettingInfo(int colIndex, ColumnSettingInfo columnSetting)
        {
            //[0]列名称
            dgvAnalysisData[colIndex, AppConst.SETTING_COLUMN_NAME_ROW].Value = columnSetting.ColumnName;
            //[1]データ型
            dgvAnalysisData[colIndex, AppConst.SETTING_DATA_TYPE_ROW].Value = columnSetting.DataTypeName;
            //[2]出力有無
            dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW].Value = columnSetting.OutputFlg;
            //[3]匿名化の有無
            dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW].Value = columnSetting.AnonymousFlg;
            //[5]値外れ値処置
            dgvAnalysisData[colIndex, AppConst.SETTING_EXCEPTION_ROW].Value = columnSetting.ColumnException;
            //[4]結合列名称
            dgvAnalysisData[colIndex, AppConst.SETTING_MASTER_ROW].Value = columnSetting.JoinColumnName;
            //[6]ファイル名称
            dgvAnalysisData[colIndex, AppConst.SETTING_REFERENCE_ROW].Value = Path.GetFileName(columnSetting.ColumnRefFileName);
            //[8]结合列インデックス
            dgvAnalysisData[colIndex, AppConst.SETTING_HIDDEN_ANALYSIS_ROW].Value = columnSetting.JoinColumnIndex;
            //[9]設定値
            dgvAnalysisData[colIndex, AppConst.SETTING_HIDDEN_XML_ROW].Value = AppLibrary.SerializeXml(columnSetting);
            // The join cell is highlighted only when both a name and an index of 0 or more are
            // present. This matches how GetColumnSettingInfo treats an index of 0 or more as a
            // join.
            if (columnSetting.JoinColumnName != string.Empty && columnSetting.JoinColumnIndex >= 0)
            {
                dgvAnalysisData[colIndex, AppConst.SETTING_MASTER_ROW].Style.BackColor = AppColor.SelectCol;
            }
            else
            {
                dgvAnalysisData[colIndex, AppConst.SETTING_MASTER_ROW].Style.BackColor = AppColor.Disabled;
            }
            // The checkbox colours follow the flags: SelectCol for true and DefaultCol for false,
            // the same pair the click handler toggles.
            if (columnSetting.OutputFlg == false)
            {
                dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW].Style.BackColor = AppColor.DefaultCol;
            }
            else
            {
                dgvAnalysisData[colIndex, AppConst.SETTING_OUTPUT_ROW].Style.BackColor = AppColor.SelectCol;
            }
            if (columnSetting.AnonymousFlg == false)
            {
                dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW].Style.BackColor = AppColor.DefaultCol;
            }
            else
            {
                dgvAnalysisData[colIndex, AppConst.SETTING_ANONYMOUS_ROW].Style.BackColor = AppColor.SelectCol;
            }
            // There is no else branch here, so an empty expression leaves whatever background the
            // cell already has.
            if (columnSetting.ColumnException != string.Empty)
            {
                // A filled expression is highlighted. An empty one leaves the row's default
                // background set in InitializeView.
                dgvAnalysisData[colIndex, AppConst.SETTING_EXCEPTION_ROW].Style.BackColor = AppColor.SelectCol;
            }
        }
        /// <summary>
        /// データ読込処理。
        /// </summary>
        /// <param name="functionCode">FunctionCode</param>
        /// <param name="dataFileType">FileTypeCode</param>
        /// <param name="dataFileName">データファイルパス</param>
        /// <param name="sheetName">シート名</param>
        private void PrepareDataImport(FunctionCode functionCode, FileTypeCode dataFileType, string dataFileName, string sheetName)
        {
            // The completion handler is chosen before the dialog runs, so CompleteExecuteLoad
            // sends the rows to the analysis panel or the master panel. Each load replaces the
            // previous choice.
            if (functionCode == FunctionCode.ANALYSIS_L)
            {
                // The delegate is set even when the switch below matches no file type, so the last
                // choice stays in effect.
                this.PrepareModified = new LoadCompletedHandler(PrepareModifiedDataAnalysis);
            }
            else
            {
                this.PrepareModified = new LoadCompletedHandler(PrepareModifiedDataMaster);
            }
            // File types not listed here start no loader, so no completion event arrives and the
            // panels keep their current rows.
            switch (dataFileType)
            {
                case FileTypeCode.CSV:
                    // Each case registers CompleteExecuteLoad on its own new dialog, so every load
                    // gets exactly one handler.
                    DialogLoadCsv DialogCsv = new DialogLoadCsv();
                    DialogCsv.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoad);
                    // Comma and tab files share one loader and differ only in the separator passed
                    // in.
                    DialogCsv.BeginDialog(this, dataFileName, AppConst.CSV_DELIMITER_COMMA.ToString());//CSVファイル読込実行
                    // The dialog is disposed as soon as BeginDialog returns, the same pattern as
                    // in the other cases.
                    DialogCsv.Dispose();
                    break;
                case FileTypeCode.CSV_TAB:
                    DialogLoadCsv dialogTsv = new DialogLoadCsv();
                    dialogTsv.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoad);
                    dialogTsv.BeginDialog(this, dataFileName, AppConst.CSV_DELIMITER_TAB.ToString());//CSVファイル読込実行
                    dialogTsv.Dispose();
                    break;
                // Loaded from the file path alone; the separator and the sheet name are not
                // passed.
                case FileTypeCode.EF_FILE:
                    DialogLoadEFfile DialogEFfile = new DialogLoadEFfile();
                    DialogEFfile.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoad);
                    DialogEFfile.BeginDialog(this, dataFileName);
                    DialogEFfile.Dispose();
                    break;
                // The only loader that receives the owner assembly.
                case FileTypeCode.MASTER:
                    DialogLoadEncryption DialogEncryption = new DialogLoadEncryption();
                    DialogEncryption.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoad);
                    // The encrypted-file loader receives the caller's assembly that was passed to
                    // BeginForm.
                    DialogEncryption.BeginDialog(this, dataFileName, _ownerAssembly);
                    DialogEncryption.Dispose();
                    break;
                // Only the XLSX loader uses the sheet name chosen in the wizard.
                case FileTypeCode.XLSX:
                    DialogLoadXlsx DialogXlsx = new DialogLoadXlsx();
                    DialogXlsx.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new EventHandler(CompleteExecuteLoad);
                    DialogXlsx.BeginDialog(this, dataFileName, sheetName);
                    DialogXlsx.Dispose();
                    break;
            }
        }
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private Result DataEmptyCheck()
        {
            ColumnSettingInfo columnSetting;
            List<Control> lCtrl;
            int colIndex;
            // Record whether any analysis column, master column or valid join was seen during the
            // column scan.
            bool refFlgJoin = false;
            bool refFlgMaster = false;
            bool refFlgColumn = false;
            //正常終了
            Result result = new Result()
            {
                ResultCode = ResultCode.Success,
            };

            //条件１：分析データファイルの存在をチェック
            if (!File.Exists(this._analysisFileName))
            {
                // A missing analysis file fails the check, but the column scan still runs so that
                // bad columns are also marked.
                result.ResultCode = ResultCode.Failure;
                result.Message +=
                    string.Format(global::ana.Properties.Resources.STR_WARNING, global::ana.Properties.Resources.STR_DATAFILE_02) +
                    Environment.NewLine;       /* [分析データファイル]表示に失敗しました。 */
            }

            // Spacers are included. They yield default settings and pass through the checks below.
            for (colIndex = 0; colIndex < dgvAnalysisData.Columns.Count; colIndex++)
            {
                columnSetting = GetColumnSettingInfo(colIndex);
                // Each reference index must fall inside the current column count of the loaded
                // grid. Out-of-range columns get the error header colour, and the others are reset
                // to normal.
                if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                {
                    // Set even when the index turns out to be out of range, so this flag only
                    // means an analysis column exists.
                    refFlgColumn = true;
                    // 設定した列名称が範囲外かのチェック（分析データファイル）
                    lCtrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                    if (lCtrl != null)
                    {
                        //量の判定
                        if (columnSetting.ColumnRefIndex >= 0 &&
                            columnSetting.ColumnRefIndex < ((DataGridView)lCtrl[0]).Columns.Count)
                        {
                            dgvAnalysisData.Columns[colIndex].HeaderCell.Style.BackColor = AppColor.DefaultBg;
                        }
                        else
                        {
                            // Any out-of-range reference fails the whole check. The header colour
                            // shows which column caused it.
                            result.ResultCode = ResultCode.Failure;
                            dgvAnalysisData.Columns[colIndex].HeaderCell.Style.BackColor = AppColor.ErrorBg;
                        }
                    }
                }
                if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_R)
                {
                    refFlgMaster = true;
                    // 設定した列名称が範囲外かのチェック（マスタデータファイル）
                    lCtrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                    if (lCtrl != null)
                    {
                        //量の判定
                        if (columnSetting.ColumnRefIndex >= 0 &&
                            columnSetting.ColumnRefIndex < ((DataGridView)lCtrl[0]).Columns.Count)
                        {
                            dgvAnalysisData.Columns[colIndex].HeaderCell.Style.BackColor = AppColor.DefaultBg;
                        }
                        else
                        {
                            result.ResultCode = ResultCode.Failure;
                            dgvAnalysisData.Columns[colIndex].HeaderCell.Style.BackColor = AppColor.ErrorBg;
                        }
                    }
                }
                // A join index points into the other file's grid: analysis columns join into the
                // master grid, and master columns join into the analysis grid.
                if (columnSetting.JoinColumnIndex >= 0)
                {
                    // Analysis columns join into the right grid. Any other reference, master
                    // included, is checked against the left grid.
                    if (columnSetting.ColumnRefFuncCd == FunctionCode.ANALYSIS_L)
                    {
                        lCtrl = new List<Control>(panelAnalysisData.Panel2.Controls.Find("utlDataGridView", true));
                        if (lCtrl != null)
                        {
                            //量の判定
                            if (columnSetting.JoinColumnIndex >= 0 &&
                                columnSetting.JoinColumnIndex < ((DataGridView)lCtrl[0]).Columns.Count)
                            {
                                // Set only for a join whose partner index fits the target grid,
                                // which is what the master rule below requires.
                                refFlgJoin = true;
                            }
                            else
                            {
                                result.ResultCode = ResultCode.Failure;
                                dgvAnalysisData.Columns[colIndex].HeaderCell.Style.BackColor = AppColor.ErrorBg;
                            }
                        }
                    }
                    else
                    {
                        lCtrl = new List<Control>(panelAnalysisData.Panel1.Controls.Find("utlDataGridView", true));
                        if (lCtrl != null)
                        {
                            //量の判定
                            if (columnSetting.JoinColumnIndex >= 0 &&
                                columnSetting.JoinColumnIndex < ((DataGridView)lCtrl[0]).Columns.Count)
                            {
                                refFlgJoin = true;
                            }
                            else
                            {
                                result.ResultCode = ResultCode.Failure;
                                dgvAnalysisData.Columns[colIndex].HeaderCell.Style.BackColor = AppColor.ErrorBg;
                            }
                        }
                    }
                }
            }
            if (result.ResultCode == ResultCode.Failure)
            {
                result.Message +=
                    string.Format(global::ana.Properties.Resources.STR_WARNING, global::ana.Properties.Resources.STR_COLUMN_01) +
                    Environment.NewLine;       /* [分析データ]()の[列設定]の設定が[列名称]のデータが見つからないため処理を中止しました。 */
                // Adds a blank line after the column message to separate it from any messages that
                // follow.
                result.Message +=
                    Environment.NewLine;
            }
            // At least one column must come from the analysis file or the master file. This also
            // covers an empty grid.
            if (!refFlgColumn && !refFlgMaster)
            {
                // Example: a grid with only outlier columns sets neither flag and fails with
                // STR_ERROR034.
                result.ResultCode = ResultCode.Failure;
                result.Message +=
                    string.Format(global::ana.Properties.Resources.STR_ERROR, global::ana.Properties.Resources.STR_ERROR034) +
                    Environment.NewLine;       /* 分析データファイルが読込まれていません。 */
            }
            // When any master column is used, at least one valid join column must exist. Otherwise
            // the master rows cannot be matched.
            if (refFlgMaster && !refFlgJoin)
            {
                // Example: one analysis column and one master column but no join gives
                // refFlgMaster true and refFlgJoin false, and fails with STR_ERROR035.
                result.ResultCode = ResultCode.Failure;
                result.Message +=
                    string.Format(global::ana.Properties.Resources.STR_ERROR, global::ana.Properties.Resources.STR_ERROR035) +
                    Environment.NewLine;       /* マスタデータファイルが読込まれていません。 */
            }
            return result;
        }
        /// <summary>
        /// 画面展開：分析データ
        /// </summary>
        /// <param name="CsvRowList"></param>
        /// <param name="FileName"></param>
        /// <param name="EnabledFlg"></param>
        private void PrepareModifiedDataAnalysis(List<CsvRow> CsvRowList, string FileName, bool EnabledFlg = true)
        {

            //UIデータ初期化
            this._analysisDataList = CsvRowList;
            // Replaces the stored path with the name the loader reports. The constructor passes a
            // resource caption here, which is not a real path.
            this._analysisFileName = FileName;

            UtlAnalysisSetting utlAnalysisSetting = new UtlAnalysisSetting();
            // The header flag must be set before this call. The wizard or OpenAnalysisInfo sets it
            // ahead of the load.
            utlAnalysisSetting.BeginPanel(this, FunctionCode.ANALYSIS_L, this._analysisDataList, this._analysisIsHeaderRow);
            utlAnalysisSetting.Width = panelAnalysisData.Panel1.Width;
            utlAnalysisSetting.Height = panelAnalysisData.Panel1.Height;
            utlAnalysisSetting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            // Dock Fill keeps the view sized to Panel1 when the splitters move. The width, height
            // and anchor set above only apply until docking takes over.
            utlAnalysisSetting.Dock = DockStyle.Fill;
            // The panel's own file button opens the same wizard as the menu, so a reload always
            // goes through MenuFileLoadAnalysis_Click.
            utlAnalysisSetting.btnFileSelect.Click += new EventHandler(MenuFileLoadAnalysis_Click);
            // Double-clicking a source column in this panel appends it as a File setting column.
            utlAnalysisSetting.dgvAnalysisData.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(AnalysisDataGrid_CellMouseDoubleClick);
            // Only the file name is shown. The warning tooltip below holds the full path.
            utlAnalysisSetting.labelFileName.Text = Path.GetFileName(FileName);
            // The warning marker shows only for real loads where the path no longer exists. Its
            // tooltip shows the full path.
            if (EnabledFlg == true && File.Exists(FileName) == false)
            {
                // A panel built by the constructor passes EnabledFlg false, so its placeholder
                // caption never shows the warning.
                utlAnalysisSetting.labelAttention.Visible = true;
                utlAnalysisSetting.toolTipFilename.SetToolTip(utlAnalysisSetting.labelAttention, FileName);
            }
            // The panel holds a single view, so the old one is removed before the new one is
            // added; the join choice carries over to the new view.
            if (panelAnalysisData.Panel1.Controls.Count > 0)
            {
                utlAnalysisSetting.checkBoxJoin.Checked = ((UtlAnalysisSetting)panelAnalysisData.Panel1.Controls[0]).checkBoxJoin.Checked;
                panelAnalysisData.Panel1.Controls.RemoveAt(0);
            }
            // Added last, after the old view's join choice has been copied over.
            panelAnalysisData.Panel1.Controls.Add(utlAnalysisSetting);
        }
        /// <summary>
        /// 画面展開：マスタデータ
        /// </summary>
        /// <param name="CsvRowList"></param>
        /// <param name="FileName"></param>
        /// <param name="EnabledFlg"></param>
        private void PrepareModifiedDataMaster(List<CsvRow> CsvRowList, string FileName, bool EnabledFlg = true)
        {
            //UIデータ初期化
            this._masterDataList = CsvRowList;
            // Replaces the stored master path with the name the loader reports, as the analysis
            // side does.
            this._masterFileName = FileName;

            UtlAnalysisSetting utlAnalysisSetting = new UtlAnalysisSetting();
            // Uses the master header flag, set by the master wizard or by OpenAnalysisInfo.
            utlAnalysisSetting.BeginPanel(this, FunctionCode.ANALYSIS_R, this._masterDataList, this._masterIsHeaderRow);
            utlAnalysisSetting.Width = panelAnalysisData.Panel2.Width;
            utlAnalysisSetting.Height = panelAnalysisData.Panel2.Height;
            utlAnalysisSetting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            utlAnalysisSetting.Dock = DockStyle.Fill;
            utlAnalysisSetting.btnFileSelect.Click += new EventHandler(MenuFileLoadMaster_Click);
            // Double-clicking in this panel appends a Master setting column, through
            // MasterDataGrid_CellMouseDoubleClick.
            utlAnalysisSetting.dgvAnalysisData.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(MasterDataGrid_CellMouseDoubleClick);
            utlAnalysisSetting.labelFileName.Text = Path.GetFileName(FileName);
            if (EnabledFlg == true && File.Exists(FileName) == false)
            {
                utlAnalysisSetting.labelAttention.Visible = true;
                utlAnalysisSetting.toolTipFilename.SetToolTip(utlAnalysisSetting.labelAttention, FileName);
            }
            // No checkbox state is copied here, since GetUtlSetting and OpenAnalysisInfo read the
            // join option only from Panel1.
            if (panelAnalysisData.Panel2.Controls.Count > 0)
            {
                panelAnalysisData.Panel2.Controls.RemoveAt(0);
            }
            panelAnalysisData.Panel2.Controls.Add(utlAnalysisSetting);
        }
        #endregion
        #region デザイナ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() and when it is
            // non-null; the base form then releases its own controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSettingAnalysis));
            this.splitDragPanel = new SplitContainer();
            this.panelDataFiles = new Panel();
            this.panelAnalysisData = new SplitContainer();
            this.splitDataGrid = new SplitContainer();
            this.btnSaveSetting = new Button();
            this.btnExecuteAnalysis = new Button();
            this.btnPredict = new Button();
            this.btnShowException = new Button();
            this.dgvAnalysisData = new DataGridView();
            this.colSequence = new DataGridViewTextBoxColumn();
            this.utlHelpException = new UtlHelpButton();
            this.utlHelpOutlier = new UtlHelpButton();
            this.utlHelpAnalysis = new UtlHelpButton();
            this.openFileDialog = new OpenFileDialog();
            this.splitDragPanel.Panel1.SuspendLayout();
            this.splitDragPanel.Panel2.SuspendLayout();
            this.splitDragPanel.SuspendLayout();
            this.panelDataFiles.SuspendLayout();
            this.panelAnalysisData.SuspendLayout();
            this.splitDataGrid.Panel1.SuspendLayout();
            this.splitDataGrid.SuspendLayout();
            ((ISupportInitialize)(this.dgvAnalysisData)).BeginInit();
            this.SuspendLayout();
            // 
            // splitDragPanel
            // 
            this.splitDragPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitDragPanel.Location = new Point(8, 72);
            this.splitDragPanel.Name = StringResolver.bk(-1302602210);
            this.splitDragPanel.Orientation = Orientation.Horizontal;
            this.splitDragPanel.Panel1.Controls.Add(this.panelDataFiles);
            this.splitDragPanel.Panel1MinSize = 200;
            this.splitDragPanel.Panel2.Controls.Add(this.splitDataGrid);
            this.splitDragPanel.Panel2MinSize = 80;
            this.splitDragPanel.Size = new Size(994, 632);
            this.splitDragPanel.SplitterDistance = 400;
            this.splitDragPanel.TabIndex = 16;
            // 
            // panelDataFiles
            // 
            this.panelDataFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelDataFiles.Controls.Add(this.panelAnalysisData);
            this.panelDataFiles.Location = new Point(0, 0);
            this.panelDataFiles.Name = StringResolver.bk(-1302602187);
            this.panelDataFiles.Size = new Size(991, 427);
            this.panelDataFiles.TabIndex = 16;
            // 
            // panelAnalysisData
            // 
            this.panelAnalysisData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelAnalysisData.ForeColor = Color.FromArgb(0, 192, 0);
            this.panelAnalysisData.Location = new Point(0, 0);
            this.panelAnalysisData.Name = StringResolver.bk(-1302602201);
            this.panelAnalysisData.Panel1.ForeColor = Color.Black;
            this.panelAnalysisData.Panel1MinSize = 100;
            this.panelAnalysisData.Panel2.ForeColor = Color.Black;
            this.panelAnalysisData.Panel2MinSize = 100;
            this.panelAnalysisData.Size = new Size(991, 400);
            this.panelAnalysisData.SplitterDistance = 480;
            this.panelAnalysisData.TabIndex = 0;
            // 
            // splitDataGrid
            // 
            this.splitDataGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitDataGrid.FixedPanel = FixedPanel.Panel2;
            this.splitDataGrid.IsSplitterFixed = true;
            this.splitDataGrid.Location = new Point(0, 3);
            this.splitDataGrid.Name = StringResolver.bk(-1302602146);
            this.splitDataGrid.Panel1.Controls.Add(this.btnSaveSetting);
            this.splitDataGrid.Panel1.Controls.Add(this.btnExecuteAnalysis);
            this.splitDataGrid.Panel1.Controls.Add(this.btnPredict);
            this.splitDataGrid.Panel1.Controls.Add(this.btnShowException);
            this.splitDataGrid.Panel1.Controls.Add(this.dgvAnalysisData);
            this.splitDataGrid.Panel1.Controls.Add(this.utlHelpException);
            this.splitDataGrid.Panel1.Controls.Add(this.utlHelpOutlier);
            this.splitDataGrid.Panel1.Controls.Add(this.utlHelpAnalysis);
            this.splitDataGrid.Panel1MinSize = 400;
            this.splitDataGrid.Panel2Collapsed = true;
            this.splitDataGrid.Panel2MinSize = 50;
            this.splitDataGrid.Size = new Size(991, 222);
            this.splitDataGrid.SplitterDistance = 760;
            this.splitDataGrid.TabIndex = 18;
            // 
            // btnSaveSetting
            // 
            this.btnSaveSetting.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveSetting.FlatStyle = FlatStyle.Flat;
            this.btnSaveSetting.Font = new Font(StringResolver.bk(-1302603580), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnSaveSetting.ForeColor = Color.FromArgb(150, 175, 255);
            this.btnSaveSetting.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSaveSetting.Location = new Point(679, 161);
            this.btnSaveSetting.Name = StringResolver.bk(-1302602118);
            this.btnSaveSetting.Size = new Size(147, 36);
            this.btnSaveSetting.TabIndex = 21;
            this.btnSaveSetting.Text = StringResolver.bk(-1302602131);
            this.btnSaveSetting.UseVisualStyleBackColor = true;
            this.btnSaveSetting.Visible = false;
            this.btnSaveSetting.Click += new EventHandler(this.MenuFileSave_Click);
            // 
            // btnExecuteAnalysis
            // 
            this.btnExecuteAnalysis.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExecuteAnalysis.BackColor = SystemColors.Control;
            this.btnExecuteAnalysis.FlatStyle = FlatStyle.Flat;
            this.btnExecuteAnalysis.Font = new Font(StringResolver.bk(-1302603580), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnExecuteAnalysis.ForeColor = Color.FromArgb(150, 175, 255);
            this.btnExecuteAnalysis.Location = new Point(834, 161);
            this.btnExecuteAnalysis.Name = StringResolver.bk(-1302605412);
            this.btnExecuteAnalysis.Size = new Size(142, 36);
            this.btnExecuteAnalysis.TabIndex = 16;
            this.btnExecuteAnalysis.Text = StringResolver.bk(-1302605386);
            this.btnExecuteAnalysis.UseVisualStyleBackColor = false;
            this.btnExecuteAnalysis.Visible = false;
            this.btnExecuteAnalysis.Click += new EventHandler(this.MenuAnalysis_Click);
            // 
            // btnPredict
            // 
            this.btnPredict.FlatStyle = FlatStyle.Flat;
            this.btnPredict.ForeColor = Color.FromArgb(150, 175, 255);
            this.btnPredict.Location = new Point(630, 161);
            this.btnPredict.Name = StringResolver.bk(-1302605399);
            this.btnPredict.Size = new Size(43, 36);
            this.btnPredict.TabIndex = 23;
            this.btnPredict.Text = StringResolver.bk(-1302605349);
            this.btnPredict.UseVisualStyleBackColor = true;
            this.btnPredict.Visible = false;
            // 
            // btnShowException
            // 
            this.btnShowException.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnShowException.BackColor = SystemColors.Control;
            this.btnShowException.FlatStyle = FlatStyle.Flat;
            this.btnShowException.Font = new Font(StringResolver.bk(-1302603580), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnShowException.ForeColor = Color.FromArgb(150, 175, 255);
            this.btnShowException.Location = new Point(482, 161);
            this.btnShowException.Name = StringResolver.bk(-1302605376);
            this.btnShowException.Size = new Size(142, 36);
            this.btnShowException.TabIndex = 15;
            this.btnShowException.Text = StringResolver.bk(-1302605318);
            this.btnShowException.UseVisualStyleBackColor = false;
            this.btnShowException.Visible = false;
            this.btnShowException.Click += new EventHandler(this.MenuException_Click);
            // 
            // dgvAnalysisData
            // 
            this.dgvAnalysisData.AllowDrop = true;
            this.dgvAnalysisData.AllowUserToAddRows = false;
            this.dgvAnalysisData.AllowUserToDeleteRows = false;
            this.dgvAnalysisData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(StringResolver.bk(-1302603580), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvAnalysisData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAnalysisData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAnalysisData.Columns.AddRange(new DataGridViewColumn[] {
            this.colSequence});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(StringResolver.bk(-1302603580), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvAnalysisData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAnalysisData.Location = new Point(3, 20);
            this.dgvAnalysisData.MultiSelect = false;
            this.dgvAnalysisData.Name = StringResolver.bk(-1302605329);
            this.dgvAnalysisData.RowHeadersWidth = 200;
            this.dgvAnalysisData.RowTemplate.Height = 21;
            this.dgvAnalysisData.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvAnalysisData.Size = new Size(988, 199);
            this.dgvAnalysisData.TabIndex = 15;
            this.dgvAnalysisData.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvAnalysisData_CellMouseClick);
            this.dgvAnalysisData.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvAnalysisData_CellMouseDown);
            this.dgvAnalysisData.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dgvAnalysisData_CellMouseMove);
            this.dgvAnalysisData.DragDrop += new DragEventHandler(this.dgvAnalysisData_DragDrop);
            this.dgvAnalysisData.DragEnter += new DragEventHandler(this.dgvAnalysisData_DragEnter);
            this.dgvAnalysisData.DragOver += new DragEventHandler(this.dgvAnalysisData_DragOver);
            this.dgvAnalysisData.KeyDown += new KeyEventHandler(this.dgvAnalysisData_KeyDown);
            // 
            // colSequence
            // 
            this.colSequence.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colSequence.HeaderText = string.Empty;
            this.colSequence.Name = StringResolver.bk(-1302603249);
            this.colSequence.ReadOnly = true;
            this.colSequence.Resizable = DataGridViewTriState.False;
            this.colSequence.Width = 15;
            // 
            // utlHelpException
            // 
            this.utlHelpException.AutoSize = true;
            this.utlHelpException.BackColor = SystemColors.Control;
            this.utlHelpException.BackgroundImage = ((Image)(resources.GetObject(StringResolver.bk(-1302605538))));
            this.utlHelpException.BackgroundImageLayout = ImageLayout.None;
            this.utlHelpException.FlatAppearance.BorderSize = 0;
            this.utlHelpException.FlatStyle = FlatStyle.Flat;
            this.utlHelpException.ForeColor = SystemColors.ActiveCaptionText;
            this.utlHelpException.Location = new Point(3, 0);
            this.utlHelpException.Name = StringResolver.bk(-1302605505);
            this.utlHelpException.Size = new Size(147, 22);
            this.utlHelpException.TabIndex = 20;
            this.utlHelpException.Tag = string.Empty;
            this.utlHelpException.Text = StringResolver.bk(-1302605528);
            this.utlHelpException.TextAlign = ContentAlignment.TopRight;
            this.utlHelpException.UseVisualStyleBackColor = false;
            this.utlHelpException.Click += new EventHandler(this.menuHelpException_Click);
            // 
            // utlHelpOutlier
            // 
            this.utlHelpOutlier.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.utlHelpOutlier.BackColor = SystemColors.Control;
            this.utlHelpOutlier.BackgroundImage = ((Image)(resources.GetObject(StringResolver.bk(-1302605493))));
            this.utlHelpOutlier.BackgroundImageLayout = ImageLayout.None;
            this.utlHelpOutlier.FlatAppearance.BorderSize = 0;
            this.utlHelpOutlier.FlatStyle = FlatStyle.Flat;
            this.utlHelpOutlier.ForeColor = Color.Black;
            this.utlHelpOutlier.Location = new Point(834, 0);
            this.utlHelpOutlier.Name = StringResolver.bk(-1302605462);
            this.utlHelpOutlier.Size = new Size(160, 22);
            this.utlHelpOutlier.TabIndex = 24;
            this.utlHelpOutlier.Tag = string.Empty;
            this.utlHelpOutlier.Text = StringResolver.bk(-1302605671);
            this.utlHelpOutlier.TextAlign = ContentAlignment.TopRight;
            this.utlHelpOutlier.UseVisualStyleBackColor = false;
            this.utlHelpOutlier.Click += new EventHandler(this.menuHelpOutlier_Click);
            // 
            // utlHelpAnalysis
            // 
            this.utlHelpAnalysis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.utlHelpAnalysis.BackColor = SystemColors.Control;
            this.utlHelpAnalysis.BackgroundImage = ((Image)(resources.GetObject(StringResolver.bk(-1302605638))));
            this.utlHelpAnalysis.BackgroundImageLayout = ImageLayout.None;
            this.utlHelpAnalysis.FlatAppearance.BorderSize = 0;
            this.utlHelpAnalysis.FlatStyle = FlatStyle.Flat;
            this.utlHelpAnalysis.ForeColor = Color.Black;
            this.utlHelpAnalysis.Location = new Point(679, 0);
            this.utlHelpAnalysis.Name = StringResolver.bk(-1302605602);
            this.utlHelpAnalysis.Size = new Size(150, 22);
            this.utlHelpAnalysis.TabIndex = 23;
            this.utlHelpAnalysis.Tag = string.Empty;
            this.utlHelpAnalysis.Text = StringResolver.bk(-1302605582);
            this.utlHelpAnalysis.TextAlign = ContentAlignment.TopRight;
            this.utlHelpAnalysis.UseVisualStyleBackColor = false;
            this.utlHelpAnalysis.Click += new EventHandler(this.menuHelpAnalysis_Click);
            // 
            // FrmSettingAnalysis
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 730);
            this.Controls.Add(this.splitDragPanel);
            this.Icon = ((Icon)(resources.GetObject(StringResolver.bk(-1302603660))));
            this.Name = StringResolver.bk(-1302605805);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResolver.bk(-1302605814);
            this.Controls.SetChildIndex(this.splitDragPanel, 0);
            this.splitDragPanel.Panel1.ResumeLayout(false);
            this.splitDragPanel.Panel2.ResumeLayout(false);
            this.splitDragPanel.ResumeLayout(false);
            this.panelDataFiles.ResumeLayout(false);
            this.panelAnalysisData.ResumeLayout(false);
            this.splitDataGrid.Panel1.ResumeLayout(false);
            this.splitDataGrid.Panel1.PerformLayout();
            this.splitDataGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvAnalysisData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
