using System;
using App;

public sealed partial class MainDialog
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private App.Help.UtlHelpButton helpButton;
    private System.Windows.Forms.TabPage cameraTabPage;
    private System.Windows.Forms.Label cameraFileNoteLabel2;
    private System.Windows.Forms.Label cameraFileNoteLabel1;
    private System.Windows.Forms.Label cameraScheduleNoteLabel2;
    private System.Windows.Forms.Label cameraScheduleNoteLabel1;
    private App.UtlColorComboBox cameraFileComboBox;
    private System.Windows.Forms.RadioButton cameraFileRadioButton;
    private System.Windows.Forms.RadioButton cameraScheduleRadioButton;
    private System.Windows.Forms.Button cameraRunButton;
    private System.Windows.Forms.Label cameraIconLabel;
    private System.Windows.Forms.TabPage macroTabPage;
    private System.Windows.Forms.Label macroIconLabel;
    private System.Windows.Forms.Button macroRunButton;
    private System.Windows.Forms.Label macroBackupNoteLabel2;
    private System.Windows.Forms.Label macroBackupNoteLabel1;
    private System.Windows.Forms.Label macroLatestNoteLabel2;
    private System.Windows.Forms.Label macroLatestNoteLabel1;
    private App.UtlColorLabel macroSeparatorLabel;
    private App.UtlColorComboBox macroPastBookComboBox;
    private System.Windows.Forms.RadioButton macroPastBookRadioButton;
    private App.UtlColorComboBox macroPreviousBookComboBox;
    private System.Windows.Forms.RadioButton macroPreviousBookRadioButton;
    private System.Windows.Forms.RadioButton macroPastBackupRadioButton;
    private System.Windows.Forms.RadioButton macroLatestBackupRadioButton;
    private System.Windows.Forms.TabPage masterTabPage;
    private System.Windows.Forms.Label masterScheduleTitleLabel;
    private System.Windows.Forms.Label masterScheduleNoteLabel2;
    private System.Windows.Forms.Label masterScheduleNoteLabel1;
    private App.UtlColorComboBox masterScheduleComboBox;
    private System.Windows.Forms.RadioButton masterStartSheetRadioButton;
    private System.Windows.Forms.Label masterArrowLabel;
    private System.Windows.Forms.Label masterCollectionIconLabel;
    private System.Windows.Forms.Label masterConvertIconLabel;
    private System.Windows.Forms.Button masterRunButton;
    private System.Windows.Forms.TabPage collectionTabPage;
    private System.Windows.Forms.Label collectionFileNoteLabel2;
    private System.Windows.Forms.Label collectionFileNoteLabel1;
    private System.Windows.Forms.Label collectionPreviousNoteLabel3;
    private System.Windows.Forms.Label collectionPreviousNoteLabel2;
    private System.Windows.Forms.Label collectionPreviousNoteLabel1;
    private App.UtlColorComboBox collectionFileComboBox;
    private System.Windows.Forms.RadioButton collectionFileRadioButton;
    private System.Windows.Forms.RadioButton collectionPreviousRadioButton;
    private System.Windows.Forms.Button collectionRunButton;
    private System.Windows.Forms.Label collectionIconLabel;
    private System.Windows.Forms.TabPage aggregateTabPage;
    private System.Windows.Forms.Label aggregateFileNoteLabel3;
    private System.Windows.Forms.Label aggregateFileNoteLabel1;
    private System.Windows.Forms.Label aggregateLatestNoteLabel3;
    private System.Windows.Forms.Label aggregateLatestNoteLabel2;
    private System.Windows.Forms.Label aggregateLatestNoteLabel1;
    private App.UtlColorComboBox aggregateFileComboBox;
    private System.Windows.Forms.RadioButton aggregateFileRadioButton;
    private System.Windows.Forms.RadioButton aggregateLatestRadioButton;
    private System.Windows.Forms.Button aggregateRunButton;
    private System.Windows.Forms.Label aggregateIconLabel;
    private System.Windows.Forms.TabPage linkTabPage;
    private System.Windows.Forms.Label linkFileNoteLabel2;
    private System.Windows.Forms.Label linkFileNoteLabel1;
    private System.Windows.Forms.Button linkRunButton;
    private System.Windows.Forms.Label linkLatestNoteLabel3;
    private System.Windows.Forms.Label linkLatestNoteLabel2;
    private System.Windows.Forms.Label linkLatestNoteLabel1;
    private App.UtlColorComboBox linkFileComboBox;
    private System.Windows.Forms.Label linkIconLabel;
    private System.Windows.Forms.RadioButton linkFileRadioButton;
    private System.Windows.Forms.RadioButton linkLatestRadioButton;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.Label masterTargetTitleLabel;
    private System.Windows.Forms.Label masterTargetNoteLabel2;
    private System.Windows.Forms.Label masterTargetNoteLabel1;
    private App.UtlColorComboBox masterTargetComboBox;
    private System.Windows.Forms.RadioButton masterContinueRadioButton;
    private App.UtlColorLabel masterSeparatorLabel;
    private System.Windows.Forms.Label masterAggregateIconLabel;
    private System.Windows.Forms.Label collectionPreviousNoteLabel4;
    private System.Windows.Forms.Label linkLatestNoteLabel4;
    private System.Windows.Forms.Label aggregateLatestNoteLabel4;
    private System.Windows.Forms.Label aggregateFileNoteLabel2;
    
	

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	#region Windows フォーム デザイナで生成されたコード

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
		this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.helpButton = new App.Help.UtlHelpButton();
		this.cameraTabPage = new System.Windows.Forms.TabPage();
		this.cameraFileNoteLabel2 = new System.Windows.Forms.Label();
		this.cameraFileNoteLabel1 = new System.Windows.Forms.Label();
		this.cameraScheduleNoteLabel2 = new System.Windows.Forms.Label();
		this.cameraScheduleNoteLabel1 = new System.Windows.Forms.Label();
		this.cameraFileComboBox = new App.UtlColorComboBox();
		this.cameraFileRadioButton = new System.Windows.Forms.RadioButton();
		this.cameraScheduleRadioButton = new System.Windows.Forms.RadioButton();
		this.cameraRunButton = new System.Windows.Forms.Button();
		this.cameraIconLabel = new System.Windows.Forms.Label();
		this.macroTabPage = new System.Windows.Forms.TabPage();
		this.macroIconLabel = new System.Windows.Forms.Label();
		this.macroRunButton = new System.Windows.Forms.Button();
		this.macroBackupNoteLabel2 = new System.Windows.Forms.Label();
		this.macroBackupNoteLabel1 = new System.Windows.Forms.Label();
		this.macroLatestNoteLabel2 = new System.Windows.Forms.Label();
		this.macroLatestNoteLabel1 = new System.Windows.Forms.Label();
		this.macroSeparatorLabel = new App.UtlColorLabel();
		this.macroPastBookComboBox = new App.UtlColorComboBox();
		this.macroPastBookRadioButton = new System.Windows.Forms.RadioButton();
		this.macroPreviousBookComboBox = new App.UtlColorComboBox();
		this.macroPreviousBookRadioButton = new System.Windows.Forms.RadioButton();
		this.macroPastBackupRadioButton = new System.Windows.Forms.RadioButton();
		this.macroLatestBackupRadioButton = new System.Windows.Forms.RadioButton();
		this.masterTabPage = new System.Windows.Forms.TabPage();
		this.masterCollectionIconLabel = new System.Windows.Forms.Label();
		this.masterAggregateIconLabel = new System.Windows.Forms.Label();
		this.masterContinueRadioButton = new System.Windows.Forms.RadioButton();
		this.masterSeparatorLabel = new App.UtlColorLabel();
		this.masterTargetTitleLabel = new System.Windows.Forms.Label();
		this.masterTargetNoteLabel2 = new System.Windows.Forms.Label();
		this.masterTargetNoteLabel1 = new System.Windows.Forms.Label();
		this.masterTargetComboBox = new App.UtlColorComboBox();
		this.masterScheduleTitleLabel = new System.Windows.Forms.Label();
		this.masterScheduleNoteLabel2 = new System.Windows.Forms.Label();
		this.masterScheduleNoteLabel1 = new System.Windows.Forms.Label();
		this.masterScheduleComboBox = new App.UtlColorComboBox();
		this.masterStartSheetRadioButton = new System.Windows.Forms.RadioButton();
		this.masterArrowLabel = new System.Windows.Forms.Label();
		this.masterConvertIconLabel = new System.Windows.Forms.Label();
		this.masterRunButton = new System.Windows.Forms.Button();
		this.collectionTabPage = new System.Windows.Forms.TabPage();
		this.collectionPreviousNoteLabel4 = new System.Windows.Forms.Label();
		this.collectionFileNoteLabel2 = new System.Windows.Forms.Label();
		this.collectionFileNoteLabel1 = new System.Windows.Forms.Label();
		this.collectionPreviousNoteLabel3 = new System.Windows.Forms.Label();
		this.collectionPreviousNoteLabel2 = new System.Windows.Forms.Label();
		this.collectionPreviousNoteLabel1 = new System.Windows.Forms.Label();
		this.collectionFileComboBox = new App.UtlColorComboBox();
		this.collectionFileRadioButton = new System.Windows.Forms.RadioButton();
		this.collectionPreviousRadioButton = new System.Windows.Forms.RadioButton();
		this.collectionRunButton = new System.Windows.Forms.Button();
		this.collectionIconLabel = new System.Windows.Forms.Label();
		this.aggregateTabPage = new System.Windows.Forms.TabPage();
		this.aggregateFileNoteLabel2 = new System.Windows.Forms.Label();
		this.aggregateLatestNoteLabel4 = new System.Windows.Forms.Label();
		this.aggregateFileNoteLabel3 = new System.Windows.Forms.Label();
		this.aggregateFileNoteLabel1 = new System.Windows.Forms.Label();
		this.aggregateLatestNoteLabel3 = new System.Windows.Forms.Label();
		this.aggregateLatestNoteLabel2 = new System.Windows.Forms.Label();
		this.aggregateLatestNoteLabel1 = new System.Windows.Forms.Label();
		this.aggregateFileComboBox = new App.UtlColorComboBox();
		this.aggregateFileRadioButton = new System.Windows.Forms.RadioButton();
		this.aggregateLatestRadioButton = new System.Windows.Forms.RadioButton();
		this.aggregateRunButton = new System.Windows.Forms.Button();
		this.aggregateIconLabel = new System.Windows.Forms.Label();
		this.linkTabPage = new System.Windows.Forms.TabPage();
		this.linkLatestNoteLabel4 = new System.Windows.Forms.Label();
		this.linkFileNoteLabel2 = new System.Windows.Forms.Label();
		this.linkFileNoteLabel1 = new System.Windows.Forms.Label();
		this.linkRunButton = new System.Windows.Forms.Button();
		this.linkLatestNoteLabel3 = new System.Windows.Forms.Label();
		this.linkLatestNoteLabel2 = new System.Windows.Forms.Label();
		this.linkLatestNoteLabel1 = new System.Windows.Forms.Label();
		this.linkFileComboBox = new App.UtlColorComboBox();
		this.linkIconLabel = new System.Windows.Forms.Label();
		this.linkFileRadioButton = new System.Windows.Forms.RadioButton();
		this.linkLatestRadioButton = new System.Windows.Forms.RadioButton();
		this.tabControl = new System.Windows.Forms.TabControl();
		this.cameraTabPage.SuspendLayout();
		this.macroTabPage.SuspendLayout();
		this.masterTabPage.SuspendLayout();
		this.collectionTabPage.SuspendLayout();
		this.aggregateTabPage.SuspendLayout();
		this.linkTabPage.SuspendLayout();
		this.tabControl.SuspendLayout();
		this.SuspendLayout();
		// 
		// openFileDialog
		// 
		this.openFileDialog.FileName = "openFileDialog1";
		// 
		// helpButton
		// 
		this.helpButton.BackColor = System.Drawing.SystemColors.Control;
		this.helpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bd.BackgroundImage")));
		this.helpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.helpButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
		this.helpButton.FlatAppearance.BorderSize = 0;
		this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.helpButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.helpButton.ForeColor = System.Drawing.Color.Black;
		this.helpButton.Location = new System.Drawing.Point(671, 15);
		this.helpButton.Name = "bd";
		this.helpButton.Size = new System.Drawing.Size(99, 24);
		this.helpButton.TabIndex = 77;
		this.helpButton.Tag = "";
		this.helpButton.Text = "Version 1.0.0.5";
		this.helpButton.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.helpButton.UseVisualStyleBackColor = false;
		this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
		// 
		// cameraTabPage
		// 
		this.cameraTabPage.BackColor = System.Drawing.Color.White;
		this.cameraTabPage.Controls.Add(this.cameraFileNoteLabel2);
		this.cameraTabPage.Controls.Add(this.cameraFileNoteLabel1);
		this.cameraTabPage.Controls.Add(this.cameraScheduleNoteLabel2);
		this.cameraTabPage.Controls.Add(this.cameraScheduleNoteLabel1);
		this.cameraTabPage.Controls.Add(this.cameraFileComboBox);
		this.cameraTabPage.Controls.Add(this.cameraFileRadioButton);
		this.cameraTabPage.Controls.Add(this.cameraScheduleRadioButton);
		this.cameraTabPage.Controls.Add(this.cameraRunButton);
		this.cameraTabPage.Controls.Add(this.cameraIconLabel);
		this.cameraTabPage.Location = new System.Drawing.Point(4, 29);
		this.cameraTabPage.Name = "be";
		this.cameraTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.cameraTabPage.Size = new System.Drawing.Size(752, 409);
		this.cameraTabPage.TabIndex = 3;
		this.cameraTabPage.Text = "カメラプログラム";
		//
		// cameraFileNoteLabel2
		//
		this.cameraFileNoteLabel2.AutoSize = true;
		this.cameraFileNoteLabel2.BackColor = System.Drawing.Color.White;
		this.cameraFileNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.cameraFileNoteLabel2.ForeColor = System.Drawing.Color.Black;
		this.cameraFileNoteLabel2.Location = new System.Drawing.Point(213, 188);
		this.cameraFileNoteLabel2.Name = "bf";
		this.cameraFileNoteLabel2.Size = new System.Drawing.Size(198, 15);
		this.cameraFileNoteLabel2.TabIndex = 82;
		this.cameraFileNoteLabel2.Text = "候補に該当ファイルがありません。";
		this.cameraFileNoteLabel2.Click += new System.EventHandler(this.SelectCameraFile_Click);
		//
		// cameraFileNoteLabel1
		//
		this.cameraFileNoteLabel1.AutoSize = true;
		this.cameraFileNoteLabel1.BackColor = System.Drawing.Color.White;
		this.cameraFileNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.cameraFileNoteLabel1.ForeColor = System.Drawing.Color.Black;
		this.cameraFileNoteLabel1.Location = new System.Drawing.Point(213, 167);
		this.cameraFileNoteLabel1.Name = "bg";
		this.cameraFileNoteLabel1.Size = new System.Drawing.Size(436, 15);
		this.cameraFileNoteLabel1.TabIndex = 81;
		this.cameraFileNoteLabel1.Text = "半角大文字カメラ測定結果CSVファイル (*.csv) から指定して、";
		this.cameraFileNoteLabel1.Click += new System.EventHandler(this.SelectCameraFile_Click);
		//
		// cameraScheduleNoteLabel2
		//
		this.cameraScheduleNoteLabel2.AutoSize = true;
		this.cameraScheduleNoteLabel2.BackColor = System.Drawing.Color.White;
		this.cameraScheduleNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.cameraScheduleNoteLabel2.Location = new System.Drawing.Point(213, 68);
		this.cameraScheduleNoteLabel2.Name = "bh";
		this.cameraScheduleNoteLabel2.Size = new System.Drawing.Size(198, 15);
		this.cameraScheduleNoteLabel2.TabIndex = 69;
		this.cameraScheduleNoteLabel2.Text = "候補に該当ファイルがありません。";
		this.cameraScheduleNoteLabel2.Click += new System.EventHandler(this.SelectCameraSchedule_Click);
		//
		// cameraScheduleNoteLabel1
		//
		this.cameraScheduleNoteLabel1.AutoSize = true;
		this.cameraScheduleNoteLabel1.BackColor = System.Drawing.Color.White;
		this.cameraScheduleNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.cameraScheduleNoteLabel1.Location = new System.Drawing.Point(213, 47);
		this.cameraScheduleNoteLabel1.Name = "bi";
		this.cameraScheduleNoteLabel1.Size = new System.Drawing.Size(228, 15);
		this.cameraScheduleNoteLabel1.TabIndex = 68;
		this.cameraScheduleNoteLabel1.Text = "サイレント起動を中止する場合は、[中止] をクリック。";
		this.cameraScheduleNoteLabel1.Click += new System.EventHandler(this.SelectCameraSchedule_Click);
		//
		// cameraFileComboBox
		//
		this.cameraFileComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.cameraFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cameraFileComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.cameraFileComboBox.FormattingEnabled = true;
		this.cameraFileComboBox.Location = new System.Drawing.Point(211, 138);
		this.cameraFileComboBox.Name = "bj";
		this.cameraFileComboBox.Size = new System.Drawing.Size(520, 21);
		this.cameraFileComboBox.TabIndex = 58;
		this.cameraFileComboBox.Click += new System.EventHandler(this.SelectCameraFile_Click);
		//
		// cameraFileRadioButton
		//
		this.cameraFileRadioButton.AutoSize = true;
		this.cameraFileRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.cameraFileRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.cameraFileRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.cameraFileRadioButton.Location = new System.Drawing.Point(177, 112);
		this.cameraFileRadioButton.Name = "bk";
		this.cameraFileRadioButton.Size = new System.Drawing.Size(283, 20);
		this.cameraFileRadioButton.TabIndex = 57;
		this.cameraFileRadioButton.Text = "直近のカメラ測定結果CSVファイルを選択する。";
		this.cameraFileRadioButton.UseVisualStyleBackColor = true;
		//
		// cameraScheduleRadioButton
		//
		this.cameraScheduleRadioButton.AutoSize = true;
		this.cameraScheduleRadioButton.Checked = true;
		this.cameraScheduleRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.cameraScheduleRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.cameraScheduleRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.cameraScheduleRadioButton.Location = new System.Drawing.Point(177, 24);
		this.cameraScheduleRadioButton.Name = "bl";
		this.cameraScheduleRadioButton.Size = new System.Drawing.Size(264, 20);
		this.cameraScheduleRadioButton.TabIndex = 56;
		this.cameraScheduleRadioButton.TabStop = true;
		this.cameraScheduleRadioButton.Text = "24時間の自動 [カメラプログラム] を予約する。";
		this.cameraScheduleRadioButton.UseVisualStyleBackColor = true;
		//
		// cameraRunButton
		//
		this.cameraRunButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
		this.cameraRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.cameraRunButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.cameraRunButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.cameraRunButton.Image = ((System.Drawing.Image)(IconCatalog.gc()));
		this.cameraRunButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.cameraRunButton.Location = new System.Drawing.Point(661, 332);
		this.cameraRunButton.Name = "bm";
		this.cameraRunButton.Size = new System.Drawing.Size(70, 60);
		this.cameraRunButton.TabIndex = 76;
		this.cameraRunButton.Text = "中止";
		this.cameraRunButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.cameraRunButton.UseVisualStyleBackColor = true;
		this.cameraRunButton.Click += new System.EventHandler(this.RunButton_Click);
		//
		// cameraIconLabel
		//
		this.cameraIconLabel.BackColor = System.Drawing.Color.White;
		this.cameraIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.cameraIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.cameraIconLabel.Image = ((System.Drawing.Image)(IconCatalog.fx()));
		this.cameraIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.cameraIconLabel.Location = new System.Drawing.Point(19, 24);
		this.cameraIconLabel.Name = "bn";
		this.cameraIconLabel.Size = new System.Drawing.Size(140, 85);
		this.cameraIconLabel.TabIndex = 59;
		this.cameraIconLabel.Text = "カメラプログラム";
		this.cameraIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// macroTabPage
		//
		this.macroTabPage.BackColor = System.Drawing.Color.White;
		this.macroTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.macroTabPage.Controls.Add(this.macroIconLabel);
		this.macroTabPage.Controls.Add(this.macroRunButton);
		this.macroTabPage.Controls.Add(this.macroBackupNoteLabel2);
		this.macroTabPage.Controls.Add(this.macroBackupNoteLabel1);
		this.macroTabPage.Controls.Add(this.macroLatestNoteLabel2);
		this.macroTabPage.Controls.Add(this.macroLatestNoteLabel1);
		this.macroTabPage.Controls.Add(this.macroSeparatorLabel);
		this.macroTabPage.Controls.Add(this.macroPastBookComboBox);
		this.macroTabPage.Controls.Add(this.macroPastBookRadioButton);
		this.macroTabPage.Controls.Add(this.macroPreviousBookComboBox);
		this.macroTabPage.Controls.Add(this.macroPreviousBookRadioButton);
		this.macroTabPage.Controls.Add(this.macroPastBackupRadioButton);
		this.macroTabPage.Controls.Add(this.macroLatestBackupRadioButton);
		this.macroTabPage.Location = new System.Drawing.Point(4, 29);
		this.macroTabPage.Name = "bo";
		this.macroTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.macroTabPage.Size = new System.Drawing.Size(752, 409);
		this.macroTabPage.TabIndex = 1;
		this.macroTabPage.Text = "マクロ プログラム";
		//
		// macroIconLabel
		//
		this.macroIconLabel.BackColor = System.Drawing.Color.White;
		this.macroIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.macroIconLabel.Image = ((System.Drawing.Image)(IconCatalog.ga()));
		this.macroIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.macroIconLabel.Location = new System.Drawing.Point(19, 24);
		this.macroIconLabel.Name = "bp";
		this.macroIconLabel.Size = new System.Drawing.Size(140, 85);
		this.macroIconLabel.TabIndex = 77;
		this.macroIconLabel.Text = "マクロ プログラム";
		this.macroIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// macroRunButton
		//
		this.macroRunButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
		this.macroRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroRunButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroRunButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.macroRunButton.Image = ((System.Drawing.Image)(IconCatalog.gc()));
		this.macroRunButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.macroRunButton.Location = new System.Drawing.Point(661, 332);
		this.macroRunButton.Name = "bq";
		this.macroRunButton.Size = new System.Drawing.Size(70, 60);
		this.macroRunButton.TabIndex = 76;
		this.macroRunButton.Text = "中止";
		this.macroRunButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.macroRunButton.UseVisualStyleBackColor = true;
		this.macroRunButton.Click += new System.EventHandler(this.RunButton_Click);
		//
		// macroBackupNoteLabel2
		//
		this.macroBackupNoteLabel2.AutoSize = true;
		this.macroBackupNoteLabel2.BackColor = System.Drawing.Color.White;
		this.macroBackupNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroBackupNoteLabel2.Location = new System.Drawing.Point(210, 226);
		this.macroBackupNoteLabel2.Name = "br";
		this.macroBackupNoteLabel2.Size = new System.Drawing.Size(222, 15);
		this.macroBackupNoteLabel2.TabIndex = 73;
		this.macroBackupNoteLabel2.Text = "サイレント起動を中止する場合は、[中止] をクリック。";
		this.macroBackupNoteLabel2.Click += new System.EventHandler(this.SelectMacroPastBackup_Click);
		//
		// macroBackupNoteLabel1
		//
		this.macroBackupNoteLabel1.AutoSize = true;
		this.macroBackupNoteLabel1.BackColor = System.Drawing.Color.White;
		this.macroBackupNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroBackupNoteLabel1.Location = new System.Drawing.Point(210, 205);
		this.macroBackupNoteLabel1.Name = "bs";
		this.macroBackupNoteLabel1.Size = new System.Drawing.Size(278, 15);
		this.macroBackupNoteLabel1.TabIndex = 72;
		this.macroBackupNoteLabel1.Text = "対象のマクロ ブックを指定して、サイレント起動します。";
		this.macroBackupNoteLabel1.Click += new System.EventHandler(this.SelectMacroPastBackup_Click);
		//
		// macroLatestNoteLabel2
		//
		this.macroLatestNoteLabel2.AutoSize = true;
		this.macroLatestNoteLabel2.BackColor = System.Drawing.Color.White;
		this.macroLatestNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroLatestNoteLabel2.Location = new System.Drawing.Point(210, 68);
		this.macroLatestNoteLabel2.Name = "bt";
		this.macroLatestNoteLabel2.Size = new System.Drawing.Size(222, 15);
		this.macroLatestNoteLabel2.TabIndex = 71;
		this.macroLatestNoteLabel2.Text = "今日から 1ヶ月前のマクロ ブックが存在しません。";
		this.macroLatestNoteLabel2.Click += new System.EventHandler(this.SelectMacroLatestBackup_Click);
		//
		// macroLatestNoteLabel1
		//
		this.macroLatestNoteLabel1.AutoSize = true;
		this.macroLatestNoteLabel1.BackColor = System.Drawing.Color.White;
		this.macroLatestNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroLatestNoteLabel1.Location = new System.Drawing.Point(210, 47);
		this.macroLatestNoteLabel1.Name = "bu";
		this.macroLatestNoteLabel1.Size = new System.Drawing.Size(347, 15);
		this.macroLatestNoteLabel1.TabIndex = 70;
		this.macroLatestNoteLabel1.Text = "サイレント起動を中止する場合は、[中止] をクリック。";
		this.macroLatestNoteLabel1.Click += new System.EventHandler(this.SelectMacroLatestBackup_Click);
		//
		// macroSeparatorLabel
		//
		this.macroSeparatorLabel.BorderColor = System.Drawing.Color.RoyalBlue;
		this.macroSeparatorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroSeparatorLabel.Location = new System.Drawing.Point(179, 173);
		this.macroSeparatorLabel.Name = "bv";
		this.macroSeparatorLabel.Size = new System.Drawing.Size(552, 1);
		this.macroSeparatorLabel.TabIndex = 54;
		//
		// macroPastBookComboBox
		//
		this.macroPastBookComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.macroPastBookComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.macroPastBookComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroPastBookComboBox.FormattingEnabled = true;
		this.macroPastBookComboBox.Location = new System.Drawing.Point(211, 298);
		this.macroPastBookComboBox.Name = "bw";
		this.macroPastBookComboBox.Size = new System.Drawing.Size(520, 21);
		this.macroPastBookComboBox.TabIndex = 53;
		this.macroPastBookComboBox.Click += new System.EventHandler(this.SelectMacroPastBook_Click);
		//
		// macroPastBookRadioButton
		//
		this.macroPastBookRadioButton.AutoSize = true;
		this.macroPastBookRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroPastBookRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroPastBookRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.macroPastBookRadioButton.Location = new System.Drawing.Point(177, 272);
		this.macroPastBookRadioButton.Name = "bx";
		this.macroPastBookRadioButton.Size = new System.Drawing.Size(289, 20);
		this.macroPastBookRadioButton.TabIndex = 52;
		this.macroPastBookRadioButton.Text = "過去のマクロ ブックを選択する。";
		this.macroPastBookRadioButton.UseVisualStyleBackColor = true;
		//
		// macroPreviousBookComboBox
		//
		this.macroPreviousBookComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.macroPreviousBookComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.macroPreviousBookComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroPreviousBookComboBox.FormattingEnabled = true;
		this.macroPreviousBookComboBox.Location = new System.Drawing.Point(211, 138);
		this.macroPreviousBookComboBox.Name = "bz";
		this.macroPreviousBookComboBox.Size = new System.Drawing.Size(520, 21);
		this.macroPreviousBookComboBox.TabIndex = 51;
		this.macroPreviousBookComboBox.Click += new System.EventHandler(this.SelectMacroPreviousBook_Click);
		//
		// macroPreviousBookRadioButton
		//
		this.macroPreviousBookRadioButton.AutoSize = true;
		this.macroPreviousBookRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroPreviousBookRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroPreviousBookRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.macroPreviousBookRadioButton.Location = new System.Drawing.Point(177, 112);
		this.macroPreviousBookRadioButton.Name = "ca";
		this.macroPreviousBookRadioButton.Size = new System.Drawing.Size(289, 20);
		this.macroPreviousBookRadioButton.TabIndex = 50;
		this.macroPreviousBookRadioButton.Text = "前日以前のマクロ ブックを選択する。";
		this.macroPreviousBookRadioButton.UseVisualStyleBackColor = true;
		//
		// macroPastBackupRadioButton
		//
		this.macroPastBackupRadioButton.AutoSize = true;
		this.macroPastBackupRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroPastBackupRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroPastBackupRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.macroPastBackupRadioButton.Location = new System.Drawing.Point(177, 182);
		this.macroPastBackupRadioButton.Name = "cb";
		this.macroPastBackupRadioButton.Size = new System.Drawing.Size(298, 20);
		this.macroPastBackupRadioButton.TabIndex = 40;
		this.macroPastBackupRadioButton.Text = "過去の 1ヶ月前マクロ データを更新する。";
		this.macroPastBackupRadioButton.UseVisualStyleBackColor = true;
		//
		// macroLatestBackupRadioButton
		//
		this.macroLatestBackupRadioButton.AutoSize = true;
		this.macroLatestBackupRadioButton.Checked = true;
		this.macroLatestBackupRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.macroLatestBackupRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.macroLatestBackupRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.macroLatestBackupRadioButton.Location = new System.Drawing.Point(177, 24);
		this.macroLatestBackupRadioButton.Name = "cc";
		this.macroLatestBackupRadioButton.Size = new System.Drawing.Size(298, 20);
		this.macroLatestBackupRadioButton.TabIndex = 39;
		this.macroLatestBackupRadioButton.TabStop = true;
		this.macroLatestBackupRadioButton.Text = "直近の 1ヶ月前マクロ データを更新する。";
		this.macroLatestBackupRadioButton.UseVisualStyleBackColor = true;
		//
		// masterTabPage
		//
		this.masterTabPage.BackColor = System.Drawing.Color.White;
		this.masterTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.masterTabPage.Controls.Add(this.masterCollectionIconLabel);
		this.masterTabPage.Controls.Add(this.masterAggregateIconLabel);
		this.masterTabPage.Controls.Add(this.masterContinueRadioButton);
		this.masterTabPage.Controls.Add(this.masterSeparatorLabel);
		this.masterTabPage.Controls.Add(this.masterTargetTitleLabel);
		this.masterTabPage.Controls.Add(this.masterTargetNoteLabel2);
		this.masterTabPage.Controls.Add(this.masterTargetNoteLabel1);
		this.masterTabPage.Controls.Add(this.masterTargetComboBox);
		this.masterTabPage.Controls.Add(this.masterScheduleTitleLabel);
		this.masterTabPage.Controls.Add(this.masterScheduleNoteLabel2);
		this.masterTabPage.Controls.Add(this.masterScheduleNoteLabel1);
		this.masterTabPage.Controls.Add(this.masterScheduleComboBox);
		this.masterTabPage.Controls.Add(this.masterStartSheetRadioButton);
		this.masterTabPage.Controls.Add(this.masterArrowLabel);
		this.masterTabPage.Controls.Add(this.masterConvertIconLabel);
		this.masterTabPage.Controls.Add(this.masterRunButton);
		this.masterTabPage.Location = new System.Drawing.Point(4, 29);
		this.masterTabPage.Name = "cd";
		this.masterTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.masterTabPage.Size = new System.Drawing.Size(752, 409);
		this.masterTabPage.TabIndex = 2;
		this.masterTabPage.Text = "Masterサーバの設定";
		//
		// masterCollectionIconLabel
		//
		this.masterCollectionIconLabel.BackColor = System.Drawing.Color.White;
		this.masterCollectionIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterCollectionIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.masterCollectionIconLabel.Image = ((System.Drawing.Image)(IconCatalog.fz()));
		this.masterCollectionIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.masterCollectionIconLabel.Location = new System.Drawing.Point(98, 234);
		this.masterCollectionIconLabel.Name = "ck";
		this.masterCollectionIconLabel.Size = new System.Drawing.Size(98, 85);
		this.masterCollectionIconLabel.TabIndex = 81;
		this.masterCollectionIconLabel.Text = "コレクション";
		this.masterCollectionIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// masterAggregateIconLabel
		//
		this.masterAggregateIconLabel.BackColor = System.Drawing.Color.White;
		this.masterAggregateIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterAggregateIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.masterAggregateIconLabel.Image = ((System.Drawing.Image)(IconCatalog.fy()));
		this.masterAggregateIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.masterAggregateIconLabel.Location = new System.Drawing.Point(6, 234);
		this.masterAggregateIconLabel.Name = "ec";
		this.masterAggregateIconLabel.Size = new System.Drawing.Size(98, 85);
		this.masterAggregateIconLabel.TabIndex = 94;
		this.masterAggregateIconLabel.Text = "集計";
		this.masterAggregateIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// masterContinueRadioButton
		//
		this.masterContinueRadioButton.AutoSize = true;
		this.masterContinueRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterContinueRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterContinueRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.masterContinueRadioButton.Location = new System.Drawing.Point(220, 298);
		this.masterContinueRadioButton.Name = "ea";
		this.masterContinueRadioButton.Size = new System.Drawing.Size(261, 20);
		this.masterContinueRadioButton.TabIndex = 93;
		this.masterContinueRadioButton.Text = "自動プロシージャを継続のまま起動";
		this.masterContinueRadioButton.UseVisualStyleBackColor = true;
		//
		// masterSeparatorLabel
		//
		this.masterSeparatorLabel.BorderColor = System.Drawing.Color.RoyalBlue;
		this.masterSeparatorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterSeparatorLabel.Location = new System.Drawing.Point(218, 233);
		this.masterSeparatorLabel.Name = "eb";
		this.masterSeparatorLabel.Size = new System.Drawing.Size(552, 1);
		this.masterSeparatorLabel.TabIndex = 92;
		//
		// masterTargetTitleLabel
		//
		this.masterTargetTitleLabel.AutoSize = true;
		this.masterTargetTitleLabel.BackColor = System.Drawing.Color.White;
		this.masterTargetTitleLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
		this.masterTargetTitleLabel.ForeColor = System.Drawing.Color.RoyalBlue;
		this.masterTargetTitleLabel.Location = new System.Drawing.Point(217, 130);
		this.masterTargetTitleLabel.Name = "dw";
		this.masterTargetTitleLabel.Size = new System.Drawing.Size(173, 16);
		this.masterTargetTitleLabel.TabIndex = 91;
		this.masterTargetTitleLabel.Text = "10-集計担当設定フォーム";
		//
		// masterTargetNoteLabel2
		//
		this.masterTargetNoteLabel2.AutoSize = true;
		this.masterTargetNoteLabel2.BackColor = System.Drawing.Color.White;
		this.masterTargetNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterTargetNoteLabel2.ForeColor = System.Drawing.Color.Black;
		this.masterTargetNoteLabel2.Location = new System.Drawing.Point(250, 206);
		this.masterTargetNoteLabel2.Name = "dx";
		this.masterTargetNoteLabel2.Size = new System.Drawing.Size(214, 15);
		this.masterTargetNoteLabel2.TabIndex = 90;
		this.masterTargetNoteLabel2.Text = "対象のMasterサーバを指定して、";
		//
		// masterTargetNoteLabel1
		//
		this.masterTargetNoteLabel1.AutoSize = true;
		this.masterTargetNoteLabel1.BackColor = System.Drawing.Color.White;
		this.masterTargetNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterTargetNoteLabel1.ForeColor = System.Drawing.Color.Black;
		this.masterTargetNoteLabel1.Location = new System.Drawing.Point(250, 185);
		this.masterTargetNoteLabel1.Name = "dy";
		this.masterTargetNoteLabel1.Size = new System.Drawing.Size(436, 15);
		this.masterTargetNoteLabel1.TabIndex = 89;
		this.masterTargetNoteLabel1.Text = "半角大文字カメラ測定結果CSVファイル (*.csv) から指定して、";
		//
		// masterTargetComboBox
		//
		this.masterTargetComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.masterTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.masterTargetComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterTargetComboBox.FormattingEnabled = true;
		this.masterTargetComboBox.Location = new System.Drawing.Point(251, 156);
		this.masterTargetComboBox.Name = "dz";
		this.masterTargetComboBox.Size = new System.Drawing.Size(480, 21);
		this.masterTargetComboBox.TabIndex = 88;
		//
		// masterScheduleTitleLabel
		//
		this.masterScheduleTitleLabel.AutoSize = true;
		this.masterScheduleTitleLabel.BackColor = System.Drawing.Color.White;
		this.masterScheduleTitleLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
		this.masterScheduleTitleLabel.ForeColor = System.Drawing.Color.RoyalBlue;
		this.masterScheduleTitleLabel.Location = new System.Drawing.Point(217, 29);
		this.masterScheduleTitleLabel.Name = "ce";
		this.masterScheduleTitleLabel.Size = new System.Drawing.Size(173, 16);
		this.masterScheduleTitleLabel.TabIndex = 87;
		this.masterScheduleTitleLabel.Text = "10-集計担当設定フォーム";
		//
		// masterScheduleNoteLabel2
		//
		this.masterScheduleNoteLabel2.AutoSize = true;
		this.masterScheduleNoteLabel2.BackColor = System.Drawing.Color.White;
		this.masterScheduleNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterScheduleNoteLabel2.ForeColor = System.Drawing.Color.Black;
		this.masterScheduleNoteLabel2.Location = new System.Drawing.Point(250, 105);
		this.masterScheduleNoteLabel2.Name = "cf";
		this.masterScheduleNoteLabel2.Size = new System.Drawing.Size(214, 15);
		this.masterScheduleNoteLabel2.TabIndex = 86;
		this.masterScheduleNoteLabel2.Text = "確定予定の設定データを指定します。";
		//
		// masterScheduleNoteLabel1
		//
		this.masterScheduleNoteLabel1.AutoSize = true;
		this.masterScheduleNoteLabel1.BackColor = System.Drawing.Color.White;
		this.masterScheduleNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterScheduleNoteLabel1.ForeColor = System.Drawing.Color.Black;
		this.masterScheduleNoteLabel1.Location = new System.Drawing.Point(250, 84);
		this.masterScheduleNoteLabel1.Name = "cg";
		this.masterScheduleNoteLabel1.Size = new System.Drawing.Size(436, 15);
		this.masterScheduleNoteLabel1.TabIndex = 85;
		this.masterScheduleNoteLabel1.Text = "半角大文字カメラ測定結果CSVファイル (*.csv) から指定して、";
		//
		// masterScheduleComboBox
		//
		this.masterScheduleComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.masterScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.masterScheduleComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterScheduleComboBox.FormattingEnabled = true;
		this.masterScheduleComboBox.Location = new System.Drawing.Point(251, 55);
		this.masterScheduleComboBox.Name = "ch";
		this.masterScheduleComboBox.Size = new System.Drawing.Size(480, 21);
		this.masterScheduleComboBox.TabIndex = 84;
		//
		// masterStartSheetRadioButton
		//
		this.masterStartSheetRadioButton.AutoSize = true;
		this.masterStartSheetRadioButton.Checked = true;
		this.masterStartSheetRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterStartSheetRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterStartSheetRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.masterStartSheetRadioButton.Location = new System.Drawing.Point(220, 256);
		this.masterStartSheetRadioButton.Name = "ci";
		this.masterStartSheetRadioButton.Size = new System.Drawing.Size(254, 20);
		this.masterStartSheetRadioButton.TabIndex = 83;
		this.masterStartSheetRadioButton.TabStop = true;
		this.masterStartSheetRadioButton.Text = "予定ファイルで集計開始シートを起動";
		this.masterStartSheetRadioButton.UseVisualStyleBackColor = true;
		//
		// masterArrowLabel
		//
		this.masterArrowLabel.BackColor = System.Drawing.Color.White;
		this.masterArrowLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterArrowLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterArrowLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.masterArrowLabel.Image = ((System.Drawing.Image)(IconCatalog.gy()));
		this.masterArrowLabel.Location = new System.Drawing.Point(32, 136);
		this.masterArrowLabel.Name = "cj";
		this.masterArrowLabel.Size = new System.Drawing.Size(140, 85);
		this.masterArrowLabel.TabIndex = 82;
		this.masterArrowLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// masterConvertIconLabel
		//
		this.masterConvertIconLabel.BackColor = System.Drawing.Color.White;
		this.masterConvertIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterConvertIconLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterConvertIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.masterConvertIconLabel.Image = ((System.Drawing.Image)(IconCatalog.gb()));
		this.masterConvertIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.masterConvertIconLabel.Location = new System.Drawing.Point(32, 29);
		this.masterConvertIconLabel.Name = "cl";
		this.masterConvertIconLabel.Size = new System.Drawing.Size(140, 85);
		this.masterConvertIconLabel.TabIndex = 80;
		this.masterConvertIconLabel.Text = "自動変換";
		this.masterConvertIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// masterRunButton
		//
		this.masterRunButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
		this.masterRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.masterRunButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.masterRunButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.masterRunButton.Image = ((System.Drawing.Image)(IconCatalog.gc()));
		this.masterRunButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.masterRunButton.Location = new System.Drawing.Point(661, 332);
		this.masterRunButton.Name = "cm";
		this.masterRunButton.Size = new System.Drawing.Size(70, 60);
		this.masterRunButton.TabIndex = 75;
		this.masterRunButton.Text = "中止";
		this.masterRunButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.masterRunButton.UseVisualStyleBackColor = true;
		this.masterRunButton.Click += new System.EventHandler(this.RunButton_Click);
		//
		// collectionTabPage
		//
		this.collectionTabPage.BackColor = System.Drawing.Color.White;
		this.collectionTabPage.Controls.Add(this.collectionPreviousNoteLabel4);
		this.collectionTabPage.Controls.Add(this.collectionFileNoteLabel2);
		this.collectionTabPage.Controls.Add(this.collectionFileNoteLabel1);
		this.collectionTabPage.Controls.Add(this.collectionPreviousNoteLabel3);
		this.collectionTabPage.Controls.Add(this.collectionPreviousNoteLabel2);
		this.collectionTabPage.Controls.Add(this.collectionPreviousNoteLabel1);
		this.collectionTabPage.Controls.Add(this.collectionFileComboBox);
		this.collectionTabPage.Controls.Add(this.collectionFileRadioButton);
		this.collectionTabPage.Controls.Add(this.collectionPreviousRadioButton);
		this.collectionTabPage.Controls.Add(this.collectionRunButton);
		this.collectionTabPage.Controls.Add(this.collectionIconLabel);
		this.collectionTabPage.Location = new System.Drawing.Point(4, 29);
		this.collectionTabPage.Name = "cn";
		this.collectionTabPage.Size = new System.Drawing.Size(752, 409);
		this.collectionTabPage.TabIndex = 4;
		this.collectionTabPage.Text = "コレクション";
		//
		// collectionPreviousNoteLabel4
		//
		this.collectionPreviousNoteLabel4.AutoSize = true;
		this.collectionPreviousNoteLabel4.BackColor = System.Drawing.Color.White;
		this.collectionPreviousNoteLabel4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionPreviousNoteLabel4.Location = new System.Drawing.Point(210, 108);
		this.collectionPreviousNoteLabel4.Name = "ed";
		this.collectionPreviousNoteLabel4.Size = new System.Drawing.Size(518, 13);
		this.collectionPreviousNoteLabel4.TabIndex = 81;
		this.collectionPreviousNoteLabel4.Text = "同じフォルダのひらがな大文字カメラ測定結果CSVファイルの内容を取り込みます。";
		//
		// collectionFileNoteLabel2
		//
		this.collectionFileNoteLabel2.AutoSize = true;
		this.collectionFileNoteLabel2.BackColor = System.Drawing.Color.White;
		this.collectionFileNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionFileNoteLabel2.ForeColor = System.Drawing.Color.Black;
		this.collectionFileNoteLabel2.Location = new System.Drawing.Point(210, 208);
		this.collectionFileNoteLabel2.Name = "co";
		this.collectionFileNoteLabel2.Size = new System.Drawing.Size(391, 15);
		this.collectionFileNoteLabel2.TabIndex = 80;
		this.collectionFileNoteLabel2.Text = "サイレント起動を中止する場合は、[中止] をクリック。";
		this.collectionFileNoteLabel2.Click += new System.EventHandler(this.SelectCollectionFile_Click);
		//
		// collectionFileNoteLabel1
		//
		this.collectionFileNoteLabel1.AutoSize = true;
		this.collectionFileNoteLabel1.BackColor = System.Drawing.Color.White;
		this.collectionFileNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionFileNoteLabel1.ForeColor = System.Drawing.Color.Black;
		this.collectionFileNoteLabel1.Location = new System.Drawing.Point(210, 187);
		this.collectionFileNoteLabel1.Name = "cp";
		this.collectionFileNoteLabel1.Size = new System.Drawing.Size(529, 15);
		this.collectionFileNoteLabel1.TabIndex = 79;
		this.collectionFileNoteLabel1.Text = "対象のひらがな大文字カメラ測定結果CSVファイルを指定して、サイレント起動します。";
		this.collectionFileNoteLabel1.Click += new System.EventHandler(this.SelectCollectionFile_Click);
		//
		// collectionPreviousNoteLabel3
		//
		this.collectionPreviousNoteLabel3.AutoSize = true;
		this.collectionPreviousNoteLabel3.BackColor = System.Drawing.Color.White;
		this.collectionPreviousNoteLabel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionPreviousNoteLabel3.Location = new System.Drawing.Point(210, 89);
		this.collectionPreviousNoteLabel3.Name = "cq";
		this.collectionPreviousNoteLabel3.Size = new System.Drawing.Size(543, 13);
		this.collectionPreviousNoteLabel3.TabIndex = 66;
		this.collectionPreviousNoteLabel3.Text = "同じフォルダの半角大文字カメラ測定結果CSVファイルの内容を取り込みます。";
		this.collectionPreviousNoteLabel3.Click += new System.EventHandler(this.SelectCollectionPrevious_Click);
		//
		// collectionPreviousNoteLabel2
		//
		this.collectionPreviousNoteLabel2.AutoSize = true;
		this.collectionPreviousNoteLabel2.BackColor = System.Drawing.Color.White;
		this.collectionPreviousNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionPreviousNoteLabel2.Location = new System.Drawing.Point(210, 68);
		this.collectionPreviousNoteLabel2.Name = "cr";
		this.collectionPreviousNoteLabel2.Size = new System.Drawing.Size(477, 15);
		this.collectionPreviousNoteLabel2.TabIndex = 65;
		this.collectionPreviousNoteLabel2.Text = "設定されていますので、[変更] のChangeを確認し、\"59-リンク取り込み\" でロックします。";
		this.collectionPreviousNoteLabel2.Click += new System.EventHandler(this.SelectCollectionPrevious_Click);
		//
		// collectionPreviousNoteLabel1
		//
		this.collectionPreviousNoteLabel1.AutoSize = true;
		this.collectionPreviousNoteLabel1.BackColor = System.Drawing.Color.White;
		this.collectionPreviousNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionPreviousNoteLabel1.Location = new System.Drawing.Point(210, 47);
		this.collectionPreviousNoteLabel1.Name = "cs";
		this.collectionPreviousNoteLabel1.Size = new System.Drawing.Size(381, 15);
		this.collectionPreviousNoteLabel1.TabIndex = 63;
		this.collectionPreviousNoteLabel1.Text = "セルF6は \"手修正隠しシート\" のB列で別途指定してください。";
		this.collectionPreviousNoteLabel1.Click += new System.EventHandler(this.SelectCollectionPrevious_Click);
		//
		// collectionFileComboBox
		//
		this.collectionFileComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.collectionFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.collectionFileComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.collectionFileComboBox.FormattingEnabled = true;
		this.collectionFileComboBox.Location = new System.Drawing.Point(211, 158);
		this.collectionFileComboBox.Name = "ct";
		this.collectionFileComboBox.Size = new System.Drawing.Size(520, 21);
		this.collectionFileComboBox.TabIndex = 61;
		this.collectionFileComboBox.Click += new System.EventHandler(this.SelectCollectionFile_Click);
		//
		// collectionFileRadioButton
		//
		this.collectionFileRadioButton.AutoSize = true;
		this.collectionFileRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.collectionFileRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionFileRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.collectionFileRadioButton.Location = new System.Drawing.Point(177, 132);
		this.collectionFileRadioButton.Name = "cu";
		this.collectionFileRadioButton.Size = new System.Drawing.Size(302, 20);
		this.collectionFileRadioButton.TabIndex = 60;
		this.collectionFileRadioButton.Text = "カメラデータの中から直近のファイルを選択する。";
		this.collectionFileRadioButton.UseVisualStyleBackColor = true;
		//
		// collectionPreviousRadioButton
		//
		this.collectionPreviousRadioButton.AutoSize = true;
		this.collectionPreviousRadioButton.Checked = true;
		this.collectionPreviousRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.collectionPreviousRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionPreviousRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.collectionPreviousRadioButton.Location = new System.Drawing.Point(177, 24);
		this.collectionPreviousRadioButton.Name = "cv";
		this.collectionPreviousRadioButton.Size = new System.Drawing.Size(155, 20);
		this.collectionPreviousRadioButton.TabIndex = 59;
		this.collectionPreviousRadioButton.TabStop = true;
		this.collectionPreviousRadioButton.Text = "前回の状態を用いる。";
		this.collectionPreviousRadioButton.UseVisualStyleBackColor = true;
		//
		// collectionRunButton
		//
		this.collectionRunButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
		this.collectionRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.collectionRunButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.collectionRunButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.collectionRunButton.Image = ((System.Drawing.Image)(IconCatalog.gc()));
		this.collectionRunButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.collectionRunButton.Location = new System.Drawing.Point(661, 332);
		this.collectionRunButton.Name = "cw";
		this.collectionRunButton.Size = new System.Drawing.Size(70, 60);
		this.collectionRunButton.TabIndex = 75;
		this.collectionRunButton.Text = "中止";
		this.collectionRunButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.collectionRunButton.UseVisualStyleBackColor = true;
		this.collectionRunButton.Click += new System.EventHandler(this.RunButton_Click);
		//
		// collectionIconLabel
		//
		this.collectionIconLabel.BackColor = System.Drawing.Color.White;
		this.collectionIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.collectionIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.collectionIconLabel.Image = ((System.Drawing.Image)(IconCatalog.fz()));
		this.collectionIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.collectionIconLabel.Location = new System.Drawing.Point(19, 24);
		this.collectionIconLabel.Name = "cx";
		this.collectionIconLabel.Size = new System.Drawing.Size(140, 85);
		this.collectionIconLabel.TabIndex = 62;
		this.collectionIconLabel.Text = "コレクション";
		this.collectionIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// aggregateTabPage
		//
		this.aggregateTabPage.BackColor = System.Drawing.Color.White;
		this.aggregateTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.aggregateTabPage.Controls.Add(this.aggregateFileNoteLabel2);
		this.aggregateTabPage.Controls.Add(this.aggregateLatestNoteLabel4);
		this.aggregateTabPage.Controls.Add(this.aggregateFileNoteLabel3);
		this.aggregateTabPage.Controls.Add(this.aggregateFileNoteLabel1);
		this.aggregateTabPage.Controls.Add(this.aggregateLatestNoteLabel3);
		this.aggregateTabPage.Controls.Add(this.aggregateLatestNoteLabel2);
		this.aggregateTabPage.Controls.Add(this.aggregateLatestNoteLabel1);
		this.aggregateTabPage.Controls.Add(this.aggregateFileComboBox);
		this.aggregateTabPage.Controls.Add(this.aggregateFileRadioButton);
		this.aggregateTabPage.Controls.Add(this.aggregateLatestRadioButton);
		this.aggregateTabPage.Controls.Add(this.aggregateRunButton);
		this.aggregateTabPage.Controls.Add(this.aggregateIconLabel);
		this.aggregateTabPage.Location = new System.Drawing.Point(4, 29);
		this.aggregateTabPage.Name = "cy";
		this.aggregateTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.aggregateTabPage.Size = new System.Drawing.Size(752, 409);
		this.aggregateTabPage.TabIndex = 5;
		this.aggregateTabPage.Text = "案件集計";
		//
		// aggregateFileNoteLabel2
		//
		this.aggregateFileNoteLabel2.AutoSize = true;
		this.aggregateFileNoteLabel2.BackColor = System.Drawing.Color.White;
		this.aggregateFileNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateFileNoteLabel2.ForeColor = System.Drawing.Color.Black;
		this.aggregateFileNoteLabel2.Location = new System.Drawing.Point(210, 208);
		this.aggregateFileNoteLabel2.Name = "eg";
		this.aggregateFileNoteLabel2.Size = new System.Drawing.Size(391, 15);
		this.aggregateFileNoteLabel2.TabIndex = 80;
		this.aggregateFileNoteLabel2.Text = "サイレント起動を中止する場合は、[中止] をクリック。";
		//
		// aggregateLatestNoteLabel4
		//
		this.aggregateLatestNoteLabel4.AutoSize = true;
		this.aggregateLatestNoteLabel4.BackColor = System.Drawing.Color.White;
		this.aggregateLatestNoteLabel4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateLatestNoteLabel4.Location = new System.Drawing.Point(210, 109);
		this.aggregateLatestNoteLabel4.Name = "ef";
		this.aggregateLatestNoteLabel4.Size = new System.Drawing.Size(356, 15);
		this.aggregateLatestNoteLabel4.TabIndex = 79;
		this.aggregateLatestNoteLabel4.Text = "検索対象にする可能性があるライブリンク先にアクセスします。";
		//
		// aggregateFileNoteLabel3
		//
		this.aggregateFileNoteLabel3.AutoSize = true;
		this.aggregateFileNoteLabel3.BackColor = System.Drawing.Color.White;
		this.aggregateFileNoteLabel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateFileNoteLabel3.ForeColor = System.Drawing.Color.Black;
		this.aggregateFileNoteLabel3.Location = new System.Drawing.Point(210, 208);
		this.aggregateFileNoteLabel3.Name = "cz";
		this.aggregateFileNoteLabel3.Size = new System.Drawing.Size(0, 15);
		this.aggregateFileNoteLabel3.TabIndex = 78;
		this.aggregateFileNoteLabel3.Click += new System.EventHandler(this.SelectAggregateFile_Click);
		//
		// aggregateFileNoteLabel1
		//
		this.aggregateFileNoteLabel1.AutoSize = true;
		this.aggregateFileNoteLabel1.BackColor = System.Drawing.Color.White;
		this.aggregateFileNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateFileNoteLabel1.ForeColor = System.Drawing.Color.Black;
		this.aggregateFileNoteLabel1.Location = new System.Drawing.Point(210, 187);
		this.aggregateFileNoteLabel1.Name = "da";
		this.aggregateFileNoteLabel1.Size = new System.Drawing.Size(457, 15);
		this.aggregateFileNoteLabel1.TabIndex = 77;
		this.aggregateFileNoteLabel1.Text = "対象のMasterサーバを指定して、サイレント起動します。";
		this.aggregateFileNoteLabel1.Click += new System.EventHandler(this.SelectAggregateFile_Click);
		//
		// aggregateLatestNoteLabel3
		//
		this.aggregateLatestNoteLabel3.AutoSize = true;
		this.aggregateLatestNoteLabel3.BackColor = System.Drawing.Color.White;
		this.aggregateLatestNoteLabel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateLatestNoteLabel3.Location = new System.Drawing.Point(210, 89);
		this.aggregateLatestNoteLabel3.Name = "db";
		this.aggregateLatestNoteLabel3.Size = new System.Drawing.Size(456, 15);
		this.aggregateLatestNoteLabel3.TabIndex = 69;
		this.aggregateLatestNoteLabel3.Text = "同じフォルダのライブリンク先 (*.xlsm) にアクセスして処理する。";
		this.aggregateLatestNoteLabel3.Click += new System.EventHandler(this.SelectAggregateLatest_Click);
		//
		// aggregateLatestNoteLabel2
		//
		this.aggregateLatestNoteLabel2.AutoSize = true;
		this.aggregateLatestNoteLabel2.BackColor = System.Drawing.Color.White;
		this.aggregateLatestNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateLatestNoteLabel2.Location = new System.Drawing.Point(210, 68);
		this.aggregateLatestNoteLabel2.Name = "dc";
		this.aggregateLatestNoteLabel2.Size = new System.Drawing.Size(320, 15);
		this.aggregateLatestNoteLabel2.TabIndex = 68;
		this.aggregateLatestNoteLabel2.Text = "アクセスは、しない。 ([画面リンク取り込み] を実施済）";
		this.aggregateLatestNoteLabel2.Click += new System.EventHandler(this.SelectAggregateLatest_Click);
		//
		// aggregateLatestNoteLabel1
		//
		this.aggregateLatestNoteLabel1.AutoSize = true;
		this.aggregateLatestNoteLabel1.BackColor = System.Drawing.Color.White;
		this.aggregateLatestNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateLatestNoteLabel1.Location = new System.Drawing.Point(210, 47);
		this.aggregateLatestNoteLabel1.Name = "dd";
		this.aggregateLatestNoteLabel1.Size = new System.Drawing.Size(287, 15);
		this.aggregateLatestNoteLabel1.TabIndex = 67;
		this.aggregateLatestNoteLabel1.Text = "画面内容は、直近の取り込みとする。";
		this.aggregateLatestNoteLabel1.Click += new System.EventHandler(this.SelectAggregateLatest_Click);
		//
		// aggregateFileComboBox
		//
		this.aggregateFileComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.aggregateFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.aggregateFileComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.aggregateFileComboBox.FormattingEnabled = true;
		this.aggregateFileComboBox.Location = new System.Drawing.Point(211, 158);
		this.aggregateFileComboBox.Name = "de";
		this.aggregateFileComboBox.Size = new System.Drawing.Size(520, 21);
		this.aggregateFileComboBox.TabIndex = 46;
		this.aggregateFileComboBox.Click += new System.EventHandler(this.SelectAggregateFile_Click);
		//
		// aggregateFileRadioButton
		//
		this.aggregateFileRadioButton.AutoSize = true;
		this.aggregateFileRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.aggregateFileRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateFileRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.aggregateFileRadioButton.Location = new System.Drawing.Point(177, 132);
		this.aggregateFileRadioButton.Name = "df";
		this.aggregateFileRadioButton.Size = new System.Drawing.Size(225, 20);
		this.aggregateFileRadioButton.TabIndex = 44;
		this.aggregateFileRadioButton.Text = "自前の実績集計専用フォルダ内を参照する。";
		this.aggregateFileRadioButton.UseVisualStyleBackColor = true;
		//
		// aggregateLatestRadioButton
		//
		this.aggregateLatestRadioButton.AutoSize = true;
		this.aggregateLatestRadioButton.Checked = true;
		this.aggregateLatestRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.aggregateLatestRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateLatestRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.aggregateLatestRadioButton.Location = new System.Drawing.Point(177, 24);
		this.aggregateLatestRadioButton.Name = "dg";
		this.aggregateLatestRadioButton.Size = new System.Drawing.Size(110, 20);
		this.aggregateLatestRadioButton.TabIndex = 43;
		this.aggregateLatestRadioButton.TabStop = true;
		this.aggregateLatestRadioButton.Text = "実績集計を行う。";
		this.aggregateLatestRadioButton.UseVisualStyleBackColor = true;
		//
		// aggregateRunButton
		//
		this.aggregateRunButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
		this.aggregateRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.aggregateRunButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.aggregateRunButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.aggregateRunButton.Image = ((System.Drawing.Image)(IconCatalog.gc()));
		this.aggregateRunButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.aggregateRunButton.Location = new System.Drawing.Point(661, 332);
		this.aggregateRunButton.Name = "dh";
		this.aggregateRunButton.Size = new System.Drawing.Size(70, 60);
		this.aggregateRunButton.TabIndex = 75;
		this.aggregateRunButton.Text = "中止";
		this.aggregateRunButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.aggregateRunButton.UseVisualStyleBackColor = true;
		this.aggregateRunButton.Click += new System.EventHandler(this.RunButton_Click);
		//
		// aggregateIconLabel
		//
		this.aggregateIconLabel.BackColor = System.Drawing.Color.White;
		this.aggregateIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.aggregateIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.aggregateIconLabel.Image = ((System.Drawing.Image)(IconCatalog.fy()));
		this.aggregateIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.aggregateIconLabel.Location = new System.Drawing.Point(19, 24);
		this.aggregateIconLabel.Name = "di";
		this.aggregateIconLabel.Size = new System.Drawing.Size(140, 85);
		this.aggregateIconLabel.TabIndex = 45;
		this.aggregateIconLabel.Text = "集計";
		this.aggregateIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// linkTabPage
		//
		this.linkTabPage.AllowDrop = true;
		this.linkTabPage.BackColor = System.Drawing.Color.White;
		this.linkTabPage.Controls.Add(this.linkLatestNoteLabel4);
		this.linkTabPage.Controls.Add(this.linkFileNoteLabel2);
		this.linkTabPage.Controls.Add(this.linkFileNoteLabel1);
		this.linkTabPage.Controls.Add(this.linkRunButton);
		this.linkTabPage.Controls.Add(this.linkLatestNoteLabel3);
		this.linkTabPage.Controls.Add(this.linkLatestNoteLabel2);
		this.linkTabPage.Controls.Add(this.linkLatestNoteLabel1);
		this.linkTabPage.Controls.Add(this.linkFileComboBox);
		this.linkTabPage.Controls.Add(this.linkIconLabel);
		this.linkTabPage.Controls.Add(this.linkFileRadioButton);
		this.linkTabPage.Controls.Add(this.linkLatestRadioButton);
		this.linkTabPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
		this.linkTabPage.Location = new System.Drawing.Point(4, 29);
		this.linkTabPage.Name = "dj";
		this.linkTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.linkTabPage.Size = new System.Drawing.Size(752, 409);
		this.linkTabPage.TabIndex = 0;
		this.linkTabPage.Text = "リンク取り込み";
		//
		// linkLatestNoteLabel4
		//
		this.linkLatestNoteLabel4.AutoSize = true;
		this.linkLatestNoteLabel4.BackColor = System.Drawing.Color.White;
		this.linkLatestNoteLabel4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkLatestNoteLabel4.ForeColor = System.Drawing.Color.Black;
		this.linkLatestNoteLabel4.Location = new System.Drawing.Point(210, 109);
		this.linkLatestNoteLabel4.Name = "ee";
		this.linkLatestNoteLabel4.Size = new System.Drawing.Size(356, 15);
		this.linkLatestNoteLabel4.TabIndex = 77;
		this.linkLatestNoteLabel4.Text = "検索対象にする可能性があるライブリンク先にアクセスします。";
		//
		// linkFileNoteLabel2
		//
		this.linkFileNoteLabel2.AutoSize = true;
		this.linkFileNoteLabel2.BackColor = System.Drawing.Color.White;
		this.linkFileNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkFileNoteLabel2.ForeColor = System.Drawing.Color.Black;
		this.linkFileNoteLabel2.Location = new System.Drawing.Point(210, 208);
		this.linkFileNoteLabel2.Name = "dk";
		this.linkFileNoteLabel2.Size = new System.Drawing.Size(391, 15);
		this.linkFileNoteLabel2.TabIndex = 76;
		this.linkFileNoteLabel2.Text = "サイレント起動を中止する場合は、[中止] をクリック。";
		this.linkFileNoteLabel2.Click += new System.EventHandler(this.SelectLinkFile_Click);
		//
		// linkFileNoteLabel1
		//
		this.linkFileNoteLabel1.AutoSize = true;
		this.linkFileNoteLabel1.BackColor = System.Drawing.Color.White;
		this.linkFileNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkFileNoteLabel1.ForeColor = System.Drawing.Color.Black;
		this.linkFileNoteLabel1.Location = new System.Drawing.Point(210, 187);
		this.linkFileNoteLabel1.Name = "dl";
		this.linkFileNoteLabel1.Size = new System.Drawing.Size(457, 15);
		this.linkFileNoteLabel1.TabIndex = 75;
		this.linkFileNoteLabel1.Text = "対象のMasterサーバを指定して、サイレント起動します。";
		this.linkFileNoteLabel1.Click += new System.EventHandler(this.SelectLinkFile_Click);
		//
		// linkRunButton
		//
		this.linkRunButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
		this.linkRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.linkRunButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkRunButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.linkRunButton.Image = ((System.Drawing.Image)(IconCatalog.gc()));
		this.linkRunButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.linkRunButton.Location = new System.Drawing.Point(661, 332);
		this.linkRunButton.Name = "dm";
		this.linkRunButton.Size = new System.Drawing.Size(70, 60);
		this.linkRunButton.TabIndex = 74;
		this.linkRunButton.Text = "中止";
		this.linkRunButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.linkRunButton.UseVisualStyleBackColor = true;
		this.linkRunButton.Click += new System.EventHandler(this.RunButton_Click);
		//
		// linkLatestNoteLabel3
		//
		this.linkLatestNoteLabel3.AutoSize = true;
		this.linkLatestNoteLabel3.BackColor = System.Drawing.Color.White;
		this.linkLatestNoteLabel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkLatestNoteLabel3.ForeColor = System.Drawing.Color.Black;
		this.linkLatestNoteLabel3.Location = new System.Drawing.Point(210, 89);
		this.linkLatestNoteLabel3.Name = "dn";
		this.linkLatestNoteLabel3.Size = new System.Drawing.Size(379, 15);
		this.linkLatestNoteLabel3.TabIndex = 73;
		this.linkLatestNoteLabel3.Text = "アクセスは、しない。 ([場所の指定] の場所を使用する)";
		this.linkLatestNoteLabel3.Click += new System.EventHandler(this.SelectLinkLatest_Click);
		//
		// linkLatestNoteLabel2
		//
		this.linkLatestNoteLabel2.AutoSize = true;
		this.linkLatestNoteLabel2.BackColor = System.Drawing.Color.White;
		this.linkLatestNoteLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkLatestNoteLabel2.ForeColor = System.Drawing.Color.Black;
		this.linkLatestNoteLabel2.Location = new System.Drawing.Point(210, 68);
		this.linkLatestNoteLabel2.Name = "dp";
		this.linkLatestNoteLabel2.Size = new System.Drawing.Size(291, 15);
		this.linkLatestNoteLabel2.TabIndex = 72;
		this.linkLatestNoteLabel2.Text = "アクセスする。 [Master-サーバの設定] を要参照。";
		this.linkLatestNoteLabel2.Click += new System.EventHandler(this.SelectLinkLatest_Click);
		//
		// linkLatestNoteLabel1
		//
		this.linkLatestNoteLabel1.AutoSize = true;
		this.linkLatestNoteLabel1.BackColor = System.Drawing.Color.White;
		this.linkLatestNoteLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkLatestNoteLabel1.ForeColor = System.Drawing.Color.Black;
		this.linkLatestNoteLabel1.Location = new System.Drawing.Point(210, 47);
		this.linkLatestNoteLabel1.Name = "dq";
		this.linkLatestNoteLabel1.Size = new System.Drawing.Size(287, 15);
		this.linkLatestNoteLabel1.TabIndex = 71;
		this.linkLatestNoteLabel1.Text = "画面内容は、直近の取り込みとする。";
		this.linkLatestNoteLabel1.Click += new System.EventHandler(this.SelectLinkLatest_Click);
		//
		// linkFileComboBox
		//
		this.linkFileComboBox.BorderColor = System.Drawing.Color.RoyalBlue;
		this.linkFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.linkFileComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.linkFileComboBox.FormattingEnabled = true;
		this.linkFileComboBox.Location = new System.Drawing.Point(211, 158);
		this.linkFileComboBox.Name = "dr";
		this.linkFileComboBox.Size = new System.Drawing.Size(520, 21);
		this.linkFileComboBox.TabIndex = 38;
		this.linkFileComboBox.Click += new System.EventHandler(this.SelectLinkFile_Click);
		//
		// linkIconLabel
		//
		this.linkIconLabel.BackColor = System.Drawing.Color.White;
		this.linkIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.linkIconLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
		this.linkIconLabel.Image = ((System.Drawing.Image)(IconCatalog.gb()));
		this.linkIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		this.linkIconLabel.Location = new System.Drawing.Point(19, 24);
		this.linkIconLabel.Name = "ds";
		this.linkIconLabel.Size = new System.Drawing.Size(140, 85);
		this.linkIconLabel.TabIndex = 37;
		this.linkIconLabel.Text = "自動変換";
		this.linkIconLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		//
		// linkFileRadioButton
		//
		this.linkFileRadioButton.AutoSize = true;
		this.linkFileRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.linkFileRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkFileRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.linkFileRadioButton.Location = new System.Drawing.Point(177, 132);
		this.linkFileRadioButton.Name = "dt";
		this.linkFileRadioButton.Size = new System.Drawing.Size(225, 20);
		this.linkFileRadioButton.TabIndex = 36;
		this.linkFileRadioButton.Text = "自前の実績集計専用フォルダ内を参照する。";
		this.linkFileRadioButton.UseVisualStyleBackColor = true;
		//
		// linkLatestRadioButton
		//
		this.linkLatestRadioButton.Checked = true;
		this.linkLatestRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.linkLatestRadioButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.linkLatestRadioButton.ForeColor = System.Drawing.Color.RoyalBlue;
		this.linkLatestRadioButton.Location = new System.Drawing.Point(177, 24);
		this.linkLatestRadioButton.Name = "du";
		this.linkLatestRadioButton.Size = new System.Drawing.Size(251, 20);
		this.linkLatestRadioButton.TabIndex = 35;
		this.linkLatestRadioButton.TabStop = true;
		this.linkLatestRadioButton.Text = "リンク取り込み(手修正セル以外)を行う。";
		this.linkLatestRadioButton.UseVisualStyleBackColor = true;
		//
		// tabControl
		//
		this.tabControl.Controls.Add(this.linkTabPage);
		this.tabControl.Controls.Add(this.aggregateTabPage);
		this.tabControl.Controls.Add(this.collectionTabPage);
		this.tabControl.Controls.Add(this.masterTabPage);
		this.tabControl.Controls.Add(this.macroTabPage);
		this.tabControl.Controls.Add(this.cameraTabPage);
		this.tabControl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.tabControl.ItemSize = new System.Drawing.Size(100, 25);
		this.tabControl.Location = new System.Drawing.Point(12, 12);
		this.tabControl.Name = "dv";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new System.Drawing.Size(760, 442);
		this.tabControl.TabIndex = 37;
		//
		// MainDialog
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(784, 486);
		this.Controls.Add(this.helpButton);
		this.Controls.Add(this.tabControl);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximumSize = new System.Drawing.Size(800, 525);
		this.MinimumSize = new System.Drawing.Size(800, 525);
		this.Name = "FrmManager";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "";
		this.Shown += new System.EventHandler(this.MainDialog_Shown);
		this.Controls.SetChildIndex(this.tabControl, 0);
		this.Controls.SetChildIndex(this.helpButton, 0);
		this.cameraTabPage.ResumeLayout(false);
		this.cameraTabPage.PerformLayout();
		this.macroTabPage.ResumeLayout(false);
		this.macroTabPage.PerformLayout();
		this.masterTabPage.ResumeLayout(false);
		this.masterTabPage.PerformLayout();
		this.collectionTabPage.ResumeLayout(false);
		this.collectionTabPage.PerformLayout();
		this.aggregateTabPage.ResumeLayout(false);
		this.aggregateTabPage.PerformLayout();
		this.linkTabPage.ResumeLayout(false);
		this.linkTabPage.PerformLayout();
		this.tabControl.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	
	#endregion
}
