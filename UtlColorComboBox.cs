/*
 * Adds a settable border colour to a combo box and draws that border over the control after the
 * native painting of each paint message.
 */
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

		/// <summary>
		/// 描画後に枠線を指定色で描く
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// The native paint runs first, so the border drawn next lies on top of it rather than
			// being painted over.
			base.WndProc(ref m);
			// WM_PAINT
			if (m.Msg == 0x000F && !this.BorderColor.IsEmpty)
			{
				// WndProc receives no PaintEventArgs, so a Graphics is made from the window
				// handle, and the using block disposes it after each paint.
				using (Graphics g = Graphics.FromHwnd(this.Handle))
				{
					ControlPaint.DrawBorder(g, this.ClientRectangle, this.BorderColor, ButtonBorderStyle.Solid);
				}
			}
		}
	}
}
