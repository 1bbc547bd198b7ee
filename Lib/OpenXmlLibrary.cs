/*
 * Reads xlsx workbooks through the Open XML SDK into lists of CsvRow holding each cell's text, and
 * writes a list of rows back out as a one-sheet workbook. GetSheetsContext walks the workbook's
 * sheets and hands each name to ImportXlsxFile, which loads one sheet into memory.
 * ImportXlsxContext instead yields rows lazily, holding the document open until enumeration ends.
 * Both readers take a typed cell's stored text as it is, and turn a shared-string cell into text
 * through its index into the shared string table, leaving phonetic runs out. The private helpers
 * convert between column letters and numbers, build a shared string dictionary, and convert or
 * format single cell values by their number format id. Reading works from static methods and
 * parameters, while ExportXlsxFile needs XlsxFileName and XlsxSheetName set on the instance
 * beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using System.Text.RegularExpressions;
using App.Class;

namespace App.Lib
{
  /// <summary>
    /// OpenXmlライブラリ
    /// </summary>
    public partial class OpenXmlLibrary
    {
     /// <summary>
        /// 正規表現
        /// </summary>
        private static Regex compiledRegex;

        /// <summary>
        /// エクセルファイル名プロパティ
        /// </summary>
        private string fileName = null;

        /// <summary>
        /// エクセルシート名プロパティ
        /// </summary>
        private string sheetName = null;

        /// <summary>
        /// Each constructor call compiles the pattern again and stores it in the static field, so
        /// every instance shares the most recently built Regex. The file and sheet name fields stay
        /// null until the properties below are set.
        /// </summary>
        public OpenXmlLibrary()
        {
            compiledRegex = new Regex(@"([1-9][0-9]{3}[/]|[男]|[女])", RegexOptions.Compiled);
        }

        /// <summary>
        /// Target path used only by ExportXlsxFile, which creates the workbook there, so it must be
        /// set before that call. The readers take their file name as a parameter instead.
        /// </summary>
        public string XlsxFileName
        {
            set { fileName = value; }
            get { return fileName; }
        }
        /// <summary>
        /// Name given to the single sheet that ExportXlsxFile writes. Reading does not use it.
        /// </summary>
        public string XlsxSheetName
        {
            set { sheetName = value; }
            get { return sheetName; }
        }
        #region Private Method
        /// <summary>
        /// OpenXmlセルからセル位置を取得
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private static int GetCellColumnIndex(Cell cell)
        {
            // A reference holds letters then digits, such as "C7", so this yields 3 for column C.
            // A cell without a CellReference attribute throws NullReferenceException here.
            return GetColumnIndex(cell.CellReference.ToString());
        }
        /// <summary>
        /// OpenXmlセルから列位置を取得
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static int GetColumnIndex(string columnName)
        {
            // A1形式からA列の位置(1,2,....)を取得します;
            string columnOnlyName = columnName.ToUpper();
            // Removing the ten digits one at a time leaves only the column letters, so "ab12",
            // upper-cased to "AB12", becomes "AB".
            for (int i = 0; i < 10; i++)
            {
                columnOnlyName = columnOnlyName.Replace(i.ToString(), String.Empty);
            }

            int columnIndex = 0;
            for (int i = 0; i < columnOnlyName.Length; i++)
            {
                // Letters are read as a base-26 number with A=1 through Z=26 and no zero digit.
                // For "AB" this gives 0*26+1=1, then 1*26+2=28. An empty string gives 0.
                columnIndex = (columnIndex * 26) + (columnOnlyName[i] - 'A' + 1);
            }

            return columnIndex;
        }
        /// <summary>
        /// OpenXmlセルから列位置を取得
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static int GetColumnIndexStrict(string columnName)
        {
            // A1形式からA列の位置(1,2,....)を取得します;

            int columnIndex = 0;

            // Returns 0 for null or empty input. It also returns 0 when any character left after
            // the digits are removed is not an upper-case A to Z, so 0 means the name could not be
            // read.
            if (String.IsNullOrEmpty(columnName)) return columnIndex;

            for (int i = 0; i < 10; i++)
            {
                columnName = columnName.Replace(i.ToString(), String.Empty);
            }

            int cl;
            int n = columnName.Length - 1;
            foreach (char chr in columnName.ToCharArray())
            {
                // Subtracting 64 maps 'A' (65) to 1 and 'Z' (90) to 26. This method does not
                // upper-case its input, so lower-case letters give values above 26: "ab" returns
                // 0, while GetColumnIndex("ab") returns 28.
                cl = chr - 64;

                // アルファベット以外の場合にはエラー
                if (cl < 1 || cl > 26)
                {
                    return 0;
                }

                // n starts at the highest power and counts down. For "AB", A adds 1*26^1=26 and B
                // adds 2*26^0=2, giving 28, the same result as GetColumnIndex.
                columnIndex += cl * (int)Math.Pow(26, n--);
            }
            return columnIndex;
        }
        /// <summary>
        /// 列位置からOpenXml列名を取得
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public static string GetColumnName(int columnIndex)
        {
            // Takes a zero-based index, unlike the one-based GetColumnIndex, so
            // GetColumnName(GetColumnIndex(x) - 1) gives back x. ExportXlsxFile relies on 0
            // meaning column A.
            string name = String.Empty;
            int n;
            do
            {
                // Builds the name from its last letter forward, and the minus one in the next step
                // means there is no zero digit. For 27: 27%26=1 puts 'B' and n=27/26-1=0; then
                // 0%26=0 puts 'A' in front and n=0/26-1=-1 stops the loop, giving "AB". 25 gives
                // "Z" and 26 gives "AA".
                name = Convert.ToChar(columnIndex % 26 + 65) + name;
                n = columnIndex / 26 - 1;
                columnIndex = n;
            }
            while (n != -1);

            return name;
        }
        /// <summary>
        /// エクセルファイルのシートを取得
        /// </summary>
        /// <param name="wbPart"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        private static Sheet FindSheetByName(WorkbookPart wbPart, string sheetName)
        {
            // SpreadSheetのSheetsを全て取得する
            IEnumerable<Sheet> sheets = wbPart.Workbook.Descendants<Sheet>();

            // The first sheet whose name matches in an exact, case-sensitive string comparison is
            // returned. Null means no sheet matched, and the callers here log that and stop.
            foreach (Sheet wSheet in sheets)
            {
                if ((string)wSheet.Name == sheetName)
                {
                    return wSheet;
                }
            }

            return null;
        }
        /// <summary>
        /// Opens the file read-only just long enough to copy the shared strings into a dictionary
        /// of plain strings, so the result stays usable after the document is disposed.
        /// </summary>
        private static Dictionary<int,string> LoadSharedStringsFromFile(string xlsxFileName)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(xlsxFileName, false))
            {
                // WorkBookPartを取得する
                WorkbookPart workBook = document.WorkbookPart;
                return ReadSharedStringTable(workBook);
            }
        }
        /// <summary>
        /// 共有文字列の項目から、ふりがな（PhoneticRun）を除いた文字列を取得する
        /// </summary>
        private static string GetSharedStringText(OpenXmlElement item)
        {
            // Phonetic runs hold reading guides for East Asian text, so leaving them out keeps
            // only the displayed text: a text element "abc" plus a phonetic run gives "abc". Other
            // children, such as formatted runs, are joined in document order.
            return string.Concat(item.ChildElements.Where(x => !(x is PhoneticRun)).Select(x => x.InnerText));
        }
        /// <summary>
        /// Builds a map from each item's zero-based position in the shared string table to its
        /// text. That position is the same number a shared-string cell stores as its value.
        /// </summary>
        private static Dictionary<int, string> ReadSharedStringTable(WorkbookPart workBook)
        {
            int iLine;
            string sText;
            Dictionary<int, string> ssDic = new Dictionary<int, string>();

            // すべてのSharedStringTablePartを処理する（普通は1個しか無いはず）
            foreach (SharedStringTablePart sstPart in workBook.GetPartsOfType<SharedStringTablePart>())
            {
                if (sstPart != null)
                {
                    SharedStringTable sst = sstPart.SharedStringTable;

                    // The counter restarts at 0 for each part, so the keys are positions within
                    // that part. Dictionary.Add throws ArgumentException on a key that is already
                    // present.
                    iLine = 0;
                    foreach (SharedStringItem ssi in sst)
                    {
                        StringBuilder sbText;
                        sText = string.Empty;
                        if (!ssi.HasChildren)
                        {
                            // シェアされた文字列が直接入っている
                            sText = ssi.FirstChild.InnerText;
                        }
                        else
                        {
                            // テキストから改行・回転等の装飾がされている。つまり、ChildElementsに抽出されている。
                            sbText = new StringBuilder();
                            // Only run (r) and text (t) children are appended, in document order,
                            // so phonetic runs and phonetic properties are left out. An item with
                            // runs "ab" and "cd" gives "abcd".
                            foreach (OpenXmlElement child in ssi.ChildElements)
                            {
                                switch (child.LocalName)
                                {
                                    case "r":    // Run   
                                    case "t":    // Text
                                        sbText.Append(child.InnerText);
                                        break;

                                    default:
                                        break;
                                }
                            }
                            sText = sbText.ToString();
                        }
                        ssDic.Add(iLine, sText);
                        iLine++;
                    }
                }
            }
            return ssDic;
        }
        /// <summary>
        /// エクセルシートから特定行を取得
        /// </summary>
        /// <param name="xlsxFileName"></param>
        /// <param name="sheetName"></param>
        /// <param name="skipRows"></param>
        /// <param name="dataCols"></param>
        /// <returns></returns>
        private static IEnumerable<Row> ReadRowsFromFileSkipRows(string xlsxFileName,string sheetName,int skipRows,int dataCols)
        {
                // Because this is an iterator, nothing runs until enumeration starts. The document
                // then stays open until the enumeration finishes or is disposed, so each yielded
                // Row is read from an open document.
                using (SpreadsheetDocument document = SpreadsheetDocument.Open(xlsxFileName, false))
                {
                    // WorkBookPartを取得する
                    WorkbookPart workBook = document.WorkbookPart;

                    Sheet xSheet = OpenXmlLibrary.FindSheetByName(workBook, sheetName);
                    if (xSheet == null)
                    {
                        AppLibrary.ErrLog("TranResult failure.", "openXml.GetSheetItem() is null!", "Sheet name:[" + sheetName + "]");
                        yield break;
                    }

                    // 引数で指定したシート名のSheetのリファレンス取得
                    WorksheetPart xSheetPart = (WorksheetPart)workBook.GetPartById(xSheet.Id);
                    if (xSheetPart == null)
                    {
                        AppLibrary.ErrLog("TranResult failure.", "openXml.WorkbookPart.GetPartById(xSheet.Id) is null!", "xSheet xSheet.Id:[" + xSheet.Id + "]");
                        yield break;
                    }
                    // 取得したワークシートを取得する
                    Worksheet shWorksheet = xSheetPart.Worksheet;
                    foreach (Row row in shWorksheet.Descendants<Row>())
                    {
                        // RowIndex is the one-based row number stored in the file, so skipRows=3
                        // skips rows 1 and 2 and yields from row 3 on.
                        if (row.RowIndex < skipRows)
                        {
                            continue;
                        }

                        yield return row;
                    }
                }
        }
        /// <summary>
        /// セルのデータを型変換して返却
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="sharedStringItems"></param>
        /// <returns></returns>
        private static object GetCellValue(Cell cell, Dictionary<int,string> sharedStringItems)
        {
            // Returns a typed object: a bool, DateTime, double or string, an Exception for error
            // cells, or null for a null cell or a type not handled below.
            if (cell == null)
            {
                return null;
            }
            if (cell.DataType == null)
            {
                // Untyped cells return the stored text unformatted; a cell with no value element
                // gives an empty string.
                return (cell.CellValue != null) ? cell.CellValue.InnerText : string.Empty;
            }

            // エクセルのDataType属性は以下の7パターンあるので、それぞれ型変換する
            // Boolean,Error,String,InlineString,Number,SharedString,Date
            // An inline-string cell keeps its text in an is element, not a value element.
            string text = (cell.CellValue != null) ? cell.CellValue.InnerText : string.Empty;
            switch (cell.DataType.Value)
            {
                case CellValues.Boolean:
                    // xlsx stores a boolean as 1 or 0.
                    return text.Trim() == "1";

                case CellValues.Date:
                    // Date cells store ISO 8601 text, and DateTime.Parse reads it. Text that does
                    // not parse throws FormatException.
                    return DateTime.Parse(text);

                case CellValues.Error:
                    // The error text, such as "#DIV/0!", is wrapped in an Exception that is
                    // returned, not thrown.
                    return new Exception(text);

                case CellValues.String:
                    //文字列を返却
                    return cell.CellValue.InnerText;
                case CellValues.Number:
                    // Number text such as "1.5" becomes the double 1.5. Empty text throws
                    // FormatException.
                    return double.Parse(text);

                    // 文字列の場合は、セルのデータの参照先である行番号を取得して、共有文字列を取得する。
                case CellValues.SharedString:
                    if (sharedStringItems != null)
                    {
                        // The stored value is the item's index, so "4" returns the fifth string. A
                        // key missing from the dictionary throws KeyNotFoundException, and
                        // non-numeric text throws FormatException.
                        return sharedStringItems[int.Parse(text)];
                    }
                    return string.Empty;
                case CellValues.InlineString:
                    return cell.InlineString.InnerText;
            }
            return null;
        }
        /// <summary>
        /// セルのデータを型変換して返却
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="sharedStringTable"></param>
        /// <returns></returns>
        private static string GetCellTextFromTable(Cell cell, SharedStringTable sharedStringTable,WorkbookStylesPart stylePart)
        {
            // Works out the text in three steps. A formula cell takes its cached result. Other
            // cells take their own text, formatted by style when untyped. A shared-string cell is
            // left empty by those steps and is then resolved by its position in the table.
            string sText = String.Empty;

            if (cell.CellFormula != null)
            {
                // The cached result in the value element is used, not the formula itself.
                sText = cell.CellValue.Text;
            }
            else
            {

                // When the table is null, a shared-string cell also lands here and keeps its raw
                // index text, such as "3", as the result.
                if ((cell.DataType == null) || (sharedStringTable == null))
                {

                    sText = cell.InnerText;

                    if ((cell.StyleIndex != null) && (stylePart != null))
                    {
                        // StyleIndex is unsigned, so this check keeps Int32.Parse in range before
                        // the value becomes a position among the cell formats.
                        if (Int32.MaxValue >= cell.StyleIndex)
                        {
                            int cellStyleIndex = Int32.Parse(cell.StyleIndex.ToString());
                            sText = FormatCellValue(sText, cellStyleIndex, stylePart);
                        }
                    }
                }

                // A typed cell other than a shared string overwrites any result from above with
                // its raw text.
                if ((cell.DataType != null) && (cell.DataType.Value != CellValues.SharedString))
                {
                    sText = cell.InnerText;
                }
            }

            int result;
            // A shared-string cell with a table reaches here with its index still unresolved. An
            // empty untyped cell also reaches here, but TryParse of its empty text fails and the
            // result stays empty.
            if (sText == string.Empty)
            {
                //値がブランクで、文字列参照のとき
                if (Int32.TryParse(cell.InnerText, out result))
                {
                    OpenXmlElement element;
                    // The lookup is by position, so InnerText "3" selects the fourth item. An
                    // index past the end throws ArgumentOutOfRangeException.
                    element = sharedStringTable.ElementAt(result);
                    if (element.HasChildren == false)
                    {
                        sText = element.FirstChild.InnerText;
                    }
                    else
                    {
                        StringBuilder sbText = new StringBuilder();
                        foreach (OpenXmlElement child in element.ChildElements)
                        {

                            // As in ReadSharedStringTable, only runs and text elements are kept,
                            // so phonetic runs are dropped.
                            switch (child.LocalName)
                            {
                                case "r":    // Run
                                case "t":    // Text
                                    {
                                        sbText.Append(child.InnerText);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        sText = sbText.ToString();
                    }
                }
            }

            return sText;
        }

        /// <summary>
        /// XLSセルの値を取得
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="sharedStringTable"></param>
        /// <returns></returns>
        private static string GetCellDisplayText(Cell cell, Dictionary<int,string> sharedStringTable, WorkbookStylesPart stylePart)
        {
            // Follows the same first steps as GetCellTextFromTable, but resolves shared strings
            // from the dictionary built by ReadSharedStringTable. An empty result is then filled
            // from the value element rather than indexed by position.
            string sText = String.Empty;

            if (cell.CellFormula != null)
            {
                sText = cell.CellValue.Text;
            }
            else
            {

                if ((cell.DataType == null) || (sharedStringTable == null))
                {

                    sText = cell.InnerText;

                    if ((cell.StyleIndex != null) && (stylePart != null))
                    {
                        if (Int32.MaxValue >= cell.StyleIndex)
                        {
                            int cellStyleIndex = Int32.Parse(cell.StyleIndex.ToString());
                            sText = FormatCellValue(sText, cellStyleIndex, stylePart);
                        }
                    }
                }

                if ((cell.DataType != null) && (cell.DataType.Value != CellValues.SharedString))
                {
                    sText = cell.InnerText;
                }
            }

            int result;
            if (sText == string.Empty) 
            {
                if (cell.DataType != null) {
                    if (cell.DataType.Value == CellValues.SharedString)
                    {
                        //値がブランクで、文字列参照のとき
                        if (Int32.TryParse(cell.CellValue.InnerText, out result))
                        {
                            string sResult = String.Empty;
                            // TryGetValue leaves the result empty for an index that is not in the
                            // dictionary. A value that is not a number is returned as it is, by
                            // the branch below.
                            if (sharedStringTable.TryGetValue(result,out sResult))
                            {
                                sText = sResult;
                            }
                        }
                        else
                        {
                            sText = cell.CellValue.InnerText;
                        }
                    }
                    else if (cell.CellValue != null) {
                        // A typed cell whose text came out empty takes the value element's text
                        // when there is one.
                        sText = cell.CellValue.InnerText;
                    }
                }
                else
                {
                    // An untyped cell whose text is empty after formatting falls back to the raw
                    // value.
                    if (cell.CellValue != null)
                    {
                        sText = cell.CellValue.InnerText;
                    }
                }
            }

            return sText;
        }

        /// <summary>
        /// Converts raw numeric text to display text by the numFmtId of the cell format at position
        /// cellStyleIndex. Text that is not a number is returned unchanged.
        /// </summary>
        private static string FormatCellValue(string sValue, int cellStyleIndex, WorkbookStylesPart stylePart)
        {
            string sResult = sValue;

            // The lookup is by position, so a cellStyleIndex past the last cell format throws
            // ArgumentOutOfRangeException.
            CellFormat wsCellFormat = stylePart.Stylesheet.CellFormats.Elements().OfType<CellFormat>().ElementAt(cellStyleIndex);
            UInt32Value cellStyleFormat = wsCellFormat.NumberFormatId;

            string sFormat;

            sFormat = string.Empty;

            // A fresh list is built on every call, so the workbook formats added below do not pile
            // up between calls.
            List<NumberingFormat> nFormats = CreateDefaultNumberingFormats();

            // Workbook formats are appended after the built-in list, and FirstOrDefault takes the
            // first match, so a built-in id in that list wins over a workbook entry with the same
            // id. The built-in list is searched whether or not the stylesheet has a numFmts element.
            if (stylePart.Stylesheet.NumberingFormats != null)
            {
                foreach (NumberingFormat n in stylePart.Stylesheet.NumberingFormats.OfType<NumberingFormat>())
                {
                    nFormats.Add(n);
                }
            }
            // Find first or default
            NumberingFormat nf = nFormats.FirstOrDefault(x => x.NumberFormatId == cellStyleFormat);

            if (nf != null)
            {
                sFormat = nf.FormatCode;
            }

            double dValue;
            double cnvValue;

            //Excel numFmtId   14 - 22 が日付書式のフォーマット番号
            if ((cellStyleFormat >= 14) && (cellStyleFormat <= 22))
            {
                // With id 20 and value "1.5", the pattern "h:mm tt" gives 12:00 followed by the
                // current culture's PM designator. Text that does not parse is returned unchanged.
                if (double.TryParse(sValue, out dValue))
                {
                    // OA dates count whole days, with the fraction as the time of day, so a
                    // fraction of 0.5 gives 12:00. The built-in entries for ids 14-22 are .NET
                    // date patterns.
                    sResult = DateTime.FromOADate(dValue).ToString(sFormat);
                }
             }
            //Excel numFmtId        45 - 47 が分・秒Only
            else if ((cellStyleFormat >= 45) && (cellStyleFormat <= 47))
            {
                if (double.TryParse(sValue, out dValue))
                {
                    // The value is read as days, so "0.0625" is 1.5 hours and TimeSpan.ToString
                    // gives "01:30:00". The format code found for ids 45 to 47 is not applied.
                    TimeSpan ts = TimeSpan.FromDays(dValue);
                    sResult = ts.ToString();
                }
            }
            //その他の数値書式
            else
            {
                cnvValue = 0;
                // Other ids only normalize the number, so "1.50" becomes "1.5". The format code
                // found above is not applied.
                if (double.TryParse(sValue, out cnvValue))
                {
                    sResult = cnvValue.ToString();
                }
            }
            return sResult;
        }

        /// <summary>
        /// Lists built-in ids and their format codes for FormatCellValue. Only the codes for ids 14
        /// to 22 are passed to DateTime.ToString, as .NET custom patterns.
        /// </summary>
        private static List<NumberingFormat> CreateDefaultNumberingFormats()
        {
            List<NumberingFormat> nFormats = new List<NumberingFormat>();
            nFormats.Add(new NumberingFormat() { NumberFormatId = 1, FormatCode = "yyyy-MM-dd" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 2, FormatCode = "yyyy/mm/dd" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 3, FormatCode = "yyyy/mm/dd *-" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 4, FormatCode = "yyyy/mm/dd hh:mm:ss" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 9, FormatCode = "mm/dd/yyyy" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 10, FormatCode = "dd mm yyyy hh:MM:ss" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 11, FormatCode = "yy-m-d" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 12, FormatCode = "dd-Aug-yy" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 13, FormatCode = "g/ss" });
            // Ids 14 to 22 form the date range checked in FormatCellValue, so these codes must
            // stay valid .NET date and time patterns.
            nFormats.Add(new NumberingFormat() { NumberFormatId = 14, FormatCode = "yyyy-MM-dd" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 15, FormatCode = "d-MMM-yy" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 16, FormatCode = "d-MMM" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 17, FormatCode = "MMM-yy" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 18, FormatCode = "h:mm:ss tt" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 19, FormatCode = "MMM-HH:mm:ss" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 20, FormatCode = "h:mm tt" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 21, FormatCode = "h:mm:ss tt" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 22, FormatCode = "yyyy/MM/dd HH:mm" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 37, FormatCode = "#,#0; (#,#0)" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 38, FormatCode = "#,#0; [red](#,#0)" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 39, FormatCode = "#,#0.00; (#,#0.00)" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 40, FormatCode = "#,#0.00; [Red](#,#0.00)" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 45, FormatCode = "mm:ss" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 46, FormatCode = "[h]:mm:ss" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 47, FormatCode = "mm:ss" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 48, FormatCode = "##:00.0" });
            nFormats.Add(new NumberingFormat() { NumberFormatId = 49, FormatCode = "@" });

            return nFormats;
        }
        #endregion
        /// <summary>
        /// 指定したエクセルからデータを読み込みIEnumerableパターンで返却
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>

        public static IEnumerable<XlsxResult<List<CsvRow>>> GetSheetsContext(string fileName)
        {
            // Each sheet is read by ImportXlsxFile, which opens the same file again, read-only.
            // Sheets are read one at a time as the caller advances. A sheet whose part is not a
            // worksheet gives a result whose Csv is null.
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, false))
            {
                // WorkBookPartを取得する
                WorkbookPart workBook = document.WorkbookPart;
 
                foreach (Sheet workSheet in workBook.Workbook.Descendants<Sheet>())
                {

                    // 取得したワークシートを取得する
                    List<CsvRow> csvCellList;
                    XlsxResult<List<CsvRow>> result;
                    string sheetName;
                    sheetName = workSheet.Name;

                    // ImportXlsxFile is an instance method, so a new instance is made for each
                    // sheet. Its constructor compiles the shared regex again.
                    csvCellList = new OpenXmlLibrary().ImportXlsxFile(fileName, sheetName);

                    result = new XlsxResult<List<CsvRow>>();
                    result.SheetName = sheetName;
                    result.Value = csvCellList;

                    // The result pairs the sheet name with its rows, so callers can tell the
                    // sheets apart.
                    yield return result;
                }
            }
        }

        /// <summary>
        /// 指定したエクセルからデータを読み込みIEnumerableパターンで返却
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static IEnumerable<CsvRow> ImportXlsxContext(string fileName, string sheetName)
        {
            //強制ノークリエイトで読み込む

            using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, false))
            {
                // WorkBookPartを取得する
                WorkbookPart workBook = document.WorkbookPart;

                // Sheetの取得する
                Sheet xSheet = OpenXmlLibrary.FindSheetByName(workBook, sheetName);
                // A missing sheet is logged and ends the sequence with no rows, so the caller sees
                // an empty enumeration rather than an exception.
                if (xSheet == null)
                {
                    AppLibrary.ErrLog("TranResult failure.", "openXml.GetSheetItem() is null!", "Sheet name:[" + sheetName + "]");
                    yield break;
                }

                // 指定したSheetのリファレンスを取得する
                WorksheetPart xSheetPart = (WorksheetPart)workBook.GetPartById(xSheet.Id);
                // The cast above throws InvalidCastException when the sheet's part is not a
                // worksheet, such as a chart sheet. ImportXlsxFile uses as instead, which gives
                // null in that case.
                if (xSheetPart == null)
                {
                    AppLibrary.ErrLog("TranResult failure.", "openXml.WorkbookPart.GetPartById(xSheet.Id) is null!", "xSheet xSheet.Id:[" + xSheet.Id + "]");
                    yield break;
                }

                // 取得したワークシートを取得する
                Worksheet shWorksheet = xSheetPart.Worksheet;
                
                // ファイルの文字列テーブルを取得する
                SharedStringTablePart shareString = workBook.SharedStringTablePart;
                string sText;
                
                // Worksheet内のすべての行に対して処理
                foreach (Row xRow in shWorksheet.Descendants<Row>())
                {
                    // Each row element in the file gives one CsvRow. Rows absent from the XML give
                    // none, so a gap between row 2 and row 5 is not filled.
                    CsvRow rowData = new CsvRow();

                    // Worksheet内のすべてのセルに対して処理
                    foreach (Cell xCell in xRow)
                    {
                        // Cells are taken in stored order, by position rather than by reference. A
                        // row holding only A1 and C1 gives two values, so later values shift left.
                        sText = string.Empty;

                        if (xCell.DataType != null)
                        {
                            switch (xCell.DataType.Value)
                            {
                                case CellValues.Boolean:
                                case CellValues.Date:
                                case CellValues.Error:
                                case CellValues.String:
                                case CellValues.Number:
                                case CellValues.InlineString:
                                    // For these types the raw stored text is used without
                                    // conversion, so a true boolean gives "1".
                                    sText = xCell.InnerText;
                                    break;

                                case CellValues.SharedString:
                                    // Without a shared string part, the cell gives an empty
                                    // string.
                                    if (shareString == null) break;
                                    // The item's text is joined without its phonetic runs, as in
                                    // ReadSharedStringTable. A non-numeric index throws
                                    // FormatException, and one past the end throws
                                    // ArgumentOutOfRangeException.
                                    sText = GetSharedStringText(shareString.SharedStringTable.ElementAt(int.Parse(xCell.InnerText)));
                                    break;
                            }
                        }
                        else
                        {
                            // Untyped cells yield their raw stored text with no style formatting,
                            // so a date appears as its serial number.
                            sText = xCell.InnerText;
                        }
                        rowData.Add(sText);
                    }
                    // Each row is yielded while the document stays open. Stopping the enumeration
                    // early disposes the document.
                    yield return rowData;
                }

            }
        }
        /// <summary>
        /// 指定したExcelファイルをリストに入れて返却
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public List<CsvRow> ImportXlsxFile(string fileName, string sheetName)
        {
            // Reads the whole sheet into memory, unlike ImportXlsxContext, and resolves cell text
            // the same way.
            List<CsvRow> csvRowList = new List<CsvRow>();

            // Opened read-only, as nothing is changed here. Each failure is logged and returns
            // null rather than an empty list.
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, false))
            {
                WorkbookPart workBook = document.WorkbookPart;

                if (workBook == null)
                {
                    AppLibrary.ErrLog("FAILURE", "wbPart is null.", "");
                    return null;
                }

                // シートの選定 (対象シートのIndexを取得)
                Sheet xSheet = workBook.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == sheetName);

                if (xSheet == null)
                {
                    AppLibrary.ErrLog("FAILURE", "save Sheet null.", "");
                    return null;
                }

                // 指定したSheetのリファレンスを取得する
                WorksheetPart xSheetPart = workBook.GetPartById(xSheet.Id) as WorksheetPart;

                // as gives null for a part that is not a worksheet, so a chart sheet ends up in
                // this branch.
                if (xSheetPart == null)
                {
                    AppLibrary.ErrLog("FAILURE", "get sheet failure.", "");
                    return null;
                }

                // 取得したワークシートを取得する
                Worksheet worksheet = xSheetPart.Worksheet;

                foreach (Row row in worksheet.Descendants<Row>())
                {
                    CsvRow csvRow = new CsvRow();

                    // Cells are read by position, so missing cells shift later values left, as in
                    // ImportXlsxContext.
                    foreach (Cell cell in row)
                    {
                        string val = string.Empty;
                        if (cell.DataType != null)
                        {
                            switch (cell.DataType.Value)
                            {
                                case CellValues.Boolean:
                                case CellValues.Date:
                                case CellValues.Error:
                                case CellValues.String:
                                case CellValues.InlineString:
                                case CellValues.Number:
                                    val = cell.InnerText;
                                    break;

                                case CellValues.SharedString:
                                    // The part is looked up again for every shared-string cell.
                                    // FirstOrDefault takes the first part if there are several.
                                    SharedStringTablePart sstPart = workBook.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                                    if (sstPart == null)
                                    {
                                        break;
                                    }
                                    // The cell's value is the item's zero-based position, so "0"
                                    // gives the first string. Non-numeric text throws
                                    // FormatException.
                                    val = GetSharedStringText(sstPart.SharedStringTable.ElementAt(int.Parse(cell.InnerText)));
                                    break;
                            }
                        }
                        else
                        {
                            val = cell.InnerText;
                        }
                        csvRow.Add(val);
                    }
                    // Rows are appended in document order, and an empty row element still adds an
                    // empty CsvRow.
                    csvRowList.Add(csvRow);
                }
            }

            return csvRowList;
        }
        /// <summary>
        /// OpenXmlからXlsxファイルにデータ出力
        /// </summary>
        /// <param name="csvRowList"></param>
        /// <param name="analysisSettingInfo"></param>
        /// <returns></returns>
        public bool ExportXlsxFile(List<CsvRow> csvRowList,AnalysisSettingInfo analysisSettingInfo)
        {
            // Uses the XlsxFileName and XlsxSheetName set on this instance, so both must be set
            // first. The true argument makes the package save its parts when it is closed.
            using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(this.fileName, SpreadsheetDocumentType.Workbook, true))
            {
                WorkbookPart wbPart = spreadsheetDocument.AddWorkbookPart();
                wbPart.Workbook = new Workbook();
                WorksheetPart wsPart = wbPart.AddNewPart<WorksheetPart>();
                SheetData sheetData = new SheetData();
                wsPart.Worksheet = new Worksheet(sheetData);
                // The workbook gets one sheet with SheetId 1, which points to the worksheet part
                // through its relationship id.
                Sheets sheets = wbPart.Workbook.AppendChild<Sheets>(new Sheets());
                Sheet sheet = new Sheet()
                {
                    Id = wbPart.GetIdOfPart(wsPart),
                    SheetId = 1,
                    Name = this.sheetName
                };
                sheets.Append(sheet);
                
                Row rowTitle = new Row();
                int colCount = 0;
                int rowNo = 1;
                // Row 1 holds one header cell per column setting, starting at column A, so the
                // third setting's name goes to C1.
                foreach (ColumnSettingInfo colInfo in analysisSettingInfo.ColumnSettingInfoList)
                {
                    Cell cellTitle = new Cell()
                    {
                        DataType = CellValues.String,
                        CellReference = OpenXmlLibrary.GetColumnName(colCount) + rowNo,
                        CellValue = new CellValue(colInfo.ColumnName)
                    };

                    rowTitle.Append(cellTitle);
                    // colCount is zero-based, which matches what GetColumnName expects.
                    colCount++;
                }
                sheetData.Append(rowTitle);

                // rowNo is raised before each row is built, so data starts at row 2 and the first
                // CsvRow fills A2, B2 and so on.
                foreach (CsvRow row in csvRowList)
                {
                    rowNo++;
                    Row rowData = new Row();
                    // Each row writes every entry of ColVal, whatever the header count. ToString
                    // on a null entry throws NullReferenceException.
                    for (int i = 0; i < row.ColVal.Length; i++)
                    {
                        // Values are written with the string type, so numbers are stored as text.
                        Cell cellData = new Cell()
                        {
                            DataType = CellValues.String,
                            CellReference = OpenXmlLibrary.GetColumnName(i) + rowNo,
                            CellValue = new CellValue(row.ColVal[i].ToString())
                        };
                        rowData.Append(cellData);
                    }
                    sheetData.Append(rowData);
                }
                // Writes the worksheet's XML into its part before the document is closed.
                wsPart.Worksheet.Save();

                spreadsheetDocument.Close();
            }

            // There is no false path: errors surface as exceptions thrown by the calls above.
            return true;
        }

    }
}
