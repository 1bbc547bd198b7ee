using Microsoft.VisualBasic.FileIO;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace App.Class
{
	/// <summary>
	/// Mimicking <see cref="Microsoft.VisualBasic.FileIO.TextFieldParser"/>
	/// </summary>
	static public class TextField
	{
		/// <summary>
		/// 指定したファイルのストリーム
		/// </summary>
		/// <param name="path">
		/// 読み込むファイルパス
		/// </param>
		/// <param name="separator">
		/// デフォルトのセパレータ <paramref name="separator"/>
		/// </param>
		/// <param name="encoding">
		/// デフォルトの文字コード エンコーディング <paramref name="encoding"/>
		/// </param>
		/// <returns>CSV行の列挙</returns>
		static public IEnumerable<CsvRow> Context(string path, string separator = ",", Encoding encoding = (Encoding)null)
		{
			// The true argument turns on byte-order-mark detection; the encoding parameter is not
			// used.
			using (StreamReader sr = new StreamReader(path, true))
			using (TextFieldReader csv = new TextFieldReader(sr, false, false))
			{
				// A null separator falls back to a comma.
				csv.SetDelimiter(separator ?? ",");
				// Whitespace around fields is kept as read.
				csv.TrimWhiteSpace = false;

				// Rows are yielded lazily, so the file stays open until enumeration finishes or
				// the enumerator is disposed.
				while (!csv.EndOfData)
				{
					var values = csv.ReadFields();
					yield return new CsvRow() { ColVal = values };
				}
			}
		}

		/// <summary>
		/// 埋め込みリソースのストリーム
		/// </summary>
		/// <param name="path">
		/// 読み込むリソース名
		/// </param>
		/// <param name="separator">
		/// デフォルトのセパレータ <paramref name="separator"/>
		/// </param>
		/// <param name="encoding">
		/// デフォルトの文字コード エンコーディング <paramref name="encoding"/>
		/// </param>
		/// <param name="mainResouce">
		/// 名称解決のためのナビゲーションポイントとして機能する<paramref name="mainResouce" />
		/// 通常は <see cref="System.Windows.Forms.Application.StartupPath"/>
		/// を指定したいのですが、COM参照20版の場合、COMの場所を返すのみ
		/// https://stackoverflow.com/questions/530798/how-to-find-loaded-assemblies
		/// https://docs.microsoft.com/en-us/dotnet/api/system.appdomain.getassemblies
		/// </param>
		/// <returns>CSV行の列挙</returns>
		static public IEnumerable<CsvRow> AssenmblyContext(string path, string separator = ",", Encoding encoding = (Encoding)null, Assembly mainResouce = (Assembly)null)
		{
			// mainResouce defaults to null, so callers must pass an assembly; a missing resource
			// name gives a null stream.
			using (var stream = mainResouce.GetManifestResourceStream(path))
			using (StreamReader sr = new StreamReader(stream, true))
			using (TextFieldReader csv = new TextFieldReader(sr, false, false))
			{
				// A null separator falls back to a comma, as in Context.
				csv.SetDelimiter(separator ?? ",");
				csv.TrimWhiteSpace = false;

				while (!csv.EndOfData)
				{
					var values = csv.ReadFields();
					yield return new CsvRow() { ColVal = values };
				}
			}
		}

		/// <summary>
		/// ストリーム
		/// </summary>
		/// <param name="stream">
		/// 読み込むストリーム
		/// </param>
		/// <param name="separator">
		/// デフォルトのセパレータ <paramref name="separator"/>
		/// </param>
		/// <param name="encoding">
		/// デフォルトの文字コード エンコーディング <paramref name="encoding"/>
		/// </param>
		/// <returns>CSV行の列挙</returns>
		static public IEnumerable<CsvRow> StreamContext(Stream stream, string separator = ",", Encoding encoding = (Encoding)null)
		{
			// Disposing the reader also closes the caller's stream once enumeration ends.
			using (StreamReader sr = new StreamReader(stream, true))
			using (TextFieldReader csv = new TextFieldReader(sr, false, false))
			{
				// A null separator falls back to a comma.
				csv.SetDelimiter(separator ?? ",");
				csv.TrimWhiteSpace = false;

				// Rows are read lazily, one at a time, as the caller enumerates.
				while (!csv.EndOfData)
				{
					var values = csv.ReadFields();
					yield return new CsvRow() { ColVal = values };
				}
			}
		}

	}
}
