/*
 * Base form for the loading dialogs. Its constructor builds a status strip holding one fixed text
 * label and adds it to the form, so every derived dialog shows that strip.
 */
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// ダイアログの基底クラス
	/// </summary>
	public class BaseDialog : Form
	{
		/// <summary>
		/// ステータスバー
		/// </summary>
		public StatusStrip statusStrip;
		/// <summary>
		/// ステータスバーのリンク
		/// </summary>
		public ToolStripStatusLabel toolStripStatusCLISTA;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BaseDialog()
		{
			this.statusStrip = new StatusStrip();
			this.toolStripStatusCLISTA = new ToolStripStatusLabel();
			this.toolStripStatusCLISTA.Text = "株式会社サンプル";
			this.statusStrip.Items.Add(this.toolStripStatusCLISTA);
			this.statusStrip.SizingGrip = false;
			this.Controls.Add(this.statusStrip);
		}
	}
}
