namespace App
{
	partial class DialogLoadCsv
	{
		/// <summary>
		/// 必要なデザイナー変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースを破棄
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogLoadCsv));
			this.bgWorker = new System.ComponentModel.BackgroundWorker();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtProgress = new System.Windows.Forms.Label();
			this.prcBar = new System.Windows.Forms.ProgressBar();
			this.labDataCnt = new System.Windows.Forms.Label();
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
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font(new Class.Message().G("N906005995"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
			this.btnCancel.Location = new System.Drawing.Point(246, 89);
			this.btnCancel.Name = new Class.Message().G("A906006012");
			this.btnCancel.Size = new System.Drawing.Size(106, 29);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = new Class.Message().G("N906005964");
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtProgress
			// 
			this.txtProgress.Font = new System.Drawing.Font(new Class.Message().G("N906005995"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtProgress.Location = new System.Drawing.Point(14, 9);
			this.txtProgress.Name = new Class.Message().G("A906005983");
			this.txtProgress.Size = new System.Drawing.Size(338, 22);
			this.txtProgress.TabIndex = 4;
			this.txtProgress.Text = new Class.Message().G("N906005934");
			this.txtProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// prcBar
			// 
			this.prcBar.Location = new System.Drawing.Point(12, 34);
			this.prcBar.Name = new Class.Message().G("A906005889");
			this.prcBar.Size = new System.Drawing.Size(340, 26);
			this.prcBar.TabIndex = 3;
			// 
			// labDataCnt
			// 
			this.labDataCnt.Font = new System.Drawing.Font(new Class.Message().G("N906005995"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labDataCnt.Location = new System.Drawing.Point(12, 62);
			this.labDataCnt.Name = new Class.Message().G("A906005904");
			this.labDataCnt.Size = new System.Drawing.Size(340, 22);
			this.labDataCnt.TabIndex = 6;
			this.labDataCnt.Text = new Class.Message().G("N906005918");
			this.labDataCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DialogLoadCsv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(372, 147);
			this.Controls.Add(this.labDataCnt);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtProgress);
			this.Controls.Add(this.prcBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(new Class.Message().G("A906010575"))));
			this.Name = new Class.Message().G("A906005115");
			this.Text = new Class.Message().G("N906005071");
			this.Controls.SetChildIndex(this.prcBar, 0);
			this.Controls.SetChildIndex(this.txtProgress, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.labDataCnt, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.BackgroundWorker bgWorker;
		public System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label txtProgress;
		private System.Windows.Forms.ProgressBar prcBar;
		private System.Windows.Forms.Label labDataCnt;
	}
}
