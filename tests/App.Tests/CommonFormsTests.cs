/*
 * Drives the shared WinForms dialogs and the OpenXML helpers end to end under xUnit. Fixtures go
 * into a per-test temporary folder: Shift-JIS text, hand-built workbooks and an XOR-and-hex master
 * file. Each dialog is then started through its Begin method. Modal windows are steered from their
 * Shown handlers or by a Forms timer that finds and fills the next file dialog, so every step must
 * be hooked up before the blocking Begin call. Loader and exporter results arrive through
 * CompleteExecuteLoadingEvent, which Run captures. Private OpenXmlLibrary readers are reached by
 * reflection through Internal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Class;
using App.Lib;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Control = System.Windows.Forms.Control;
using Xunit;

namespace App.Tests
{
    /// <summary>Common forms (namespace App at the root, Help/) driven through their Begin methods under X.</summary>
    public class CommonFormsTests : IDisposable
    {
        /// <summary>
        /// All text fixtures are written in Shift-JIS and read back with the same encoding, so
        /// Japanese text passes through the loaders and exporters unchanged.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own uniquely named
        /// temporary folder. Dispose removes it recursively with every fixture written into it.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cf" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Writes the text as Shift-JIS under the test folder, overwriting any earlier file of that
        /// name, and returns the full path.
        /// </summary>
        string Write(string name, string text) { string p = Path.Combine(dir, name); File.WriteAllText(p, text, Sjis); return p; }

        /// <summary>
        /// The third field of the first row is quoted and holds a comma, so splitting on every
        /// comma would give four fields. The wizard preview expects three columns and two data
        /// rows.
        /// </summary>
        string Csv() { return Write("data.csv", "id,name,city\r\n1,山田太郎,\"Tokyo, Japan\"\r\n2,佐藤花子,大阪\r\n"); }

        /// <summary>EF row: 24 tab-separated columns (0 facility, 1 patient, 2/3 dates, 6 detail, 8 code, 23 day).</summary>
        static string Ef(string patient, string detail, string code, string day)
        {
            // Every column first gets a non-empty placeholder, "c0" to "c23", so only the columns
            // set on the next line differ between rows.
            string[] c = Enumerable.Range(0, 24).Select(i => "c" + i).ToArray();
            c[0] = "H01"; c[1] = patient; c[2] = "20240110"; c[3] = "20240101"; c[6] = detail; c[8] = code; c[23] = day;
            return string.Join("\t", c) + "\r\n";
        }

        /// <summary>Encrypted master file as README describes: hex of the Shift-JIS bytes XOR (key + line number).</summary>
        string Encrypted(params string[] lines)
        {
            var sb = new StringBuilder();
            for (int n = 1; n <= lines.Length; n++)
            {
                byte[] b = Sjis.GetBytes(lines[n - 1]);
                // Each byte is XORed with the key character picked by its position modulo 4 plus
                // the line number modulo 201, masked to one byte and written as two upper-case hex
                // digits. Line numbers start at 1.
                sb.Append(string.Concat(b.Select((x, i) => (x ^ (("0000"[i % 4] + n % 201) & 0xFF)).ToString("X2")))).Append("\r\n");
            }
            // One hex line is written per input line, each ending in CRLF.
            return Write("master.enc", sb.ToString());
        }

        /// <summary>Two-sheet workbook with inline strings; an empty cell is left out.</summary>
        string Xlsx()
        {
            string path = Path.Combine(dir, "book.xlsx");
            using (var doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook(new Sheets());
                // The second data row has an empty name, so no B3 cell is written and the loader
                // must pad it back, as the "2||300" expectation shows.
                AddSheet(wb, 1, "売上", "id,name,amount", "1,山田,1200", "2,,300");
                // Sheet ids 1 and 2 in this append order give the tab order 売上 then Master that
                // the wizard preview expects.
                AddSheet(wb, 2, "Master", "code,price", "A001,12.5");
            }
            return path;
        }

        static void AddSheet(WorkbookPart wb, uint id, string name, params string[] lines)
        {
            var ws = wb.AddNewPart<WorksheetPart>();
            var data = new SheetData();
            for (int r = 0; r < lines.Length; r++)
            {
                var row = new Row();
                string[] v = lines[r].Split(',');
                for (int c = 0; c < v.Length; c++)
                {
                    // The reference joins the column name for the zero-based index c with the
                    // one-based row number r + 1. Empty values get no cell at all.
                    if (v[c] != "") row.Append(new Cell { CellReference = OpenXmlLibrary.GetColumnName(c) + (r + 1), DataType = CellValues.InlineString, InlineString = new InlineString(new Text(v[c])) });
                }
                data.Append(row);
            }
            ws.Worksheet = new Worksheet(data);
            // GetIdOfPart gives the relationship id that ties this sheet entry to the worksheet
            // part just created.
            wb.Workbook.Sheets.Append(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = id, Name = name });
        }

        /// <summary>Types the path into the next (Mono, managed) file dialog and accepts it; returns the name it offered.</summary>
        static Func<string> AcceptFileDialog(string path)
        {
            string offered = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop of whatever dialog is open and can touch its controls directly.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Polls every 200 ms until a form whose type name contains "CommonDialog" is open;
                // until then the tick does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("CommonDialog"));
                if (dialog == null) return;
                // Stopped before acting, so the dialog is handled only once.
                timer.Stop();
                // The focused ComboBox is taken as the file-name box; First throws if none has
                // focus.
                ComboBox name = dialog.Controls.OfType<ComboBox>().First(c => c.Focused);
                // Read before being overwritten: this is the default name the caller handed to the
                // dialog.
                offered = name.Text;
                name.Text = path;
                // Clicking the dialog's AcceptButton closes it with the typed path.
                dialog.AcceptButton.PerformClick();
            };
            // Must start before the call that shows the file dialog, because that call blocks
            // until the dialog closes.
            timer.Start();
            // The returned function gives null until the dialog has been seen and handled.
            return () => offered;
        }

        /// <summary>
        /// The control name comes from Message().G for the given key, and the search covers all
        /// descendants. Indexing [0] throws when no control has that name.
        /// </summary>
        static Control Find(Control parent, string hiddenKey) { return parent.Controls.Find(new App.Class.Message().G(hiddenKey), true)[0]; }

        static CompleteExecuteLoadingEventArgs Run(CompleteExecuteLoadingEventClass complete, Action begin)
        {
            CompleteExecuteLoadingEventArgs result = null;
            // Subscribed before begin runs, so an event raised during the blocking Begin call is
            // still caught. A later event overwrites an earlier one, and result stays null if none
            // is raised.
            complete.CompleteExecuteLoadingEvent += (s, e) => result = (CompleteExecuteLoadingEventArgs)e;
            begin();
            return result;
        }

        [Theory]
        [InlineData("csv", FileTypeCode.CSV)]
        [InlineData("tsv", FileTypeCode.CSV_TAB)]
        [InlineData("xlsx", FileTypeCode.XLSX)]
        [InlineData("ef", FileTypeCode.EF_FILE)]
        [InlineData("enc", FileTypeCode.MASTER)]
        public void WizardPicksEachTypeAndPreviewsIt(string kind, FileTypeCode expected)
        {
            // Only xlsx, tsv and enc get their own fixtures, while ef and csv both use the CSV
            // file. The EF case therefore shows that the type follows the option checked below,
            // not the file contents.
            string path = kind == "xlsx" ? Xlsx() : kind == "tsv" ? Write("data.tsv", "id\tname\r\n1\t山田 太郎\r\n") : kind == "enc" ? Encrypted("a") : Csv();
            string preview = null;
            var wizard = new DialogFileWizard();
            // BeginDialog blocks until the wizard closes, so every step runs from Shown, once the
            // wizard is on screen.
            wizard.Shown += (s, e) =>
            {
                var select = (UtlFileTypeSelect)Find(wizard, "A906005334");
                (kind == "xlsx" ? select.rdoFileTypeXlsx : kind == "ef" ? select.rdoFileTypeEf : kind == "enc" ? select.rdoFileTypeMaster : select.rdoFileTypeCsv).Checked = true;
                // Set up before the button click that opens the file dialog; the click returns
                // only after the timer has accepted the path.
                AcceptFileDialog(path);
                ((Button)Find(wizard, "A906005294")).PerformClick();
                Button ok = (Button)Find(wizard, "A906005488");
                // For ef and enc nothing more is clicked, yet the assertions still expect OK, so
                // the wizard must finish by itself for those types.
                if (kind == "csv" || kind == "tsv")
                {
                    var page = (UtlFileTypeCsvSetting)Find(wizard, "A906005370");
                    // Tab splitting is turned on only for tsv, and the preview grid is read after
                    // this change.
                    page.chkTab.Checked = kind == "tsv";
                    var grid = page.Controls.OfType<DataGridView>().Single();
                    // Builds "headers/row count/second cell of row 0". For the CSV fixture that is
                    // id|name|city, two data rows, and 山田太郎 as one value.
                    preview = string.Join("|", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)) + "/" + grid.Rows.Count + "/" + grid.Rows[0].Cells[1].Value;
                    ok.PerformClick();
                }
                else if (kind == "xlsx")
                {
                    var page = (UtlFileTypeXlsxSetting)Find(wizard, "A906005663");
                    // The XLSX preview loads in the background, so its tabs are read only after
                    // the page reports completion.
                    page.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (s2, e2) =>
                    {
                        preview = string.Join("|", page.tabControlFile.TabPages.Cast<TabPage>().Select(t => t.Text));
                        // Index 1 is the Master tab; choosing it before OK makes Master the
                        // wizard's SheetName.
                        page.tabControlFile.SelectedIndex = 1;
                        ok.PerformClick();
                    };
                }
            };
            // The assertions run after this returns, with the wizard closed.
            wizard.BeginDialog(null, FunctionCode.ANALYSIS_R, FileDialogType.IMPORT_ANALYSIS);
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            // The file type comes from the checked option and the path from the accepted file
            // dialog.
            Assert.Equal(expected, wizard.SettingFileType);
            Assert.Equal(path, wizard.OpenFilePath);
            if (kind == "csv") Assert.Equal("id|name|city/2/山田太郎", preview);
            if (kind == "tsv") Assert.Equal("id|name/1/山田 太郎", preview);
            if (kind == "xlsx") Assert.Equal("売上|Master", preview);
            if (kind == "xlsx") Assert.Equal("Master", wizard.SheetName);
        }

        [Fact]
        public void XlsxPreviewLoadedAgainShowsTheSheetsOnce()
        {
            string path = Xlsx();
            var panel = new UtlFileTypeXlsxSetting();
            string shown = null;
            int loads = 0;
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                // Any exception from BeginPanel becomes the recorded result and closes the form,
                // so the assertion shows its message instead of the test hanging.
                Action load = () => { try { panel.BeginPanel(form, path); } catch (Exception ex) { shown = ex.Message; form.Close(); } };
                panel.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (s, e) =>
                {
                    // Counts completions. The cancelled first load completes as 1 and the second
                    // as 2. Each schedules another load through BeginInvoke, so it starts after
                    // this handler returns. Only the third completion reaches the check.
                    if (++loads < 3) { form.BeginInvoke(load); return; }
                    // Records the tab control's visibility and its tab names. The expected
                    // "True:売上|Master" means repeated loads do not add the tabs again.
                    shown = panel.tabControlFile.Visible + ":" + string.Join("|", panel.tabControlFile.TabPages.Cast<TabPage>().Select(t => t.Text));
                    form.Close();
                };
                // 1回目の読込は中止、2回目・3回目は同じブック
                form.Shown += (s, e) => { load(); panel.CancelAnalysis(); };
                // Blocks until the completion handler or the catch closes the form.
                form.ShowDialog();
            }
            Assert.Equal("True:売上|Master", shown);
        }

        [Fact]
        public void EfLoaderKeepsHeaderAndDetailRowsAndCountsPatients()
        {
            // A header of "列0" to "列23" and four EF rows: P1 twice, P2 with detail 会計取消, and P3
            // with code 620.
            string path = Write("ef.txt", string.Join("\t", Enumerable.Range(0, 24).Select(i => "列" + i)) + "\r\n"
                + Ef("P1", "1", "110", "20240102") + Ef("P1", "2", "111", "20240102") + Ef("P2", "会計取消", "110", "20240103") + Ef("P3", "1", "620", "20240104"));
            var dialog = new DialogLoadEFfile();
            var r = Run(dialog.CompleteExecuteLoadEvent, () => dialog.BeginDialog(null, path));
            Assert.Equal(ResultCode.Success, r.Result);
            // Column 1 of each kept row: the header and both P1 rows stay, while the P2 and P3
            // rows are left out.
            Assert.Equal(new[] { "列1", "P1", "P1" }, r.CsvRowList.Select(x => x.ColVal[1]).ToArray());
            // Still 3: P1, P2 and P3 are all counted, although two of them have no kept row.
            Assert.Equal(3, r.PatientCount);
        }

        [Fact]
        public void EncryptedLoaderDecryptsEveryLine()
        {
            // The third line holds a quoted field with a comma, so the decrypted text must be
            // parsed as CSV rather than split on commas.
            string path = Encrypted("code,name", "A001,アモキシシリン", "A002,\"セファゾリン, 注\"");
            var dialog = new DialogLoadEncryption();
            var r = Run(dialog.CompleteExecuteLoadEvent, () => dialog.BeginDialog(null, path, typeof(CommonFormsTests).Assembly));
            Assert.Equal(ResultCode.Success, r.Result);
            Assert.Equal(new[] { "code", "A001", "A002" }, r.CsvRowList.Select(x => x.ColVal[0]).ToArray());
            Assert.Equal("セファゾリン, 注", r.CsvRowList[2].ColVal[1]);
        }

        [Fact]
        public void XlsxLoaderReturnsAllRowsOfTheSheet()
        {
            string path = Xlsx();
            var dialog = new DialogLoadXlsx();
            var r = Run(dialog.CompleteExecuteLoadEvent, () => dialog.BeginDialog(null, path, "売上"));
            Assert.Equal(ResultCode.Success, r.Result);
            // The absent B3 cell of the fixture comes back as an empty middle value.
            Assert.Equal(new[] { "id|name|amount", "1|山田|1200", "2||300" }, r.CsvRowList.Select(x => string.Join("|", x.ColVal)).ToArray());

            // an empty row element (a blank row with a height) is left out, by the load and the wizard's preview alike
            Func<uint, Row> row = n => new Row(new Cell { CellReference = "A" + n, DataType = CellValues.SharedString, CellValue = new CellValue("0") }) { RowIndex = n };
            // Rows 1 and 3 point at shared string 0, which is 山田 in Book's table. Row 2 has a
            // height but no cells.
            path = Book("blank.xlsx", "売上", row(1), new Row { RowIndex = 2, Height = 20, CustomHeight = true }, row(3));
            dialog = new DialogLoadXlsx();
            r = Run(dialog.CompleteExecuteLoadEvent, () => dialog.BeginDialog(null, path, "売上"));
            Assert.Equal(new[] { "山田", "山田" }, r.CsvRowList.Select(x => string.Join("|", x.ColVal)).ToArray());
            // The preview reader reads the same single sheet and must skip the blank row as well.
            Assert.Equal(new[] { "山田", "山田" }, OpenXmlLibrary.GetXlsxSheetValues(path).Single().Value.Select(x => string.Join("|", x.ColVal)).ToArray());
        }

        [Fact]
        public void LoadersReportMissingOrMalformedFilesWithTheirMessage()
        {
            string missing = Path.Combine(dir, "missing.txt");
            var results = new List<CompleteExecuteLoadingEventArgs>();
            // The second EF file has a header and one row of 23 tab-separated values, one short of
            // the 24 columns of an EF row.
            foreach (string path in new[] { missing, Write("short.txt", "h\r\n" + string.Join("\t", Enumerable.Repeat("a", 23)) + "\r\n") })
            {
                var ef = new DialogLoadEFfile();
                results.Add(Run(ef.CompleteExecuteLoadEvent, () => ef.BeginDialog(null, path)));
            }
            foreach (string path in new[] { missing, Write("bad.enc", "ZZ\r\n") })
            {
                var enc = new DialogLoadEncryption();
                results.Add(Run(enc.CompleteExecuteLoadEvent, () => enc.BeginDialog(null, path, null)));
            }
            foreach (string path in new[] { missing, Write("bad.xlsx", "not a workbook") })
            {
                var xlsx = new DialogLoadXlsx();
                results.Add(Run(xlsx.CompleteExecuteLoadEvent, () => xlsx.BeginDialog(null, path, "売上")));
            }
            // Results run absent then malformed for the EF, encrypted and XLSX loaders, in that
            // order.
            Assert.All(results, r => Assert.Equal(ResultCode.Failure, r.Result));
            // Every failure carries a message, unlike the cancelled export below, which fails with
            // an empty one.
            Assert.All(results, r => Assert.NotEmpty(r.Message));
            // Index 1 is the short EF file and index 3 the encrypted file that is not hex.
            Assert.Equal("ファイルフォーマットが異なります", results[1].Message);
            Assert.Equal("ファイルフォーマットが異なります", results[3].Message);
        }

        static List<CsvRow> ExportRows()
        {
            // Each row carries four values, memo included, although memo is not written out.
            return new List<CsvRow> { new CsvRow { ColVal = new[] { "1", "山田太郎", "x", "Tokyo, Japan" } }, new CsvRow { ColVal = new[] { "2", "佐藤花子", "y", "大阪" } } };
        }

        /// <summary>id (numeric), name, memo (counted only, not output), city.</summary>
        static List<ColumnSettingInfo> ExportColumns()
        {
            var cols = new List<ColumnSettingInfo> { new ColumnSettingInfo("id"), new ColumnSettingInfo("name"), new ColumnSettingInfo("memo", true), new ColumnSettingInfo("city") };
            cols[0].DataTypeCd = DataTypeCode.Numeric;
            // Memo stays in the column list but is not written, so the exported rows have three
            // values.
            cols[2].OutputFlg = false;
            return cols;
        }

        [Fact]
        public void CsvExportWritesTheOutputColumnsUnderTheirHeader()
        {
            string path = Path.Combine(dir, "out.csv");
            var dialog = new DialogExportCsv();
            // Closing on completion ends the dialog's modal loop, so BeginDialog returns.
            dialog.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (s, e) => dialog.Close();
            var offered = AcceptFileDialog(path);
            dialog.BeginDialog(null, FileDialogType.EXPORT_ANALYSIS, ExportRows(), ExportColumns(), false, "LineAnalysisWizard.csv");
            // The file dialog was offered the default name passed as the last argument.
            Assert.Equal("LineAnalysisWizard.csv", offered());
            // Read back, memo is gone and "Tokyo, Japan" stays one field.
            Assert.Equal(new[] { "id|name|city", "1|山田太郎|Tokyo, Japan", "2|佐藤花子|大阪" },
                App.Class.TextField.Context(path, ",", Sjis).Select(x => string.Join("|", x.ColVal)).ToArray());

            // as the analysis viewer hands them: a hidden numeric column is not in the rows
            var hidden = new List<ColumnSettingInfo> { new ColumnSettingInfo("id") { DataTypeCd = DataTypeCode.Numeric, OutputFlg = false }, new ColumnSettingInfo("city") };
            dialog = new DialogExportCsv();
            dialog.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (s, e) => dialog.Close();
            // The assignment inside the call also updates path for the read-back below.
            AcceptFileDialog(path = Path.Combine(dir, "hidden.csv"));
            // Two columns but one value per row: the hidden id column must be skipped when values
            // are paired with columns, so the value lands under city.
            dialog.BeginDialog(null, FileDialogType.EXPORT_ANALYSIS, new List<CsvRow> { new CsvRow { ColVal = new[] { "Tokyo, Japan" } } }, hidden, false, "LineAnalysisWizard.csv");
            Assert.Equal(new[] { "city", "Tokyo, Japan" }, App.Class.TextField.Context(path, ",", Sjis).Select(x => string.Join("|", x.ColVal)).ToArray());
        }

        [Fact]
        public void XlsxExportWritesTheOutputColumnsUnderTheirHeader()
        {
            string path = Path.Combine(dir, "out.xlsx");
            var dialog = new DialogExportXlsx();
            dialog.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (s, e) => dialog.Close();
            AcceptFileDialog(path);
            // Same rows and columns as the CSV export, without the default-name argument.
            dialog.BeginDialog(null, FileDialogType.EXPORT_ANALYSIS, ExportRows(), ExportColumns());
            Assert.Equal(new[] { "id|name|city", "1|山田太郎|Tokyo, Japan", "2|佐藤花子|大阪" },
                OpenXmlLibrary.GetXlsxValues(path, AppLibrary.MessageSeqGetWord(F.MsgF0849)).Select(x => string.Join("|", x.ColVal)).ToArray());
            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                // Every cell reference must be column letters followed by a row number.
                Assert.All(doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Cell>(), c => Assert.Matches("^[A-Z]+[0-9]+$", c.CellReference.Value));
            }

            // as the analysis viewer hands them: a hidden text column is not in the rows
            var hidden = new List<ColumnSettingInfo> { new ColumnSettingInfo("name") { OutputFlg = false }, new ColumnSettingInfo("id") { DataTypeCd = DataTypeCode.Numeric } };
            dialog = new DialogExportXlsx();
            dialog.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (s, e) => dialog.Close();
            AcceptFileDialog(path = Path.Combine(dir, "hidden.xlsx"));
            // Only the id value 7 is passed, because the name column is hidden.
            dialog.BeginDialog(null, FileDialogType.EXPORT_ANALYSIS, new List<CsvRow> { new CsvRow { ColVal = new[] { "7" } } }, hidden);
            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                // The last cell holds that value. It must be written as a number, following the
                // Numeric type of id.
                Assert.Equal(CellValues.Number, doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Cell>().Last().DataType.Value);
            }
        }

        /// <summary>A one-sheet workbook whose sheet holds the given rows.</summary>
        string Book(string name, string sheet, params Row[] rows)
        {
            string path = Path.Combine(dir, name);
            using (var doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook(new Sheets());
                // Style 0 is the default, style 1 uses built-in number format 14 (a date) and
                // style 2 uses format 22 (date and time). The date test picks them through
                // StyleIndex.
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(new CellFormats(new CellFormat(), new CellFormat { NumberFormatId = 14 }, new CellFormat { NumberFormatId = 22 }));
                // Shared string 0 is 山田 with the phonetic reading ヤマダ over base characters 0 to 2;
                // readers must return only the base text.
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable = new SharedStringTable(new SharedStringItem(new Text("山田"), new PhoneticRun(new Text("ヤマダ")) { BaseTextStartIndex = 0, EndingBaseIndex = 2 }));
                var ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new Worksheet(new SheetData(rows));
                wb.Workbook.Sheets.Append(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = sheet });
            }
            return path;
        }

        static object Internal(string name, params object[] args)
        {
            // Calls a private static method of OpenXmlLibrary by name. The args must match its
            // parameters, and a wrong name yields a null method and a NullReferenceException.
            return typeof(OpenXmlLibrary).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void XlsxLoaderPrintsDateCellsWithTheirMonthsAndHours()
        {
            // Serial 45296 is 5 January 2024, and the fraction .5729166667 of a day is 13.75
            // hours, which is 13:45.
            string path = Book("dates.xlsx", "日付", new Row(new Cell { CellReference = "A1", StyleIndex = 1, CellValue = new CellValue("45296") },
                new Cell { CellReference = "B1", StyleIndex = 2, CellValue = new CellValue("45296.5729166667") }));
            var dialog = new DialogLoadXlsx();
            var r = Run(dialog.CompleteExecuteLoadEvent, () => dialog.BeginDialog(null, path, "日付"));
            // Format 14 prints as yyyy-MM-dd and format 22 as yyyy/MM/dd HH:mm.
            Assert.Equal(new[] { "2024-01-05", "2024/01/05 13:45" }, r.CsvRowList[0].ColVal);
        }

        [Fact]
        public void XlsxImportReadsSharedTextWithoutItsReading()
        {
            string path = Book("kana.xlsx", "名簿", new Row(new Cell { CellReference = "A1", DataType = CellValues.SharedString, CellValue = new CellValue("0") }));
            // Both the per-sheet reader and the import by sheet name return 山田 without ヤマダ.
            Assert.Equal(new[] { "名簿:山田" }, OpenXmlLibrary.GetSheetsContext(path).Select(x => x.SheetName + ":" + x.Value.Single().ColVal.Single()).ToArray());
            Assert.Equal("山田", OpenXmlLibrary.ImportXlsxContext(path, "名簿").Single().ColVal.Single());
        }

        [Fact]
        public void XlsxCellValuesReadBooleansInlineTextAndEmptyCells()
        {
            Func<Cell, object> value = c => Internal("GetCellValue", c, null);
            // A Boolean cell with value 1 reads as the boolean true, not the text "1".
            Assert.Equal(true, value(new Cell { DataType = CellValues.Boolean, CellValue = new CellValue("1") }));
            Assert.Equal("山田", value(new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text("山田")) }));
            // A cell with a style but no value reads as an empty string.
            Assert.Equal("", value(new Cell { StyleIndex = 1 }));
        }

        /// <summary>Rows 1, 3, 4 and 9, each with cells A, C, D and I, read by range (start, count).</summary>
        [Fact]
        public void XlsxRangeReadersPadEachMissingRowAndCellOnce()
        {
            // Cells carry only references and no values, so rows 2 and 5 to 8 and columns B and E
            // to H do not exist.
            string path = Book("gaps.xlsx", "gaps", new[] { 1u, 3u, 4u, 9u }.Select(r => new Row(new[] { "A", "C", "D", "I" }.Select(c => new Cell { CellReference = c + r })) { RowIndex = r }).ToArray());
            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                WorksheetPart ws = doc.WorkbookPart.WorksheetParts.Single();
                Func<int, int, string> rows = (s, n) => string.Join(",", ((IEnumerable<Row>)Internal("ReadWorksheetRows", ws, s, n)).Select(r => r == null ? "-" : r.RowIndex.Value.ToString()));
                Func<int, int, string> cells = (s, n) => string.Join(",", ((IEnumerable<Cell>)Internal("ReadRowCells", ws.Worksheet.Descendants<Row>().First(), s, n)).Select(c => c == null ? "-" : c.CellReference.Value));
                // Rows 1 to 6: rows 2, 5 and 6 do not exist, and each appears as exactly one null
                // ("-").
                Assert.Equal("1,-,3,4,-,-", rows(1, 6));
                // Rows 4 to 11: 5 to 8 are padded, 9 is found, and 10 and 11 are padded past the
                // last row.
                Assert.Equal("4,-,-,-,-,9,-,-", rows(4, 8));
                // Columns 1 to 6 are A to F, of which B, E and F are padded.
                Assert.Equal("A1,-,C1,D1,-,-", cells(1, 6));
                Assert.Equal("D1,-,-,-,-,I1,-,-", cells(4, 8));
            }
        }

        [Fact]
        public void XlsxLibraryExportStartsAtA1()
        {
            string path = Path.Combine(dir, "lib.xlsx");
            var info = new AnalysisSettingInfo();
            info.ColumnSettingInfoList.Add(new ColumnSettingInfo("id"));
            info.ColumnSettingInfoList.Add(new ColumnSettingInfo("name"));
            new OpenXmlLibrary { XlsxFileName = path, XlsxSheetName = "out" }.ExportXlsxFile(new List<CsvRow> { new CsvRow { ColVal = new[] { "1", "山田" } } }, info);
            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                // The header row fills A1 and B1 and the data row fills A2 and B2.
                Assert.Equal(new[] { "A1", "B1", "A2", "B2" }, doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Cell>().Select(c => c.CellReference.Value).ToArray());
            }
        }

        [Fact]
        public void EachHelpCodeNamesItsOwnHelpForm()
        {
            // Enum.GetValues returns the codes in order of their underlying values, so names[0]
            // belongs to the lowest code.
            string[] names = Enum.GetValues(typeof(App.Help.HelpCode)).Cast<App.Help.HelpCode>().Select(App.Help.HelpFormCode.GetHelpFormName).ToArray();
            Assert.Equal("FrmHelpTop", names[0]);
            // No two codes may share a form name.
            Assert.Equal(names.Length, names.Distinct().Count());
        }

        [Fact]
        public void XlsxExportStopsWhenCancelled()
        {
            // 200,000 rows keep the export running long enough for the cancel clicked on Shown to
            // take effect.
            var rows = Enumerable.Range(0, 200000).Select(i => new CsvRow { ColVal = new[] { i.ToString() } }).ToList();
            var dialog = new DialogExportXlsx();
            dialog.Shown += (s, e) => dialog.btnCancel.PerformClick();
            // Two handlers sit on the same event: this one closes the dialog, and the one Run adds
            // records the result.
            dialog.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (s, e) => dialog.Close();
            AcceptFileDialog(Path.Combine(dir, "cancel.xlsx"));
            var r = Run(dialog.CompleteExecuteLoadEvent, () => dialog.BeginDialog(null, FileDialogType.EXPORT_ANALYSIS, rows, new List<ColumnSettingInfo> { new ColumnSettingInfo("n") }));
            Assert.Equal(ResultCode.Failure, r.Result);
            // A cancel fails with an empty message, unlike the load failures, which all carry one.
            Assert.Empty(r.Message);
        }

        [Fact]
        public void BaseFormOpensWithItsMenusAndTheVersionBox()
        {
            var form = new BaseForm();
            bool version = false;
            // Polls for the version box, which the menu click below opens.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                FrmVersion box = Application.OpenForms.OfType<FrmVersion>().FirstOrDefault();
                if (box == null) return;
                timer.Stop();
                version = true;
                box.Close();
            };
            bool helpMenu = false;
            // ToolStripItem.Visible reports true only while its owner is shown, so the help menu
            // is read in Shown. The timer starts before the version item is clicked.
            form.Shown += (s, e) => { helpMenu = form.menuHelp.Visible; timer.Start(); form.menuHelpVer.PerformClick(); form.Close(); };
            form.ShowDialog();
            Assert.True(helpMenu);
            Assert.True(version);
        }
    }
}
