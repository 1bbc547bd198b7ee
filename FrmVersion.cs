/*
 * Builds a small fixed-size About dialog in code. A label shows the product name and version on
 * two lines, and an OK button's DialogResult closes the dialog when it is shown modally.
 * AcceptButton makes Enter press OK. The dialog centres on its parent, has no maximize or minimize
 * box and stays out of the taskbar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// バージョン情報画面
	/// </summary>
	public class FrmVersion : Form
	{
		/// <summary>
		/// 製品名とバージョン
		/// </summary>
		public Label lblProduct;
		/// <summary>
		/// 閉じるボタン
		/// </summary>
		public Button btnOK;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FrmVersion()
		{
			this.lblProduct = new Label();
			this.btnOK = new Button();
			this.lblProduct.Location = new Point(12, 12);
			this.lblProduct.Size = new Size(276, 40);
			this.lblProduct.Text = Application.ProductName + "\r\nVersion " + Application.ProductVersion;
			this.btnOK.Location = new Point(206, 60);
			this.btnOK.Size = new Size(82, 26);
			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.ClientSize = new Size(300, 98);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.btnOK);
			this.AcceptButton = this.btnOK;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
		}
	}
}
