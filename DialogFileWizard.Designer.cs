namespace App
{
	partial class DialogFileWizard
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogFileWizard));
			this.btnOpenFile = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.dlgPanel = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpenFile.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
			this.btnOpenFile.Location = new System.Drawing.Point(415, 289);
			this.btnOpenFile.Name = new Class.Message().G("A906005294");
			this.btnOpenFile.Size = new System.Drawing.Size(123, 26);
			this.btnOpenFile.TabIndex = 2;
			this.btnOpenFile.Text = new Class.Message().G("N906005308");
			this.btnOpenFile.UseVisualStyleBackColor = true;
			this.btnOpenFile.Visible = false;
			this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
			this.btnBack.Location = new System.Drawing.Point(282, 289);
			this.btnBack.Name = new Class.Message().G("A906005257");
			this.btnBack.Size = new System.Drawing.Size(127, 25);
			this.btnBack.TabIndex = 3;
			this.btnBack.Text = new Class.Message().G("N906005271");
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Visible = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
			this.btnCancel.Location = new System.Drawing.Point(544, 289);
			this.btnCancel.Name = new Class.Message().G("A906006012");
			this.btnCancel.Size = new System.Drawing.Size(127, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = new Class.Message().G("N906005964");
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dlgPanel
			// 
			this.dlgPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dlgPanel.Location = new System.Drawing.Point(0, 0);
			this.dlgPanel.Name = new Class.Message().G("A906005472");
			this.dlgPanel.Size = new System.Drawing.Size(675, 275);
			this.dlgPanel.TabIndex = 5;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.ForeColor = System.Drawing.Color.FromArgb(150, 175, 255);
			this.btnOk.Location = new System.Drawing.Point(415, 289);
			this.btnOk.Name = new Class.Message().G("A906005488");
			this.btnOk.Size = new System.Drawing.Size(123, 26);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = new Class.Message().G("N906005440");
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Visible = false;
			this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// DialogFileWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(675, 340);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.dlgPanel);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnOpenFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(new Class.Message().G("A906010575"))));
			this.MaximumSize = new System.Drawing.Size(3840, 379);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(691, 379);
			this.Name = new Class.Message().G("A906005453");
			this.Text = new Class.Message().G("N906005410");
			this.Controls.SetChildIndex(this.btnOpenFile, 0);
			this.Controls.SetChildIndex(this.btnBack, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.dlgPanel, 0);
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnOpenFile;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel dlgPanel;
		private System.Windows.Forms.Button btnOk;
	}
}
