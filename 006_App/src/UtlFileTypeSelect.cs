using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// ファイル形式選択ページ
	/// </summary>
	public class UtlFileTypeSelect : UserControl
	{
		public RadioButton rdoFileTypeCsv = new RadioButton();
		public RadioButton rdoFileTypeXlsx = new RadioButton();
		public RadioButton rdoFileTypeEf = new RadioButton();
		public RadioButton rdoFileTypeMaster = new RadioButton();
		public Label lblFileTypeCsv = new Label();
		public Label lblFileTypeXlsx = new Label();
		public Label lblFileTypeEf = new Label();
		public Label lblFileTypeMaster = new Label();
	}
}
