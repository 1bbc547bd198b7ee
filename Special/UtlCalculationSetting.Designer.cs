namespace App.Special
{
    partial class UtlCalculationSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region この部分はデザイナによって生成
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UtlCalculationSetting));
            this.dgvCalculationData = new System.Windows.Forms.DataGridView();
            this.lblFileInformation = new System.Windows.Forms.Label();
            this.btnFileSelect = new System.Windows.Forms.Button();
            this.btnExplainManualProductSelect = new App.Help.UtlHelpButton();
            this.btnSearchProduct = new App.Help.UtlHelpButton();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelAttention = new System.Windows.Forms.Label();
            this.toolTipFilename = new System.Windows.Forms.ToolTip(this.components);
            this.btnBrowserHelp = new App.Help.UtlHelpButton();
            this.trnspcyPreview = new App.Help.UctlTransparency();
            this.btnExplainCalc = new App.Help.UtlHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalculationData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCalculationData
            // 
            this.dgvCalculationData.AllowUserToAddRows = false;
            this.dgvCalculationData.AllowUserToDeleteRows = false;
            this.dgvCalculationData.AllowUserToResizeRows = false;
            this.dgvCalculationData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCalculationData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalculationData.Location = new System.Drawing.Point(0, 37);
            this.dgvCalculationData.MultiSelect = false;
            this.dgvCalculationData.Name = "dgvCalculationData";
            this.dgvCalculationData.ReadOnly = true;
            this.dgvCalculationData.RowHeadersWidth = 210;
            this.dgvCalculationData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCalculationData.RowTemplate.Height = 21;
            this.dgvCalculationData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
            this.dgvCalculationData.Size = new System.Drawing.Size(738, 471);
            this.dgvCalculationData.TabIndex = 0;
            this.dgvCalculationData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgvCalculation_CellFormatting);
            // 
            // lblFileInformation
            // 
            this.lblFileInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileInformation.AutoEllipsis = true;
            this.lblFileInformation.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(65)))));
            this.lblFileInformation.Location = new System.Drawing.Point(34, 2);
            this.lblFileInformation.Name = "lblFileInformation";
            this.lblFileInformation.Size = new System.Drawing.Size(664, 34);
            this.lblFileInformation.TabIndex = 16;
            this.lblFileInformation.Text = "選択されたファイル";
            this.lblFileInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFileSelect
            // 
            this.btnFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSelect.BackColor = System.Drawing.SystemColors.Control;
            this.btnFileSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileSelect.BackgroundImage")));
            this.btnFileSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFileSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileSelect.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFileSelect.ForeColor = System.Drawing.SystemColors.Control;
            this.btnFileSelect.Location = new System.Drawing.Point(697, 7);
            this.btnFileSelect.Name = "btnFileSelect";
            this.btnFileSelect.Size = new System.Drawing.Size(39, 28);
            this.btnFileSelect.TabIndex = 23;
            this.btnFileSelect.UseVisualStyleBackColor = false;
            // 
            // btnExplainManualProductSelect
            // 
            this.btnExplainManualProductSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExplainManualProductSelect.BackColor = System.Drawing.SystemColors.Control;
            this.btnExplainManualProductSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExplainManualProductSelect.BackgroundImage")));
            this.btnExplainManualProductSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExplainManualProductSelect.FlatAppearance.BorderSize = 0;
            this.btnExplainManualProductSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExplainManualProductSelect.ForeColor = System.Drawing.Color.Black;
            this.btnExplainManualProductSelect.Location = new System.Drawing.Point(0, 508);
            this.btnExplainManualProductSelect.Name = "btnExplainManualProductSelect";
            this.btnExplainManualProductSelect.Size = new System.Drawing.Size(157, 19);
            this.btnExplainManualProductSelect.TabIndex = 24;
            this.btnExplainManualProductSelect.Tag = "";
            this.btnExplainManualProductSelect.Text = "税区分の手動設定について";
            this.btnExplainManualProductSelect.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnExplainManualProductSelect.UseVisualStyleBackColor = false;
            this.btnExplainManualProductSelect.Click += new System.EventHandler(this.btnExplainManualProductSelect_Click);
            // 
            // btnSearchProduct
            // 
            this.btnSearchProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchProduct.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearchProduct.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchProduct.BackgroundImage")));
            this.btnSearchProduct.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSearchProduct.FlatAppearance.BorderSize = 0;
            this.btnSearchProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchProduct.ForeColor = System.Drawing.Color.Black;
            this.btnSearchProduct.Location = new System.Drawing.Point(579, 508);
            this.btnSearchProduct.Name = "btnSearchProduct";
            this.btnSearchProduct.Size = new System.Drawing.Size(159, 20);
            this.btnSearchProduct.TabIndex = 25;
            this.btnSearchProduct.Tag = "";
            this.btnSearchProduct.Text = "税区分の検索について";
            this.btnSearchProduct.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnSearchProduct.UseVisualStyleBackColor = false;
            this.btnSearchProduct.Click += new System.EventHandler(this.btnSearchProduct_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(738, 38);
            this.labelTitle.TabIndex = 26;
            this.labelTitle.Text = "計算書設定";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAttention
            // 
            this.labelAttention.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAttention.Image = ((System.Drawing.Image)(resources.GetObject("labelAttention.Image")));
            this.labelAttention.Location = new System.Drawing.Point(671, 7);
            this.labelAttention.Name = "labelAttention";
            this.labelAttention.Size = new System.Drawing.Size(25, 25);
            this.labelAttention.TabIndex = 27;
            this.labelAttention.Visible = false;
            // 
            // toolTipFilename
            // 
            this.toolTipFilename.IsBalloon = true;
            this.toolTipFilename.ToolTipTitle = "ファイル名";
            // 
            // btnBrowserHelp
            // 
            this.btnBrowserHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowserHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowserHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowserHelp.BackgroundImage")));
            this.btnBrowserHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBrowserHelp.FlatAppearance.BorderSize = 0;
            this.btnBrowserHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowserHelp.ForeColor = System.Drawing.Color.Black;
            this.btnBrowserHelp.Location = new System.Drawing.Point(163, 509);
            this.btnBrowserHelp.Name = "btnBrowserHelp";
            this.btnBrowserHelp.Size = new System.Drawing.Size(91, 19);
            this.btnBrowserHelp.TabIndex = 28;
            this.btnBrowserHelp.Tag = "";
            this.btnBrowserHelp.Text = "個体明細について";
            this.btnBrowserHelp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnBrowserHelp.UseVisualStyleBackColor = false;
            this.btnBrowserHelp.Visible = false;
            this.btnBrowserHelp.Click += new System.EventHandler(this.btnBrowserHelp_Click);
            // 
            // trnspcyPreview
            // 
            this.trnspcyPreview.AlphaImage = null;
            this.trnspcyPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trnspcyPreview.BackColor = System.Drawing.Color.Gray;
            this.trnspcyPreview.BackgroundAlpha = ((byte)(180));
            this.trnspcyPreview.Font = new System.Drawing.Font("MS UI Gothic", 15F, System.Drawing.FontStyle.Bold);
            this.trnspcyPreview.ForeColor = System.Drawing.Color.White;
            this.trnspcyPreview.Location = new System.Drawing.Point(254, 196);
            this.trnspcyPreview.Message = "Windowを表示中です。\r\n別のWindowを表示するには、\r\n現在のWindowを閉じてください。";
            this.trnspcyPreview.Name = "utctlTransparencyForm";
            this.trnspcyPreview.Size = new System.Drawing.Size(233, 137);
            this.trnspcyPreview.TabIndex = 30;
            this.trnspcyPreview.Visible = false;
            // 
            // btnExplainCalc
            // 
            this.btnExplainCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExplainCalc.BackColor = System.Drawing.SystemColors.Control;
            this.btnExplainCalc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExplainCalc.BackgroundImage")));
            this.btnExplainCalc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExplainCalc.FlatAppearance.BorderSize = 0;
            this.btnExplainCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExplainCalc.ForeColor = System.Drawing.Color.Black;
            this.btnExplainCalc.Location = new System.Drawing.Point(164, 509);
            this.btnExplainCalc.Name = "btnExplainCalc";
            this.btnExplainCalc.Size = new System.Drawing.Size(93, 19);
            this.btnExplainCalc.TabIndex = 31;
            this.btnExplainCalc.Tag = "";
            this.btnExplainCalc.Text = "計算式について";
            this.btnExplainCalc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnExplainCalc.UseVisualStyleBackColor = false;
            this.btnExplainCalc.Visible = false;
            this.btnExplainCalc.Click += new System.EventHandler(this.btnExplainCalc_Click);
            // 
            // UTL_CalculationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExplainCalc);
            this.Controls.Add(this.trnspcyPreview);
            this.Controls.Add(this.dgvCalculationData);
            this.Controls.Add(this.btnBrowserHelp);
            this.Controls.Add(this.labelAttention);
            this.Controls.Add(this.btnSearchProduct);
            this.Controls.Add(this.btnFileSelect);
            this.Controls.Add(this.btnExplainManualProductSelect);
            this.Controls.Add(this.lblFileInformation);
            this.Controls.Add(this.labelTitle);
            this.Name = "UTL_CalculationSetting";
            this.Size = new System.Drawing.Size(741, 529);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalculationData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button btnFileSelect;
        private App.Help.UtlHelpButton btnExplainManualProductSelect;
        private App.Help.UtlHelpButton btnSearchProduct;
        private System.Windows.Forms.Label labelTitle;
        public System.Windows.Forms.Label labelAttention;
        public System.Windows.Forms.ToolTip toolTipFilename;
        public System.Windows.Forms.DataGridView dgvCalculationData;
        public System.Windows.Forms.Label lblFileInformation;
        private App.Help.UtlHelpButton btnBrowserHelp;
        public App.Help.UctlTransparency trnspcyPreview;
        private App.Help.UtlHelpButton btnExplainCalc;
    }
}
