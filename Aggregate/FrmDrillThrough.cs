using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using App.Class;
using App.Lib;

namespace App.Aggregate
{
    /// <summary>
    /// Class that stores the Drill Through form.
    /// </summary>
    public partial class FrmDrillThrough : BaseForm
    {
        #region Property
        /// <summary>
        /// Property for analysis file result.
        /// </summary>
        private List<CsvRow> AnalysisFileResult { get; set; }
        /// <summary>
        /// Property for drill through result.
        /// </summary>
        /// <value>The drill through result.</value>
        private List<CsvRow> DrillThroughResult { get; set; }
        /// <summary>
        /// Property for aggregate setting.
        /// </summary>
        private AggregateSettingInfo AggregateSetting { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes the form and shows the export menus and buttons.
        /// </summary>
        public FrmDrillThrough()
        {
            InitializeComponent();
            this.Text = string.Format(LocalizedText.bm(695545023), this.Text);
            this.toolStripStatusTELSATRO.IsLink = false;
            this.menuStrip.Visible = false;
            this.menuBase.Visible = true;
            this.statusStrip.Visible = true;
            this.menuExport.Visible = true;
            this.menuExportCsv.Visible = true;
            this.menuExportXlsx.Visible = true;
            // The menu item and the button share one handler for each format, so CSV export and
            // Excel export each behave the same from either place.
            this.menuExportCsv.Click += new EventHandler(FrmDrillThrough_menuExportCsv_Click);
            this.menuExportXlsx.Click += new EventHandler(FrmDrillThrough_menuExportXlsx_Click);
            this.btnExport.Visible = true;
            this.btnExportCsv.Visible = true;
            this.btnExportXlsx.Visible = true;
            this.btnExportCsv.Click += new EventHandler(FrmDrillThrough_menuExportCsv_Click);
            this.btnExportXlsx.Click += new EventHandler(FrmDrillThrough_menuExportXlsx_Click);
        }
        #endregion

        #region Method

        /// <summary>
        /// Begin to execute Drill Into.
        /// </summary>
        /// <param name="ownerForm">Owner form.</param>
        /// <param name="rowList">Row list.</param>
        /// <param name="aggregateSettingInfo">Aggregate setting information.</param>
        /// <param name="selectedKey">Selected key.</param>
        /// <param name="keyColumnIndex">Key column index index.</param>
        /// <param name="columnKey">Column key.</param>
        /// <param name="etcDrillDic">ETC drill dictionary.</param>
        public void BeginForm(Form ownerForm, List<CsvRow> rowList, AggregateSettingInfo aggregateSettingInfo, string selectedKey, int[] keyColumnIndex, string columnKey, Dictionary<string, bool> etcDrillDic)
        {
            try
            {
                this.AnalysisFileResult = rowList;
                // DrillThroughResult starts as an empty list, so the export handlers and
                // FormClosed have a list to work with before any rows load. This assumes the
                // export handlers and FormClosed run after BeginForm.
                this.DrillThroughResult = new List<CsvRow>();
                this.AggregateSetting = aggregateSettingInfo;
                DialogDrillThrough drillThroughDia = new DialogDrillThrough();
                // The handler is wired up before BeginDialog, so the grid is filled when the
                // dialog raises its load-complete event. The dialog is disposed only after
                // BeginDialog returns.
                drillThroughDia.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += new System.EventHandler(CsvRowData_CompleteExecuteLoadingEvent);
                drillThroughDia.BeginDialog(ownerForm, this.AnalysisFileResult, this.AggregateSetting, selectedKey, keyColumnIndex, columnKey, etcDrillDic);
                drillThroughDia.Dispose();
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog(BaseInfo.LOG_LEVEL_ERROR, this.Name + ".BeginForm", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Complete CSV lows loading event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event handler.</param>
        private void CsvRowData_CompleteExecuteLoadingEvent(object sender, EventArgs e)
        {
            try
            {
                // Only CompleteExecuteLoadingEventArgs carries a result. Any other args are
                // ignored and leave the grid unchanged.
                if (e != null && e is CompleteExecuteLoadingEventArgs)
                {
                    CompleteExecuteLoadingEventArgs args = (e as CompleteExecuteLoadingEventArgs);

                    //if the process is successfully processed
                    if (args.Result == ResultCode.Success)
                    {
                        // Set the results of the lows csv.
                        this.DrillThroughResult = args.CsvRowList;
                        // The rows are bound before the columns are rebuilt, so the designer's
                        // placeholder columns are thrown away. Columns.Clear also removes any
                        // columns the grid generated from the data.
                        this.FrmDrillThrough_dgvDrillThrough.DataSource = this.DrillThroughResult;
                        this.FrmDrillThrough_dgvDrillThrough.Columns.Clear();
                        //Create columns.
                        for (int listItemCount = 0; listItemCount < this.AnalysisFileResult[0].ColVal.Length; listItemCount++)
                        {
                            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                            //When the analysis file has a header row
                            if (this.AggregateSetting.AggregateFile_IsHeaderRow == true)
                            {
                                // With a header row, the first row's values become the header
                                // text. Without one, the columns get generated names from
                                // GetColumnName for each index.
                                column.HeaderText = this.AnalysisFileResult[0].ColVal[listItemCount];
                            }
                            else
                            {
                                column.HeaderText = OpenXmlLibrary.GetColumnName(listItemCount);
                            }

                            //Set Header Cell Style.
                            column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            // Programmatic sort mode stops the grid from trying to sort itself.
                            // The bound rows expose a single string array, so the header click
                            // handler does the sorting instead.
                            column.SortMode = DataGridViewColumnSortMode.Programmatic;
                            // Every column binds to the same ColVal array. CellFormatting then
                            // uses the column's Tag to pick one element of that array.
                            column.DataPropertyName = "ColVal";
                            column.Tag = listItemCount;
                            column.ReadOnly = true;
                            this.FrmDrillThrough_dgvDrillThrough.Columns.Add(column);
                        }
                        this.FrmDrillThrough_dgvDrillThrough.AllowUserToAddRows = false;
                        // The status line shows the total row count of the analysis file followed
                        // by the number of rows shown. For example, "1000 行が取得されました。表示件数:12 件".
                        this.toolStripStatusTELSATRO.Text = this.AnalysisFileResult.Count.ToString() + " 行が取得されました。表示件数:" + this.DrillThroughResult.Count.ToString() + " 件";
                    }
                    else if (args.Result == ResultCode.Failure)
                    {
                        // A failure that comes with an empty message shows nothing to the user.
                        if (args.Message.Length > 0)
                        {
                            MessageBox.Show(this, args.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLibrary.ErrLog(BaseInfo.LOG_LEVEL_ERROR, this.Name + ".CsvRowData_CompleteExecuteLoadingEvent", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }  
        #endregion

        #region Event

        /// <summary>
        /// cell Formatting drill through.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event handler.</param>
        private void FrmDrillThrough_dgvDrillThrough_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewColumn column = this.FrmDrillThrough_dgvDrillThrough.Columns[e.ColumnIndex];
                    int listItem = (int)column.Tag;
                    // e.Value holds the whole ColVal array of the row, since every column binds to
                    // "ColVal". If this is not a string array, the cast throws, and the catch
                    // below shows a message box for each cell that fails.
                    string[] listValue = (string[])e.Value;

                    // A row with fewer fields than the grid has columns shows an empty cell
                    // instead of throwing.
                    if (listValue.Length > listItem)
                    {
                        e.Value = listValue[listItem].ToString();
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
                AppLibrary.ErrLog(BaseInfo.LOG_LEVEL_ERROR, this.Name + ".FrmDrillThrough_dgvDrillThrough_CellFormatting", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The FormClosed event occurs.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Closed event.</param>
        private void FrmDrillThrough_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After this, DrillThroughResult is null, so no handler that reads it may run after
            // the form has closed.
            this.DrillThroughResult.Clear();
            this.DrillThroughResult = null;
        }

        /// <summary>
        /// Click the column header.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void FrmDrillThrough_dgvDrillThrough_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= 0)
                {
                    SortOrder order;

                    // Change the sort order.
                    if (this.FrmDrillThrough_dgvDrillThrough.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                    {
                        order = SortOrder.Descending;
                        // Clicking a header sorts by that column, flipping between ascending and
                        // descending on each click. The header index is used directly as the
                        // ColVal index, which only works while column i is built with Tag i. Every
                        // value must parse as a double under the current culture; a blank or text
                        // value, or a cell missing from a short row (read as blank), throws
                        // FormatException, which is logged and shown, and the order and glyph
                        // stay as they were.
                        this.DrillThroughResult = this.DrillThroughResult.OrderByDescending(x => double.Parse(x.ColVal.Length > e.ColumnIndex ? x.ColVal[e.ColumnIndex] : string.Empty)).ToList();
                    }
                    else
                    {
                        order = SortOrder.Ascending;
                        this.DrillThroughResult = this.DrillThroughResult.OrderBy(x => double.Parse(x.ColVal.Length > e.ColumnIndex ? x.ColVal[e.ColumnIndex] : string.Empty)).ToList();
                    }

                    // The DataSource has to be rebound here because OrderBy returns a new list and
                    // the grid still points at the old one. The glyph is set only after a
                    // successful sort, because the next click reads it to pick the direction.
                    this.FrmDrillThrough_dgvDrillThrough.DataSource = this.DrillThroughResult;
                    this.FrmDrillThrough_dgvDrillThrough.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = order;
                }
            }
            catch (FormatException ex)
            {
                AppLibrary.ErrLog(BaseInfo.LOG_LEVEL_ERROR, this.Name + ".FrmDrillThrough_dgvDrillThrough_ColumnHeaderMouseClick", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException ex)
            {
                AppLibrary.ErrLog(BaseInfo.LOG_LEVEL_ERROR, this.Name + ".FrmDrillThrough_dgvDrillThrough_ColumnHeaderMouseClick", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Export csv event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event handler.</param>
        private void FrmDrillThrough_menuExportCsv_Click(object sender, EventArgs e)
        {
            DialogExportCsv diaExportCsv = new DialogExportCsv();
            // Only the rows currently shown are exported, in their current sort order, using the
            // column settings of the aggregate.
            diaExportCsv.BeginDialog(this, FileDialogType.EXPORT_AGGREGATE, this.DrillThroughResult, this.AggregateSetting.ColumnSettingInfoList, false, "アグリゲーション情報", string.Empty);
            diaExportCsv.Dispose();
        }

        /// <summary>
        /// Export xlsx event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event handler.</param>
        private void FrmDrillThrough_menuExportXlsx_Click(object sender, EventArgs e)
        {
            DialogExportXlsx diaExportXlsx = new DialogExportXlsx();
            // The Excel export also passes FileDialogType.EXPORT_AGGREGATE.
            diaExportXlsx.BeginDialog(this, FileDialogType.EXPORT_AGGREGATE, this.DrillThroughResult, this.AggregateSetting.ColumnSettingInfoList);
            diaExportXlsx.Dispose();
        }
        #endregion
    }
}
