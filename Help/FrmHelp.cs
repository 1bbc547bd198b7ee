/*
 * Shows a help image in a modal, fixed-size window. BeginForm picks the resource image named after
 * the help code, with the top menu using its background image instead. It sizes the client area to
 * that image, then centres the window over the owner, or over the primary screen's working area,
 * before showing it.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Help.Properties;

namespace App.Help
{
    /// <summary>
    /// ヘルプ画面
    /// </summary>
    public class FrmHelp : Form
    {
        /// <summary>
        /// ヘルプ画像
        /// </summary>
        public PictureBox picHelp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmHelp()
        {
            this.picHelp = new PictureBox();
            this.picHelp.Dock = DockStyle.Fill;
            this.picHelp.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.picHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "ヘルプ";
        }

        /// <summary>
        /// ヘルプを表示する（モーダル）
        /// </summary>
        /// <param name="ownerForm">親画面</param>
        /// <param name="helpCode">ヘルプのコード</param>
        /// <param name="openMode">表示位置</param>
        public void BeginForm(Form ownerForm, HelpCode helpCode, OpenMode openMode)
        {
            // コードと同名の画像（トップメニューは背景画像）
            string name = (helpCode == HelpCode.TOP_MENU) ? "TOP_BG" : helpCode.ToString();
            // GetObject gives null for an unknown name, and the as cast gives null for a non-image
            // resource; the picture box then shows nothing.
            Image image = Resources.ResourceManager.GetObject(name, Resources.Culture) as Image;
            this.picHelp.Image = image;
            if (image != null)
            {
                // Without an image the form keeps its default client size.
                this.ClientSize = image.Size;
            }

            // 親画面の中央（親が無ければ画面の中央）
            Rectangle area = (ownerForm != null) ? ownerForm.Bounds : Screen.PrimaryScreen.WorkingArea;
            // Manual start position keeps this computed location; e.g. an owner at left 100 with
            // width 400 and a window 300 wide gives left 100 + (400 - 300) / 2 = 150.
            this.Location = new Point(area.Left + (area.Width - this.Width) / 2, area.Top + (area.Height - this.Height) / 2);
            this.ShowDialog(ownerForm);
        }
    }
}
