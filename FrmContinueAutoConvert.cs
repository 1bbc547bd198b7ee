/*
 * Runs two settings screens back to back: the analysis screen opens on the first file, and the row
 * list it produces is handed to the aggregate screen opened on the second. Both are flagged with
 * IsContinueFlg first. AnalysisRowList is read before the analysis form is disposed. A null list
 * skips aggregation. The second path's folder name picks the use-day variant. At least two files
 * are required.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using App.Aggregate;
using App.Analysis;
using App.Class;

namespace App
{
	/// <summary>
	/// 自動プロシージャの継続実行
	/// （予定ファイルで分析し、その結果で対象ファイルの集計を行う）
	/// </summary>
	public class FrmContinueAutoConvert : BaseDialog
	{
		/// <summary>
		/// 継続実行を開始する
		/// </summary>
		/// <param name="ownerForm">親画面</param>
		/// <param name="ownerAssembly">アセンブリ</param>
		/// <param name="files">[0]予定ファイル（分析設定）、[1]対象ファイル（集計設定）</param>
		public void BeginDialog(Form ownerForm, Assembly ownerAssembly, List<ConboBoxFile> files)
		{
			List<CsvRow> list;
			using (FrmSettingAnalysis analysis = new FrmSettingAnalysis())
			{
				analysis.IsContinueFlg = true;
				analysis.DisabledOpenAnalysisInfo();
				analysis.BeginForm(ownerForm, ownerAssembly, files[0].Path);
				list = analysis.AnalysisRowList;
			}
			if (list == null)
			{
				return;
			}
			using (FrmSettingAggregate aggregate = new FrmSettingAggregate())
			{
				aggregate.IsContinueFlg = true;
				aggregate.DisabledFileOpen(true);
				if (files[1].Path.Contains("AggregateUseDay"))
				{
					aggregate.BeginFormUseDay(ownerForm, ownerAssembly, files[1].Path, list);
				}
				else
				{
					aggregate.BeginForm(ownerForm, ownerAssembly, files[1].Path, list);
				}
			}
		}
	}
}
