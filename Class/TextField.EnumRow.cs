/*
 * Reads a delimited text source one record at a time and yields each record's fields as a CsvRow.
 * The source can be an embedded resource, a file path or an open stream. All three overloads
 * configure TextFieldParser the same way: the given delimiter, quoted fields allowed and
 * whitespace trimmed. Because these are iterator methods, nothing is opened or read until
 * enumeration starts. The finally blocks release resources when the loop finishes or the caller
 * stops early and disposes the enumerator.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace App.Class
{
    /// <summary>CSVを列挙するメソッドの実装</summary>
    public static partial class TextField
    {
        /// <summary>データRowを列挙</summary>
        /// <param name="assembly">スキーマ格納先Assembly</param>
        /// <param name="manifestResourceName">読込Manifest名</param>
        /// <param name="encoding">文字コード</param>
        /// <param name="delimiter">区切文字列</param>
        /// <returns></returns>
        public static IEnumerable<CsvRow> EnumRow(System.Reflection.Assembly assembly, string manifestResourceName
            , Encoding encoding, string delimiter)
        {
            Stream stream = null;
            TextFieldParser tfp = null;
            try
            {
                stream = assembly.GetManifestResourceStream(manifestResourceName);
                // A null encoding falls back to UTF-8, but detectEncoding is true, so a byte order
                // mark in the data overrides it. leaveOpen is false, so closing the parser also
                // closes the stream.
                tfp = new TextFieldParser(stream, encoding ?? Encoding.UTF8, true, false);

                tfp.TextFieldType = FieldType.Delimited;
                tfp.Delimiters = new string[] { delimiter };
                tfp.HasFieldsEnclosedInQuotes = true;
                // Quoted fields may contain the delimiter, and surrounding spaces are removed from
                // every field.
                tfp.TrimWhiteSpace = true;

                while (!tfp.EndOfData)
                {
                    // ReadFields returns one array per record, so each yielded row holds that
                    // record's columns. An empty source yields no rows.
                    yield return new CsvRow { ColVal = tfp.ReadFields() };
                }
            }
            finally
            {
                // This runs on normal completion and also when a foreach breaks out early, because
                // disposing the enumerator executes the finally.
                if (tfp != null) { tfp.Close();}
                if (stream != null) { stream.Close(); }
            }
        }

        /// <summary>データRowを列挙</summary>
        /// <param name="path">格納ファイル</param>
        /// <param name="encoding">文字コード</param>
        /// <param name="delimiter">区切文字列</param>
        /// <returns></returns>
        public static IEnumerable<CsvRow> EnumRow(string path, Encoding encoding, string delimiter)
        {
            FileStream fs = null;
            TextFieldParser tfp = null;
            try
            {
                // FileShare.Read lets other readers open the file while it is being enumerated.
                fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                tfp = new TextFieldParser(fs, encoding ?? Encoding.UTF8, true, false);

                tfp.TextFieldType = FieldType.Delimited;
                tfp.Delimiters = new string[] { delimiter };
                tfp.HasFieldsEnclosedInQuotes = true;
                tfp.TrimWhiteSpace = true;

                while (!tfp.EndOfData)
                {
                    yield return new CsvRow { ColVal = tfp.ReadFields() };
                }
            }
            finally
            {
                if (tfp != null) { tfp.Close(); }
                if (fs != null) { fs.Close(); }
            }
        }

        /// <summary>データRowを列挙</summary>
        /// <param name="stream">格納Stream</param>
        /// <param name="encoding">文字コード</param>
        /// <param name="delimiter">区切文字列</param>
        /// <returns></returns>
        public static IEnumerable<CsvRow> EnumRow(Stream stream, Encoding encoding, string delimiter)
        {
            TextFieldParser tfp = null;
            // This runs at the first MoveNext, not at the call, and it requires a seekable stream.
            stream.Position = 0;
            try
            {
                tfp = new TextFieldParser(stream, encoding ?? Encoding.UTF8, true, false);

                tfp.TextFieldType = FieldType.Delimited;
                tfp.Delimiters = new string[] { delimiter };
                tfp.HasFieldsEnclosedInQuotes = true;
                tfp.TrimWhiteSpace = true;

                while (!tfp.EndOfData)
                {
                    yield return new CsvRow { ColVal = tfp.ReadFields() };
                }
            }
            finally
            {
                // The caller's stream is closed here too, because leaveOpen was false.
                if (tfp != null) { tfp.Close();}
            }
        }
    }
}
