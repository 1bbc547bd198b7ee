/*
 * Builds the first wizard page, where four public radio buttons, each with a grey description
 * label, let the user pick the input file format. All buttons sit directly in this control, so
 * checking one clears the others. None is checked at construction, and the owner reads the choice
 * from the buttons' Checked state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// ファイル形式選択ページ
	/// </summary>
	public class UtlFileTypeSelect : UserControl
	{
		private Label lblWizard = new Label();
		public RadioButton rdoFileTypeCsv = new RadioButton();
		public RadioButton rdoFileTypeXlsx = new RadioButton();
		public RadioButton rdoFileTypeEf = new RadioButton();
		public RadioButton rdoFileTypeMaster = new RadioButton();
		public Label lblFileTypeCsv = new Label();
		public Label lblFileTypeXlsx = new Label();
		public Label lblFileTypeEf = new Label();
		public Label lblFileTypeMaster = new Label();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UtlFileTypeSelect()
		{
			this.SuspendLayout();
			this.lblWizard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblWizard.BackColor = Color.White;
			this.lblWizard.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.lblWizard.ForeColor = Color.FromArgb(150, 175, 255);
			this.lblWizard.Location = new Point(0, 0);
			this.lblWizard.Size = new Size(596, 31);
			this.lblWizard.Text = "読み込むファイルの形式を選択してください";
			this.lblWizard.TextAlign = ContentAlignment.MiddleLeft;
			this.Controls.Add(this.lblWizard);
			// 選択肢（ラジオボタンと説明）を上から並べる
			this.AddChoice(0, this.rdoFileTypeCsv, "CSV / TSV ファイル", this.lblFileTypeCsv, "カンマ区切り、またはタブ区切りのテキストファイル");
			this.AddChoice(1, this.rdoFileTypeXlsx, "Excel ファイル (xlsx)", this.lblFileTypeXlsx, "Excel ブックのシートを 1 つ読み込みます");
			this.AddChoice(2, this.rdoFileTypeEf, "EF ファイル", this.lblFileTypeEf, "タブ区切りの EF ファイル（1 行目は見出し）");
			this.AddChoice(3, this.rdoFileTypeMaster, "マスタファイル", this.lblFileTypeMaster, "暗号化されたマスタファイル");
			this.Size = new Size(596, 275);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 選択肢を1つ配置する
		/// </summary>
		private void AddChoice(int index, RadioButton radio, string text, Label label, string description)
		{
			radio.AutoSize = true;
			radio.FlatStyle = FlatStyle.Flat;
			// Each choice takes a 52-pixel band. For index 2, the radio button is placed at y = 45
			// + 104 = 149, and its label at y = 68 + 104 = 172.
			radio.Location = new Point(24, 45 + index * 52);
			radio.Text = text;
			label.AutoSize = true;
			label.ForeColor = Color.DimGray;
			// The label sits 23 pixels below the radio button and 20 pixels to its right, so the
			// description lines up under the button's text.
			label.Location = new Point(44, 68 + index * 52);
			label.Text = description;
			this.Controls.Add(radio);
			this.Controls.Add(label);
		}
	}
}
