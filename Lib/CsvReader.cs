/*
 * Parses delimited text into lists of CsvRow, one string per field, from a file on disk or from an
 * embedded assembly resource, both decoded as Shift-JIS. Both loaders read the whole text and pass
 * it to ToCsvRowList, which splits rows on '\n'. ToCsvRow applies the same field rules to a single
 * line. Quoted fields may hold delimiters and doubled quotes. Unquoted fields run to the next
 * delimiter or '\n' and lose trailing whitespace.
 */
using System;
using System.Text;
using System.IO;
using System.IO.IsolatedStorage;
using System.Collections.Generic;
using System.Reflection;
using App.Class;

namespace App.Lib
{
	public class CsvReader
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CsvReader()
		{
		}

		/// <summary>
		/// ファイルからCSVデータを取得する。
		/// </summary>
		/// <param name="fileName">CSVファイル名</param>
		/// <param name="delimiter">区切り文字</param>
		public static List<CsvRow> GetFileCsvData(string fileName, char delimiter)
		{
			FileStream fs = null;
			StreamReader sr = null;
			// Any exception, including the parser's format error, is logged and the list stays
			// empty, whereas a readable empty file yields one row holding one empty field.
			List<CsvRow> retList = new List<CsvRow>();
			try
			{
				fs = File.OpenRead(fileName);
				sr = new StreamReader(fs, Encoding.GetEncoding("SHIFT-JIS"));
				string csvString = sr.ReadToEnd();
				retList = ToCsvRowList(csvString, delimiter);
			}
			catch (Exception ex)
			{
				AppLibrary.ErrLog("File.CsvReader.GetFileCsvData", "ファイルの取得に失敗しました", ex.Message);
			}
			finally
			{
				if (sr != null)
				{
					sr.Close();
					sr.Dispose();
				}
			}
			return retList;
		}

		/// <summary>
		/// リソースファイルからCSVデータを取得する
		/// </summary>
		/// <param name="csvAssembly">csvデータが含まれるやつ</param>
		/// <param name="fileName">ファイル名(のみ)</param>
		/// <param name="delimiter">区切り文字</param>
		public static List<CsvRow> GetResourceCsvData(Assembly csvAssembly, string fileName,
			char delimiter)
		{
			// fileName is passed as-is as the manifest resource name, and failures are handled as
			// in GetFileCsvData.
			List<CsvRow> retList = new List<CsvRow>();
			StreamReader sr = null;
			try
			{
				sr = new StreamReader(csvAssembly.GetManifestResourceStream(fileName), Encoding.GetEncoding("SHIFT-JIS"));
				string csvString = sr.ReadToEnd();
				retList = ToCsvRowList(csvString, delimiter);
			}
			catch (Exception ex)
			{
				AppLibrary.ErrLog("File.CsvReader.getResouceCsvData", "リソースの取得に失敗しました", ex.Message);
			}
			finally
			{
				if (sr != null)
				{
					sr.Close();
					sr.Dispose();
				}
			}
			return retList;
		}

		/// <summary>
		/// １列分のcsvデータをCsvRowに変換する
		/// </summary>
		/// <param name="csvLine">csvデータ(1列分)</param>
		/// <param name="delimiter">csv区切り文字</param>
		/// <returns>変換した行(CsvRow)</returns>
		public static CsvRow ToCsvRow(string csvLine, char delimiter)
		{
			int idxStart;
			string data;
			int lenLine = csvLine.Length;
			int i = 0;
			idxStart = 0;
			data = string.Empty;
			CsvRow row = new CsvRow();

			while (true)
			{
				// Leading spaces are skipped, and tabs too unless tab is the delimiter.
				while (i < lenLine
					&& (csvLine[i] == ' '
					|| (csvLine[i] == '\t' && delimiter != '\t')))
				{

					i++;
				}

				if (i < lenLine && csvLine[i] == '"')
				{ // ダブルクォーテーション文字
					idxStart = i;
					do
					{
						// Finds the closing quote, and a quote followed by another quote is an
						// escaped pair, so the search resumes past both. Example: for "x""y",b the
						// search stops at 2, sees a quote at 3, resumes and stops at 5, giving
						// x"y.
						idxStart = csvLine.IndexOf('"', idxStart + 1);
						if (idxStart < 0)
						{
							throw new ApplicationException("invalid csv format");
						}
						if (idxStart + 1 == lenLine || csvLine[idxStart + 1] != '"')
						{
							break;
						}

						// ダブルクォーテーション２つで'"'１つを表現する為の
						// 対応処理。'""'を'"'に変換し次のindexOfへ。
						idxStart++;
					} while (true);

					data = csvLine.Substring(i, idxStart - i + 1);
					// 前後のダブルクォーテーションを除去し、且つ""を"に変換
					data = data.Substring(1, data.Length - 2).Replace("\"\"", "\"");

					// Anything after the closing quote up to the next delimiter or '\n' is
					// discarded, so "a"x,b gives a then b.
					for (idxStart++; idxStart < lenLine
						&& csvLine[idxStart] != delimiter
						&& csvLine[idxStart] != '\n';
						idxStart++)
					{ }

				}
				else
				{
					// ダブルクォーテーション文字で始まらないフィールドは、区切り文字か最後は
					// 改行文字まで。
					idxStart = i;

					for (; idxStart < lenLine
						&& csvLine[idxStart] != delimiter
						&& csvLine[idxStart] != '\n';
						idxStart++)
					{ }

					// TrimEnd also removes a '\r' left from CRLF line ends.
					data = csvLine.Substring(i, idxStart - i);
					// 末尾の半角と全角の空白を除去
					data = data.TrimEnd();
				}

				// processed the current subfield
				row.Add(data);

				// The row ends only when the scan passes the last character, so "a," yields a and
				// an empty field, and a '\n' here acts like a delimiter.
				if (idxStart >= lenLine)
				{
					return row;
				}
				i = idxStart + 1;
			}
		}

