using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// 枠線の色を指定できるComboBoxコントロール。
	/// </summary>
	public class UtlColorComboBox : ComboBox
	{
		/// <summary>
		/// 枠線の色
		/// </summary>
		public Color BorderColor { get; set; } = Color.Empty;
	}
}
