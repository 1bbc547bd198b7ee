/*
 * Shows a wizard page with a grid that previews the first rows of a delimited text file. The file
 * is always read as Shift_JIS. BeginPanel stores the path and builds the first preview. After
 * that, toggling either public check box (header row, tab delimiter) rebuilds the grid from the
 * file. The owner can read those same check boxes to get the chosen settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Class;
using App.Lib;

namespace App
{
	/// <summary>
	/// CSVファイル形式の設定ページ（先頭行のプレビュー）
	/// </summary>
	public class UtlFileTypeCsvSetting : UserControl
	{
		public CheckBox chkFirstRowHeader = new CheckBox();
		public CheckBox chkTab = new CheckBox();
		private Label lblWizard = new Label();
		private Label lblDescription = new Label();
		private DataGridView grdPreview = new DataGridView();
		/// <summary>
		/// Stays null until BeginPanel runs; the check box handler uses this to skip previews
		/// before a file is known.
		/// </summary>
		private string _FilePath;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UtlFileTypeCsvSetting()
		{
			this.SuspendLayout();
			this.lblWizard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblWizard.BackColor = Color.White;
			this.lblWizard.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.lblWizard.ForeColor = Color.FromArgb(150, 175, 255);
			this.lblWizard.Size = new Size(596, 31);
			this.lblWizard.Text = "CSV / TSV ファイルの設定";
			this.lblWizard.TextAlign = ContentAlignment.MiddleLeft;
			this.chkFirstRowHeader.AutoSize = true;
			this.chkFirstRowHeader.FlatStyle = FlatStyle.Flat;
			this.chkFirstRowHeader.Location = new Point(24, 41);
			this.chkFirstRowHeader.Text = "1行目をフィールドにする";
			// Both check boxes share one handler, because either change needs the whole preview
			// rebuilt.
			this.chkFirstRowHeader.CheckedChanged += new EventHandler(this.chkSetting_CheckedChanged);
			this.chkTab.AutoSize = true;
			this.chkTab.FlatStyle = FlatStyle.Flat;
			this.chkTab.Location = new Point(220, 41);
			this.chkTab.Text = "タブ区切り (TSV)";
			this.chkTab.CheckedChanged += new EventHandler(this.chkSetting_CheckedChanged);
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new Point(7, 68);
			this.lblDescription.Text = AppConst.PREVIEW_DESCRIPTION;
			this.grdPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdPreview.AllowUserToAddRows = false;
			this.grdPreview.AllowUserToDeleteRows = false;
			this.grdPreview.ReadOnly = true;
			this.grdPreview.Location = new Point(7, 87);
			this.grdPreview.Size = new Size(584, 180);
			this.Controls.Add(this.lblWizard);
			this.Controls.Add(this.chkFirstRowHeader);
			this.Controls.Add(this.chkTab);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.grdPreview);
			this.Size = new Size(596, 275);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 画面初期化（ファイルの先頭をプレビュー）
		/// </summary>
		/// <param name="ownerForm">親画面</param>
		/// <param name="filePath">ファイルパス</param>
		public void BeginPanel(Form ownerForm, string filePath)
		{
			// The path must be stored before ShowPreview, which reads it.
			this._FilePath = filePath;
			this.ShowPreview();
		}

		/// <summary>
		/// 見出し・区切り文字の変更でプレビューを更新
		/// </summary>
		private void chkSetting_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires when the owner sets Checked in code before BeginPanel, and
			// reading a null path would fail.
			if (this._FilePath != null)
			{
				this.ShowPreview();
			}
		}

		/// <summary>
		/// 先頭 PREVIEW_MAX_LINE 行をグリッドに表示
		/// </summary>
		private void ShowPreview()
		{
			try
			{
				// The tab check box alone selects the delimiter, and comma is used otherwise.
				string delimiter = (this.chkTab.Checked ? AppConst.CSV_DELIMITER_TAB : AppConst.CSV_DELIMITER_COMMA).ToString();
				// The rows are read and materialised before the grid is cleared, so a failing read
				// leaves the previous preview in place. Take stops reading after PREVIEW_MAX_LINE
				// rows.
				List<CsvRow> rows = TextField.Context(this._FilePath, delimiter, Encoding.GetEncoding("Shift_JIS")).Take(AppConst.PREVIEW_MAX_LINE).ToList();
				// The rows.Count test guarantees that rows[0] exists whenever header is true, even
				// for an empty file with the box checked.
				bool header = this.chkFirstRowHeader.Checked && rows.Count > 0;
				this.grdPreview.Rows.Clear();
				this.grdPreview.Columns.Clear();
				// The widest row sets the column count so that ragged rows lose no cells. For
				// example, rows of 3 and 5 fields give 5 columns, and a 3-field header row names
				// the first 3 of them. The other two columns fall back to GetColumnName.
				int colCount = rows.Count == 0 ? 0 : rows.Max(r => r.ColVal.Length);
				for (int i = 0; i < colCount; i++)
				{
					// 見出し：1行目の値、または列名（A, B, …）
					this.grdPreview.Columns.Add("Col" + i, (header && i < rows[0].ColVal.Length) ? rows[0].ColVal[i] : OpenXmlLibrary.GetColumnName(i));
				}
				// With a header, the first row became the column titles, so it is left out of the
				// data.
				foreach (CsvRow row in rows.Skip(header ? 1 : 0))
				{
					// A row shorter than colCount leaves its trailing cells empty. No row can be
					// longer, because colCount is the maximum.
					this.grdPreview.Rows.Add(row.ColVal);
				}
			}
			catch (Exception ex)
			{
				// The error is both logged and shown, and the grid keeps whatever state it had
				// when the exception occurred.
				AppLibrary.ErrLog(Log.System, this.Name + " ShowPreview", ex.Message);
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
