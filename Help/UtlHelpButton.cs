/*
 * Provides a flat, borderless button drawn with the help image, sized to that image, and with the
 * Selectable style turned off so that clicking it does not move focus.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Help.Properties;

namespace App.Help
{
	public class UtlHelpButton : Button
	{
		#region 初期描画とか
		public UtlHelpButton()
		{
			this.BackgroundImage        = Resources.HelpButtonImg;
			this.BackgroundImageLayout  = ImageLayout.None;
			// The button takes the image's size and ImageLayout.None draws the image unscaled from
			// the top left, so the picture fills the button exactly without stretching.
			this.Width                  = Resources.HelpButtonImg.Width;
			this.Height                 = Resources.HelpButtonImg.Height;
			this.BackColor              = Color.FromName("Control");
			this.ForeColor              = Color.FromArgb(0,64,0);
			this.FlatStyle              = FlatStyle.Flat;
			this.FlatAppearance.BorderSize = 0;
			this.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
			this.TextAlign              = System.Drawing.ContentAlignment.TopRight;

			// かたちないじってんのにフォーカス持ってくな(怒)
			this.SetStyle(ControlStyles.Selectable , false);
			this.Tag = "";
		}
		#endregion

	}
}
