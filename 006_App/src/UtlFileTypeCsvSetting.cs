using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// CSVファイル形式の設定ページ
	/// </summary>
	public class UtlFileTypeCsvSetting : UserControl
	{
		public CheckBox chkFirstRowHeader = new CheckBox();
		public CheckBox chkTab = new CheckBox();

		public void BeginPanel(Form ownerForm, string filePath)
		{
		}
	}
}
