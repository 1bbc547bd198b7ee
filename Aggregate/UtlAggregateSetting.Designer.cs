using System.ComponentModel;
using System.Windows.Forms;
using App.Help;

namespace App.Aggregate
{
    /// <summary>
    /// 集計設定項目表示コントロール用 ユーザーコントロール
    /// </summary>
    /// <remarks>
    /// <para>集計設定ファイルを選択した場合に表示する集計設定項目表示コントロール用 ユーザーコントロール。
    /// 集計設定ファイルに定義されている項目情報を表示します。</para>
    /// </remarks>
    public partial class UtlAggregateSetting
    {
        #region Windows Form Designerで作成された、コード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// DataGridView
        /// </summary>
        public DataGridView dgvAggregateData;
        /// <summary>
        /// 設定ファイル情報
        /// </summary>
        public Label lblFileInformation;
        /// <summary>
        /// ファイル選択ボタン
        /// </summary>
        public Button btnFileSelect;
        /// <summary>
        /// ファイル選択ボタンプレビュー
        /// </summary>
        private Label lblFileSelectPreview;
        /// <summary>
        /// 注意喚起アイコン画像
        /// </summary>
        public Label labelAttention;
        /// <summary>
        /// エラーツールチップ
        /// </summary>
        public ToolTip toolTipFilename;
        /// <summary>
        /// 集計設定ファイル形式ヘルプボタン
        /// </summary>
        public UtlHelpButton HelpEfRequire;
        /// <summary>
        /// 集計設定ファイル操作ヘルプボタン
        /// </summary>
        private UtlHelpButton btnHelpRequire;
        /// <summary>
        /// 詳しくはこちらヘルプボタン
        /// </summary>
        private UtlHelpButton btnHelpDetail;
        /// <summary>
        /// 抽出不能時プレビューコントロール
        /// </summary>
        public UctlTransparency trnspcyPreview;
        /// <summary>
        /// 設定エラーツールチップ
        /// </summary>
        public ToolTip toolTipSettingError;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UtlAggregateSetting));
            this.dgvAggregateData = new System.Windows.Forms.DataGridView();
            this.lblFileInformation = new System.Windows.Forms.Label();
            this.btnFileSelect = new System.Windows.Forms.Button();
            this.lblFileSelectPreview = new System.Windows.Forms.Label();
            this.labelAttention = new System.Windows.Forms.Label();
            this.toolTipFilename = new System.Windows.Forms.ToolTip(this.components);
            this.btnHelpDetail = new App.Help.UtlHelpButton();
            this.HelpEfRequire = new App.Help.UtlHelpButton();
            this.btnHelpRequire = new App.Help.UtlHelpButton();
            this.trnspcyPreview = new App.Help.UctlTransparency();
            this.toolTipSettingError = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAggregateData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAggregateData
            // 
            this.dgvAggregateData.AllowUserToAddRows = false;
            this.dgvAggregateData.AllowUserToDeleteRows = false;
            this.dgvAggregateData.AllowUserToResizeRows = false;
            this.dgvAggregateData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAggregateData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAggregateData.Location = new System.Drawing.Point(0, 37);
            this.dgvAggregateData.MultiSelect = false;
            this.dgvAggregateData.Name = LocalizedText.bm(695544256);
            this.dgvAggregateData.ReadOnly = true;
            this.dgvAggregateData.RowHeadersWidth = 210;
            this.dgvAggregateData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAggregateData.RowTemplate.Height = 21;
            this.dgvAggregateData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
            this.dgvAggregateData.Size = new System.Drawing.Size(738, 471);
            this.dgvAggregateData.TabIndex = 0;
            this.dgvAggregateData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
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
            this.lblFileInformation.Text = "ファイル情報表示欄";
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
            // lblFileSelectPreview
            // 
            this.lblFileSelectPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSelectPreview.AutoEllipsis = true;
            this.lblFileSelectPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSelectPreview.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileSelectPreview.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblFileSelectPreview.Location = new System.Drawing.Point(0, 0);
            this.lblFileSelectPreview.Name = "lblFileSelectPreview";
            this.lblFileSelectPreview.Size = new System.Drawing.Size(738, 38);
            this.lblFileSelectPreview.TabIndex = 26;
            this.lblFileSelectPreview.Text = "ファイル情報表示欄";
            this.lblFileSelectPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // btnHelpDetail
            // 
            this.btnHelpDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelpDetail.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpDetail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelpDetail.BackgroundImage")));
            this.btnHelpDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelpDetail.FlatAppearance.BorderSize = 0;
            this.btnHelpDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpDetail.ForeColor = System.Drawing.Color.Black;
            this.btnHelpDetail.Location = new System.Drawing.Point(582, 508);
            this.btnHelpDetail.Name = "btnHelpDetail";
            this.btnHelpDetail.Size = new System.Drawing.Size(156, 20);
            this.btnHelpDetail.TabIndex = 25;
            this.btnHelpDetail.Tag = "";
            this.btnHelpDetail.Text = "詳しく...";
            this.btnHelpDetail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnHelpDetail.UseVisualStyleBackColor = false;
            this.btnHelpDetail.Click += new System.EventHandler(this.btnHelpDetail_Click);
            // 
            // HelpEfRequire
            // 
            this.HelpEfRequire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.HelpEfRequire.BackColor = System.Drawing.SystemColors.Control;
            this.HelpEfRequire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpEfRequire.BackgroundImage")));
            this.HelpEfRequire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.HelpEfRequire.FlatAppearance.BorderSize = 0;
            this.HelpEfRequire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpEfRequire.ForeColor = System.Drawing.Color.Black;
            this.HelpEfRequire.Location = new System.Drawing.Point(156, 508);
            this.HelpEfRequire.Name = "HelpEfRequire";
            this.HelpEfRequire.Size = new System.Drawing.Size(157, 19);
            this.HelpEfRequire.TabIndex = 28;
            this.HelpEfRequire.Tag = "";
            this.HelpEfRequire.Text = "集計設定ファイル形式について...";
            this.HelpEfRequire.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.HelpEfRequire.UseVisualStyleBackColor = false;
            this.HelpEfRequire.Visible = false;
            this.HelpEfRequire.Click += new System.EventHandler(this.HelpEfRequire_Click);
            // 
            // btnHelpRequire
            // 
            this.btnHelpRequire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelpRequire.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelpRequire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelpRequire.BackgroundImage")));
            this.btnHelpRequire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelpRequire.FlatAppearance.BorderSize = 0;
            this.btnHelpRequire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpRequire.ForeColor = System.Drawing.Color.Black;
            this.btnHelpRequire.Location = new System.Drawing.Point(0, 508);
            this.btnHelpRequire.Name = "btnHelpRequire";
            this.btnHelpRequire.Size = new System.Drawing.Size(157, 19);
            this.btnHelpRequire.TabIndex = 24;
            this.btnHelpRequire.Tag = "";
            this.btnHelpRequire.Text = "集計設定ファイルの操作";
            this.btnHelpRequire.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnHelpRequire.UseVisualStyleBackColor = false;
            this.btnHelpRequire.Click += new System.EventHandler(this.btnHelpRequire_Click);
            // 
            // trnspcyPreview
            // 
            this.trnspcyPreview.AlphaImage = null;
            this.trnspcyPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trnspcyPreview.BackColor = System.Drawing.Color.Gray;
            this.trnspcyPreview.BackgroundAlpha = 180;
            this.trnspcyPreview.Font = new System.Drawing.Font("MS UI Gothic", 15F, System.Drawing.FontStyle.Bold);
            this.trnspcyPreview.ForeColor = System.Drawing.Color.White;
            this.trnspcyPreview.Location = new System.Drawing.Point(268, 161);
            this.trnspcyPreview.Message = "クリックすると設定ファイルの\r\n情報を表示します";
            this.trnspcyPreview.Name = LocalizedText.bm(695543085);
            this.trnspcyPreview.Size = new System.Drawing.Size(233, 137);
            this.trnspcyPreview.TabIndex = 29;
            this.trnspcyPreview.Visible = false;
            // 
            // toolTipSettingError
            // 
            this.toolTipSettingError.IsBalloon = true;
            this.toolTipSettingError.ToolTipTitle = "集計設定エラー";
            // 
            // UtlAggregateSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trnspcyPreview);
            this.Controls.Add(this.labelAttention);
            this.Controls.Add(this.btnHelpDetail);
            this.Controls.Add(this.btnFileSelect);
            this.Controls.Add(this.dgvAggregateData);
            this.Controls.Add(this.lblFileInformation);
            this.Controls.Add(this.lblFileSelectPreview);
            this.Controls.Add(this.HelpEfRequire);
            this.Controls.Add(this.btnHelpRequire);
            this.Name = "UtlAggregateSetting";
            this.Size = new System.Drawing.Size(741, 529);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAggregateData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
