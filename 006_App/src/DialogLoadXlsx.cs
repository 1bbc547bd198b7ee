using System.Windows.Forms;
using App.Class;

namespace App
{
	/// <summary>
	/// XLSXファイル読み込みダイアログ
	/// </summary>
	public class DialogLoadXlsx : BaseDialog
	{
		public CompleteExecuteLoadingEventClass CompleteExecuteLoadEvent { get; set; } = new CompleteExecuteLoadingEventClass();

		public void BeginDialog(Form ownerForm, string filePath, string sheetName)
		{
		}
	}
}
