/*
 * Adds a settable border colour to a label and draws a solid one-pixel border around the client
 * area after the normal painting.
 */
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

		/// <summary>
		/// 描画後に枠線を指定色で描く
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Color.Empty is the default, so a label whose colour was never set paints like a
			// plain Label.
			if (!this.BorderColor.IsEmpty)
			{
				ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this.BorderColor, ButtonBorderStyle.Solid);
			}
		}
	}
}
