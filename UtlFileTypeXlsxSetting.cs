/*
 * Loads a workbook file's sheets on a BackgroundWorker and shows each sheet as a tab that holds
 * two preview grids. BeginPanel resets the state and starts the worker. DoWork walks the sheets
 * returned by OpenXmlLibrary.GetXlsxSheetValues and marshals each one to CreateDatagridview on the
 * UI thread. RunWorkerCompleted then swaps the progress panel for the tabs and raises
 * CompleteEvent. The worker sets _errFlag, _errMsg and _blnAbort, and the completion handler reads
 * them to pick its outcome. The checkbox chooses which of the two grids is visible in every tab,
 * and SheetName follows the selected tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using App.Class;
using App.Lib;

namespace App
{
    public partial class UtlFileTypeXlsxSetting : UserControl
    {
        #region Value
        /// <summary>
        /// 終了イベント
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteEvent;

        /// <summary>
        /// Numbers the tabs and grids from 1. Sheet n gets tab "Tabn" and grids "Grd_Tabn_s" and
        /// "Grd_Tabn", and the checkbox handler rebuilds these names from tab.Name, so both naming
        /// schemes must stay in step.
        /// </summary>
        int _SheetCount = 0;
        string _SelectedSheetName = string.Empty;
        string _FilePath = string.Empty;
        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted,
        /// together with _errMsg.
        /// </summary>
        bool _errFlag = false;
        string _errMsg = string.Empty;

        /// <summary>
        /// 中断フラグ
        /// </summary>
        private bool _blnAbort = false;
        #endregion

        /// <summary>
        /// データグリッドビュー作成のデリゲート
        /// </summary>
        private delegate void dlgCreateDatagridview(string title, List<CsvRow> rows);

        #region Get Set
        /// <summary>
        /// シート名
        /// </summary>
        public string SheetName
        {
            get { return _SelectedSheetName; }
            set { _SelectedSheetName = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UtlFileTypeXlsxSetting()
        {
            InitializeComponent();

            // The progress panel is placed over the tab control with the same bounds and anchors,
            // so the two can swap places by toggling Visible.
            panel1.Location = new Point(tabControlFile.Location.X, tabControlFile.Location.Y);
            panel1.Width = tabControlFile.Width;
            panel1.Height = tabControlFile.Height;
            panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            lbl_Text.Text = AppLibrary.C2S("082c0773febbd6c1a35b30");

            panel1.Visible = true;
            tabControlFile.Visible = false;

            // Listeners subscribe through this object, and it is raised once each worker run
            // finishes, whether the run succeeded, failed or was aborted.
            CompleteEvent = new App.Class.CompleteExecuteLoadingEventClass();

        }
        #endregion

        /// <summary>
        /// Excelイベントトリガー
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
        {
            // Exposes the same object as the public CompleteEvent field, so replacing either one
            // replaces both.
            get { return CompleteEvent; }
            set { CompleteEvent = value; }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="ownerForm"></param>
        /// <param name="filePath"></param>
        public void BeginPanel(Form ownerForm, string filePath)
        {
            // Leaving SheetName empty lets CreateDatagridview default it to the first sheet it
            // receives.
            SheetName = string.Empty;
            _FilePath = filePath;
            _SheetCount = 0;
            // 前回の読込のタブと中断・エラー状態を破棄
            tabControlFile.TabPages.Clear();
            _blnAbort = false;
            _errFlag = false;
            _errMsg = string.Empty;

            try
            {
                // The checked state matches the visibility defaults in CreateDatagridview, where
                // the header grid is shown and the raw grid is hidden. The tab pages are cleared
                // at this point, so any CheckedChanged this fires finds no grids to toggle.
                this.chkFirstRowHeader.Checked = true;

                this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                this.progressBar1.MarqueeAnimationSpeed = 20; // マーキーアニメーション速度

                // Throws InvalidOperationException if a previous load is still running. The catch
                // below reports that error.
                this.backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog("082c0773febbd6c09d3501", this.Name + " BeginPanel", ex.Message);
                MessageBox.Show(
                    this, ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// データグリッドビューの作成
        /// </summary>
        /// <param name="title"></param>
        /// <param name="rows"></param>
        private void CreateDatagridview(string title, List<CsvRow> rows)
        {
            // Runs on the UI thread, called through Invoke from DoWork.
            _SheetCount++;
            // Only the first sheet sets the default, so a selection the user makes later is not
            // overwritten by later sheets.
            if (SheetName == string.Empty)
            {
                SheetName = title;
            }

            tabControlFile.TabPages.Add(("Tab" + _SheetCount.ToString()), title);
            var grdTab = new DataGridView();
            var grdxls = new DataGridView();
            grdTab.Name = ("Grd_Tab" + _SheetCount.ToString() + "_s");
            grdxls.Name = ("Grd_Tab" + _SheetCount.ToString());

            // Both grids are docked to fill the same page, and only the Visible flags decide which
            // one shows.
            tabControlFile.TabPages["Tab" + _SheetCount.ToString()].Controls.Add(grdTab);
            tabControlFile.TabPages["Tab" + _SheetCount.ToString()].Controls.Add(grdxls);

            //データグリッドビューの設定
            grdTab.Dock = DockStyle.Fill;
            grdTab.CellFormatting += new DataGridViewCellFormattingEventHandler(OpenXmlGrdTab_CellFormatting);
            grdTab.AllowUserToAddRows = false;
            grdTab.AllowUserToDeleteRows = false;
            grdTab.AllowUserToOrderColumns = false;
            grdTab.Visible = true;

            grdxls.Dock = DockStyle.Fill;
            grdxls.CellFormatting += new DataGridViewCellFormattingEventHandler(OpenXmlGrdTab_CellFormatting);
            grdxls.AllowUserToAddRows = false;
            grdxls.AllowUserToDeleteRows = false;
            grdxls.AllowUserToOrderColumns = false;
            grdxls.Visible = false;

            if (!AppLibrary.IsNullOrEmpty(rows))
            {
                // A preview for the header view: row 0 becomes the column titles and at most the
                // next 10 rows become data. For 25 rows this shows rows 2–11, and for a single row
                // the grid has titles but no data.
                List<CsvRow> datas = rows.Skip(1).Take(10).ToList();

                grdTab.Columns.Clear();

                // The column count comes from the first row alone. Later rows with fewer values
                // are blanked by OpenXmlGrdTab_CellFormatting rather than failing.
                for (int Col = 0; Col < rows[0].ColVal.Length; Col++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();

                    //列設定：列名
                    column.HeaderText = rows[0].ColVal[Col]; //列名
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Every column binds to the whole ColVal array. Tag keeps the index that
                    // OpenXmlGrdTab_CellFormatting uses to pick this column's element.
                    column.DataPropertyName = "ColVal"; //サンプルデータ読み込む際にリストよりListView.Columnsで指定する
                    column.Tag = Col;

                    column.ReadOnly = true;
                    grdTab.Columns.Add(column);
                    grdTab.Columns[Col].SortMode = DataGridViewColumnSortMode.Automatic;
                }

                grdTab.DataSource = datas;

                // The raw view titles its columns with OpenXmlLibrary.GetColumnName by index and
                // binds every row, including row 0, rather than a preview.
                grdxls.Columns.Clear();
                for (int Col = 0; Col < rows[0].ColVal.Length; Col++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();

                    //列設定：列名
                    column.HeaderText = OpenXmlLibrary.GetColumnName(Col); //列名
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    column.DataPropertyName = "ColVal"; //サンプルデータ読み込む際にリストよりListView.Columnsで指定する
                    column.Tag = Col;

                    column.ReadOnly = true;
                    grdxls.Columns.Add(column);
                    grdxls.Columns[Col].SortMode = DataGridViewColumnSortMode.Automatic;
                }
                grdxls.DataSource = rows;
            }
        }

        /// <summary>
        /// 1行目をフィールドにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFirstRowHeader_CheckedChanged(object sender, EventArgs e)
        {
            bool blnTab = false;
            bool blnXls = false;

            // Checked shows the grid whose first row is used as titles, and unchecked shows the
            // grid of raw rows.
            if (this.chkFirstRowHeader.Checked)
            {
                blnTab = true;
                blnXls = false;
            }
            else
            {
                blnTab = false;
                blnXls = true;
            }

            // 最初にタブのコントロールを格納するリスト
            List<Control> Controls_Tab;
            List<Control> Controls_Xls;
            string gridName = string.Empty;

            foreach (TabPage tab in tabControlFile.TabPages)
            {
                gridName = string.Empty;
                // The grid names are derived from the tab name in the same way CreateDatagridview
                // built them. A tab without a matching grid is skipped.
                gridName = "Grd_" + tab.Name + "_s";

                Controls_Tab = new List<Control>(tab.Controls.Find(gridName, false));
                if (Controls_Tab.Count > 0)
                {
                    ((DataGridView)Controls_Tab[0]).Visible = blnTab;
                }

                gridName = "Grd_" + tab.Name;
                Controls_Xls = new List<Control>(tab.Controls.Find(gridName, false));
                if (Controls_Xls.Count > 0)
                {
                    ((DataGridView)Controls_Xls[0]).Visible = blnXls;
                }


            }
        }

        /// <summary>
        /// データグリッドビューにフォーマットする処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenXmlGrdTab_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //列の取得
            try
            {
                int columnIndex;
                string[] values;
                DataGridView dgv = (DataGridView)sender;
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    //指定した列のオブジェクトを取得
                    DataGridViewColumn gridcol = dgv.Columns[e.ColumnIndex];
                    // The column's Tag holds its position in the row, as set in
                    // CreateDatagridview.
                    columnIndex = (int)gridcol.Tag;

                    //指定したセルの内容をフォーマット
                    values = (string[])e.Value;
                    // Guards rows that are shorter than the header row. For a 3-value row in a
                    // 5-column grid, columns 3 and 4 show empty text.
                    if (values.Length > columnIndex)
                    {
                        e.Value = values[columnIndex].ToString();
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Failures are logged and shown from inside the paint formatting path.
                AppLibrary.ErrLog("082c0773febbd6c09d3501", this.Name + " ", Ex.Message);
                MessageBox.Show(
                    this, Ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// タブが変わったときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tabControl = (TabControl)sender;
            // The selected tab's text is the sheet name, because tabs are created with the sheet
            // name as their text. Clearing the tabs for a new load leaves no tab selected.
            if (tabControl.SelectedTab != null)
            {
                SheetName = tabControl.SelectedTab.Text;
            }
        }

        /// <summary>
        /// バックグラウンドで実行する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ProgressInfo progressInfo = new ProgressInfo();

            try
            {
                // Reporting 0 makes the ProgressChanged handler refresh the control. The short
                // sleep gives the UI time to paint before loading starts.
                progressInfo.ProgressText = AppLibrary.C2S("082c0773febbd65f5cb8");
                this.backgroundWorker1.ReportProgress(0, progressInfo);
                System.Threading.Thread.Sleep(300);

                // A missing file skips loading without setting an error, so the run completes
                // normally with no tabs.
                if (File.Exists(_FilePath))
                {
                    System.Collections.Generic.IEnumerable<XlsxResult<List<CsvRow>>> SheetsCxt;

                    SheetsCxt = OpenXmlLibrary.GetXlsxSheetValues(_FilePath);

                    foreach (XlsxResult<List<CsvRow>> sheetResult in SheetsCxt)
                    {
                        // Cancellation is checked once per sheet, so a cancel request takes effect
                        // before the next sheet's tab is created, not in the middle of a sheet.
                        if (!((BackgroundWorker)sender).CancellationPending)
                        {
                            // On the worker thread this is true, and the tab and grid creation is
                            // marshalled to the UI thread because controls must be touched there.
                            if (InvokeRequired)
                            {
                                this.Invoke(new dlgCreateDatagridview(CreateDatagridview), new object[] { sheetResult.SheetName, sheetResult.Value });
                            }
                        }
                        else
                        {
                            progressInfo.ProgressText = AppLibrary.C2S("082c0773febbd65ffc6b");
                            this.backgroundWorker1.ReportProgress(100, progressInfo);
                            // Abort is flagged in a field, not through e.Cancel, so
                            // RunWorkerCompleted checks _blnAbort rather than e.Cancelled.
                            _blnAbort = true;
                            // After the break, the code below still reports 100 and sleeps before
                            // the worker ends.
                            break;
                        }
                    }
                }

                progressInfo.ProgressText = AppLibrary.C2S("082c0773febbd640bc2b");
                this.backgroundWorker1.ReportProgress(100, progressInfo);
                System.Threading.Thread.Sleep(300);
            }
            catch (Exception Ex)
            {
                // The exception is caught here, so RunWorkerCompleted sees no e.Error. The flag
                // and message carry the failure to it instead.
                this._errFlag = true;
                this._errMsg = Ex.Message;
                AppLibrary.ErrLog("082c0773febbd6c09d3501", this.Name + " ", Ex.Message);
            }
        }

        /// <summary>
        /// 進捗状況更新のための処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null && e.UserState is ProgressInfo)
            {
                // Only the 0 report triggers a refresh. The 100 reports from DoWork change nothing
                // on screen.
                if (e.UserState is ProgressInfo && e.ProgressPercentage == 0)
                {
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// バックグラウンド処理完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var ev = new CompleteExecuteLoadingEventArgs();

            try
            {
                // An error takes priority over an abort. In both cases the progress panel stays
                // visible and the tabs stay hidden.
                if (this._errFlag)
                {
                    AppLibrary.ErrLog("082c0773febbd6c09d3501", this.Name + " backgroundWorker1_RunWorkerCompleted", this._errMsg);
                    MessageBox.Show(
                        this,
                        this._errMsg,
                        Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!this._blnAbort)
                {
                    // The success path alone reveals the tabs, after all sheets have been added.
                    this.lbl_Text.Text = AppLibrary.C2S("082c0773febbd641b32c");
                    this.panel1.Visible = false;
                    this.tabControlFile.Visible = true;
                }
            }
            catch (Exception Ex)
            {
                AppLibrary.ErrLog("082c0773febbd6c09d3501", this.Name + " backgroundWorker1_RunWorkerCompleted", Ex.Message);
            }

            // Raised after the try block, so listeners are notified on success, error and abort
            // alike, even if the code above threw.
            CompleteEvent.EventTrigger(this, ev);
        }
        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnCancel_Click(object sender, EventArgs e)
        {
            CancelAnalysis();
        }

        /// <summary>
        /// 中断処理
        /// </summary>
        public void CancelAnalysis()
        {
            try
            {
                // CancelAsync only sets CancellationPending, and DoWork notices it at the next
                // sheet boundary.
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog("082c0773febbd6c09d3501", this.Name + " DataFlowSub CancelAnalysis", ex.Message);
                MessageBox.Show(
                    this, ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
