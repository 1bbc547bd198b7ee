using System.Windows.Forms;

namespace App.Help
{
    /// <summary>
    /// ヘルプ画面
    /// </summary>
    public class FrmHelp : Form
    {
        public void BeginForm(Form ownerForm, HelpCode helpCode, OpenMode openMode)
        {
        }
    }
}
