using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// バージョン情報画面
	/// </summary>
	public class FrmVersion : Form
	{
	}
}
