/*
 * Aggregates CSV rows on a background worker while a modal progress dialog is shown. BeginDialog
 * stores the owner, source rows and settings, starts the worker, then blocks in ShowDialog.
 * backWork_DoWork reads the key, value and date columns from the settings and groups every row
 * from AggregateFileStart onward by its tab-joined key values. It feeds one AggregateResult per
 * group and one per group and value column. backWork_RunWorkerCompleted hands the output rows and
 * both dictionaries to CompleteEvent and closes the dialog, which returns control to the caller of
 * BeginDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Class;

namespace App.Aggregate
{
    /// <summary>
    /// 컬럼의 집계를 수행하는 윈도우
    /// </summary>
    public class DialogAggregateMulti : App.BaseDialog
    {
        /// <summary>
        /// 부모 윈도우
        /// </summary>
        public Form OwnerForm = null;

        /// <summary>
        /// 로딩이 완료된 이후 실행될 이벤트
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteEvent;

        /// <summary>
        /// Holds designer components; Dispose releases it when the dialog is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent turns on progress reporting and cancellation for this worker, which
        /// ReportProgress and CancelAsync need, and wires its three handlers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backWork;
        public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblCount;

        /// <summary>
        /// 로딩이 완료된 이후 실행될 이벤트
        /// </summary>
        public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
        {
            // Reads and writes the same field as CompleteEvent, so assigning through either name
            // replaces the handler object used by backWork_RunWorkerCompleted.
            get { return this.CompleteEvent; }
            set { this.CompleteEvent = value; }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public DialogAggregateMulti()
        {
            InitializeComponent();

            // InitializeComponent has already set Text to "Aggregate…", so the title becomes
            // "Processing… Aggregate…".
            this.Text = "Processing… " + this.Text;

            // Created here so that backWork_RunWorkerCompleted always has an object to call
            // EventTrigger on; a caller may replace it before BeginDialog.
            CompleteEvent = new CompleteExecuteLoadingEventClass();

            this.isCancelled = false;
        }

        /// <summary>
        /// CSV파일데이터 리스트
        /// </summary>
        private List<CsvRow> _csvFileRowList = null;

        /// <summary>
        /// 집계를 수행한 CSV데이터
        /// </summary>
        private List<CsvRow> _csvRowList = null;

        /// <summary>
        /// 집계설정 정보
        /// </summary>
        private AggregateSettingInfo _aggregateSettingInfo = null;

        /// <summary>
        /// 집계된 리스트
        /// </summary>
        private Dictionary<string, AggregateResult> _aggregateRow = null;

        /// <summary>
        /// 집계된 리스트 - 행 인덱스
        /// </summary>
        private Dictionary<string, AggregateResult> _aggregateRowGroupByVal = null;

        /// <summary>
        /// 집계키의 컬럼 인덱스
        /// </summary>
        private int[] _keyColumnIndex = null;

        /// <summary>
        /// 집계항목의 컬럼 인덱스
        /// </summary>
        private int[] _valueColumnIndex = null;

        /// <summary>
        /// 년월로 집계하는 컬럼 색인
        /// </summary>
        private int[] _keyDateColumnIndex = null;

        /// <summary>
        /// 처리 중 오류가 발생했는지 여부
        /// </summary>
        private bool errorFlg = false;

        /// <summary>
        /// 오류 메세지
        /// </summary>
        private string errorMessage = string.Empty;

        /// <summary>
        /// 로딩이 중지되었는지 여부
        /// </summary>
        private bool isCancelled = false;

		/// <summary>
        /// CreateParams 속성의 재정의
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // ORs one extra window class style bit into the parameters built by the base form,
                // keeping all the bits it already set.
                param.ClassStyle = param.ClassStyle | 0x00000200; 
                return param;
            }
        }

        /// <summary>
        /// 처리시작(스레드의 실행개시 )
        /// </summary>
        /// <param name="csvRowList">CSV의 한행분의 데이터</param>
        /// <param name="aggregateSettingInfo">집계설정 정보</param>
        public void BeginDialog(Form ownerForm, List<CsvRow> csvRowList, AggregateSettingInfo aggregateSettingInfo)
        {
            // These three values must be stored before RunWorkerAsync, because backWork_DoWork
            // reads them on the worker thread.
            OwnerForm = ownerForm;
            this._csvFileRowList = csvRowList;
            this._aggregateSettingInfo = aggregateSettingInfo;

            // The bar scrolls as a marquee until the first report with a non-zero percentage
            // switches it to Continuous in backWork_ProgressChanged.
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.MarqueeAnimationSpeed = 20;
            // The worker is started before ShowDialog, which blocks here until
            // backWork_RunWorkerCompleted calls Close; the worker's progress and completion events
            // are handled while the modal loop runs.
            this.backWork.RunWorkerAsync();

            this.ShowDialog(ownerForm);
        }

        /// <summary>
        /// 스레드 (백그라운드 처리)
        /// </summary>
        private void backWork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("shift_jis");

            int r;

            // One instance is reused for every ReportProgress call, so the UI handler reads
            // whatever fields hold when it runs.
            ProgressInfo progress = new ProgressInfo();

			AggregateResult addResult;
            string groupKey, aggregateGroupByVal;

			int idx;

            DrugTypeCode drugTypeCode;

			int drugTypeColumnIndex;
			int countColumnIndex;
			string aggregateDateVal;
			string aggregateCountVal;
			int keyDateColIndex;
			
            CsvRow addRow;

            int startIndex = 0, aggregateIndex, targetColumnIndex;

            bool isUseDay = false;

            // Every result container is rebuilt on each run, so output from an earlier run is
            // never mixed into this one.
            this._csvRowList = new List<CsvRow>();

            this._aggregateRow = new Dictionary<string, AggregateResult>();

            this._aggregateRowGroupByVal = new Dictionary<string, AggregateResult>();

            this._keyColumnIndex = null;

            this._valueColumnIndex = null;

            this._keyDateColumnIndex = null;

            // If no column has the DrugType or Count data type, these stay 0 and column 0 is read
            // for both.
            drugTypeColumnIndex = 0;

            countColumnIndex = 0;

            drugTypeCode = DrugTypeCode.NONE;

            try
            {
                ///データ読み込み開始
                progress.ProgressText = "Loading data…";
                progress.DataCnt = 0;
                progress.DataMaxCnt = this._csvFileRowList.Count;
                // Percentage 0 is sent only by this first report, and it makes
                // backWork_ProgressChanged call Refresh without leaving marquee mode.
                backWork.ReportProgress(0, progress);

                System.Threading.Thread.Sleep(100);

                // 집계키의 컬럼 인덱스 취득
                List<ColumnSettingInfo> lst = _aggregateSettingInfo.ColumnSettingInfoList
                    .OrderBy(col => col.AggregateGroupByVal).ToList();

                int[] tmpArray;

                // Because the list is sorted by AggregateGroupByVal, key columns enter the array
                // in that order. Columns with 0 or less are skipped. For example, values 2, 1 and
                // 0 on columns 7, 3 and 5 give {3, 7}.
                foreach (ColumnSettingInfo columnSetting in lst)
                {
                    if (columnSetting.AggregateGroupByVal > 0)
                    {
                        // The array grows by one element for each match, copying the old contents,
                        // so the order of the list is kept.
                        if (this._keyColumnIndex == null)
                        {
                            this._keyColumnIndex = new int[1];
                        }
                        else
                        {
                            tmpArray = new int[this._keyColumnIndex.Length + 1];
                            this._keyColumnIndex.CopyTo(tmpArray, 0);
                            this._keyColumnIndex = tmpArray;
                        }
                        this._keyColumnIndex[this._keyColumnIndex.Length - 1] = columnSetting.ColumnIndex;
                    }
                }

                // 집계항목의 컬럼 인덱스 취득
                foreach (ColumnSettingInfo columnSetting in _aggregateSettingInfo.ColumnSettingInfoList)
                {
					if (columnSetting.AggregateColumnFlg)
					{
						if (this._valueColumnIndex == null)
						{
							this._valueColumnIndex = new int[1];
						}
						else
						{
							tmpArray = new int[this._valueColumnIndex.Length + 1];
							this._valueColumnIndex.CopyTo(tmpArray, 0);
							this._valueColumnIndex = tmpArray;
						}
						this._valueColumnIndex[this._valueColumnIndex.Length - 1] = columnSetting.ColumnIndex;
					}
					
                    // 년월에 의한 집계컬럼
                    if (columnSetting.UseDayColumnFlg)
                    {
                        // Once any date column exists, every AggregateResult in this run is built
                        // with isUseDay true.
                        isUseDay = true;
						if (this._keyDateColumnIndex == null)
						{
							this._keyDateColumnIndex = new int[1];
						}
						else
						{
							tmpArray = new int[this._keyDateColumnIndex.Length + 1];
							this._keyDateColumnIndex.CopyTo(tmpArray, 0);
							this._keyDateColumnIndex = tmpArray;
						}
						this._keyDateColumnIndex[this._keyDateColumnIndex.Length - 1] = columnSetting.ColumnIndex;
					}

					if (columnSetting.DataTypeCd == DataTypeCode.DrugType)
					{
						drugTypeColumnIndex = columnSetting.ColumnIndex;
					}
					
					if (columnSetting.DataTypeCd == DataTypeCode.Count)
					{
						countColumnIndex = columnSetting.ColumnIndex;
					}
                }

                {
                    // 집계 개시位置
                    for (r = _aggregateSettingInfo.AggregateFileStart; r < this._csvFileRowList.Count; r++)
                    {
                        groupKey = string.Empty;
                        
                        aggregateDateVal = string.Empty;

                        aggregateGroupByVal = string.Empty;

                        drugTypeCode = DrugTypeCode.NONE;

                        //로딩중지 확인
                        if ((sender as BackgroundWorker).CancellationPending)
                        {
                            progress.ProgressText = "Cancelling…";
                            backWork.ReportProgress(100, progress);

                            this.isCancelled = true;

                            break;
                        }

                        // Each key value is followed by a tab, and a row too short for a key
                        // column adds only the tab. Keys "A" and "B" give "A\tB\t", while a row
                        // missing "B" gives "A\t\t".
                        for (idx = 0; idx < this._keyColumnIndex.Length; idx++)
                        {
                            if (_csvFileRowList[r].ColVal.Length > this._keyColumnIndex[idx])
                            {
                                groupKey = groupKey + this._csvFileRowList[r].ColVal[this._keyColumnIndex[idx]].ToString() + "\t";
                            }
                            else
                            {
                                groupKey = groupKey + string.Empty + "\t";
                            }
                        }

                        // Built the same way as groupKey but only passed to Aggregate. It does not
                        // split groups, so rows with different dates still share one group.
                        if (this._keyDateColumnIndex != null)
                        {
                            for (keyDateColIndex = 0; keyDateColIndex < this._keyDateColumnIndex.Length; keyDateColIndex++)
                            {
                                if (_csvFileRowList[r].ColVal.Length > this._keyDateColumnIndex[keyDateColIndex])
                                {
                                    aggregateDateVal = aggregateDateVal + this._csvFileRowList[r].ColVal[this._keyDateColumnIndex[keyDateColIndex]].ToString() + "\t";
                                }
                                else
                                {
                                    aggregateDateVal = aggregateDateVal + string.Empty + "\t";
                                }
                            }
                        }

						// drugTypeCode is reset for each row above. A row whose flag is none of the
						// three strings, or that is too short, stays NONE.
						if ((_csvFileRowList[r].ColVal.Length > drugTypeColumnIndex) && 
							(_csvFileRowList[r].ColVal.Length > countColumnIndex))
						{
							if (_csvFileRowList[r].ColVal[drugTypeColumnIndex].ToString() == "MALE")
							{
								drugTypeCode = DrugTypeCode.INTERNAL;
							}
							else if (_csvFileRowList[r].ColVal[drugTypeColumnIndex].ToString() == "FEMALE")
							{
								drugTypeCode = DrugTypeCode.INJECTION;
							}
							else if (_csvFileRowList[r].ColVal[drugTypeColumnIndex].ToString() == "%")
							{
								drugTypeCode = DrugTypeCode.EXTERNAL;
							}
						}

                        // A row too short for the count column passes an empty count.
                        aggregateCountVal = (_csvFileRowList[r].ColVal.Length > countColumnIndex) ? _csvFileRowList[r].ColVal[countColumnIndex].ToString() : string.Empty;

                        // The first row of a new key creates one output row and one group result;
                        // later rows with that key reuse both.
                        if (!(this._aggregateRow.TryGetValue(groupKey, out addResult)))
                        {
                            addRow = new CsvRow();
                            addResult = new AggregateResult(isUseDay);
                            // The output row's position in the unsorted list is saved as RowIndex.
                            // The per-column results below reuse it through startIndex to find
                            // their cell.
                            addRow.SetGroupBy(groupKey);

                            startIndex = _csvRowList.Count;

                            addResult.ColumnIndex = 0;
                            addResult.RowIndex = startIndex;

                            // The group-level result takes in every value column of the row, so it
                            // combines all aggregate columns. A value column the row is too short
                            // for is skipped.
                            for (targetColumnIndex = 0; targetColumnIndex < _valueColumnIndex.Length; targetColumnIndex++)
                            {
                                if (_csvFileRowList[r].ColVal.Length > _valueColumnIndex[targetColumnIndex])
                                {	
									addResult.Aggregate(drugTypeCode, _csvFileRowList[r].ColVal[_valueColumnIndex[targetColumnIndex]].ToString(), aggregateCountVal, aggregateDateVal);
                                }
                            }

                            this._aggregateRow.Add(groupKey, addResult);

                            // The output row lists the key values in key-column order, then one
                            // empty cell per value column. These cells are filled after the loop.
                            for (aggregateIndex = 0; aggregateIndex < _keyColumnIndex.Length; aggregateIndex++)
                            {
                                if (this._csvFileRowList[r].ColVal.Length > _keyColumnIndex[aggregateIndex])
                                {
                                    addRow.Add(this._csvFileRowList[r].ColVal[_keyColumnIndex[aggregateIndex]].ToString());
                                }
                                else
                                {
                                    addRow.Add(string.Empty);
                                }
                            }

                            for (aggregateIndex = 0; aggregateIndex < _valueColumnIndex.Length; aggregateIndex++)
                            {
                                addRow.Add(string.Empty);
                            }

                            this._csvRowList.Add(addRow);

                        }
                        else
                        {
                            // An existing group supplies its row position so that the per-column
                            // results below point at the same output row.
                            startIndex = addResult.RowIndex;

                            for (targetColumnIndex = 0; targetColumnIndex < this._valueColumnIndex.Length; targetColumnIndex++)
                            {
                                if (this._csvFileRowList[r].ColVal.Length > _valueColumnIndex[targetColumnIndex])
                                {
                                    addResult.Aggregate(drugTypeCode, _csvFileRowList[r].ColVal[_valueColumnIndex[targetColumnIndex]].ToString(), aggregateCountVal, aggregateDateVal);
                                }
                            }
                        }

                        for (aggregateIndex = 0; aggregateIndex < _valueColumnIndex.Length; aggregateIndex++)
                        {
                            // The per-column key is the group key, a "?" and the source column
                            // index. Group "A\tB\t" with value column 5 gives "A\tB\t?5".
                            aggregateGroupByVal = groupKey;

                            aggregateGroupByVal = aggregateGroupByVal + "?" + this._valueColumnIndex[aggregateIndex].ToString();

                            if (this._csvFileRowList[r].ColVal.Length > this._valueColumnIndex[aggregateIndex])
                            {
                                if (!(this._aggregateRowGroupByVal.TryGetValue(aggregateGroupByVal, out addResult)))
                                {
                                    addResult = new AggregateResult(isUseDay);
                                    // The output cell sits after the key cells. With 2 key
                                    // columns, the value column at position 1 goes to cell 3.
                                    addResult.ColumnIndex = (this._keyColumnIndex.Length + aggregateIndex);
                                    addResult.RowIndex = startIndex;

                                    addResult.Aggregate(drugTypeCode, this._csvFileRowList[r].ColVal[this._valueColumnIndex[aggregateIndex]].ToString(), aggregateCountVal, aggregateDateVal);
									
                                    this._aggregateRowGroupByVal.Add(aggregateGroupByVal, addResult);
                                }
                                else
                                {
                                    addResult.Aggregate(drugTypeCode, this._csvFileRowList[r].ColVal[this._valueColumnIndex[aggregateIndex]].ToString(), aggregateCountVal, aggregateDateVal);
                                }
                            }
                        }

                        //완료
                        progress.ProgressText = "Please wait a few seconds.";
                        progress.DataCnt = progress.DataCnt + 1;

                        // The UI is updated only every 321 processed rows, so the worker does not
                        // flood the UI thread with one report per row.
                        if((progress.DataCnt%321) == 0) // 진척 표시 갱신
                        {
                            backWork.ReportProgress(50, progress);
                        }
                    }

                    // Cells are written before the sort below, because RowIndex is a position in
                    // the list as rows were first added.
                    foreach (AggregateResult addResult1 in this._aggregateRowGroupByVal.Values)
                    {
                        // Each per-column result is rendered with a tab separator into the empty
                        // cell prepared when its group row was created.
                        this._csvRowList[addResult1.RowIndex].ColVal[addResult1.ColumnIndex] = addResult1.ToString("\t");
                    }

                    // After this reordering, the RowIndex values kept in both dictionaries still
                    // refer to the order before the sort.
                    this._csvRowList = this._csvRowList.OrderBy(pbkey => pbkey.SortKey[0]).ToList();

                    //완료 프로그레스바란 끝까지 달린상태
                    progress.ProgressText = "Completed";
                    // DataCnt only counts rows from AggregateFileStart onward, so it is set to the
                    // full count here to fill the bar.
                    progress.DataCnt = progress.DataMaxCnt;
                    backWork.ReportProgress(100, progress);

                    // Waits half a second so "Completed" stays on screen before the completion
                    // handler closes the dialog.
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (Exception err)
            {
                // Any exception during setup or the row loop ends the work here. The flag and
                // message are read later by backWork_RunWorkerCompleted on the UI thread.
                this.errorFlg = true;
                this.errorMessage = err.Message;

                Lib.AppLibrary.ErrLog("error", this.Name + " backWork_DoWork", err.Message);
            }
        }

        /// <summary>
        /// 진척률을 표시한다
        /// </summary>
        private void backWork_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // 進捗表示更新
            if (e.UserState != null && e.UserState is ProgressInfo)
            {
                // Maximum is set before Value, so a count above the old Maximum does not make the
                // ProgressBar throw.
                if (e.UserState is ProgressInfo)
                {
                    this.progressBar.Maximum = ((ProgressInfo)e.UserState).DataMaxCnt;
                    this.progressBar.Value = ((ProgressInfo)e.UserState).DataCnt;

                    this.lblMsg.Text = ((ProgressInfo)e.UserState).ProgressText;
                    this.lblCount.Text = ((ProgressInfo)e.UserState).DataCnt.ToString() + " lines";

                    // Only the first report uses 0. The 50 and 100 reports switch the bar from
                    // marquee to Continuous, so it shows the real count from then on.
                    if (e.ProgressPercentage == 0)
                    {
                        this.Refresh();
                    }
                    else
                    {
                        this.progressBar.Style = ProgressBarStyle.Continuous;
                    }
                }
            }
        }

        /// <summary>
        /// 스레드 완료
        /// </summary>
        private void backWork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            CompleteExecuteLoadingEventArgs result = new CompleteExecuteLoadingEventArgs();

            try
            {
                // An error takes precedence over cancellation; both report Failure, but only the
                // error carries a message.
                if (this.errorFlg)
                {
                    result.Result = ResultCode.Failure;
                    result.Message = this.errorMessage;
                }
                else
                {
                    if (!this.isCancelled)
                    {
                        result.Result = ResultCode.Success;
                        result.Message = string.Empty;

                        // Only a run that finished without error or cancellation passes the output
                        // rows, both dictionaries and the key column order to the listener.
                        result.CsvRowList = this._csvRowList;
                        result.DicResult = this._aggregateRowGroupByVal;
                        result.GroupByDic = this._aggregateRow;
                        result.KeyColumnIndex = this._keyColumnIndex;
                    }
                    else
                    {
                        result.Result = ResultCode.Failure;
                        result.Message = string.Empty;
                    }
                }
            }
            catch (Exception err)
            {
                // Building the arguments is guarded separately, so a failure here still reaches
                // the completion event below.
                result.Result = ResultCode.Failure;
                result.Message = err.Message;
                Lib.AppLibrary.ErrLog("error", this.Name + " backWork_RunWorkerCompleted", err.Message);
            }

            // 종료 이벤트 실행
            CompleteEvent.EventTrigger(this, result);

            // Closing ends the modal loop, and ShowDialog in BeginDialog returns after the
            // completion event has fired.
            this.Close();
        }

        /// <summary>
        /// 로딩스레드를 종료한다
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // CancelAsync only sets CancellationPending; the worker stops at its next per-row
                // check, and the dialog stays open until backWork_RunWorkerCompleted closes it.
                if (this.backWork.IsBusy == true)
                {
                    this.backWork.CancelAsync();
                }
            }
            catch (Exception err)
            {
                Lib.AppLibrary.ErrLog("error", this.Name + " btnCancel_Click", err.Message);
                MessageBox.Show(this, err.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 사용 중인 리소스를 정리한다
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components in the container are released only during an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 화면 컨트롤 초기화
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogAggregateMulti));
            this.backWork = new System.ComponentModel.BackgroundWorker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backWork
            // 
            this.backWork.WorkerReportsProgress = true;
            this.backWork.WorkerSupportsCancellation = true;
            this.backWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWork_DoWork);
            this.backWork.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backWork_ProgressChanged);
            this.backWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWork_RunWorkerCompleted);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
            this.btnCancel.Location = new System.Drawing.Point(246, 89);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 29);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg.Location = new System.Drawing.Point(14, 9);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(338, 22);
            this.lblMsg.TabIndex = 4;
            this.lblMsg.Text = "lblMsg";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(340, 26);
            this.progressBar.TabIndex = 3;
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount.Location = new System.Drawing.Point(12, 62);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(340, 22);
            this.lblCount.TabIndex = 6;
            this.lblCount.Text = "0 rows";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DialogCsvReadWorker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(372, 147);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.progressBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogCsvReadWorker";
            this.ShowInTaskbar = false;
            this.Text = "Aggregate…";
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblCount, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