		/// <summary>
		/// 複数行分の文字列データを1行ずつCsvRowに変換してリストにして返す
		/// </summary>
		/// <param name="csvString">csvデータ(複数行分)</param>
		/// <param name="delimiter">csv区切り文字</param>
		/// <returns>変換した行(CsvRow)のリスト</returns>
		public static List<CsvRow> ToCsvRowList(string csvString, char delimiter)
		{
			List<CsvRow> csvRowList = new List<CsvRow>();
			int idxStart;
			string data;
			CsvRow row = new CsvRow();

			//改行で区切られた文字列は一行ずつ取得
			csvString = csvString.Trim(new char[] { '\r', '\n' });

			// Because CR/LF were trimmed from both ends, blank lines there produce no rows, while
			// a blank line in the middle yields a row with one empty field and empty input yields
			// one such row.
			int lenLine = csvString.Length;
			int i = 0;
			idxStart = 0;
			data = string.Empty;

			while (true)
			{
				while (i < lenLine
					&& (csvString[i] == ' '
					|| (csvString[i] == '\t' && delimiter != '\t')))
				{

					i++;
				}

				if (i < lenLine && csvString[i] == '"')
				{ // ダブルクォーテーション文字
					idxStart = i;
					do
					{
						// The closing-quote search is not bounded by line ends, so a quoted value
						// may contain '\n'.
						idxStart = csvString.IndexOf('"', idxStart + 1);
						if (idxStart < 0)
						{
							throw new ApplicationException("invalid csv format");
						}
						if (idxStart + 1 == lenLine || csvString[idxStart + 1] != '"')
						{
							break;
						}

						// ダブルクォーテーション２つで'"'１つを表現する為の
						// 対応処理。'""'を'"'に変換し次のindexOfへ。
						idxStart++;
					} while (true);

					data = csvString.Substring(i, idxStart - i + 1);
					// 前後のダブルクォーテーションを除去し、且つ""を"に変換
					data = data.Substring(1, data.Length - 2).Replace("\"\"", "\"");

					for (idxStart++; idxStart < lenLine
						&& csvString[idxStart] != delimiter
						&& csvString[idxStart] != '\n';
						idxStart++)
					{ }

				}
				else
				{
					// ダブルクォーテーション文字で始まらないフィールドは、区切り文字か最後は
					// 改行文字まで。
					idxStart = i;

					for (; idxStart < lenLine
						&& csvString[idxStart] != delimiter
						&& csvString[idxStart] != '\n';
						idxStart++)
					{ }

					data = csvString.Substring(i, idxStart - i);
					// 末尾の半角と全角の空白を除去
					data = data.TrimEnd();
				}

				// processed the current subfield
				row.Add(data);

				//改行が来ていたら次の行
				if (idxStart >= lenLine || csvString[idxStart] == '\n')
				{
					// Example: "a,b\nc" gives rows [a,b] and [c].
					csvRowList.Add(row);
					row = new CsvRow();

					if (idxStart >= lenLine)
					{
						return csvRowList;
					}

				}

				i = idxStart + 1;
			}
		}

	}
}
