using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace App.Class
{
	/// <summary>
	/// Mimicking <see cref="Microsoft.VisualBasic.FileIO.TextFieldParser"/>
	/// </summary>
	static public partial class TextField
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
		static public IEnumerable<CsvRow> Context(string path, string separator = ",", Encoding encoding = null)
		{
			return EnumRow(path, encoding, separator ?? ",");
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
		/// <param name="mainResource">
		/// 名称解決のためのナビゲーションポイントとして機能する<paramref name="mainResource" />
		/// 通常は <see cref="System.Windows.Forms.Application.StartupPath"/>
		/// を指定したいのですが、COM参照20版の場合、COMの場所を返すのみ
		/// https://stackoverflow.com/questions/530798/how-to-find-loaded-assemblies
		/// https://docs.microsoft.com/en-us/dotnet/api/system.appdomain.getassemblies
		/// </param>
		/// <returns>CSV行の列挙</returns>
		static public IEnumerable<CsvRow> AssemblyContext(string path, string separator = ",", Encoding encoding = null, Assembly mainResource = null)
		{
			return EnumRow(mainResource ?? Assembly.GetExecutingAssembly(), path, encoding, separator ?? ",");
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
		static public IEnumerable<CsvRow> StreamContext(Stream stream, string separator = ",", Encoding encoding = null)
		{
			return EnumRow(stream, encoding, separator ?? ",");
		}

	}
}
