namespace App.Aggregate
{
    partial class FrmDrillThrough
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDrillThrough));
            this.FrmDrillThrough_dgvDrillThrough = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.FrmDrillThrough_dgvDrillThrough)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmDrillThrough_dgvDrillThrough
            // 
            this.FrmDrillThrough_dgvDrillThrough.AllowUserToAddRows = false;
            this.FrmDrillThrough_dgvDrillThrough.AllowUserToDeleteRows = false;
            this.FrmDrillThrough_dgvDrillThrough.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmDrillThrough_dgvDrillThrough.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FrmDrillThrough_dgvDrillThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.FrmDrillThrough_dgvDrillThrough.Location = new System.Drawing.Point(0, 46);
            this.FrmDrillThrough_dgvDrillThrough.Name = LocalizedText.bm(695544587);
            this.FrmDrillThrough_dgvDrillThrough.ReadOnly = true;
            this.FrmDrillThrough_dgvDrillThrough.RowTemplate.Height = 21;
            this.FrmDrillThrough_dgvDrillThrough.Size = new System.Drawing.Size(784, 490);
            this.FrmDrillThrough_dgvDrillThrough.TabIndex = 2;
            this.FrmDrillThrough_dgvDrillThrough.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FrmDrillThrough_dgvDrillThrough_CellFormatting);
            this.FrmDrillThrough_dgvDrillThrough.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.FrmDrillThrough_dgvDrillThrough_ColumnHeaderMouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = LocalizedText.bm(695544689);
            this.dataGridViewTextBoxColumn1.Name = LocalizedText.bm(695544092);
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = LocalizedText.bm(695544105);
            this.dataGridViewTextBoxColumn2.Name = LocalizedText.bm(695544185);
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = LocalizedText.bm(695544078);
            this.dataGridViewTextBoxColumn3.Name = LocalizedText.bm(695544160);
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = LocalizedText.bm(695544686);
            this.dataGridViewTextBoxColumn4.Name = LocalizedText.bm(695544143);
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = LocalizedText.bm(695544669);
            this.dataGridViewTextBoxColumn5.Name = LocalizedText.bm(695544502);
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = LocalizedText.bm(695544650);
            this.dataGridViewTextBoxColumn6.Name = LocalizedText.bm(695544477);
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // FrmDrillThrough
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.FrmDrillThrough_dgvDrillThrough);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(LocalizedText.bm(695545510))));
            this.Name = LocalizedText.bm(695544645);
            this.Text = LocalizedText.bm(695542959);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDrillThrough_FormClosed);
            this.Controls.SetChildIndex(this.FrmDrillThrough_dgvDrillThrough, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FrmDrillThrough_dgvDrillThrough)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView FrmDrillThrough_dgvDrillThrough;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    }
}
