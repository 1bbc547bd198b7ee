using System;
using System.Drawing;
using System.Windows.Forms;
namespace App
{
	public class BaseForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		public MenuStrip menuStrip;
		public StatusStrip statusStrip;
		public ToolStripStatusLabel toolStripStatusLabelVersion;
		public ToolStrip menuBase;
		public ToolStripDropDownButton btnAggregate;
		public ToolStripMenuItem btnAggregateCount;
		public ToolStripMenuItem btnAggregateSum;
		public ToolStripMenuItem btnAggregateAvg;
		public ToolStripMenuItem btnAggregateMed;
		public ToolStripMenuItem btnAggregateMax;
		public ToolStripMenuItem btnAggregateMin;
		public ToolStripDropDownButton btnExport;
		public ToolStripMenuItem btnExportCsv;
		public ToolStripMenuItem btnExportXlsx;
		public ToolStripDropDownButton btnDatafile;
		public ToolStripMenuItem btnDatafileAdd;
		public ToolStripMenuItem btnDatafileRe;
		public ToolStripButton btnFileSave;
		public ToolStripButton btnFileOpen;
		public ToolStripButton btnException;
		public ToolStripButton btnAnalysis;
		public ToolStripButton btnStart;
		public ToolStripLabel labelInfo;
		public ToolStripSeparator lineException;
		public ToolStripSeparator lineFileOpen;
		public ToolStripSeparator lineStart;
		public ToolStripSeparator lineExport;
		public ToolStripSeparator lineYear;
		public ToolStripLabel labelYear;
		public ToolStripComboBox cmbYear;
		public ToolStripSeparator lineFileSave;
		public ToolStripSeparator lineAnalysis;
		public ToolStripSeparator lineAggregate;
		public ToolStripSeparator lineDatafile;
		public ToolStripMenuItem menuFile;
		public ToolStripMenuItem menuExport;
		public ToolStripMenuItem menuAggregate;
		public ToolStripMenuItem menuHelp;
		public ToolStripMenuItem menuFileExit;
		public ToolStripMenuItem menuFileSave;
		public ToolStripMenuItem menuFileLoad;
		public ToolStripSeparator menuFileLineSetting;
		public ToolStripMenuItem menuFileClose;
		public ToolStripMenuItem menuExportCsv;
		public ToolStripMenuItem menuExportXlsx;
		public ToolStripMenuItem menuHelpVer;
		public ToolStripMenuItem menuFileAddLoad;
		public ToolStripMenuItem menuFileReLoad;
		public ToolStripSeparator menuFileLineAnalysis;
		public ToolStripMenuItem menuAggregateCount;
		public ToolStripMenuItem menuAggregateAvg;
		public ToolStripMenuItem menuAggregateMed;
		public ToolStripMenuItem menuAggregateSum;
		public ToolStripMenuItem menuAggregateMax;
		public ToolStripMenuItem menuAggregateMin;
		public ToolStripMenuItem btnDatafileAggregate;
		public ToolStripMenuItem btnDatafileAnalysis;
		public ToolStripMenuItem btnDatafileMaster;
		public ToolStripMenuItem menuFileLoadAnalysis;
		public ToolStripMenuItem menuFileLoadMaster;
		public ToolStripMenuItem menuFileLoadAggregate;
		public ToolStripSeparator menuFileLineAggregate;
		private ToolStripButton btnErrorPeek;
		public ToolStripStatusLabel toolStripStatusTELSATRO;
		public ToolStripMenuItem menuFileLoadAggregateSame;
		public ToolStripMenuItem btnDatafileAggregateSame;
		public ToolStripMenuItem btnDatafileCalculation;
		public ToolStripMenuItem btnDatafileCalculationSame;
		public ToolStripMenuItem menuFileLoadCalculation;
		public ToolStripMenuItem menuFileLoadCalculationSame;
		public ToolStripSeparator menuFileLineCalculation;
		private ToolStripLabel labelCorrectionSpace;
		public ToolStripLabel labelCorrection;
		public ToolStripTextBox textCorrection;
		public ToolStripSeparator lineRicss;
		public ToolStripButton btnRicss;
		public ToolStripMenuItem menuUseDay;
		public ToolStripMenuItem btnUseDay;
		private ToolStripStatusLabel toolStripStatusLabelSpace;
		public ToolStripLabel labelUnit;
		public ToolStripMenuItem btnDatafileRicss;
		public ToolStripMenuItem menuFileLoadRicss;
		public ToolStripMenuItem menuDo;
		public ToolStripMenuItem menuStart;
		public ToolStripMenuItem menuAnalysis;
		public ToolStripMenuItem menuRicss;
		public ToolStripMenuItem menuException;
		public ToolStripSeparator lineMenuException;
		private ToolStripMenuItem menuHelpManual;
		private ToolStripSeparator toolStripSeparator24;
		public BaseForm()
			{
			InitializeComponent();
			this.toolStripStatusLabelVersion.Text = System.Windows.Forms.Application.ProductName + " v" + System.Windows.Forms.Application.ProductVersion;
			this.toolStripStatusTELSATRO.Text = "株式会社サンプル";
			}
		public void tsmExit_Click(object sender, EventArgs e)
			{
			Application.Exit();
			}
		private void tsmHelpVer_Click(object sender, EventArgs e)
			{
			FrmVersion f = new FrmVersion();
			f.ShowDialog(this);
			f.Dispose();
			}
		private void tsmHomePage_Click(object sender, EventArgs e)
			{
			try
				{
				System.Diagnostics.Process.Start("http://homepage.example/");
				}
			catch (Exception ex)
				{
				App.Lib.AppLibrary.ErrLog("エラー", this.Name + ".ToolStripStatusLabel1_Click", ex.Message);
				}
			}
		private void tsmHelpManual_Click(object sender, EventArgs e)
			{
			try
				{
				System.Diagnostics.Process.Start("https://homepage.example/Support");
				}
			catch (Exception ex)
				{
				App.Lib.AppLibrary.ErrLog("エラー", this.Name + ".ToolStripStatusLabel2_Click", ex.Message);
				}
			}
		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}
		private void InitializeComponent()
			{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLineSetting = new System.Windows.Forms.ToolStripSeparator();
			this.menuFileAddLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileReLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLoadAnalysis = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLoadMaster = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLoadRicss = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLineAnalysis = new System.Windows.Forms.ToolStripSeparator();
			this.menuFileLoadAggregate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLoadAggregateSame = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLineAggregate = new System.Windows.Forms.ToolStripSeparator();
			this.menuFileLoadCalculation = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLoadCalculationSame = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileLineCalculation = new System.Windows.Forms.ToolStripSeparator();
			this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAnalysis = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRicss = new System.Windows.Forms.ToolStripMenuItem();
			this.lineMenuException = new System.Windows.Forms.ToolStripSeparator();
			this.menuException = new System.Windows.Forms.ToolStripMenuItem();
			this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuExportCsv = new System.Windows.Forms.ToolStripMenuItem();
			this.menuExportXlsx = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAggregate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAggregateCount = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUseDay = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAggregateMin = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAggregateMed = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAggregateMax = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAggregateSum = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAggregateAvg = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.menuHelpVer = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusTELSATRO = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelSpace = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuBase = new System.Windows.Forms.ToolStrip();
			this.btnErrorPeek = new System.Windows.Forms.ToolStripButton();
			this.labelInfo = new System.Windows.Forms.ToolStripLabel();
			this.lineFileOpen = new System.Windows.Forms.ToolStripSeparator();
			this.btnFileOpen = new System.Windows.Forms.ToolStripButton();
			this.lineFileSave = new System.Windows.Forms.ToolStripSeparator();
			this.btnFileSave = new System.Windows.Forms.ToolStripButton();
			this.lineDatafile = new System.Windows.Forms.ToolStripSeparator();
			this.btnDatafile = new System.Windows.Forms.ToolStripDropDownButton();
			this.btnDatafileAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileRe = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileAggregate = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileAggregateSame = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileAnalysis = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileCalculation = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileCalculationSame = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileMaster = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDatafileRicss = new System.Windows.Forms.ToolStripMenuItem();
			this.lineExport = new System.Windows.Forms.ToolStripSeparator();
			this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
			this.btnExportCsv = new System.Windows.Forms.ToolStripMenuItem();
			this.btnExportXlsx = new System.Windows.Forms.ToolStripMenuItem();
			this.lineException = new System.Windows.Forms.ToolStripSeparator();
			this.btnException = new System.Windows.Forms.ToolStripButton();
			this.lineAnalysis = new System.Windows.Forms.ToolStripSeparator();
			this.btnAnalysis = new System.Windows.Forms.ToolStripButton();
			this.lineStart = new System.Windows.Forms.ToolStripSeparator();
			this.btnStart = new System.Windows.Forms.ToolStripButton();
			this.lineRicss = new System.Windows.Forms.ToolStripSeparator();
			this.btnRicss = new System.Windows.Forms.ToolStripButton();
			this.lineAggregate = new System.Windows.Forms.ToolStripSeparator();
			this.btnAggregate = new System.Windows.Forms.ToolStripDropDownButton();
			this.btnAggregateCount = new System.Windows.Forms.ToolStripMenuItem();
			this.btnUseDay = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAggregateMin = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAggregateMed = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAggregateMax = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAggregateSum = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAggregateAvg = new System.Windows.Forms.ToolStripMenuItem();
			this.lineYear = new System.Windows.Forms.ToolStripSeparator();
			this.labelYear = new System.Windows.Forms.ToolStripLabel();
			this.cmbYear = new System.Windows.Forms.ToolStripComboBox();
			this.labelCorrectionSpace = new System.Windows.Forms.ToolStripLabel();
			this.labelUnit = new System.Windows.Forms.ToolStripLabel();
			this.textCorrection = new System.Windows.Forms.ToolStripTextBox();
			this.labelCorrection = new System.Windows.Forms.ToolStripLabel();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.menuBase.SuspendLayout();
			this.SuspendLayout();
			this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuDo,
            this.menuExport,
            this.menuAggregate,
            this.menuHelp});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip.Size = new System.Drawing.Size(1008, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileSave,
            this.menuFileLoad,
            this.menuFileLineSetting,
            this.menuFileAddLoad,
            this.menuFileReLoad,
            this.menuFileLoadAnalysis,
            this.menuFileLoadMaster,
            this.menuFileLoadRicss,
            this.menuFileLineAnalysis,
            this.menuFileLoadAggregate,
            this.menuFileLoadAggregateSame,
            this.menuFileLineAggregate,
            this.menuFileLoadCalculation,
            this.menuFileLoadCalculationSame,
            this.menuFileLineCalculation,
            this.menuFileExit,
            this.menuFileClose});
			this.menuFile.Name = "menuFile";
			this.menuFile.ShortcutKeyDisplayString = "";
			this.menuFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
			this.menuFile.Size = new System.Drawing.Size(67, 20);
			this.menuFile.Text = "ファイル(&F)";
			this.menuFile.Visible = false;
			this.menuFileSave.Name = "menuFileSave";
			this.menuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.menuFileSave.Size = new System.Drawing.Size(370, 22);
			this.menuFileSave.Text = "上書き";
			this.menuFileSave.Visible = false;
			this.menuFileLoad.Name = "menuFileLoad";
			this.menuFileLoad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.menuFileLoad.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoad.Text = "参照";
			this.menuFileLoad.Visible = false;
			this.menuFileLineSetting.Name = "menuFileLineSetting";
			this.menuFileLineSetting.Size = new System.Drawing.Size(367, 6);
			this.menuFileLineSetting.Visible = false;
			this.menuFileAddLoad.Name = "menuFileAddLoad";
			this.menuFileAddLoad.Size = new System.Drawing.Size(370, 22);
			this.menuFileAddLoad.Text = "追加参照(気象データ)";
			this.menuFileAddLoad.Visible = false;
			this.menuFileReLoad.Name = "menuFileReLoad";
			this.menuFileReLoad.Size = new System.Drawing.Size(370, 22);
			this.menuFileReLoad.Text = "再参照(気象データ)";
			this.menuFileReLoad.Visible = false;
			this.menuFileLoadAnalysis.Name = "menuFileLoadAnalysis";
			this.menuFileLoadAnalysis.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoadAnalysis.Text = "結果ファイルの参照";
			this.menuFileLoadAnalysis.Visible = false;
			this.menuFileLoadMaster.Name = "menuFileLoadMaster";
			this.menuFileLoadMaster.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoadMaster.Text = "データ登録画面";
			this.menuFileLoadMaster.Visible = false;
			this.menuFileLoadRicss.Name = "menuFileLoadRicss";
			this.menuFileLoadRicss.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoadRicss.Text = "ファイル出力(RICSS-warp)";
			this.menuFileLoadRicss.Visible = false;
			this.menuFileLineAnalysis.Name = "menuFileLineAnalysis";
			this.menuFileLineAnalysis.Size = new System.Drawing.Size(367, 6);
			this.menuFileLineAnalysis.Visible = false;
			this.menuFileLoadAggregate.Name = "menuFileLoadAggregate";
			this.menuFileLoadAggregate.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoadAggregate.Text = "集計したファイルを参照（出力初期作成日ごと）";
			this.menuFileLoadAggregate.Visible = false;
			this.menuFileLoadAggregateSame.Name = "menuFileLoadAggregateSame";
			this.menuFileLoadAggregateSame.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoadAggregateSame.Text = "集計したファイルを参照（出力初期作成日共通）";
			this.menuFileLoadAggregateSame.Visible = false;
			this.menuFileLineAggregate.Name = "menuFileLineAggregate";
			this.menuFileLineAggregate.Size = new System.Drawing.Size(367, 6);
			this.menuFileLineAggregate.Visible = false;
			this.menuFileLoadCalculation.Name = "menuFileLoadCalculation";
			this.menuFileLoadCalculation.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoadCalculation.Text = "計算したファイルを参照（出力初期作成日ごと）";
			this.menuFileLoadCalculation.Visible = false;
			this.menuFileLoadCalculationSame.Name = "menuFileLoadCalculationSame";
			this.menuFileLoadCalculationSame.Size = new System.Drawing.Size(370, 22);
			this.menuFileLoadCalculationSame.Text = "計算したファイルを参照（出力初期作成日共通）";
			this.menuFileLoadCalculationSame.Visible = false;
			this.menuFileLineCalculation.Name = "menuFileLineCalculation";
			this.menuFileLineCalculation.Size = new System.Drawing.Size(367, 6);
			this.menuFileLineCalculation.Visible = false;
			this.menuFileExit.Name = "menuFileExit";
			this.menuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.menuFileExit.Size = new System.Drawing.Size(370, 22);
			this.menuFileExit.Text = "アプリケーションの終了";
			this.menuFileExit.Visible = false;
			this.menuFileExit.Click += new System.EventHandler(this.tsmExit_Click);
			this.menuFileClose.Name = "menuFileClose";
			this.menuFileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.menuFileClose.Size = new System.Drawing.Size(370, 22);
			this.menuFileClose.Text = "閉じる";
			this.menuFileClose.Visible = false;
			this.menuDo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAnalysis,
            this.menuStart,
            this.menuRicss,
            this.lineMenuException,
            this.menuException});
			this.menuDo.Name = "menuDo";
			this.menuDo.Size = new System.Drawing.Size(59, 20);
			this.menuDo.Text = "実行(&D)";
			this.menuDo.Visible = false;
			this.menuAnalysis.Name = "menuAnalysis";
			this.menuAnalysis.Size = new System.Drawing.Size(162, 22);
			this.menuAnalysis.Text = "気象解析(&A)";
			this.menuAnalysis.Visible = false;
			this.menuStart.Name = "menuStart";
			this.menuStart.Size = new System.Drawing.Size(162, 22);
			this.menuStart.Text = "プログラム起動";
			this.menuStart.Visible = false;
			this.menuRicss.Name = "menuRicss";
			this.menuRicss.Size = new System.Drawing.Size(162, 22);
			this.menuRicss.Text = "RICSS-warp";
			this.menuRicss.Visible = false;
			this.lineMenuException.Name = "lineMenuException";
			this.lineMenuException.Size = new System.Drawing.Size(159, 6);
			this.lineMenuException.Visible = false;
			this.menuException.Name = "menuException";
			this.menuException.Size = new System.Drawing.Size(162, 22);
			this.menuException.Text = "エラー確認(&C)";
			this.menuException.Visible = false;
			this.menuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportCsv,
            this.menuExportXlsx});
			this.menuExport.Name = "menuExport";
			this.menuExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
			this.menuExport.Size = new System.Drawing.Size(86, 20);
			this.menuExport.Text = "ファイル(&E)";
			this.menuExport.Visible = false;
			this.menuExportCsv.Name = "menuExportCsv";
			this.menuExportCsv.Size = new System.Drawing.Size(202, 22);
			this.menuExportCsv.Text = "気象ファイル出力(CSV)";
			this.menuExportCsv.Visible = false;
			this.menuExportXlsx.Name = "menuExportXlsx";
			this.menuExportXlsx.Size = new System.Drawing.Size(202, 22);
			this.menuExportXlsx.Text = "気象・結果ファイル出力(Excel)";
			this.menuExportXlsx.Visible = false;
			this.menuAggregate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAggregateCount,
            this.menuUseDay,
            this.menuAggregateMin,
            this.menuAggregateMed,
            this.menuAggregateMax,
            this.menuAggregateSum,
            this.menuAggregateAvg});
			this.menuAggregate.Name = "menuAggregate";
			this.menuAggregate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
			this.menuAggregate.Size = new System.Drawing.Size(82, 20);
			this.menuAggregate.Text = "集計(&R)";
			this.menuAggregate.Visible = false;
			this.menuAggregateCount.Name = "menuAggregateCount";
			this.menuAggregateCount.Size = new System.Drawing.Size(167, 22);
			this.menuAggregateCount.Tag = "Count";
			this.menuAggregateCount.Text = "気象集計(日数)";
			this.menuAggregateCount.Visible = false;
			this.menuUseDay.Name = "menuUseDay";
			this.menuUseDay.Size = new System.Drawing.Size(167, 22);
			this.menuUseDay.Tag = "Count";
			this.menuUseDay.Text = "使用率(日数)";
			this.menuUseDay.Visible = false;
			this.menuAggregateMin.Name = "menuAggregateMin";
			this.menuAggregateMin.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.menuAggregateMin.Size = new System.Drawing.Size(167, 22);
			this.menuAggregateMin.Tag = "Min";
			this.menuAggregateMin.Text = "最小(F2)";
			this.menuAggregateMin.Visible = false;
			this.menuAggregateMed.Name = "menuAggregateMed";
			this.menuAggregateMed.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.menuAggregateMed.Size = new System.Drawing.Size(167, 22);
			this.menuAggregateMed.Tag = "Med";
			this.menuAggregateMed.Text = "中央値(F3)";
			this.menuAggregateMed.Visible = false;
			this.menuAggregateMax.Name = "menuAggregateMax";
			this.menuAggregateMax.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.menuAggregateMax.Size = new System.Drawing.Size(167, 22);
			this.menuAggregateMax.Tag = "Max";
			this.menuAggregateMax.Text = "最大(F4)";
			this.menuAggregateMax.Visible = false;
			this.menuAggregateSum.Name = "menuAggregateSum";
			this.menuAggregateSum.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.menuAggregateSum.Size = new System.Drawing.Size(167, 22);
			this.menuAggregateSum.Tag = "Sum";
			this.menuAggregateSum.Text = "合計(F5)";
			this.menuAggregateSum.Visible = false;
			this.menuAggregateAvg.Name = "menuAggregateAvg";
			this.menuAggregateAvg.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.menuAggregateAvg.Size = new System.Drawing.Size(167, 22);
			this.menuAggregateAvg.Tag = "Avg";
			this.menuAggregateAvg.Text = "平均(F6)";
			this.menuAggregateAvg.Visible = false;
			this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpManual,
            this.toolStripSeparator24,
            this.menuHelpVer});
			this.menuHelp.Name = "menuHelp";
			this.menuHelp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
			this.menuHelp.Size = new System.Drawing.Size(65, 20);
			this.menuHelp.Text = "ヘルプ(&H)";
			this.menuHelpManual.Name = "menuHelpManual";
			this.menuHelpManual.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
			this.menuHelpManual.Size = new System.Drawing.Size(207, 22);
			this.menuHelpManual.Text = "CTL-WEB-Viewerとは";
			this.menuHelpManual.Click += new System.EventHandler(this.tsmHelpManual_Click);
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(204, 6);
			this.menuHelpVer.Name = "menuHelpVer";
			this.menuHelpVer.ShortcutKeyDisplayString = "";
			this.menuHelpVer.Size = new System.Drawing.Size(207, 22);
			this.menuHelpVer.Text = "バージョン情報(V)";
			this.menuHelpVer.Click += new System.EventHandler(this.tsmHelpVer_Click);
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusTELSATRO,
            this.toolStripStatusLabelSpace,
            this.toolStripStatusLabelVersion});
			this.statusStrip.Location = new System.Drawing.Point(0, 707);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1008, 23);
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "statusStrip1";
			this.toolStripStatusTELSATRO.IsLink = true;
			this.toolStripStatusTELSATRO.Name = "toolStripStatusTELSATRO";
			this.toolStripStatusTELSATRO.Size = new System.Drawing.Size(46, 18);
			this.toolStripStatusTELSATRO.Text = "TELSATRO";
			this.toolStripStatusTELSATRO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripStatusTELSATRO.Click += new System.EventHandler(this.tsmHomePage_Click);
			this.toolStripStatusLabelSpace.AutoSize = false;
			this.toolStripStatusLabelSpace.Name = "toolStripStatusLabelSpace";
			this.toolStripStatusLabelSpace.Size = new System.Drawing.Size(797, 18);
			this.toolStripStatusLabelSpace.Spring = true;
			this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
			this.toolStripStatusLabelVersion.Size = new System.Drawing.Size(150, 18);
			this.toolStripStatusLabelVersion.Text = "toolStripStatusLabelVersion";
			this.toolStripStatusLabelVersion.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.menuBase.AutoSize = false;
			this.menuBase.BackColor = System.Drawing.Color.White;
			this.menuBase.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnErrorPeek,
            this.labelInfo,
            this.lineFileOpen,
            this.btnFileOpen,
            this.lineFileSave,
            this.btnFileSave,
            this.lineDatafile,
            this.btnDatafile,
            this.lineExport,
            this.btnExport,
            this.lineException,
            this.btnException,
            this.lineAnalysis,
            this.btnAnalysis,
            this.lineStart,
            this.btnStart,
            this.lineRicss,
            this.btnRicss,
            this.lineAggregate,
            this.btnAggregate,
            this.lineYear,
            this.labelYear,
            this.cmbYear,
            this.labelCorrectionSpace,
            this.labelUnit,
            this.textCorrection,
            this.labelCorrection});
			this.menuBase.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menuBase.Location = new System.Drawing.Point(0, 24);
			this.menuBase.Name = "menuBase";
			this.menuBase.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuBase.Size = new System.Drawing.Size(1008, 42);
			this.menuBase.TabIndex = 2;
			this.btnErrorPeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnErrorPeek.Image = ((System.Drawing.Image)(resources.GetObject("btnErrorPeek.Image")));
			this.btnErrorPeek.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnErrorPeek.Name = "btnErrorPeek";
			this.btnErrorPeek.Size = new System.Drawing.Size(24, 39);
			this.btnErrorPeek.Text = "エラー確認";
			this.btnErrorPeek.Visible = false;
			this.labelInfo.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelInfo.Image = ((System.Drawing.Image)(resources.GetObject("labelInfo.Image")));
			this.labelInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(76, 39);
			this.labelInfo.Text = "Error";
			this.labelInfo.Visible = false;
			this.lineFileOpen.Name = "lineFileReference";
			this.lineFileOpen.Size = new System.Drawing.Size(6, 42);
			this.lineFileOpen.Visible = false;
			this.btnFileOpen.AutoSize = false;
			this.btnFileOpen.AutoToolTip = false;
			this.btnFileOpen.BackColor = System.Drawing.Color.White;
			this.btnFileOpen.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnFileOpen.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnFileOpen.Image")));
			this.btnFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFileOpen.Name = "btnFileOpen";
			this.btnFileOpen.Size = new System.Drawing.Size(67, 39);
			this.btnFileOpen.Text = "参照(Ctrl+O)";
			this.btnFileOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnFileOpen.Visible = false;
			this.lineFileSave.Name = "lineFileSave";
			this.lineFileSave.Size = new System.Drawing.Size(6, 42);
			this.lineFileSave.Visible = false;
			this.btnFileSave.AutoSize = false;
			this.btnFileSave.AutoToolTip = false;
			this.btnFileSave.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnFileSave.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnFileSave.Image = ((System.Drawing.Image)(resources.GetObject("btnFileSave.Image")));
			this.btnFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFileSave.Name = "btnFileSave";
			this.btnFileSave.Size = new System.Drawing.Size(67, 39);
			this.btnFileSave.Text = "上書き(Ctrl+S)";
			this.btnFileSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnFileSave.Visible = false;
			this.lineDatafile.Name = "lineDatafile";
			this.lineDatafile.Size = new System.Drawing.Size(6, 42);
			this.lineDatafile.Visible = false;
			this.btnDatafile.AutoSize = false;
			this.btnDatafile.AutoToolTip = false;
			this.btnDatafile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDatafileAdd,
            this.btnDatafileRe,
            this.btnDatafileAggregate,
            this.btnDatafileAggregateSame,
            this.btnDatafileAnalysis,
            this.btnDatafileCalculation,
            this.btnDatafileCalculationSame,
            this.btnDatafileMaster,
            this.btnDatafileRicss});
			this.btnDatafile.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnDatafile.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnDatafile.Image = ((System.Drawing.Image)(resources.GetObject("btnDatafile.Image")));
			this.btnDatafile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDatafile.Name = "btnDatafile";
			this.btnDatafile.Size = new System.Drawing.Size(80, 40);
			this.btnDatafile.Text = "データファイル";
			this.btnDatafile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnDatafile.Visible = false;
			this.btnDatafileAdd.Name = "btnDatafileAdd";
			this.btnDatafileAdd.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileAdd.Text = "追加参照(気象データ)";
			this.btnDatafileAdd.Visible = false;
			this.btnDatafileRe.Name = "btnDatafileRe";
			this.btnDatafileRe.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileRe.Text = "入力データ再参照(気象データ)";
			this.btnDatafileRe.Visible = false;
			this.btnDatafileAggregate.Name = "btnDatafileAggregate";
			this.btnDatafileAggregate.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileAggregate.Text = "集計したファイルを参照（出力初期作成日ごと）";
			this.btnDatafileAggregate.Visible = false;
			this.btnDatafileAggregateSame.Name = "btnDatafileAggregateSame";
			this.btnDatafileAggregateSame.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileAggregateSame.Text = "集計したファイルを参照（出力初期作成日共通）";
			this.btnDatafileAggregateSame.Visible = false;
			this.btnDatafileAnalysis.Name = "btnDatafileAnalysis";
			this.btnDatafileAnalysis.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileAnalysis.Text = "結果ファイルの参照";
			this.btnDatafileAnalysis.Visible = false;
			this.btnDatafileCalculation.Name = "btnDatafileCalculation";
			this.btnDatafileCalculation.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileCalculation.Text = "計算したファイルを参照（出力初期作成日ごと）";
			this.btnDatafileCalculation.Visible = false;
			this.btnDatafileCalculationSame.Name = "btnDatafileCalculationSame";
			this.btnDatafileCalculationSame.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileCalculationSame.Text = "計算したファイルを参照（出力初期作成日共通）";
			this.btnDatafileCalculationSame.Visible = false;
			this.btnDatafileMaster.Name = "btnDatafileMaster";
			this.btnDatafileMaster.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileMaster.Text = "データ登録画面を開く";
			this.btnDatafileMaster.Visible = false;
			this.btnDatafileRicss.Name = "btnDatafileRicss";
			this.btnDatafileRicss.Size = new System.Drawing.Size(362, 22);
			this.btnDatafileRicss.Text = "ファイル出力(RICSS-warp)";
			this.btnDatafileRicss.Visible = false;
			this.lineExport.Name = "lineExport";
			this.lineExport.Size = new System.Drawing.Size(6, 42);
			this.lineExport.Visible = false;
			this.btnExport.AutoSize = false;
			this.btnExport.AutoToolTip = false;
			this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExportCsv,
            this.btnExportXlsx});
			this.btnExport.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnExport.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(80, 40);
			this.btnExport.Text = "ファイル出力";
			this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnExport.Visible = false;
			this.btnExportCsv.Name = "btnExportCsv";
			this.btnExportCsv.Size = new System.Drawing.Size(202, 22);
			this.btnExportCsv.Text = "気象ファイル出力(CSV)";
			this.btnExportCsv.Visible = false;
			this.btnExportXlsx.Name = "btnExportXlsx";
			this.btnExportXlsx.Size = new System.Drawing.Size(202, 22);
			this.btnExportXlsx.Text = "気象・結果ファイル出力(Excel)";
			this.btnExportXlsx.Visible = false;
			this.lineException.Name = "lineException";
			this.lineException.Size = new System.Drawing.Size(6, 42);
			this.lineException.Visible = false;
			this.btnException.AutoSize = false;
			this.btnException.AutoToolTip = false;
			this.btnException.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnException.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnException.Image = ((System.Drawing.Image)(resources.GetObject("btnException.Image")));
			this.btnException.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnException.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.btnException.Name = "btnException";
			this.btnException.Size = new System.Drawing.Size(80, 40);
			this.btnException.Text = "エラー確認";
			this.btnException.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.btnException.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnException.Visible = false;
			this.lineAnalysis.Name = "lineAnalysis";
			this.lineAnalysis.Size = new System.Drawing.Size(6, 42);
			this.lineAnalysis.Visible = false;
			this.btnAnalysis.AutoSize = false;
			this.btnAnalysis.AutoToolTip = false;
			this.btnAnalysis.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnAnalysis.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalysis.Image")));
			this.btnAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAnalysis.Name = "btnAnalysis";
			this.btnAnalysis.Size = new System.Drawing.Size(90, 40);
			this.btnAnalysis.Text = "気象解析";
			this.btnAnalysis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnAnalysis.Visible = false;
			this.lineStart.Name = "lineStart";
			this.lineStart.Size = new System.Drawing.Size(6, 42);
			this.lineStart.Visible = false;
			this.btnStart.AutoSize = false;
			this.btnStart.AutoToolTip = false;
			this.btnStart.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnStart.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
			this.btnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(80, 40);
			this.btnStart.Text = "ツール起動";
			this.btnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnStart.Visible = false;
			this.lineRicss.Name = "lineRicss";
			this.lineRicss.Size = new System.Drawing.Size(6, 42);
			this.lineRicss.Visible = false;
			this.btnRicss.AutoSize = false;
			this.btnRicss.AutoToolTip = false;
			this.btnRicss.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnRicss.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnRicss.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRicss.Name = "btnRicss";
			this.btnRicss.Size = new System.Drawing.Size(80, 40);
			this.btnRicss.Text = "RICSS-warp";
			this.btnRicss.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnRicss.ToolTipText = "RICSS-warp";
			this.btnRicss.Visible = false;
			this.lineAggregate.Name = "lineAggregate";
			this.lineAggregate.Size = new System.Drawing.Size(6, 42);
			this.lineAggregate.Visible = false;
			this.btnAggregate.AutoSize = false;
			this.btnAggregate.AutoToolTip = false;
			this.btnAggregate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAggregateCount,
            this.btnUseDay,
            this.btnAggregateMin,
            this.btnAggregateMed,
            this.btnAggregateMax,
            this.btnAggregateSum,
            this.btnAggregateAvg});
			this.btnAggregate.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnAggregate.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnAggregate.Image = ((System.Drawing.Image)(resources.GetObject("btnAggregate.Image")));
			this.btnAggregate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAggregate.Name = "btnAggregate";
			this.btnAggregate.Size = new System.Drawing.Size(80, 40);
			this.btnAggregate.Text = "集計";
			this.btnAggregate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnAggregate.Visible = false;
			this.btnAggregateCount.Name = "btnAggregateCount";
			this.btnAggregateCount.Size = new System.Drawing.Size(175, 22);
			this.btnAggregateCount.Tag = "Count";
			this.btnAggregateCount.Text = "気象集計(日数)";
			this.btnUseDay.Name = "btnUseDay";
			this.btnUseDay.Size = new System.Drawing.Size(175, 22);
			this.btnUseDay.Tag = "Count";
			this.btnUseDay.Text = "使用率(日数)";
			this.btnUseDay.Visible = false;
			this.btnAggregateMin.Name = "btnAggregateMin";
			this.btnAggregateMin.Size = new System.Drawing.Size(175, 22);
			this.btnAggregateMin.Tag = "Min";
			this.btnAggregateMin.Text = "最小";
			this.btnAggregateMed.Name = "btnAggregateMed";
			this.btnAggregateMed.Size = new System.Drawing.Size(175, 22);
			this.btnAggregateMed.Tag = "Med";
			this.btnAggregateMed.Text = "中央値(F3)";
			this.btnAggregateMax.Name = "btnAggregateMax";
			this.btnAggregateMax.Size = new System.Drawing.Size(175, 22);
			this.btnAggregateMax.Tag = "Max";
			this.btnAggregateMax.Text = "最大(F4)";
			this.btnAggregateSum.Name = "btnAggregateSum";
			this.btnAggregateSum.Size = new System.Drawing.Size(175, 22);
			this.btnAggregateSum.Tag = "Sum";
			this.btnAggregateSum.Text = "合計(F5)";
			this.btnAggregateAvg.Name = "btnAggregateAvg";
			this.btnAggregateAvg.Size = new System.Drawing.Size(175, 22);
			this.btnAggregateAvg.Tag = "Avg";
			this.btnAggregateAvg.Text = "平均(F6)";
			this.lineYear.Name = "lineYear";
			this.lineYear.Size = new System.Drawing.Size(6, 42);
			this.lineYear.Visible = false;
			this.labelYear.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelYear.ForeColor = System.Drawing.Color.RoyalBlue;
			this.labelYear.Name = "labelYear";
			this.labelYear.Size = new System.Drawing.Size(48, 39);
			this.labelYear.Text = "基づく";
			this.labelYear.Visible = false;
			this.cmbYear.BackColor = System.Drawing.SystemColors.Control;
			this.cmbYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbYear.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbYear.Items.AddRange(new object[] {
            "5年間",
            "10年間",
            "30年間"});
			this.cmbYear.Name = "cmbYear";
			this.cmbYear.Size = new System.Drawing.Size(121, 42);
			this.cmbYear.Text = "30年間";
			this.cmbYear.Visible = false;
			this.labelCorrectionSpace.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.labelCorrectionSpace.AutoSize = false;
			this.labelCorrectionSpace.Name = "labelCorrectionSpace";
			this.labelCorrectionSpace.Size = new System.Drawing.Size(15, 18);
			this.labelUnit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.labelUnit.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelUnit.ForeColor = System.Drawing.Color.RoyalBlue;
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.Size = new System.Drawing.Size(58, 39);
			this.labelUnit.Text = "風速(m/s)";
			this.labelUnit.Visible = false;
			this.textCorrection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.textCorrection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textCorrection.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textCorrection.MaxLength = 10;
			this.textCorrection.Name = "textCorrection";
			this.textCorrection.Size = new System.Drawing.Size(70, 42);
			this.textCorrection.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textCorrection.Visible = false;
			this.labelCorrection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.labelCorrection.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelCorrection.ForeColor = System.Drawing.Color.RoyalBlue;
			this.labelCorrection.Name = "labelCorrection";
			this.labelCorrection.Size = new System.Drawing.Size(138, 39);
			this.labelCorrection.Text = "風速の鉛直補正（H1=";
			this.labelCorrection.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 730);
			this.Controls.Add(this.menuBase);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "無名";
			this.Text = "無名";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.menuBase.ResumeLayout(false);
			this.menuBase.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			}
		}
	}
