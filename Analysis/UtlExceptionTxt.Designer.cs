namespace App.Analysis
{
  partial class UtlExceptionTxt
  {
    /// <summary>必要なデザイナ変数です。</summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UtlExceptionTxt));
      this.btnKey01 = new System.Windows.Forms.Button();
      this.rtbOperationString = new System.Windows.Forms.RichTextBox();
      this.btnKey02 = new System.Windows.Forms.Button();
      this.btnKey03 = new System.Windows.Forms.Button();
      this.btnKey04 = new System.Windows.Forms.Button();
      this.btnKey05 = new System.Windows.Forms.Button();
      this.btnKey06 = new System.Windows.Forms.Button();
      this.btnKey07 = new System.Windows.Forms.Button();
      this.btnKey08 = new System.Windows.Forms.Button();
      this.btnKey09 = new System.Windows.Forms.Button();
      this.btnKey10 = new System.Windows.Forms.Button();
      this.btnFunction1 = new System.Windows.Forms.Button();
      this.btnFunction2 = new System.Windows.Forms.Button();
      this.btnFunction3 = new System.Windows.Forms.Button();
      this.btnFunction4 = new System.Windows.Forms.Button();
      this.btnParenthesisLeft = new System.Windows.Forms.Button();
      this.btnParenthesisRight = new System.Windows.Forms.Button();
      this.btnDelete = new System.Windows.Forms.Button();
      this.btnAddException = new System.Windows.Forms.Button();
      this.utlColumnName = new UtlTextBoxPlaceHolder();
      this.btnHelp = new App.Help.UtlHelpButton();
      this.SuspendLayout();
      // 
      // btnKey01
      // 
      this.btnKey01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey01.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey01.Location = new System.Drawing.Point(11, 220);
      this.btnKey01.Name = "btnKey01";
      this.btnKey01.Size = new System.Drawing.Size(36, 24);
      this.btnKey01.TabIndex = 0;
      this.btnKey01.Tag = StringResolver.bl(1723010489);
      this.btnKey01.Text = StringResolver.bl(1723010489);
      this.btnKey01.UseVisualStyleBackColor = true;
      this.btnKey01.Click += new System.EventHandler(this.Number_Click);
      // 
      // rtbOperationString
      // 
      this.rtbOperationString.AllowDrop = true;
      this.rtbOperationString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
      this.rtbOperationString.BackColor = System.Drawing.Color.White;
      this.rtbOperationString.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.rtbOperationString.Location = new System.Drawing.Point(11, 43);
      this.rtbOperationString.Margin = new System.Windows.Forms.Padding(0);
      this.rtbOperationString.Name = "rtbOperationString";
      this.rtbOperationString.Size = new System.Drawing.Size(218, 85);
      this.rtbOperationString.TabIndex = 3;
      this.rtbOperationString.Text = StringResolver.bl(1723010458);
      this.rtbOperationString.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbOperationString_KeyPress);
      // 
      // btnKey02
      // 
      this.btnKey02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey02.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey02.Location = new System.Drawing.Point(11, 191);
      this.btnKey02.Name = "btnKey02";
      this.btnKey02.Size = new System.Drawing.Size(36, 24);
      this.btnKey02.TabIndex = 4;
      this.btnKey02.Tag = StringResolver.bl(1723010418);
      this.btnKey02.Text = StringResolver.bl(1723010418);
      this.btnKey02.UseVisualStyleBackColor = true;
      this.btnKey02.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey03
      // 
      this.btnKey03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey03.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey03.Location = new System.Drawing.Point(53, 191);
      this.btnKey03.Name = "btnKey03";
      this.btnKey03.Size = new System.Drawing.Size(36, 24);
      this.btnKey03.TabIndex = 5;
      this.btnKey03.Tag = StringResolver.bl(1723010405);
      this.btnKey03.Text = StringResolver.bl(1723010405);
      this.btnKey03.UseVisualStyleBackColor = true;
      this.btnKey03.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey04
      // 
      this.btnKey04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey04.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey04.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey04.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey04.Location = new System.Drawing.Point(97, 191);
      this.btnKey04.Name = "btnKey04";
      this.btnKey04.Size = new System.Drawing.Size(36, 24);
      this.btnKey04.TabIndex = 6;
      this.btnKey04.Tag = StringResolver.bl(1723010376);
      this.btnKey04.Text = StringResolver.bl(1723010376);
      this.btnKey04.UseVisualStyleBackColor = true;
      this.btnKey04.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey05
      // 
      this.btnKey05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey05.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey05.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey05.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey05.Location = new System.Drawing.Point(11, 161);
      this.btnKey05.Name = "btnKey05";
      this.btnKey05.Size = new System.Drawing.Size(36, 24);
      this.btnKey05.TabIndex = 7;
      this.btnKey05.Tag = StringResolver.bl(1723010363);
      this.btnKey05.Text = StringResolver.bl(1723010363);
      this.btnKey05.UseVisualStyleBackColor = true;
      this.btnKey05.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey06
      // 
      this.btnKey06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey06.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey06.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey06.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey06.Location = new System.Drawing.Point(53, 161);
      this.btnKey06.Name = "btnKey06";
      this.btnKey06.Size = new System.Drawing.Size(36, 24);
      this.btnKey06.TabIndex = 8;
      this.btnKey06.Tag = StringResolver.bl(1723010350);
      this.btnKey06.Text = StringResolver.bl(1723010350);
      this.btnKey06.UseVisualStyleBackColor = true;
      this.btnKey06.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey07
      // 
      this.btnKey07.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey07.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey07.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey07.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey07.Location = new System.Drawing.Point(97, 161);
      this.btnKey07.Name = "btnKey07";
      this.btnKey07.Size = new System.Drawing.Size(36, 24);
      this.btnKey07.TabIndex = 9;
      this.btnKey07.Tag = StringResolver.bl(1723010321);
      this.btnKey07.Text = StringResolver.bl(1723010321);
      this.btnKey07.UseVisualStyleBackColor = true;
      this.btnKey07.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey08
      // 
      this.btnKey08.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey08.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey08.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey08.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey08.Location = new System.Drawing.Point(11, 131);
      this.btnKey08.Name = "btnKey08";
      this.btnKey08.Size = new System.Drawing.Size(36, 24);
      this.btnKey08.TabIndex = 10;
      this.btnKey08.Tag = StringResolver.bl(1723010308);
      this.btnKey08.Text = StringResolver.bl(1723010308);
      this.btnKey08.UseVisualStyleBackColor = true;
      this.btnKey08.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey09
      // 
      this.btnKey09.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey09.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey09.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey09.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey09.Location = new System.Drawing.Point(53, 131);
      this.btnKey09.Name = "btnKey09";
      this.btnKey09.Size = new System.Drawing.Size(36, 24);
      this.btnKey09.TabIndex = 11;
      this.btnKey09.Tag = StringResolver.bl(1723010295);
      this.btnKey09.Text = StringResolver.bl(1723010295);
      this.btnKey09.UseVisualStyleBackColor = true;
      this.btnKey09.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnKey10
      // 
      this.btnKey10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnKey10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnKey10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnKey10.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnKey10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnKey10.Location = new System.Drawing.Point(97, 131);
      this.btnKey10.Name = "btnKey10";
      this.btnKey10.Size = new System.Drawing.Size(36, 24);
      this.btnKey10.TabIndex = 12;
      this.btnKey10.Tag = StringResolver.bl(1723010266);
      this.btnKey10.Text = StringResolver.bl(1723010266);
      this.btnKey10.UseVisualStyleBackColor = true;
      this.btnKey10.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnFunction1
      // 
      this.btnFunction1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFunction1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnFunction1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFunction1.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnFunction1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnFunction1.Location = new System.Drawing.Point(151, 191);
      this.btnFunction1.Name = "btnFunction1";
      this.btnFunction1.Size = new System.Drawing.Size(36, 24);
      this.btnFunction1.TabIndex = 13;
      this.btnFunction1.Tag = StringResolver.bl(1723010240);
      this.btnFunction1.Text = StringResolver.bl(1723010232);
      this.btnFunction1.UseVisualStyleBackColor = true;
      this.btnFunction1.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnFunction2
      // 
      this.btnFunction2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFunction2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnFunction2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFunction2.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnFunction2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnFunction2.Location = new System.Drawing.Point(193, 191);
      this.btnFunction2.Name = "btnFunction2";
      this.btnFunction2.Size = new System.Drawing.Size(36, 24);
      this.btnFunction2.TabIndex = 14;
      this.btnFunction2.Tag = StringResolver.bl(1723010208);
      this.btnFunction2.Text = StringResolver.bl(1723010200);
      this.btnFunction2.UseVisualStyleBackColor = true;
      this.btnFunction2.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnFunction3
      // 
      this.btnFunction3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFunction3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnFunction3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFunction3.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnFunction3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnFunction3.Location = new System.Drawing.Point(151, 161);
      this.btnFunction3.Name = "btnFunction3";
      this.btnFunction3.Size = new System.Drawing.Size(36, 24);
      this.btnFunction3.TabIndex = 15;
      this.btnFunction3.Tag = StringResolver.bl(1723010179);
      this.btnFunction3.Text = StringResolver.bl(1723010171);
      this.btnFunction3.UseVisualStyleBackColor = true;
      this.btnFunction3.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnFunction4
      // 
      this.btnFunction4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFunction4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnFunction4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFunction4.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnFunction4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnFunction4.Location = new System.Drawing.Point(193, 161);
      this.btnFunction4.Name = "btnFunction4";
      this.btnFunction4.Size = new System.Drawing.Size(36, 24);
      this.btnFunction4.TabIndex = 16;
      this.btnFunction4.Tag = StringResolver.bl(1723010148);
      this.btnFunction4.Text = StringResolver.bl(1723010140);
      this.btnFunction4.UseVisualStyleBackColor = true;
      this.btnFunction4.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnParenthesisLeft
      // 
      this.btnParenthesisLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnParenthesisLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnParenthesisLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnParenthesisLeft.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnParenthesisLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnParenthesisLeft.Location = new System.Drawing.Point(53, 220);
      this.btnParenthesisLeft.Name = "btnParenthesisLeft";
      this.btnParenthesisLeft.Size = new System.Drawing.Size(36, 24);
      this.btnParenthesisLeft.TabIndex = 17;
      this.btnParenthesisLeft.Tag = App.Resource.StringConst.Exception.PARENTHESIS_LEFT_CD;
      this.btnParenthesisLeft.Text = StringResolver.bl(1723010116);
      this.btnParenthesisLeft.UseVisualStyleBackColor = true;
      this.btnParenthesisLeft.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnParenthesisRight
      // 
      this.btnParenthesisRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnParenthesisRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnParenthesisRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnParenthesisRight.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnParenthesisRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnParenthesisRight.Location = new System.Drawing.Point(97, 221);
      this.btnParenthesisRight.Name = "btnParenthesisRight";
      this.btnParenthesisRight.Size = new System.Drawing.Size(36, 24);
      this.btnParenthesisRight.TabIndex = 18;
      this.btnParenthesisRight.Tag = App.Resource.StringConst.Exception.PARENTHESIS_RIGHT_CD;
      this.btnParenthesisRight.Text = StringResolver.bl(1723010093);
      this.btnParenthesisRight.UseVisualStyleBackColor = true;
      this.btnParenthesisRight.Click += new System.EventHandler(this.Number_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnDelete.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnDelete.Location = new System.Drawing.Point(151, 131);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(78, 24);
      this.btnDelete.TabIndex = 19;
      this.btnDelete.Text = StringResolver.bl(1723010066);
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new System.EventHandler(this.Delete_Click);
      // 
      // btnAddException
      // 
      this.btnAddException.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAddException.BackColor = System.Drawing.SystemColors.Control;
      this.btnAddException.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
      this.btnAddException.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAddException.Font = new System.Drawing.Font(StringResolver.bl(1723008150), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnAddException.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.btnAddException.Location = new System.Drawing.Point(151, 221);
      this.btnAddException.Name = "btnAddException";
      this.btnAddException.Size = new System.Drawing.Size(78, 24);
      this.btnAddException.TabIndex = 20;
      this.btnAddException.Text = StringResolver.bl(1723011057);
      this.btnAddException.UseVisualStyleBackColor = false;
      // 
      // utlColumnName
      // 
      this.utlColumnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.utlColumnName.Location = new System.Drawing.Point(11, 19);
      this.utlColumnName.Name = "utlColumnName";
      this.utlColumnName.PlaceHolder = StringResolver.bl(1723011024);
      this.utlColumnName.Size = new System.Drawing.Size(218, 19);
      this.utlColumnName.TabIndex = 21;
      // 
      // btnHelp
      // 
      this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
      this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResolver.bl(1723011021))));
      this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.btnHelp.FlatAppearance.BorderSize = 0;
      this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnHelp.ForeColor = System.Drawing.Color.Black;
      this.btnHelp.Location = new System.Drawing.Point(13, 0);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(96, 21);
      this.btnHelp.TabIndex = 22;
      this.btnHelp.Tag = "";
      this.btnHelp.Text = StringResolver.bl(1723010957);
      this.btnHelp.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.btnHelp.UseVisualStyleBackColor = false;
      this.btnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
      // 
      // UtlExceptionTxt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.utlColumnName);
      this.Controls.Add(this.btnAddException);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnParenthesisRight);
      this.Controls.Add(this.btnParenthesisLeft);
      this.Controls.Add(this.btnFunction4);
      this.Controls.Add(this.btnFunction3);
      this.Controls.Add(this.btnFunction2);
      this.Controls.Add(this.btnFunction1);
      this.Controls.Add(this.btnKey10);
      this.Controls.Add(this.btnKey09);
      this.Controls.Add(this.btnKey08);
      this.Controls.Add(this.btnKey07);
      this.Controls.Add(this.btnKey06);
      this.Controls.Add(this.btnKey05);
      this.Controls.Add(this.btnKey04);
      this.Controls.Add(this.btnKey03);
      this.Controls.Add(this.btnKey02);
      this.Controls.Add(this.rtbOperationString);
      this.Controls.Add(this.btnKey01);
      this.Controls.Add(this.btnHelp);
      this.Name = "utlException";
      this.Size = new System.Drawing.Size(229, 246);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button btnKey01;
    private System.Windows.Forms.Button btnKey02;
    private System.Windows.Forms.Button btnKey03;
    private System.Windows.Forms.Button btnKey04;
    private System.Windows.Forms.Button btnKey05;
    private System.Windows.Forms.Button btnKey06;
    private System.Windows.Forms.Button btnKey07;
    private System.Windows.Forms.Button btnKey08;
    private System.Windows.Forms.Button btnKey09;
    private System.Windows.Forms.Button btnKey10;
    private System.Windows.Forms.Button btnFunction1;
    private System.Windows.Forms.Button btnFunction2;
    private System.Windows.Forms.Button btnFunction3;
    private System.Windows.Forms.Button btnFunction4;
    private System.Windows.Forms.Button btnParenthesisLeft;
    private System.Windows.Forms.Button btnParenthesisRight;
    private System.Windows.Forms.Button btnDelete;
    public System.Windows.Forms.Button btnAddException;
    public System.Windows.Forms.RichTextBox rtbOperationString;
    public UtlTextBoxPlaceHolder utlColumnName;
    private App.Help.UtlHelpButton btnHelp;
  }
}
