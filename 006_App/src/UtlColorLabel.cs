using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// 枠線の色を指定できるLabelコントロール。
	/// </summary>
	public class UtlColorLabel : Label
	{
		/// <summary>
		/// 枠線の色
		/// </summary>
		public Color BorderColor { get; set; } = Color.Empty;
	}
}
