/*
 * Exports a list of rows to a one-sheet xlsx file while a modal progress dialog stays open.
 * BeginDialog asks for a destination, stores the rows and column settings in fields, starts the
 * background worker and then blocks in ShowDialog. The worker writes a header row from the output
 * columns, then one sheet row per data row. It shares IsErr, ExceptionMessage and IsCancel with
 * the UI thread and sends counts through progress reports. When the worker ends, the completion
 * handler picks a result from those flags, swaps Cancel for OK and raises CompleteEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using App.Lib;
using App.Class;

namespace App
{
	public class DialogExportXlsx : BaseDialog
	{
		public Form OwnerForm;
		public CompleteExecuteLoadingEventClass CompleteEvent;

		/// <summary>
		/// With the close box disabled, the dialog is closed by btnOK_Click, which becomes visible
		/// once the worker ends, or by the Close call on the cancel path of the completion handler.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				var cp = base.CreateParams;
				cp.ClassStyle |= 0x200;		// CP_NOCLOSE_BUTTON  閉じるボタンを無効にする
				return cp;
			}
		}
		private IContainer components;
		private BackgroundWorker bgWorker;
		public Button btnCancel;
		private Label labelTitle;
		private ProgressBar progressBar;
		private Label labelCommand;
		public Button btnOK;
		private SaveFileDialog SFDialog;
		private string _fileName;
		private List<CsvRow> _CsvRowList;
		private List<ColumnSettingInfo> _settingInfo;
		private bool _isErr;
		private string _ExceptionMessage;
		/// <summary>
		/// キャンセルフラグ
		/// </summary>
		private bool _isCancel;
		/// <summary>
		/// ファイル出力先
		/// </summary>
		private string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		private List<CsvRow> CsvRowList
		{
			get { return _CsvRowList; }
			set { _CsvRowList = value; }
		}
		private List<ColumnSettingInfo> SettingInfo
		{
			get { return _settingInfo; }
			set { _settingInfo = value; }
		}
		/// <summary>
		/// エラー発生フラグ
		/// </summary>
		private bool IsErr
		{
			get { return _isErr; }
			set { _isErr = value; }
		}
		/// <summary>
		/// エラーメッセージ
		/// </summary>
		private string ExceptionMessage
		{
			get { return _ExceptionMessage; }
			set { _ExceptionMessage = value; }
		}
		/// <summary>
		/// キャンセルフラグ
		/// </summary>
		private bool IsCancel
		{
			get { return _isCancel; }
			set { _isCancel = value; }
		}

		/// <summary>
		/// ダイアログ処理終了イベント
		/// </summary>
		public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent
		{
			get { return CompleteEvent; }
			set { CompleteEvent = value; }
		}
		/// <summary>
		/// btnOK and btnCancel sit at the same location and size. btnOK starts hidden and the
		/// completion handler swaps their visibility, so only one shows at a time.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogExportXlsx));
			this.bgWorker = new System.ComponentModel.BackgroundWorker();
			this.btnCancel = new System.Windows.Forms.Button();
			this.labelTitle = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelCommand = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SFDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			//
			// bgWorker
			//
			this.bgWorker.WorkerReportsProgress = true;
			this.bgWorker.WorkerSupportsCancellation = true;
			this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
			this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
			this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
			//
			// btnCancel
			//
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCancel.Location = new System.Drawing.Point(246, 89);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(106, 29);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "中止";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// lbTitle
			//
			this.labelTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelTitle.Location = new System.Drawing.Point(14, 9);
			this.labelTitle.Name = "lbTitle";
			this.labelTitle.Size = new System.Drawing.Size(338, 22);
			this.labelTitle.TabIndex = 4;
			this.labelTitle.Text = "テキストをExcelファイルに変換中・・・";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// progressBar
			//
			this.progressBar.Location = new System.Drawing.Point(12, 34);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(340, 26);
			this.progressBar.TabIndex = 3;
			//
			// labelCommand
			//
			this.labelCommand.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelCommand.Location = new System.Drawing.Point(12, 62);
			this.labelCommand.Name = "lbCommand";
			this.labelCommand.Size = new System.Drawing.Size(340, 22);
			this.labelCommand.TabIndex = 6;
			this.labelCommand.Text = "(処理件数)";
			this.labelCommand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btnOK
			//
			this.btnOK.BackColor = System.Drawing.Color.RoyalBlue;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
			this.btnOK.Location = new System.Drawing.Point(246, 89);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(106, 29);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "ＯＫ";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Visible = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// DialogTextToExcel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(372, 147);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.labelCommand);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.progressBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DialogTextToExcel";
			this.Text = " テキスト->Excel変換";
			this.Controls.SetChildIndex(this.progressBar, 0);
			this.Controls.SetChildIndex(this.labelTitle, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.labelCommand, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DialogExportXlsx()
		{
			InitializeComponent();

			// The caption from the designer is passed as the format argument, so the message word
			// must hold the placeholder that receives it.
			this.Text = string.Format( AppLibrary.MessageSeqGetWord( F.MsgF0416 ) , this.Text ) ;
			CompleteEvent = new CompleteExecuteLoadingEventClass();     // インスタンスを生成していないとエラーになる

			// キャンセルフラグ初期化
			this.IsCancel = false;

		}

		/// <summary>
		/// ファイル作成ダイアログ表示
		/// </summary>
		public void BeginDialog(System.Windows.Forms.Form ownerForm, FileDialogType fileDialog, List<CsvRow> csvRowList, List<ColumnSettingInfo> settingInfo)
		{
			this.OwnerForm = ownerForm;

			this.CsvRowList = csvRowList;
			this.SettingInfo = settingInfo;


			// <名前を付けて保存>ダイアログ表示
			var fileResult = AppLibrary.SaveFileDialog( ownerForm, fileDialog, FileTypeCode.XLSX, string.Empty);

			// On any other result the method returns without starting the worker, showing the
			// dialog or raising CompleteEvent.
			if (fileResult.ResultCode == ResultCode.Success)
			{
				this.FileName = fileResult.Value;

				// 非同期Excel変換起動
				bgWorker.RunWorkerAsync();
				// モーダルフォーム開始
				this.ShowDialog(ownerForm);
			}
		}

		/// <summary>
		/// 非同期Excel変換処理
		/// </summary>
		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			int i;
			ProgressInfo info = new ProgressInfo();
			SpreadsheetDocument document = null;
			string sheetName = AppLibrary.MessageSeqGetWord( F.MsgF0849 );

			try
			{
				// ドキュメントウインドウのタイトル表示を更新
				info.ProgressText = AppLibrary.MessageSeqGetWord( F.MsgF0123 ) ;
				// DataMaxCnt is the row count and DataCnt never exceeds it, which keeps
				// progressBar.Value within Maximum. For an empty list both are 0.
				info.DataCnt = 0;
				info.DataMaxCnt = this.CsvRowList.Count;
				bgWorker.ReportProgress(0, info);

				// ワークブック新規作成
				document = SpreadsheetDocument.Create(this.FileName, SpreadsheetDocumentType.Workbook,true);

				var OpenXmlWB = document.AddWorkbookPart();
				OpenXmlWB.Workbook = new Workbook();

				// Create WorksheetPart and append it
				var worksheetPart = OpenXmlWB.AddNewPart<WorksheetPart>();

				// Create SheetData and append it
				var OpenXmlSheetData = new SheetData();

				worksheetPart.Worksheet = new Worksheet(OpenXmlSheetData);

				var OpenXmlSheets = OpenXmlWB.Workbook.AppendChild(new Sheets());

				// Append a new worksheet and associate it with the workbook.
				var OpenXmlSheet = new Sheet()
				{
					Id = OpenXmlWB.GetIdOfPart(worksheetPart),
					SheetId = 1,
					Name = sheetName
				};

				OpenXmlSheets.Append(OpenXmlSheet);

				//
				// 項目設定情報(Excel1行目)を書き込む
				//
				int ExcelColNo = 0;
				// colIndex is a position in each row's ColVal and counts output and aggregate-only
				// columns. ExcelColNo counts output columns only. For settings A(output),
				// B(aggregate only), C(output, numeric), D(neither), the keys are A=0, B=1
				// (aggregate), C=2 (numeric). The header gets A and C in sheet columns 0 and 1.
				int colIndex = 0;
				Dictionary<int, bool> dicAggregate = new Dictionary<int, bool>();
				Dictionary<int, bool> dicNumeric = new Dictionary<int, bool>();
				Row ExcelRow = new Row();
				foreach (ColumnSettingInfo c in this.SettingInfo)
				{
					if (c.OutputFlg)
					{
						//
						// Excel出力最終形にしないと、複数列のデータが1つの列に表示される不具合が発生する。
						//

						Cell cell = new Cell
						{
							DataType = CellValues.String,
							CellReference = OpenXmlLibrary.GetColumnName(ExcelColNo) + "1",
							CellValue = new CellValue(c.ColumnName)
						};
						ExcelRow.Append(cell);
						ExcelColNo++;
					}
					else if( c.AggregateExportFlg )
					{
						// A column counts toward totals only when it is not itself output. Indexes
						// are positions of the columns in each row's ColVal.
						dicAggregate.Add( colIndex, true );
					}
					else
					{
						// A column with both flags off is not in the rows (the analysis hands over
						// its output columns only), so it takes no position.
						continue;
					}
					if (c.DataTypeCd == DataTypeCode.Numeric)
					{
						// Numeric marking is independent of OutputFlg, so an aggregate-only column
						// can also be numeric; the key is the position in the rows.
						dicNumeric.Add( colIndex, true );
					}
					colIndex += 1;
				}
				OpenXmlSheetData.Append(ExcelRow);

				foreach (CsvRow r in this.CsvRowList)
				{
					// 中止ボタンが押された場合は変換を中止
					if (bgWorker.CancellationPending)
					{
						this.IsCancel = true;
						break;
					}
					Row row = new Row();

					double val;
					CellValues cellType = CellValues.Boolean;

					for (i = 0; i < r.ColVal.Length; i++)
					{
						if (dicNumeric.ContainsKey(i))
						{
							// A cell becomes Number only when its position is marked numeric and
							// the text parses. With the example above, "12.5" at position 2 is
							// written as a number and "abc" is written as a string.
							if (double.TryParse(r.ColVal[i], out val) == true)
							{
								cellType = CellValues.Number;
								// The replacement runs after the parse check and writes into the
								// caller's CsvRow. That same list is handed back in
								// args.CsvRowList on success.
								r.ColVal[i] = r.ColVal[i].Replace( AppLibrary.MessageSeqGetWord( F.MsgF0421 ), "" );
							}
							else
							{
								cellType = CellValues.String;
							}
						}
						else
						{
							cellType = CellValues.String;
						}

						// When no column is aggregate-only, every value in the row is written.
						// Otherwise the aggregate positions are skipped, so in the example
						// ColVal[2] lands in the second sheet column of the row.
						if (dicAggregate.Any())
						{
							if (!(dicAggregate.ContainsKey(i)))
							{


								// Data cells are lettered by output position, like the header
								// cells; data rows start at sheet row 2.
								Cell cell = new Cell
								{
									DataType = cellType,
									CellReference = OpenXmlLibrary.GetColumnName(row.ChildElements.Count) + (info.DataCnt + 2),
									CellValue = new CellValue(r.ColVal[i].ToString())
								};
								row.Append(cell);
							}
						}
						else
						{

							Cell cell = new Cell
							{
								DataType = cellType,
								CellReference = OpenXmlLibrary.GetColumnName(row.ChildElements.Count) + (info.DataCnt + 2),
								CellValue = new CellValue(r.ColVal[i].ToString())
							};
							row.Append(cell);
						}
					}
					OpenXmlSheetData.Append(row);
					info.DataCnt += 1;
					// Counts are reported every 321 rows, for example at 321 and 642, instead of
					// on each row.
					if ((info.DataCnt % 321) == 0)
					{
						bgWorker.ReportProgress(100, info);
					}
				}
				// This save also runs after the cancellation break, so the worksheet holds the
				// rows appended before the break.
				worksheetPart.Worksheet.Save();
				// Forcing DataCnt to the maximum fills the bar at the end, including after a
				// cancel.
				info.DataCnt = info.DataMaxCnt;
				bgWorker.ReportProgress(100, info);
				// This delays the completion event by 500 ms after the final progress report.
				Thread.Sleep(500);
			}
			catch (System.IO.IOException ex)
			{
				// Neither catch rethrows. RunWorkerCompleted therefore never receives e.Error and
				// learns of the failure only through IsErr and ExceptionMessage.
				this.IsErr = true;
				this.ExceptionMessage = ex.Message;
				// エラーログを出力
				AppLibrary.ErrLog(AppLibrary.MessageSeqGetWord( F.MsgF0211 ), this.Name + AppLibrary.MessageSeqGetWord( F.MsgF0107 ), ex.Message);
			}
			catch (Exception ex)
			{
				this.IsErr = true;
				this.ExceptionMessage = ex.Message;
				// エラーログを出力
				AppLibrary.ErrLog(AppLibrary.MessageSeqGetWord( F.MsgF0211 ), this.Name + AppLibrary.MessageSeqGetWord( F.MsgF0107 ), ex.Message);
			}
			finally
			{
				if (document != null)
				{
					document.Close();
				}
			}
		}

		/// <summary>
		/// 非同期Excel変換処理の進捗
		/// </summary>
		private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The worker was started from the UI thread, so this handler runs there and can set
			// the control properties directly.
			if(e.UserState!=null &&  e.UserState is ProgressInfo)
			{
				ProgressInfo info = (ProgressInfo)e.UserState;

				// Maximum is set before Value, so a new count is always checked against the
				// current row total.
				this.progressBar.Maximum = info.DataMaxCnt;
				this.progressBar.Value = info.DataCnt;
				this.labelTitle.Text = info.ProgressText;
				this.labelCommand.Text = info.DataCnt.ToString() + "件数処理完了";
				// Only the first report, which is sent with percentage 0, forces a repaint so the
				// new title shows before the rows start.
				if (e.ProgressPercentage == 0)
				{
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// 非同期Excel変換完了
		/// </summary>
		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			CompleteExecuteLoadingEventArgs args = new CompleteExecuteLoadingEventArgs();

			try
			{
				//中止ボタンを非表示にしてOKボタンを表示
				this.btnCancel.Visible = false;
				this.btnOK.Visible = true;

				// An error takes precedence over cancellation. A cancel followed by an exception
				// reports Failure with the exception message.
				if (this.IsErr == true)
				{
					//エラーが発生していたら処理中止
					args.Result = ResultCode.Failure;
					args.Message = this.ExceptionMessage;
					this.labelTitle.Text = AppLibrary.MessageSeqGetWord( F.MsgF0754 ) ;
				}
				else
				{
					//成功時
					if (!IsCancel)
					{
						args.Result = ResultCode.Success;
						args.Message = AppLibrary.MessageSeqGetWord( F.MsgF0197 );

						// 帳票情報セット
						args.CsvRowList = this.CsvRowList;

						// ファイル書き出しのログを残す
						AppLibrary.WriteLog(AppLibrary.MessageSeqGetWord( F.MsgF0211 ), this.Name + AppLibrary.MessageSeqGetWord( F.MsgF0116 ), AppLibrary.MessageSeqGetWord( F.MsgF0121 ) + this.FileName, AppLibrary.MessageSeqGetWord( F.MsgF0122 ));
						this.labelTitle.Text = AppLibrary.MessageSeqGetWord( F.MsgF0121 ) ;
					}
					//中止時
					else
					{
						//処理中止
						args.Result = ResultCode.Failure;
						args.Message = string.Empty;
						this.labelTitle.Text = "処理が中止されました。";
						// Closing ends the ShowDialog call in BeginDialog without waiting for OK.
						// Listeners receive Failure with an empty message.
						this.Close();
					}
				}
			}
			catch (Exception ex)
			{
				args.Result = ResultCode.Failure;
				args.Message = ex.Message;
			}
			// The event is raised on every path, including the catch. This relies on the instance
			// created in the constructor.
			CompleteEvent.EventTrigger(this, args);
		}

		/// <summary>
		/// 中止ボタンクリック
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				//変換中止
				if (this.bgWorker.IsBusy)
				{
					// CancelAsync only sets CancellationPending. The worker checks it before each
					// row, so the current row is finished and the rows already written are saved.
					this.bgWorker.CancelAsync();
				}
			}
			catch (Exception ex)
			{
				//エラーログを出力
				AppLibrary.ErrLog(AppLibrary.MessageSeqGetWord( F.MsgF0211 ), this.Name + AppLibrary.MessageSeqGetWord( F.MsgF0130 ), ex.Message);
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// OKボタンクリック
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Closing ends the modal loop started in BeginDialog.
			Close();
		}

		/// <summary>
		/// リソースの破棄
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The base call still disposes the child controls added in InitializeComponent, even
			// when components is null.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
