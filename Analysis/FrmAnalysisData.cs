/*
 * Shows analysis results for a set of loaded rows in a grid, slides the form into view over its
 * parent, and lets the user load more files or export the results. BeginForm stores the parent
 * form, the input rows, the master rows and the settings, then runs a DialogAnalysis. That
 * dialog's completion handler appends the analysed rows to a result list and rebuilds the grid
 * columns from the settings, and only then is the form shown modally. Add and reload first run a
 * file wizard and a type-specific loader; the loader's completion handler replaces the input rows,
 * and a changed reference is what lets the new analysis run. Each grid column is bound to the same
 * array property, and the CellFormatting handler picks one element per column by the column's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using App.Class;
using App.Lib;

namespace App.Analysis
{
    /// <summary>
    /// データ分析フォームクラス
    /// </summary>
    public class FrmAnalysisData : BaseForm
    {
        #region Private Members

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The columns are cleared and rebuilt from the settings on every successful analysis
        /// completion, and the grid is rebound to the result list each time.
        /// </summary>
        private DataGridView ResultGridView;
        /// <summary>
        /// These six designer columns have fixed headers and no Tag; the first successful analysis
        /// removes them with Columns.Clear before any data is bound.
        /// </summary>
        private DataGridViewTextBoxColumn Column01;
        private DataGridViewTextBoxColumn Column02;
        private DataGridViewTextBoxColumn Column03;
        private DataGridViewTextBoxColumn Column04;
        private DataGridViewTextBoxColumn Column05;
        private DataGridViewTextBoxColumn Column06;

        /// <summary>
        /// Owner form from BeginForm. It owns the analysis dialogs and sets this form's position
        /// and size. BeginForm and SpeedAdjustment dereference it, so it must be set before the
        /// form is shown.
        /// </summary>
        private Form FormParent = null;

        /// <summary>
        /// CSVデータリスト
        /// </summary>
        private List<CsvRow> CsvRowList = null;

        /// <summary>
        /// CSVデータマスタリスト
        /// </summary>
        private List<CsvRow> CsvRowMstList = null;

        /// <summary>
        /// CSV分析データリスト
        /// </summary>
        private List<CsvRow> CsvResultRowList = null;

        /// <summary>
        /// 分析設定情報
        /// </summary>
        private AnalysisSettingInfo m_analysisSettingInfo = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmAnalysisData()
        {
            // This must run first: ResultGridView does not exist until InitializeComponent creates
            // it, and the reflection below writes to it.
            this.InitializeComponent();

            //--------------------------------------------------
            // DrawItemを使用する場合は必要
            // DataGridView⇒ReflectionによりDoubleBufferedへアクセスする
            //--------------------------------------------------
            Type oType = typeof(DataGridView);
            // DoubleBuffered is protected on Control, so it can only be reached through reflection
            // with the NonPublic and Instance binding flags.
            PropertyInfo oProperty = oType.GetProperty("DoubleBuffered",
                                                    System.Reflection.BindingFlags.NonPublic |
                                                    System.Reflection.BindingFlags.Instance);
            // Turns on double buffering for this grid instance, so it redraws off-screen and
            // flickers less.
            oProperty.SetValue(this.ResultGridView, true, null);

            //--------------------------------------------------
            // 初期化処理
            //--------------------------------------------------
            this.Text = string.Format("{0} " + Application.ProductVersion, this.Text);

            // DelegateCompleteExecuteLoadingEvent later writes the imported row count into this
            // status label, so it is set up as plain text rather than a link.
            this.toolStripStatusTELSATRO.IsLink = false;

            // These menus and strips belong to BaseForm, and this form makes them visible for its
            // own use.
            this.menuStrip.Visible = true;
            this.menuBase.Visible = true;

            this.statusStrip.Visible = true;

            //--------------------------------------------------
            // MENU（File）初期化
            //--------------------------------------------------
            this.menuFile.Visible = true;

            // 分析
            this.menuFileAddLoad.Visible = true;
            this.menuFileReLoad.Visible = true;
            this.menuFileLineAnalysis.Visible = true;

            // 閉じる
            this.menuFileClose.Visible = true;

            // メニュー関数読み込み
            this.menuFileAddLoad.Click += this.AddLoadAnalysisFile;
            // Add keeps the existing results and appends to them, while ReLoad clears them first;
            // Close ends the modal ShowDialog call in BeginForm.
            this.menuFileReLoad.Click += this.ReLoadAnalysisFile;
            this.menuFileClose.Click += this.CloseAnalysisViewer;

            //--------------------------------------------------
            // MENU（Export）初期化
            //--------------------------------------------------
            this.menuExport.Visible = true;
            // Both export entries read the accumulated result list and the form's column settings.
            this.menuExportCsv.Visible = true;
            this.menuExportXlsx.Visible = true;

            // メニュー関数読み込み
            this.menuExportCsv.Click += this.ExportCSV;
            this.menuExportXlsx.Click += this.ExportXLSX;

            //--------------------------------------------------
            // 情報処理
            //--------------------------------------------------
            this.labelInfo.Visible = true;
            // BeginForm also clears this label's tooltip.
            this.labelInfo.Text = string.Empty;
            this.labelInfo.AutoToolTip = true;

            //--------------------------------------------------
            // ツールバー処理
            //--------------------------------------------------

            // ラベル部
            this.lineDatafile.Visible = true;
            // These toolbar items are inherited and only made visible here.
            this.btnDatafile.Visible = true;

            // ボタン部
            this.btnDatafileAdd.Visible = true;
            this.btnDatafileRe.Visible = true;
            this.btnExport.Visible = true;
            this.btnExportCsv.Visible = true;
            this.btnExportXlsx.Visible = true;

            // ボタン関数読込
            this.btnDatafileAdd.Click += this.AddLoadAnalysisFile;
            // The toolbar buttons use the same handlers as the menu items, so both routes behave
            // the same way.
            this.btnDatafileRe.Click += this.ReLoadAnalysisFile;
            this.btnExportCsv.Click += this.ExportCSV;
            this.btnExportXlsx.Click += this.ExportXLSX;
        }

        #endregion

        #region プロパティ

        private Form AnalysisFormParent
        {
            get { return this.FormParent; }
            set { this.FormParent = value; }
        }

        /// <summary>
        /// DelegateCompleteExecuteLoadingFileEvent replaces this reference after a successful load.
        /// AddLoadAnalysisFile and ReLoadAnalysisFile compare it before and after loading to tell
        /// whether new rows arrived.
        /// </summary>
        private List<CsvRow> AnalysisCsvRowList
        {
            get { return this.CsvRowList; }
            set { this.CsvRowList = value; }
        }

        /// <summary>
        /// The master rows are set once in BeginForm and passed unchanged to every DialogAnalysis
        /// call.
        /// </summary>
        private List<CsvRow> AnalysisCsvRowMstList
        {
            get { return this.CsvRowMstList; }
            set { this.CsvRowMstList = value; }
        }

        /// <summary>
        /// BeginForm creates this list, so BeginForm must run before Add or ReLoad. The completion
        /// handler appends to it, ReLoad clears it, and the grid and both exports read it.
        /// </summary>
        private List<CsvRow> AnalysisCsvResultRowList
        {
            get { return this.CsvResultRowList; }
            set { this.CsvResultRowList = value; }
        }

        /// <summary>
        /// 分析設定情報を示すプロパティ
        /// </summary>
        private AnalysisSettingInfo AnalysisSettingInfo
        {
            get { return this.m_analysisSettingInfo; }
            set { this.m_analysisSettingInfo = value; }
        }

        #endregion

        #region フォームのメソッド

        /// <summary>
        /// 分析ファイル追読込イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddLoadAnalysisFile(object sender, EventArgs e)
        {
            DialogFileWizard dlg = null;
            AnalysisSettingInfo info = new AnalysisSettingInfo();
            DialogAnalysis dlgAnalysis = null;

            // Serializing to XML and reading it back makes a separate copy of the settings. The
            // wizard values written into info below therefore never change
            // this.AnalysisSettingInfo.
            string xml = AppLibrary.SerializeXml(this.AnalysisSettingInfo);
            info = AppLibrary.DeserializeXml<AnalysisSettingInfo>(xml);

            dlg = new DialogFileWizard();

            //--------------------------------------------------
            // ファイル指定（EFファイル対応）
            //--------------------------------------------------
            dlg.BeginDialog(this, FunctionCode.ANALYSIS_L, FileDialogType.IMPORT_ANALYSIS, info.AnalysisFileTypeLeft, true);

            // If the wizard is cancelled, nothing is loaded or analysed, but the wizard is still
            // disposed at the end.
            if (dlg.DialogResult == DialogResult.OK)
            {
                FileTypeCode fileType = dlg.SettingFileType;

                string filePath = dlg.OpenFilePath;

                info.AnalysisFile_IsHeaderRowLeft = dlg.IsFirstRowHeader;
                // The data start row is 1 when the first row is a header and 0 otherwise.
                info.AnalysisFileStartLeft = dlg.IsFirstRowHeader ? 1 : 0;
                info.AnalysisFile_SheetNameLeft = dlg.SheetName;

                // This must finish before the analysis dialog. Its completion handler
                // (DelegateCompleteExecuteLoadingFileEvent) replaces AnalysisCsvRowList, and that
                // list is what gets passed on the dialog call below.
                List<CsvRow> previousRowList = this.AnalysisCsvRowList;
                this.ExecuteLoadingAnalysisFile(FunctionCode.ANALYSIS_L, fileType, filePath, info.AnalysisFile_SheetNameLeft);

                // A load that failed, was cancelled or had no loader for the type leaves the
                // previous rows in place; they are not analysed and appended a second time.
                if (this.AnalysisCsvRowList != previousRowList)
                {
                    dlgAnalysis = new DialogAnalysis();
                    // The result handler appends to AnalysisCsvResultRowList, so the newly
                    // analysed rows are added after the results already shown.
                    dlgAnalysis.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.DelegateCompleteExecuteLoadingEvent;

                    // The per-load copy info goes to the dialog. The completion handler, however,
                    // builds the grid columns from this.AnalysisSettingInfo, which the wizard
                    // values do not change.
                    dlgAnalysis.BeginDialog(this.AnalysisFormParent, this.AnalysisCsvRowList, this.AnalysisCsvRowMstList, info);

                    dlgAnalysis.Dispose();
                }
            }

            // The wizard is disposed whether or not the user confirmed it.
            dlg.Dispose();
        }

        /// <summary>
        /// 分析ファイル再読込イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReLoadAnalysisFile(object sender, EventArgs e)
        {
            DialogFileWizard dlg = null;
            AnalysisSettingInfo info = new AnalysisSettingInfo();
            DialogAnalysis dlgAnalysis = null;

            // This is the same settings copy as in AddLoadAnalysisFile, so the wizard values stay
            // local to this reload.
            string xml = AppLibrary.SerializeXml(this.AnalysisSettingInfo);
            info = AppLibrary.DeserializeXml<AnalysisSettingInfo>(xml);

            dlg = new DialogFileWizard();

            //--------------------------------------------------
            // ファイル指定（EFファイル対応）
            //--------------------------------------------------
            dlg.BeginDialog(this, FunctionCode.ANALYSIS_L, FileDialogType.IMPORT_ANALYSIS, info.AnalysisFileTypeLeft, true);

            if (dlg.DialogResult == DialogResult.OK)
            {
                FileTypeCode fileType = dlg.SettingFileType;

                string filePath = dlg.OpenFilePath;

                info.AnalysisFile_IsHeaderRowLeft = dlg.IsFirstRowHeader;
                info.AnalysisFileStartLeft = dlg.IsFirstRowHeader ? 1 : 0;
                info.AnalysisFile_SheetNameLeft = dlg.SheetName;

                // The new file is loaded before the old results are dropped. If this load reports
                // NG, AnalysisCsvRowList keeps the previous data, and the old results stay shown.
                List<CsvRow> previousRowList = this.AnalysisCsvRowList;
                this.ExecuteLoadingAnalysisFile(FunctionCode.ANALYSIS_L, fileType, filePath, info.AnalysisFile_SheetNameLeft);

                if (this.AnalysisCsvRowList != previousRowList)
                {
                    // The grid is unbound before its list is emptied; the completion handler binds
                    // the same list again once the new results have been added.
                    this.ResultGridView.DataSource = null;

                    // Emptying the list is the only difference from AddLoadAnalysisFile: the
                    // handler's AddRange then leaves only the rows from the new file.
                    this.AnalysisCsvResultRowList.Clear();

                    dlgAnalysis = new DialogAnalysis();
                    dlgAnalysis.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.DelegateCompleteExecuteLoadingEvent;

                    // If the analysis does not report Success, the grid stays unbound and the
                    // result list stays empty.
                    dlgAnalysis.BeginDialog(this.AnalysisFormParent, this.AnalysisCsvRowList, this.AnalysisCsvRowMstList, info);

                    dlgAnalysis.Dispose();
                }
            }

            dlg.Dispose();
        }

        /// <summary>
        /// フォーム起動
        /// </summary>
        /// <param name="ownerForm"></param>
        /// <param name="csvRowList"></param>
        /// <param name="mstRowList"></param>
        /// <param name="analysisSettingInfo"></param>
        public void BeginForm(Form ownerForm, List<CsvRow> csvRowList, List<CsvRow> mstRowList, AnalysisSettingInfo analysisSettingInfo)
        {
            try
            {
                // Every field must be set before the analysis dialog runs, because its completion
                // handler reads the settings and the result list.
                this.AnalysisFormParent = ownerForm;

                this.AnalysisCsvRowList = csvRowList;

                this.AnalysisCsvRowMstList = mstRowList;

                this.AnalysisSettingInfo = analysisSettingInfo;

                // A new, empty result list is created here; the add, reload and export paths all
                // depend on it not being null.
                this.AnalysisCsvResultRowList = new List<CsvRow>();

                this.labelInfo.ToolTipText = string.Empty;

                // The analysis runs before the form is shown, so the first results are already in
                // the grid when it appears. The dialog is owned by ownerForm, because this form is
                // not visible yet.
                DialogAnalysis dlg = new DialogAnalysis();
                dlg.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.DelegateCompleteExecuteLoadingEvent;

                dlg.BeginDialog(ownerForm, this.AnalysisCsvRowList, this.AnalysisCsvRowMstList, analysisSettingInfo);

                dlg.Dispose();

                // The form starts fully transparent and zero pixels high at the parent's bottom
                // edge; SpeedAdjustment, which runs on Shown, grows it from there.
                this.Opacity = 0;
                this.Height = 0;
                this.Width = this.AnalysisFormParent.Width;

                this.Location = new Point(
                    this.AnalysisFormParent.Location.X, this.AnalysisFormParent.Location.Y + this.AnalysisFormParent.Height);

                // The call blocks until the form is closed. An exception before this point is
                // logged and shown, and the form is then never displayed.
                this.ShowDialog(this.AnalysisFormParent);
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog(Application.ProductName, this.Name + "BeginForm", ex.Message);

                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CSV分析試算→ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelegateCompleteExecuteLoadingEvent(object sender, EventArgs e)
        {
            try
            {
                // Any other kind of event argument is ignored without a message.
                if (e != null)
                {
                    if (e is CompleteExecuteLoadingEventArgs)
                    {
                        CompleteExecuteLoadingEventArgs evArgs = e as CompleteExecuteLoadingEventArgs;

                        if (evArgs.Result == ResultCode.Success)
                        {
                            // index counts only columns whose OutputFlg is true. With flags true,
                            // false, true, the two columns get Tags 0 and 1, so the third
                            // setting's column shows ColVal[1].
                            int index = 0;

                            // The new rows are appended, so after an add the list holds the
                            // previous rows plus the new ones.
                            this.AnalysisCsvResultRowList.AddRange(evArgs.CsvRowList);

                            // The count shown is the total in the result list, not just the rows
                            // from this load.
                            this.toolStripStatusTELSATRO.Text = "Row " +
                                                            this.AnalysisCsvResultRowList.Count.ToString() +
                                                            " rows are file imported.";

                            // Clearing here also removes the designer columns and any columns from
                            // an earlier run, so the columns always match the current output
                            // settings.
                            this.ResultGridView.Columns.Clear();

                            foreach (ColumnSettingInfo info in this.AnalysisSettingInfo.ColumnSettingInfoList)
                            {
                                if (info.OutputFlg == true)
                                {
                                    var column = new DataGridViewTextBoxColumn();

                                    column.Name = info.ColumnHeaderName;
                                    column.HeaderText = info.ColumnName;
                                    // Every column binds the same ColVal property.
                                    // ResultGridView_CellFormatting then picks one array element
                                    // per column using the column's Tag.
                                    column.DataPropertyName = "ColVal";
                                    column.Tag = index;
                                    column.ReadOnly = true;
                                    this.ResultGridView.Columns.Add(column);

                                    // The columns were cleared before this loop, so the column
                                    // just added sits at position index.
                                    this.ResultGridView.Columns[index].SortMode = DataGridViewColumnSortMode.Automatic;
                                    index++;
                                }
                            }

                            // The same list object is bound again after an add, so the grid is
                            // unbound first; otherwise it keeps the old row count.
                            this.ResultGridView.DataSource = null;
                            this.ResultGridView.DataSource = this.AnalysisCsvResultRowList;
                        }
                        else if (evArgs.Result == ResultCode.Failure && evArgs.Message.Length > 0)
                        {
                            // A failure with an empty message shows nothing, and any other result
                            // code is ignored. If Message is null, Length throws and the catch
                            // block below handles it.
                            MessageBox.Show(this, evArgs.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user, not rethrown, so the calling dialog
                // continues.
                AppLibrary.ErrLog(Application.ProductName, this.Name + "DelegateCompleteExecuteLoadingEvent", ex.Message);

                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CSVデータマスタ作成処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelegateCompleteExecuteLoadingFileEvent(object sender, EventArgs e)
        {
            try
            {
                if (e != null)
                {
                    if (e is CompleteExecuteLoadingEventArgs)
                    {
                        CompleteExecuteLoadingEventArgs evArgs = e as CompleteExecuteLoadingEventArgs;

                        if (evArgs.Result == ResultCode.Success)
                        {
                            // The list is replaced rather than appended to, so the next analysis
                            // sees only the newest file's rows. The new reference is also what the
                            // callers compare against.
                            this.AnalysisCsvRowList = evArgs.CsvRowList;
                        }
                        else if (evArgs.Result == ResultCode.Failure && evArgs.Message.Length > 0)
                        {
                            // No Success means AnalysisCsvRowList keeps its previous reference, so
                            // the caller skips the analysis.
                            MessageBox.Show(this, evArgs.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog(Application.ProductName, this.Name + "DelegateCompleteExecuteLoadingFileEvent", ex.Message);

                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// フォーム起動スピード調整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpeedAdjustment(object sender, EventArgs e)
        {
            // The animation is driven by elapsed wall-clock time, not by a count of loop passes.
            Stopwatch oWatch = new Stopwatch();

            #region 画面表示調整

            double interval = 0;        // 経過時間

            // 初期化
            double beginHeight = this.AnalysisFormParent.Height;
            // The form starts with zero height, the parent's width, and its top at the parent's
            // bottom edge.
            this.Location = new Point(
                this.AnalysisFormParent.Location.X, this.AnalysisFormParent.Location.Y + AnalysisFormParent.Height);
            this.Height = 0;
            this.Width = this.AnalysisFormParent.Width;
            this.Refresh();
            // The short sleep after Refresh gives the window time to paint each step.
            Thread.Sleep(5);

            oWatch.Start();

            // 1500ms表示
            while (true)
            {
                // 経過時間
                interval = oWatch.ElapsedMilliseconds;

                // The animation lasts 1500 ms. The loop runs on the UI thread, so the form handles
                // no other input until it ends.
                if (interval > 1500)
                {
                    break;
                }

                // AppLibrary.GetDeceleration computes the height from the elapsed time within the
                // 1500 ms span.
                this.Height = (int)AppLibrary.GetDeceleration(0, beginHeight, interval, 1500);

                // Redrawing happens only while the form is shorter than the parent. Example: with
                // a 600-pixel parent and a height of 300, the opacity is 0.5 and the top sits 300
                // pixels above the parent's bottom, so the bottom edges stay aligned and the form
                // grows upward.
                if (this.Height < this.AnalysisFormParent.Height)
                {
                    this.Opacity = ((double)this.Height) / ((double)this.AnalysisFormParent.Height);

                    this.Location = new Point(
                        this.AnalysisFormParent.Location.X, this.AnalysisFormParent.Location.Y + AnalysisFormParent.Height - this.Height);

                    this.Refresh();
                    Thread.Sleep(5);
                }
            }

            // 画面調整（高さが先に届いていても、不透明度・位置・状態を親に合わせる）
            this.Opacity = 1;

            this.Location = new Point(
                this.AnalysisFormParent.Location.X, this.AnalysisFormParent.Location.Y);

            this.Height = this.AnalysisFormParent.Height;
            // The form copies the parent's window state, so a maximized parent gives a maximized
            // view.
            this.WindowState = this.AnalysisFormParent.WindowState;

            this.Refresh();

            // The minimum size is set only after the animation. The designer leaves it at 0 by 0,
            // which lets Height start at zero and grow during the animation.
            this.MinimumSize = new Size(800, 600);

            oWatch.Stop();

            #endregion
        }

        /// <summary>
        /// CSVExport出力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportCSV(object sender, EventArgs e)
        {
            // The export action is logged before the dialog opens.
            AppLibrary.WriteLog(Application.ProductName, this.Name + "(ExportCsv)", "[Export]", "MENU Button");

            DialogExportCsv dlg = new DialogExportCsv();
            // The exported rows are all the accumulated results, and the columns come from the
            // form's own settings; the CSV is offered under a fixed default file name.
            dlg.BeginDialog(this, FileDialogType.EXPORT_ANALYSIS, this.AnalysisCsvResultRowList, this.AnalysisSettingInfo.ColumnSettingInfoList, false, @"LineAnalysisWizard.csv", string.Empty);
            dlg.Dispose();
        }

        /// <summary>
        /// XLSXExport出力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportXLSX(object sender, EventArgs e)
        {
            AppLibrary.WriteLog(Application.ProductName, this.Name + "(ExportXlsx)", "[Export]", "MENU Button");

            DialogExportXlsx dlg = new DialogExportXlsx();
            // This export uses the same result list and column settings as the CSV export.
            dlg.BeginDialog(this, FileDialogType.EXPORT_ANALYSIS, this.AnalysisCsvResultRowList, this.AnalysisSettingInfo.ColumnSettingInfoList);
            dlg.Dispose();
        }

        /// <summary>
        /// フォーム閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseAnalysisViewer(object sender, EventArgs e)
        {
            // Closing ends the ShowDialog call in BeginForm.
            this.Close();
        }

        /// <summary>
        /// 分析ファイル読込
        /// </summary>
        /// <param name="function"></param>
        /// <param name="fileType"></param>
        /// <param name="filePath"></param>
        /// <param name="sheetName"></param>
        private void ExecuteLoadingAnalysisFile(FunctionCode function, FileTypeCode fileType, string filePath, string sheetName)
        {
            // Each loader reports through DelegateCompleteExecuteLoadingFileEvent. A file type
            // that matches no case loads nothing and leaves AnalysisCsvRowList unchanged.
            switch (fileType)
            {
                case FileTypeCode.CSV:
                    {
                        DialogLoadCsv dlg = new DialogLoadCsv();

                        dlg.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.DelegateCompleteExecuteLoadingFileEvent;

                        // A comma-separated file uses the same loader as a tab-separated one; only
                        // the delimiter differs.
                        dlg.BeginDialog(this, filePath, AppConst.CSV_DELIMITER_COMMA.ToString());

                        dlg.Dispose();
                    }
                    break;

                case FileTypeCode.CSV_TAB:
                    {
                        DialogLoadCsv dlg = new DialogLoadCsv();

                        dlg.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.DelegateCompleteExecuteLoadingFileEvent;

                        // The tab delimiter is the only thing that differs from the comma case.
                        dlg.BeginDialog(this, filePath, AppConst.CSV_DELIMITER_TAB.ToString());

                        dlg.Dispose();
                    }
                    break;

                case FileTypeCode.EF_FILE:
                    {
                        DialogLoadEFfile dlg = new DialogLoadEFfile();

                        dlg.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.DelegateCompleteExecuteLoadingFileEvent;

                        // An EF file needs only its path, with no delimiter or sheet name.
                        dlg.BeginDialog(this, filePath);

                        dlg.Dispose();
                    }
                    break;

                case FileTypeCode.XLSX:
                    {
                        DialogLoadXlsx dlg = new DialogLoadXlsx();

                        dlg.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += this.DelegateCompleteExecuteLoadingFileEvent;

                        // The sheet name chosen in the wizard is used only by this XLSX loader.
                        dlg.BeginDialog(this, filePath, sheetName);

                        dlg.Dispose();
                    }
                    break;
            }
        }

        #endregion

        #region グリッドのメソッド

        /// <summary>
        /// 配列データ出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResultGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // A row or column index of -1 means a header cell, and header cells are left as
                // they are.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewColumn column = this.ResultGridView.Columns[e.ColumnIndex];

                    // Each column's Tag is the int set when the completion handler built the
                    // columns. Rows exist only after that rebuild, so the designer columns, which
                    // have no Tag, never reach this point.
                    int index = (int)column.Tag;

                    // Each cell's bound value is the whole ColVal string array of the row, not
                    // a single field.
                    string[] value = (string[])e.Value;

                    // A row whose array is too short gets an empty cell. For example, an array of
                    // length 3 with a Tag of 4 shows as blank.
                    if (value.Length > index)
                    {
                        e.Value = value[index].ToString();

                        // FormattingApplied tells the grid the value is already final, so it does
                        // not convert the string array itself.
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog(Application.ProductName, this.Name + "ResultGridView_CellFormatting", ex.Message);

                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 表示処理

        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose and only when it was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base class disposes the inherited menus, strips and other controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// データ分析画面デザイナ
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnalysisData));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ResultGridView = new System.Windows.Forms.DataGridView();
            this.Column01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ResultGridView
            // 
            this.ResultGridView.AllowUserToAddRows = false;
            this.ResultGridView.AllowUserToDeleteRows = false;
            this.ResultGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.ResultGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ResultGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ResultGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column01,
            this.Column02,
            this.Column03,
            this.Column04,
            this.Column05,
            this.Column06});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.ResultGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.ResultGridView.Location = new System.Drawing.Point(0, 72);
            this.ResultGridView.Name = "ResultGridView";
            this.ResultGridView.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.ResultGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.ResultGridView.RowTemplate.Height = 21;
            this.ResultGridView.Size = new System.Drawing.Size(792, 475);
            this.ResultGridView.TabIndex = 2;
            this.ResultGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ResultGridView_CellFormatting);
            // 
            // Column01
            // 
            this.Column01.HeaderText = "管理No.";
            this.Column01.Name = "Column01";
            this.Column01.ReadOnly = true;
            this.Column01.Width = 150;
            // 
            // Column02
            // 
            this.Column02.HeaderText = "作業日";
            this.Column02.Name = "Column02";
            this.Column02.ReadOnly = true;
            this.Column02.Width = 200;
            // 
            // Column03
            // 
            this.Column03.HeaderText = "時刻";
            this.Column03.Name = "Column03";
            this.Column03.ReadOnly = true;
            // 
            // Column04
            // 
            this.Column04.HeaderText = "横行";
            this.Column04.Name = "Column04";
            this.Column04.ReadOnly = true;
            // 
            // Column05
            // 
            this.Column05.HeaderText = "縦列";
            this.Column05.Name = "Column05";
            this.Column05.ReadOnly = true;
            // 
            // Column06
            // 
            this.Column06.HeaderText = "検査値";
            this.Column06.Name = "Column06";
            this.Column06.ReadOnly = true;
            // 
            // FrmAnalysisData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.ResultGridView);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "FrmAnalysisData";
            this.Text = "データ分析";
            this.Shown += this.SpeedAdjustment;
            this.Controls.SetChildIndex(this.ResultGridView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ResultGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
