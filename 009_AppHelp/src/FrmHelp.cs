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
        /// <param name="ownerForm">親画面（nullの場合はアクティブウィンドウ）</param>
        /// <param name="helpCode">ヘルプのコード</param>
        /// <param name="openMode">表示位置</param>
        public void BeginForm(Form ownerForm, HelpCode helpCode, OpenMode openMode)
        {
            // コードと同名の画像（トップメニューは背景画像）
            string name = (helpCode == HelpCode.TOP_MENU) ? "TOP_BG" : helpCode.ToString();
            Image image = Resources.ResourceManager.GetObject(name, Resources.Culture) as Image;
            this.picHelp.Image = image;
            if (image != null)
            {
                this.ClientSize = image.Size;
            }

            // 基準はアクティブウィンドウ、無ければ画面
            Form baseForm = ownerForm ?? Form.ActiveForm;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Rectangle area = (baseForm != null) ? baseForm.Bounds : screen;
            int x = area.Left + (area.Width - this.Width) / 2;
            int y = area.Top + (area.Height - this.Height) / 2;
            switch (openMode)
            {
                case OpenMode.FAIDIN:
                    x = screen.Left;
                    y = screen.Bottom - this.Height;
                    break;
                case OpenMode.LEFT_CENTER:
                case OpenMode.LEFT_CENTER_VER2:
                    x = area.Left;
                    break;
                case OpenMode.UP_CENTER:
                    y = area.Top;
                    break;
                case OpenMode.DOWN_CENTER:
                    y = area.Bottom - this.Height;
                    break;
            }
            this.Location = new Point(x, y);
            this.ShowDialog(ownerForm);
        }
    }
}
