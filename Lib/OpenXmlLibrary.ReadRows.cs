/*
 * Reads cell data from an .xlsx file through the Open XML SDK in two shapes. GetXlsxValues and
 * GetXlsxSheetValues turn rows into CsvRow text, putting empty strings in column gaps; the second
 * takes at most 10 rows from each sheet. ReadRowsFromFile and ReadWorksheetRows give the Row
 * objects of a 1-based row range, and ReadRowCells gives the Cell objects of a column range; both
 * yield null for missing positions, so the caller sees a fixed-size grid. Every method is a lazy
 * iterator, so the workbook stays open while the caller enumerates and is closed when enumeration
 * ends or is disposed.
 */
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using App.Class;

namespace App.Lib
{
    public partial class OpenXmlLibrary
    {
        #region テスト用

        /// <summary>
        /// 指定シートの各行を文字列の行として返す
        /// </summary>
        /// <param name="path"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static IEnumerable<CsvRow> GetXlsxValues(string path, string sheetName)
        {
            // ワークブックを開く
            using (SpreadsheetDocument wb = SpreadsheetDocument.Open(path, false))
            {
                // If the package has no workbook part, the method yields nothing.
                if (wb.WorkbookPart is WorkbookPart workbookPart)
                {
                    var sharedStringTable = ReadSharedStringTable(workbookPart);
                    // stylesPart may be null when the workbook has no styles; it is passed on
                    // unchanged to the display-text helper.
                    var stylesPart = workbookPart.GetPartsOfType<WorkbookStylesPart>().FirstOrDefault();

                    // シートを取得
                    Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == sheetName);
                    // An unknown sheet name or a relationship that is not a worksheet part also
                    // yields an empty sequence.
                    if (sheet != null && workbookPart.GetPartById(sheet.Id) is WorksheetPart worksheetPart)
                    {
                        // シートの中の行を取得
                        Worksheet ws = worksheetPart.Worksheet;

                        // Only rows present in the XML with cells are returned, so a skipped empty
                        // row shifts later rows up rather than leaving a blank row.
                        foreach (var row in ws.Descendants<Row>().Where(r => r.Elements<Cell>().Any()))
                        {
                            // index is the 1-based column that the next value in csvRow will fill.
                            int index = 1;

                            CsvRow csvRow = new CsvRow();
                            // Cells are expected in ascending column order. For a row with cells
                            // in A and C, A matches index 1 and adds its text. C (column 3) first
                            // meets index 2, which adds an empty string, then matches at 3, giving
                            // ["a", "", "c"]. Nothing is added after the last present cell, so
                            // rows can differ in length.
                            foreach (Cell item in row)
                            {
                                while (true)
                                {
                                    if (GetCellColumnIndex(item) == index)
                                    {
                                        csvRow.Add(OpenXmlLibrary.GetCellDisplayText(item, sharedStringTable, stylesPart));

                                        index++;
                                        break;
                                    }
                                    else
                                    {
                                        csvRow.Add(string.Empty);
                                        index++;
                                    }
                                }
                            }
                            // Each row is built only when the caller asks for it, while the
                            // document is still open.
                            yield return csvRow;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 全シートについて、先頭10行までを文字列の行として返す
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static IEnumerable<XlsxResult<List<CsvRow>>> GetXlsxSheetValues(string path)
        {
            // ワークブックを開く
            using (SpreadsheetDocument wb = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart workbookPart = wb.WorkbookPart;

                if (workbookPart != null)
                {
                    // The shared string part is looked up once per workbook and used for every
                    // sheet.
                    SharedStringTablePart sharedStringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

                    foreach (Sheet sheet in workbookPart.Workbook.Descendants<Sheet>())
                    {
                        // One result is made per sheet in workbook order, even when its worksheet
                        // part is missing, in which case Value is an empty list.
                        XlsxResult<List<CsvRow>> result = new XlsxResult<List<CsvRow>>();
                        List<CsvRow> rows = new List<CsvRow>();
                        int rowCount = 0;
                        WorkbookStylesPart stylesPart = workbookPart.GetPartsOfType<WorkbookStylesPart>().FirstOrDefault();
                        WorksheetPart worksheetPart = workbookPart.GetPartById(sheet.Id) as WorksheetPart;

                        if (worksheetPart != null)
                        {
                            // シートの中の行を取得
                            foreach (Row row in worksheetPart.Worksheet.Descendants<Row>().Where(r => r.Elements<Cell>().Any()))
                            {
                                int index = 1;
                                CsvRow csvRow = new CsvRow();
                                // rowCount counts only rows that have cells, so the limit is ten
                                // non-empty rows, not the sheet rows 1 to 10.
                                rowCount++;

                                foreach (Cell item in row)
                                {
                                    while (true)
                                    {
                                        if (GetCellColumnIndex(item) == index)
                                        {
                                            // Without a shared string part, null is passed as the
                                            // table, so the helper has to handle cells without a
                                            // lookup table.
                                            if (sharedStringTablePart != null)
                                            {
                                                csvRow.Add(GetCellTextFromTable(item, sharedStringTablePart.SharedStringTable, stylesPart));
                                            }
                                            else
                                            {
                                                csvRow.Add(GetCellTextFromTable(item, null, stylesPart));
                                            }

                                            index++;
                                            break;
                                        }

                                        // A gap before the current cell's column gets an empty
                                        // string, in the same way as in GetXlsxValues.
                                        csvRow.Add(string.Empty);
                                        index++;
                                    }
                                }

                                rows.Add(csvRow);

                                // 先頭10行まで
                                if (rowCount == 10)
                                {
                                    // Leaving after the tenth row stops reading the rest of this
                                    // sheet; the outer loop still moves on to the next sheet.
                                    break;
                                }
                            }
                        }

                        result.SheetName = sheet.Name;
                        result.Value = rows;

                        yield return result;
                    }
                }
            }
        }
        #endregion

        #region Row
        /// <summary>
        /// ファイルを開いて、指定シートの行を範囲で展開
        /// </summary>
        /// <param name="path"></param>
        /// <param name="sheetName"></param>
        /// <param name="startRow"></param>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        internal static IEnumerable<Row> ReadRowsFromFile(string path, string sheetName, int startRow, int rowCount)
        {
            // ワークブックを開く
            using (SpreadsheetDocument wb = SpreadsheetDocument.Open(path, false))
            {
                // The workbook is opened read-only here, as in the preview methods.
                WorkbookPart workbookPart = wb.WorkbookPart;

                // 対象となるシート名から、先にSheetを取得
                Sheet sheet = FindSheetByName(workbookPart, sheetName);

                // Rows are read only when the found sheet's name matches exactly.
                if (sheet.Name == sheetName)
                {
                    WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);

                    foreach (Row item in ReadWorksheetRows(worksheetPart, startRow, rowCount))
                    {
                        yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// 行を範囲で展開（存在しない行はnullで返す）
        /// </summary>
        /// <param name="worksheetPart"></param>
        /// <param name="startRow"></param>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        internal static IEnumerable<Row> ReadWorksheetRows(WorksheetPart worksheetPart, int startRow, int rowCount)
        {
            // endRow is inclusive. For example, startRow 3 and rowCount 4 give endRow 6 and cover
            // rows 3 to 6.
            int endRow = startRow + rowCount - 1;
            // nextRow is the next row number that has not yet been yielded, either as a row or as
            // a null.
            int nextRow = startRow;

            // With present rows 2, 4 and 9 and the range 3 to 6, row 2 is skipped. Row 4 yields a
            // null for row 3 and then the row. Row 9 yields nulls for 5 and 6 and ends, so four
            // items come out in all.
            foreach (Row row in worksheetPart.Worksheet.Descendants<Row>())
            {
                // A row without an index cannot be placed in the range, so it is ignored.
                if (row.RowIndex == null)
                {
                    continue;
                }

                uint rowIndex = row.RowIndex;

                if (rowIndex < startRow)
                {
                    continue;
                }

                // With rowCount 0, endRow is startRow - 1, so the first row in range ends the loop
                // here without yielding anything.
                if (rowIndex > endRow)
                {
                    // 範囲を超えたら空行で埋めて終了
                    for (int i = nextRow; i <= endRow; i++)
                    {
                        yield return null;
                    }

                    yield break;
                }

                // Nulls fill the row numbers between the last yielded row and this one.
                for (int i = nextRow; i < rowIndex; i++)
                {
                    yield return null;
                }

                yield return row;

                nextRow = (int)rowIndex + 1;

                // Once the range is full, the remaining rows of the sheet are not read.
                if (nextRow > endRow)
                {
                    break;
                }
            }

            // Fills the rest of the range when the sheet runs out of rows before endRow, or when
            // it has no rows at all.
            for (int i = nextRow; i <= endRow; i++)
            {
                yield return null;
            }
        }
        #endregion

        #region Cells
        /// <summary>
        /// 行のセルを範囲で展開（存在しないセルはnullで返す）
        /// </summary>
        /// <param name="row"></param>
        /// <param name="startColumn"></param>
        /// <param name="cellCount"></param>
        /// <returns></returns>
        internal static IEnumerable<Cell> ReadRowCells(Row row, int startColumn, int cellCount)
        {
            // A null row comes from ReadWorksheetRows for a missing row. It still produces
            // cellCount nulls, so every row gives the same number of items.
            if (row == null)
            {
                // 行が無い場合は空セルのみ返す
                while (cellCount-- > 0)
                {
                    yield return null;
                }

                yield break;
            }

            // As with rows, endColumn is inclusive. startColumn 2 and cellCount 3 cover columns 2
            // to 4.
            int endColumn = startColumn + cellCount - 1;
            int nextColumn = startColumn;

            foreach (Cell cell in row.Elements<Cell>())
            {
                // The column number of each cell is worked out from the cell itself, not from its
                // position among the row's elements.
                int columnIndex = GetCellColumnIndex(cell);

                if (columnIndex < startColumn)
                {
                    continue;
                }

                // A cell past the range fills the columns still open with nulls and ends the
                // sequence.
                if (columnIndex > endColumn)
                {
                    // 範囲を超えたら空セルで埋めて終了
                    for (int i = nextColumn; i <= endColumn; i++)
                    {
                        yield return null;
                    }

                    yield break;
                }

                // For the range 2 to 4 and cells in columns 1 and 4, column 1 is skipped. Column 4
                // then yields nulls for 2 and 3, followed by the cell.
                for (int i = nextColumn; i < columnIndex; i++)
                {
                    yield return null;
                }

                yield return cell;

                nextColumn = columnIndex + 1;

                if (nextColumn > endColumn)
                {
                    break;
                }
            }

            // Pads trailing columns when the row's cells end before endColumn.
            for (int i = nextColumn; i <= endColumn; i++)
            {
                yield return null;
            }
        }
        #endregion
    }
}
