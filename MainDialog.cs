/*
 * Builds a tabbed launcher dialog that fills its file combo boxes from saved and default settings
 * files and starts the matching settings form for the selected tab and radio option. The
 * constructor calls LoadAllFileLists, which runs LoadFileList once per FileTypeCode; LoadFileList
 * fills the combos, and AddScheduledFile relabels default files and drops those it does not
 * recognise. RunButton_Click dispatches on the selected tab page's Name. It hides this dialog
 * while the chosen form runs, then reloads only the lists that run could have changed. The master
 * tab is routed through RunScheduledContinuation, which chains an analysis run into an aggregate
 * run. The many Select*_Click handlers let a click on a note label or combo check its radio
 * button.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App;
using App.Analysis;
using App.Aggregate;
using App.Class;
using App.Help;
using App.Lib;
using App.Special;

public sealed partial class MainDialog : BaseDialog
{
	public MainDialog()
	{
		this.InitializeComponent();
		// The window title is built from the product name at run time, so the empty Text set in
		// InitializeComponent is always replaced here.
		this.Text = string.Format("{0} Macro Automatic", Application.ProductName);
		this.helpButton.Text = "Version " + Application.ProductVersion.Replace(".0.0", string.Empty);
		this.linkLatestRadioButton.Checked = true;
        // The status item opens the web manual through StatusLink_Click.
        this.toolStripStatusCLISTA.IsLink = true;
        this.toolStripStatusCLISTA.Click += new EventHandler(this.StatusLink_Click);
        // In master mode the window grows to 800x600. MinimumSize keeps the 800x525 set in the
        // designer, so the height can then be resized between 525 and 600.
        if (AppLibrary.CheckMasterMode())
        {
            this.MaximumSize = new Size(800, 600);
            this.Size = new Size(800, 600);
        }
		// The combos are filled before the dialog is shown, so every tab already has its file
		// choices on first display.
		this.LoadAllFileLists();
	}
	
	/// <summary>
	/// 自動実行予約画面の表示
	/// </summary>
	public void LoadAllFileLists()
	{
		// LoadFileList catches and reports its own exceptions, so a failure while loading one list
		// does not stop the later lists from loading.
		try
		{
			this.LoadFileList(FileTypeCode.ANALYSIS_CFG);
			this.LoadFileList(FileTypeCode.AGGREGATE_CFG);
			this.LoadFileList(FileTypeCode.AGGREGATE_DAY_CFG);
			this.LoadFileList(FileTypeCode.CALCULATION_AUD_CFG);
			this.LoadFileList(FileTypeCode.CALCULATION_DOT_CFG);
			this.LoadFileList(FileTypeCode.CALCULATION_ETC_CFG);
			this.LoadFileList(FileTypeCode.CONTINUE_CFG);
			// Index 3 is the fourth page added to tabControl in order (link, aggregate,
			// collection, master), so the master settings tab opens by default. Because
			// RunButton_Click also calls this method after a master run, the dialog returns to
			// that tab afterwards.
			this.tabControl.SelectedIndex = 3;
		}
		catch(Exception ex)
		{
			// The ".ej" suffix appended to the form name is the location tag written to the error
			// log for this method.
			AppLibrary.ErrLog("初期表示", base.Name + ".ej", ex.Message);
			MessageBox.Show(this, ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
	
	/// <summary>
	/// サイレント起動実行
	/// </summary>	
	private void RunButton_Click(object sender, EventArgs e)
	{
		// The executing assembly is handed to every settings form this handler starts.
		Assembly assembly = Assembly.GetExecutingAssembly();
        // The dialog stays hidden while the started form runs; the finally block shows it again
        // even if that form throws.
        this.Visible = false;
		try
		{
		    // The case strings are the Name values given to the tab pages in InitializeComponent:
		    // "dj" link, "cy" aggregate, "cn" collection, "cd" master, "bo" macro, "be" camera.
		    switch(tabControl.SelectedTab.Name)
		    {
			case "dj":
				if(this.linkLatestRadioButton.Checked)
				{
					//リンク取り込み (アクセスなし)
					FrmSettingAnalysis form = new FrmSettingAnalysis();
					// An empty path tells BeginForm to start without a chosen file. The file
					// branch below passes the selected combo item's Path instead.
					form.BeginForm(this, assembly, string.Empty);
					form.Dispose();
				}
				else if(this.linkFileRadioButton.Checked)
				{
					//リンク取り込み (カメラデータ使用)
					ConboBoxFile conboBoxFile = (ConboBoxFile)this.linkFileComboBox.SelectedItem;
					if(conboBoxFile != null)
					{
						FrmSettingAnalysis frmAnalysis = new FrmSettingAnalysis();
						frmAnalysis.BeginForm(this, assembly, conboBoxFile.Path);
						frmAnalysis.Dispose();
					}
					else
					{
						MessageBox.Show(this, "対象のカメラ測定結果CSVファイル(*.csv)が無効です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.linkFileComboBox.Focus();
					}
				}
				// Both lists are reloaded after a link run: the link combo and the master schedule
				// combo are both drawn from ANALYSIS_CFG files.
				this.LoadFileList(FileTypeCode.ANALYSIS_CFG);
				this.LoadFileList(FileTypeCode.CONTINUE_CFG);
				break;
			case "cy":
				if(this.aggregateLatestRadioButton.Checked)
				{
					//案件集計(アクセスなし)
					FrmSettingAggregate frm = new FrmSettingAggregate();
					frm.BeginForm(this, assembly, string.Empty);
					frm.Dispose();
				}
				else if(this.aggregateFileRadioButton.Checked)
				{
					//案件集計(カメラデータ使用)
					ConboBoxFile conboBoxFile = (ConboBoxFile)this.aggregateFileComboBox.SelectedItem;
					if(conboBoxFile != null)
					{
						FrmSettingAggregate frm = new FrmSettingAggregate();
						frm.BeginForm(this, assembly, conboBoxFile.Path);
						frm.Dispose();
					}
					else
					{
						MessageBox.Show(this, "対象のカメラ測定結果CSVファイル(*.csv)が無効です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.aggregateFileComboBox.Focus();
					}
				}
				// Aggregate runs can add files that also feed masterTargetComboBox, which is
				// rebuilt under CONTINUE_CFG.
				this.LoadFileList(FileTypeCode.AGGREGATE_CFG);
				this.LoadFileList(FileTypeCode.CONTINUE_CFG);
				break;
			case "cn":
				if(this.collectionPreviousRadioButton.Checked)
				{
					//データ更新(アクセスなし)
					FrmSettingAggregate frmAggregate = new FrmSettingAggregate();
					// BeginFormUseDay is the day variant of the aggregate form, matching the
					// AGGREGATE_DAY_CFG list that fills collectionFileComboBox.
					frmAggregate.BeginFormUseDay(this, assembly, string.Empty);
					frmAggregate.Dispose();
				}
				else if(this.collectionFileRadioButton.Checked)
				{
					//データ更新(カメラデータ使用)
					ConboBoxFile conboBoxFile = (ConboBoxFile)this.collectionFileComboBox.SelectedItem;
					if(conboBoxFile != null)
					{
						FrmSettingAggregate frmAggregate = new FrmSettingAggregate();
						frmAggregate.BeginFormUseDay(this, assembly, conboBoxFile.Path);
						frmAggregate.Dispose();
					}
					else
					{
						MessageBox.Show(this, "対象のカメラ測定結果CSVファイル(*.csv)が無効です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.collectionFileComboBox.Focus();
					}
				}
				this.LoadFileList(FileTypeCode.AGGREGATE_DAY_CFG);
				this.LoadFileList(FileTypeCode.CONTINUE_CFG);
				break;
			case "cd":
				//Masterサーバの設定
				if(this.masterScheduleComboBox.SelectedItem == null)
				{
					// Each missing selection breaks out of the switch before anything runs.
					// RunScheduledContinuation relies on both master combos having a selected
					// item.
					MessageBox.Show(this, "対象のMasterサーバが取得できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				}
				if(this.masterTargetComboBox.SelectedItem == null)
				{
					MessageBox.Show(this, "対象のカメラ測定結果CSVファイル(*.csv)が取得できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				}
				this.RunScheduledContinuation(assembly);
				// The master run can touch analysis, aggregate and day files, so every list is
				// rebuilt rather than just one.
				this.LoadAllFileLists();
				break;
			case "bo":
				if(this.macroLatestBackupRadioButton.Checked)
				{
					//直近の1ヶ月前マクロデータを更新
					FrmSettingCalculation frmCalculation = new FrmSettingCalculation();
					// The first two macro options use CALCULATION_AUD_CFG and the last two use
					// CALCULATION_DOT_CFG. That type code decides which calculation settings the
					// form works on, and the two lists reloaded after the switch case are exactly
					// these.
					frmCalculation.BeginForm(this, assembly, FileTypeCode.CALCULATION_AUD_CFG, string.Empty);
					frmCalculation.Dispose();
				}
				else if(this.macroPreviousBookRadioButton.Checked)
				{
					//前日以前のマクロブックを選択
					ConboBoxFile conboBoxFile = (ConboBoxFile)this.macroPreviousBookComboBox.SelectedItem;
					if(conboBoxFile != null)
					{
						FrmSettingCalculation frmCalculation = new FrmSettingCalculation();
						frmCalculation.BeginForm(this, assembly, FileTypeCode.CALCULATION_AUD_CFG, conboBoxFile.Path);
						frmCalculation.Dispose();
					}
					else
					{
						MessageBox.Show(this, "対象のカメラ測定結果CSVファイル(*.csv)が無効です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.macroPreviousBookComboBox.Focus();
					}
				}
				else if(this.macroPastBackupRadioButton.Checked)
				{
					//過去の1ヶ月前マクロデータを選択
					FrmSettingCalculation frmCalculation = new FrmSettingCalculation();
					frmCalculation.BeginForm(this, assembly, FileTypeCode.CALCULATION_DOT_CFG, string.Empty);
					frmCalculation.Dispose();
				}
				else if(this.macroPastBookRadioButton.Checked)
				{
					//マクロブックを選択
					ConboBoxFile conboBoxFile = (ConboBoxFile)this.macroPastBookComboBox.SelectedItem;
					if(conboBoxFile != null)
					{
						FrmSettingCalculation frmCalculation = new FrmSettingCalculation();
						frmCalculation.BeginForm(this, assembly, FileTypeCode.CALCULATION_DOT_CFG, conboBoxFile.Path);
						frmCalculation.Dispose();
					}
					else
					{
						MessageBox.Show(this, "対象のカメラ測定結果CSVファイル(*.csv)が無効です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.macroPastBookComboBox.Focus();
					}
				}
				this.LoadFileList(FileTypeCode.CALCULATION_AUD_CFG);
				this.LoadFileList(FileTypeCode.CALCULATION_DOT_CFG);
				break;
			case "be":
				if(this.cameraScheduleRadioButton.Checked)
				{
					//カメラプログラムを予約する
					FrmSettingCalculation frmCalculation = new FrmSettingCalculation();
					// The camera tab uses the same calculation form with CALCULATION_ETC_CFG.
					frmCalculation.BeginForm(this, assembly, FileTypeCode.CALCULATION_ETC_CFG, string.Empty);
					frmCalculation.Dispose();
				}
				else if(this.cameraFileRadioButton.Checked)
				{
					//直近のカメラデータを選択
					ConboBoxFile conboBoxFile = (ConboBoxFile)this.cameraFileComboBox.SelectedItem;
					if(conboBoxFile != null)
					{
						FrmSettingCalculation frmCalculation = new FrmSettingCalculation();
						frmCalculation.BeginForm(this, assembly, FileTypeCode.CALCULATION_ETC_CFG, conboBoxFile.Path);
						frmCalculation.Dispose();
					}
					else
					{
						MessageBox.Show(this, "対象のカメラ測定結果CSVファイル(*.csv)が無効です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.cameraFileComboBox.Focus();
					}
				}
				// CALCULATION_ETC_CFG is the list behind cameraFileComboBox.
				this.LoadFileList(FileTypeCode.CALCULATION_ETC_CFG);
				break;
		    }
		}
		catch(Exception ex)
		{
			AppLibrary.ErrLog(PubConst.__2151, base.Name + ".ej", ex.Message);
			MessageBox.Show(this, ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		finally
		{
			this.Visible = true;
		}
	}
	
	/// <summary>
	/// サイレント起動 (master&amp;キャッシュ整合)の実行
	/// </summary>
	private void RunScheduledContinuation(Assembly assembly)
	{
		// Exactly one of the two master radio buttons is expected to be checked; if neither is,
		// nothing runs.
		if(this.masterStartSheetRadioButton.Checked)
		{
			//予定ファイルで集計開始シートを起動
			List<CsvRow> list = null;
			ConboBoxFile conboBoxFile = (ConboBoxFile)this.masterScheduleComboBox.SelectedItem;
			FrmSettingAnalysis frmAnalysis = new FrmSettingAnalysis();
			// Continue mode and the disabled analysis-info open make the analysis form run as the
			// first step of a chain. It then exposes its rows through AnalysisRowList instead of
			// ending the process on its own.
			frmAnalysis.IsContinueFlg = true;
			frmAnalysis.DisabledOpenAnalysisInfo();
			frmAnalysis.BeginForm(this, assembly, conboBoxFile.Path);
			// The rows are read before Dispose, so they survive once the form is released.
			list = frmAnalysis.AnalysisRowList;
			frmAnalysis.Dispose();
			if(list != null)
			{
				conboBoxFile = (ConboBoxFile)this.masterTargetComboBox.SelectedItem;
				// Routing is by substring of the full target path (the settings folder names the kind).
				// A path without "Aggregate" runs nothing further and shows no message.
				if(conboBoxFile.Path.Contains("AggregateUseDay"))
				{
					// "AggregateUseDay" must be tested first because any such path also contains
					// "Aggregate"; reversing the tests would send day files to BeginForm instead
					// of BeginFormUseDay.
					FrmSettingAggregate frmAggregate = new FrmSettingAggregate();
					frmAggregate.IsContinueFlg = true;
					// File opening is disabled because the target settings file and the analysis
					// rows are already supplied by this chain.
					frmAggregate.DisabledFileOpen(true);
					frmAggregate.BeginFormUseDay(this, assembly, conboBoxFile.Path, list);
					frmAggregate.Dispose();
				}
				else if(conboBoxFile.Path.Contains("Aggregate"))
				{
					FrmSettingAggregate frmAggregate = new FrmSettingAggregate();
					frmAggregate.IsContinueFlg = true;
					frmAggregate.DisabledFileOpen(true);
					frmAggregate.BeginForm(this, assembly, conboBoxFile.Path, list);
					frmAggregate.Dispose();
				}
			}
			else
			{
				MessageBox.Show(
					this,
					"予定ファイルの指定データを取得できません。",
					Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		else if(this.masterContinueRadioButton.Checked)
		{
			//自動プロシージャを継続のまま起動
			List<ConboBoxFile> list = new List<ConboBoxFile>();
			// The schedule file goes first and the target file second; FrmContinueAutoConvert
			// receives them in that order.
			list.Add((ConboBoxFile)this.masterScheduleComboBox.SelectedItem);
			list.Add((ConboBoxFile)this.masterTargetComboBox.SelectedItem);
			FrmContinueAutoConvert frm = new FrmContinueAutoConvert();
			frm.BeginDialog(this, assembly, list);
		}
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectLinkLatest_Click(object sender, EventArgs e)
	{
		// Each Select*_Click handler is wired to the note labels, and for file options also to the
		// combo box, beside one radio button. Checking that button unchecks its siblings on the
		// same tab page, so a click anywhere in an option's block selects that option.
		this.linkLatestRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectAggregateLatest_Click(object sender, EventArgs e)
	{
		// Wired to the three aggregate "latest" note labels.
		this.aggregateLatestRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectCollectionPrevious_Click(object sender, EventArgs e)
	{
		// Wired to the collection "previous" note labels 1 to 3; label 4 has no handler.
		this.collectionPreviousRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectMacroLatestBackup_Click(object sender, EventArgs e)
	{
		// Wired to both macro "latest" note labels.
		this.macroLatestBackupRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectMacroPastBackup_Click(object sender, EventArgs e)
	{
		// Wired to both macro backup note labels.
		this.macroPastBackupRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectCameraSchedule_Click(object sender, EventArgs e)
	{
		// Wired to both camera schedule note labels.
		this.cameraScheduleRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectLinkFile_Click(object sender, EventArgs e)
	{
		// Wired to linkFileComboBox and both link file note labels, so opening the drop-down also
		// selects this option.
		this.linkFileRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectAggregateFile_Click(object sender, EventArgs e)
	{
		// Wired to aggregateFileComboBox and to aggregate file note labels 1 and 3.
		this.aggregateFileRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectMacroPreviousBook_Click(object sender, EventArgs e)
	{
		// Wired only to macroPreviousBookComboBox.
		this.macroPreviousBookRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectMacroPastBook_Click(object sender, EventArgs e)
	{
		// Wired only to macroPastBookComboBox.
		this.macroPastBookRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectCameraFile_Click(object sender, EventArgs e)
	{
		// Wired to cameraFileComboBox and both camera file note labels.
		this.cameraFileRadioButton.Checked = true;
	}
	/// <summary>
	/// コントロールのクリックでラベルのマークを入れる・外す
	/// </summary>
	private void SelectCollectionFile_Click(object sender, EventArgs e)
	{
		// Wired to collectionFileComboBox and both collection file note labels.
		this.collectionFileRadioButton.Checked = true;
	}
	/// <summary>
	/// Webリンクへアクセス
	/// </summary>
	private void StatusLink_Click(object sender, EventArgs e)
	{
		// The manual page opens through the shell's default handler for the address.
		Process.Start("https://manual.example/macro/manual_duvat/duvat_0107_new.htm");
	}
	private void MainDialog_Shown(object sender, EventArgs e)
	{
        // Refresh paints the dialog fully before the top-menu help popup appears over it.
        this.Refresh();
        FrmHelp help = new FrmHelp();
        help.BeginForm(this, HelpCode.TOP_MENU, OpenMode.POPUP);
        help.Dispose();
	}
	private void HelpButton_Click(object sender, EventArgs e)
	{
        // Shows the same top-menu help popup as on first display.
        FrmHelp help = new FrmHelp();
        help.BeginForm(this, HelpCode.TOP_MENU, OpenMode.POPUP);
        help.Dispose();
	}
	/// <summary>
	/// ファイルパス取得（管理表示）
	/// </summary>
	private void LoadFileList(FileTypeCode fileTypeCode)
	{
		try
		{
			// This initial value is always replaced by the first GetFileInfo call in whichever
			// case runs.
			Result<FileInfo[]> result = new Result<FileInfo[]>();
			switch(fileTypeCode)
			{
			case FileTypeCode.ANALYSIS_CFG:
				// Each combo is cleared only after the first lookup succeeds, so if that lookup
				// throws, the combo keeps its old items. Saved files are added under their full
				// path, and default files are then appended through AddScheduledFile with a fixed
				// label.
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_ANALYSIS, FileTypeCode.ANALYSIS_CFG);
                this.linkFileComboBox.Items.Clear();
                foreach (FileInfo fileInfo in result.Value)
				{
					this.linkFileComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
                result = AppLibrary.GetFileInfo(FileDialogType.DEFAULT_ANALYSIS, FileTypeCode.ANALYSIS_CFG);
				foreach (FileInfo fileInfo in result.Value)
				{
					this.AddScheduledFile(ref this.linkFileComboBox, fileInfo.FullName);
				}
				break;
			case FileTypeCode.AGGREGATE_CFG:
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_AGGREGATE, FileTypeCode.AGGREGATE_CFG);
                this.aggregateFileComboBox.Items.Clear();
                foreach (FileInfo fileInfo in result.Value)
				{
					this.aggregateFileComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
                result = AppLibrary.GetFileInfo(FileDialogType.DEFAULT_AGGREGATE, FileTypeCode.AGGREGATE_CFG);
				foreach (FileInfo fileInfo in result.Value)
				{
					this.AddScheduledFile(ref this.aggregateFileComboBox, fileInfo.FullName);
				}
				break;
			case FileTypeCode.AGGREGATE_DAY_CFG:
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_AGGREGATE, FileTypeCode.AGGREGATE_DAY_CFG);
                this.collectionFileComboBox.Items.Clear();
                foreach (FileInfo fileInfo in result.Value)
				{
					this.collectionFileComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
                result = AppLibrary.GetFileInfo(FileDialogType.DEFAULT_AGGREGATE, FileTypeCode.AGGREGATE_DAY_CFG);
				foreach (FileInfo fileInfo in result.Value)
				{
					this.AddScheduledFile(ref this.collectionFileComboBox, fileInfo.FullName);
				}
				break;
			case FileTypeCode.CALCULATION_AUD_CFG:
				// The three calculation lists read only the saved-files source; they get no
				// labelled default entries.
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_CALCULATION, FileTypeCode.CALCULATION_AUD_CFG);
                this.macroPreviousBookComboBox.Items.Clear();
                foreach (FileInfo fileInfo in result.Value)
				{
					this.macroPreviousBookComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
				break;
			case FileTypeCode.CALCULATION_DOT_CFG:
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_CALCULATION, FileTypeCode.CALCULATION_DOT_CFG);
                this.macroPastBookComboBox.Items.Clear();
                foreach (FileInfo fileInfo in result.Value)
				{
					this.macroPastBookComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
				break;
			case FileTypeCode.CALCULATION_ETC_CFG:
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_CALCULATION, FileTypeCode.CALCULATION_ETC_CFG);
                this.cameraFileComboBox.Items.Clear();
                foreach (FileInfo fileInfo in result.Value)
				{
					this.cameraFileComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
				break;
			case FileTypeCode.CONTINUE_CFG:
				// The schedule combo draws on the same two ANALYSIS_CFG sources as the link-file combo.
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_ANALYSIS, FileTypeCode.ANALYSIS_CFG);
                this.masterScheduleComboBox.Items.Clear();
                foreach (FileInfo fileInfo in result.Value)
				{
					this.masterScheduleComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
                result = AppLibrary.GetFileInfo(FileDialogType.DEFAULT_ANALYSIS, FileTypeCode.ANALYSIS_CFG);
				foreach (FileInfo fileInfo in result.Value)
				{
					this.AddScheduledFile(ref this.masterScheduleComboBox, fileInfo.FullName);
				}
				
				// The target combo merges aggregate and day settings files, saved first and
				// defaults second, each group ordered by file name. For example, saved "b.csv"
				// (aggregate) and "a.csv" (day) are listed as a then b.
				this.masterTargetComboBox.Items.Clear();
				
				List<FileInfo> list = new List<FileInfo>();
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_AGGREGATE, FileTypeCode.AGGREGATE_CFG);
				list.AddRange(result.Value.ToList());
				result = AppLibrary.GetFileInfo(FileDialogType.SAVE_AGGREGATE, FileTypeCode.AGGREGATE_DAY_CFG);
				list.AddRange(result.Value.ToList());
				foreach (FileInfo fileInfo in list.OrderBy(x=>x.Name).ToArray())
				{
					this.masterTargetComboBox.Items.Add(
							new ConboBoxFile(fileInfo.FullName));
				}
				
				list.Clear();
				result = AppLibrary.GetFileInfo(FileDialogType.DEFAULT_AGGREGATE, FileTypeCode.AGGREGATE_CFG);
				list.AddRange(result.Value.ToList());
				result = AppLibrary.GetFileInfo(FileDialogType.DEFAULT_AGGREGATE, FileTypeCode.AGGREGATE_DAY_CFG);
				list.AddRange(result.Value.ToList());
				foreach (FileInfo fileInfo in list.OrderBy(x=>x.Name).ToArray())
				{
					this.AddScheduledFile(ref this.masterTargetComboBox, fileInfo.FullName);
				}
				break;
			}
		}
		catch(Exception ex)
		{
			// The ".eg" tag identifies this method in the error log.
			AppLibrary.ErrLog("初期表示", base.Name + ".eg", ex.Message);
			MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
	
	private void AddScheduledFile(ref UtlColorComboBox combo, string path)
	{
		// Only the file name without its extension is matched, so folder names never affect the
		// label.
		string text = Path.GetFileNameWithoutExtension(path);
		if(text.Contains("案件集計"))
		{
			// The first branch whose substring appears wins. For example, a name containing both
			// 案件集計 and データ更新 gets "1-案件集計".
			text = "1-案件集計";
		}
		else if(text.Contains("データ更新"))
		{
			text = "2-データ更新";
		}
		else if(text.Contains("自動変換"))
		{
			text = "3-持続プロシージャ";
		}
		else if(text.Contains("登録削除更新00"))
		{
			text = "4-「登新削除」";
		}
		else if(text.Contains("リンク取り込み"))
		{
			text = "5-Update：リンク取り込み";
		}
		else if(text.Contains("案件集計"))
		{
			text = "7-「1-マスタ対比」で生成した隠しフォルダ内の直近CSV";
		}
		else
		{
			// An empty label marks an unrecognised default file, and the check below leaves it out
			// of the combo entirely.
			text = string.Empty;
		}
		if(!string.IsNullOrEmpty(text))
		{
			// The two-argument ConboBoxFile keeps the full path for running and the label text for
			// display.
			combo.Items.Add(
					new ConboBoxFile(path, text));
		}
	}
}
