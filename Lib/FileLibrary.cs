/*
 * Wraps directory and file operations and CSV export, where each method makes one System.IO call
 * and, on an IOException, logs a message through AppLibrary.ErrLog and rethrows it. Exceptions of
 * other types, such as UnauthorizedAccessException, propagate without being logged. ExportData
 * writes a Shift-JIS file with a quoted header line taken from the column settings, then one
 * quoted line per CsvRow.
 */
using System.Collections.Generic;
using System.IO;
using App.Class;

namespace App.Lib
{
    public class FileLibrary
    {
		/// <summary>
		/// ディレクトリ存在確認。
		/// なければ作成する
		/// </summary>
		/// <param name="path">ディレクトリパス</param>
		public static DirectoryInfo CreateDirectory(string path)
        {
			// Returns null when the directory already exists and a DirectoryInfo only when it was
			// created here, so callers can tell the two cases apart.
			DirectoryInfo directoryInfo = null;

			try
			{
				if (Directory.Exists(path))
				{
					directoryInfo = null;
				}
				else
                {
					//フォルダ作成
					directoryInfo = Directory.CreateDirectory(path);
				}

			}
			catch (IOException ex)
            {
				AppLibrary.ErrLog("File.FileLibrary.CreateDirectory",
					"ディレクトリ作成時に異常が発生しました。", ex.Message);
				throw;
            }

			return directoryInfo;
		}

		/// <summary>
		/// 指定ディレクトリがあったら削除(再帰で)。
		/// 無かったら何もしない
		/// </summary>
		/// <param name="path">ディレクトリパス</param>
		public static void DeleteDirectory(string path)
		{
			try
			{
				// A missing directory is not an error, and Delete with true removes all files and
				// subdirectories beneath it.
				if (Directory.Exists(path))
				{
					//フォルダ削除時エラーが発生。
					//フォルダ、ファイルをWinで開いているとダメみたい。
					Directory.Delete(path, true);
				}

			}
			catch (IOException ex)
			{
				AppLibrary.ErrLog("File.FileLibrary.DeleteDirectory",
					"ディレクトリ削除時に異常が発生しました。", ex.Message);
				throw;
			}
		}

		/// <summary>
		/// ファイルの存在確認
		/// </summary>
		/// <param name="path">ファイルパス</param>
		public static bool ExistFile(string path)
        {
			bool existFile = false;

			try
			{
				existFile = File.Exists(path);
			}
			catch (IOException ex)
			{
				AppLibrary.ErrLog("File.FileLibrary.ExistFile",
					"ファイル存在確認時に異常が発生しました。", ex.Message);
				throw;
			}

			return existFile;
		}

		/// <summary>
		/// 指定ディレクトリ配下のファイルパスを取得する（ディレクトリ配下のみ）
		/// </summary>
		/// <param name="path">ディレクトリ</param>
		/// <returns>ファイルパスの配列</returns>
		public static string[] GetFiles(string path)
		{
			// Subdirectories are not searched, and an empty directory gives an empty array.
			string[] fileNames = new string[] { };
			try
			{
				//ファイル読み込み（ディレクトリのみ、拡張子は全て）
				fileNames = Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly);
			}
			catch (IOException ex)
			{
				AppLibrary.ErrLog("File.FileLibrary.GetFiles",
					"ファイル読み込み時に異常が発生しました。", ex.Message);
				throw;
			}

			return fileNames;
		}

		/// <summary>
		/// CSV出力
		/// </summary>
		/// <param name="path">出力パス</param>
		/// <param name="csvRowList">出力対象データ</param>
		/// <param name="analysisSettingInfo">出力設定</param>
		/// <param name="add">追記か新規か</param>
		public static void ExportData(string path, List<CsvRow> csvRowList,
			AnalysisSettingInfo analysisSettingInfo, bool add)
		{
			StreamWriter stream = null;
			try
			{
				string delimiter = string.Empty;

				// When add is true the text is appended to an existing file, otherwise the file is
				// overwritten, and the header line is written in both cases.
				stream = new StreamWriter(path, add, System.Text.Encoding.GetEncoding("SHIFT-JIS"));

				//ヘッダー行作成
				foreach (ColumnSettingInfo colInfo in analysisSettingInfo.ColumnSettingInfoList)
				{
					// Column names and values are wrapped in quotes with embedded quotes doubled, and
					// the rows are written in list order.
					stream.Write(delimiter + "\"" + colInfo.ColumnName.Replace("\"", "\"\"") + "\"");
					delimiter = ",";
				}
				stream.WriteLine();

				//パース結果を一行ずつ出力
				foreach (CsvRow row in csvRowList)
				{
					// delimiter is reset for each row so the first value has no leading comma, and
					// each row writes as many values as its ColVal holds, whatever the header's
					// column count.
					delimiter = string.Empty;
					//統計対象の処理結果に対応するCSV項目を出力
					for (int i = 0; i < row.ColVal.Length; i++)
					{
						stream.Write(delimiter + "\"" + row.ColVal[i].ToString().Replace("\"", "\"\"") + "\"");
						delimiter = ",";
					}
					stream.WriteLine();
				}
			}
			catch (IOException ex)
            {
				AppLibrary.ErrLog("File.FileLibrary.GetFiles",
					"CSV出力時に異常が発生しました。", ex.Message);
				throw;
			}
			finally
            {
				// Closing in finally flushes and releases the file whether or not an exception
				// occurred.
				if (stream != null)
				{
					stream.Close();
				}
			}
		}

	}
}
