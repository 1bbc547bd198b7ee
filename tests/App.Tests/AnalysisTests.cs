/*
 * Drives the analysis setting screen, its file wizard, expression panel, result viewer and
 * analysis dialog through real Windows Forms message loops. Each test writes small workbooks with
 * Open XML, and sometimes a serialized setting, into its own temporary directory. Drive then
 * starts a screen's Begin method while a timer on the same loop hands the top visible form to the
 * next scripted step and answers every message box with its first button. The collected box texts
 * and values read back from grids, either directly or through reflection on private members, are
 * what the asserts check. The constructor installs a WindowsFormsSynchronizationContext, and
 * Dispose puts the previous context back before deleting the directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using App.Analysis;
using App.Class;
using App.Help;
using App.Lib;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;
using Form = System.Windows.Forms.Form;
using Timer = System.Windows.Forms.Timer;
using Control = System.Windows.Forms.Control;
using Color = System.Drawing.Color;
using TextField = App.Class.TextField;

namespace App.Tests
{
    /// <summary>Analysis screens (Analysis/) driven through their Begin methods under X.</summary>
    public class AnalysisTests : IDisposable
    {
        /// <summary>
        /// Includes Public as well as NonPublic, so Field, Call and the message-box text gathering
        /// find instance members whatever their access.
        /// </summary>
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Each instance gets a directory named "an" plus a dash-free GUID, so the fixed file names
        /// used below (analysis.xlsx, setting.xml) never clash between tests; Dispose removes it
        /// recursively.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "an" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can restore whatever context the
        /// runner's thread had, including none.
        /// </summary>
        readonly SynchronizationContext context = SynchronizationContext.Current;

        /// <summary>Worker results come back on the form's own message loop, as in the program.</summary>
        public AnalysisTests() { SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()); }

        /// <summary>
        /// The context is restored before the directory is deleted; the recursive delete removes
        /// every workbook, XML and export written during the test.
        /// </summary>
        public void Dispose() { SynchronizationContext.SetSynchronizationContext(context); Directory.Delete(dir, true); }

        // 分析ファイル（見出し行あり）: 4行目は id 4 がマスタにない
        static readonly string[] AnalysisLines = { "id,qty,price", "1,2,100", "2,,50", "3,x,10", "4,1,1" };
        /// <summary>
        /// The master holds ids 1 to 3 only, so an inner join drops analysis id 4 while a left join
        /// keeps it with empty master columns.
        /// </summary>
        static readonly string[] MasterLines = { "id,name,tel", "1,Apple,111", "2,Banana,222", "3,Cherry,333" };

        /// <summary>
        /// Split keeps empty fields, so "2,,50" gives three values with an empty qty; no quoting is
        /// handled.
        /// </summary>
        static List<CsvRow> Rows(string[] lines) { return lines.Select(l => new CsvRow { ColVal = l.Split(',') }).ToList(); }

        /// <summary>
        /// Builds a one-sheet workbook named Sheet1 at dir/name with every value as an
        /// inline-string cell; line r goes to sheet row r+1 and field c to the column named by
        /// OpenXmlLibrary.GetColumnName(c).
        /// </summary>
        string Xlsx(string name, string[] lines)
        {
            string path = Path.Combine(dir, name);
            // The package is written when the document is disposed, so the returned path is
            // complete only after this block ends.
            using (var doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                // Sheets must exist before the sheet entry is appended after the worksheet is
                // built.
                wb.Workbook = new Workbook(new Sheets());
                var ws = wb.AddNewPart<WorksheetPart>();
                var data = new SheetData();
                for (int r = 0; r < lines.Length; r++)
                {
                    string[] v = lines[r].Split(',');
                    // Cells are strings even for numbers, so any typing of "1" or "X7" is left to
                    // the screens' own reading.
                    data.Append(new Row(v.Select((x, c) => new Cell { CellReference = OpenXmlLibrary.GetColumnName(c) + (r + 1), DataType = CellValues.InlineString, InlineString = new InlineString(new Text(x)) })));
                }
                ws.Worksheet = new Worksheet(data);
                // The sheet points at the worksheet part by relationship id; the name Sheet1
                // matches the sheet names stored in Setting.
                wb.Workbook.Sheets.Append(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Sheet1" });
            }
            return path;
        }

        /// <summary>
        /// The column type follows the source: ANALYSIS_R gives Master, anything else Analysis;
        /// callers override it for the join and calculated columns.
        /// </summary>
        static ColumnSettingInfo Col(string head, string name, FunctionCode file, int index, string type)
        {
            return new ColumnSettingInfo { ColumnHeaderName = head, ColumnName = name, ColumnRefFuncCd = file, ColumnRefIndex = index, DataTypeName = type,
                ColumnTypeCd = file == FunctionCode.ANALYSIS_R ? ColumnTypeCode.Master : ColumnTypeCode.Analysis };
        }

        /// <summary>A = id joined to the master id, B qty, C price, D name, E tel (anonymised), F = expression.</summary>
        static AnalysisSettingInfo Setting(JoinTypeCode join, string expression)
        {
            // Both files start at 1 with a header row, and ColumnSeqId 6 equals the six columns
            // added below.
            var s = new AnalysisSettingInfo { AnalysisFileStartLeft = 1, AnalysisFileStartRight = 1, JoinTypeCd = join, ColumnSeqId = 6,
                AnalysisFileTypeLeft = FileTypeCode.XLSX, AnalysisFileTypeRight = FileTypeCode.XLSX, AnalysisFile_IsHeaderRowLeft = true, AnalysisFile_IsHeaderRowRight = true,
                AnalysisFile_SheetNameLeft = "Sheet1", AnalysisFile_SheetNameRight = "Sheet1" };
            var id = Col("A", "id", FunctionCode.ANALYSIS_L, 0, "整数");
            // Column A becomes the join column: left index 0 joined to master index 0 named id.
            id.ColumnTypeCd = ColumnTypeCode.Join; id.JoinColumnIndex = 0; id.JoinColumnName = "id";
            s.ColumnSettingInfoList.Add(id);
            s.ColumnSettingInfoList.Add(Col("B", "qty", FunctionCode.ANALYSIS_L, 1, "文字列"));
            s.ColumnSettingInfoList.Add(Col("C", "price", FunctionCode.ANALYSIS_L, 2, "整数"));
            s.ColumnSettingInfoList.Add(Col("D", "name", FunctionCode.ANALYSIS_R, 1, "文字列"));
            // tel is typed "整数" but flagged anonymous, so every run below shows "匿名" in its place
            // instead of the number.
            var tel = Col("E", "tel", FunctionCode.ANALYSIS_R, 2, "整数");
            tel.AnonymousFlg = true;
            s.ColumnSettingInfoList.Add(tel);
            // Index -1 because the calculated column reads no file column; its text lives in
            // ColumnException instead.
            var calc = Col("F", "calc", FunctionCode.MATH, -1, "小数");
            calc.ColumnTypeCd = ColumnTypeCode.Math; calc.ColumnException = expression;
            s.ColumnSettingInfoList.Add(calc);
            return s;
        }

        /// <summary>
        /// Writes both workbooks and stores their paths in the setting before serializing, so a
        /// screen opening the XML can reload the data from them.
        /// </summary>
        string SettingFile(AnalysisSettingInfo s)
        {
            s.AnalysisFileNameLeft = Xlsx("analysis.xlsx", AnalysisLines);
            s.AnalysisFileNameRight = Xlsx("master.xlsx", MasterLines);
            string path = Path.Combine(dir, "setting.xml");
            using (var w = new StreamWriter(path)) new XmlSerializer(typeof(AnalysisSettingInfo)).Serialize(w, s);
            return path;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException instead of an assertion message.
        /// </summary>
        static object Field(object o, string name) { return o.GetType().GetField(name, Private).GetValue(o); }

        /// <summary>
        /// Lets tests raise protected handlers directly; exceptions from the target arrive wrapped
        /// in TargetInvocationException.
        /// </summary>
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Private).Invoke(o, args); }

        /// <summary>
        /// Searches recursively, so it finds the preview grid inside either split panel of the
        /// source area.
        /// </summary>
        static DataGridView Grid(Control c) { return (DataGridView)c.Controls.Find("utlDataGridView", true)[0]; }

        static string[][] Cells(DataGridView g, int rows)
        {
            // Reads rows 0 to rows-1 as strings, keeping only columns with a value in row 9 so
            // each result row has one entry per setting column, e.g. six entries for the Setting
            // grid.
            return Enumerable.Range(0, rows).Select(r => g.Columns.Cast<DataGridViewColumn>().Where(c => g[c.Index, 9].Value != null).Select(c => Convert.ToString(g[c.Index, r].Value)).ToArray()).ToArray();
        }

        /// <summary>
        /// Runs begin on this thread's message loop. The top open form is handed to the next step when it matches; message
        /// boxes are answered with their first button (Yes / OK) and their texts returned.
        /// </summary>
        static List<string> Drive(Action begin, params (Func<Form, bool> match, Action<Form> act)[] steps)
        {
            // Texts of every message box seen, in order, each as its string fields joined by "|".
            var boxes = new List<string>();
            int next = 0;
            Exception failure = null;
            // Ticks run on this thread, so they fire inside any modal loop that begin or a later
            // step opens.
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // The last visible open form is taken as the one on top, which is the newest
                // dialog when several are stacked.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top != null && top.GetType().Name == "MessageBoxForm")
                {
                    boxes.Add(string.Join("|", top.GetType().GetFields(Private).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(top))));
                    // The first button is taken as Yes or OK.
                    Button yes = top.Controls.OfType<Button>().First();
                    // Posted so the click, and any modal loop it starts, runs after this tick
                    // returns instead of nesting inside it.
                    top.BeginInvoke((Action)(() => yes.PerformClick()));
                }
                else if (top != null && next < steps.Length && steps[next].match(top))
                {
                    var act = steps[next++].act;
                    top.BeginInvoke((Action)(() =>
                    {
                        // Only the first failure is kept; closing the form ends its loop so begin
                        // can return and the failure is rethrown below instead of the run hanging.
                        try { act(top); } catch (Exception ex) { failure = failure ?? ex; top.Close(); }
                    }));
                }
            };
            timer.Start();
            // The timer is disposed even if begin throws, so no tick outlives the run.
            try { begin(); } finally { timer.Dispose(); }
            if (failure != null) throw failure;
            // Fails when the screens closed before every scripted step had run.
            Assert.Equal(steps.Length, next);
            return boxes;
        }

        static (Func<Form, bool>, Action<Form>) On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            // The optional ready check delays a step until the form reaches a state, e.g. the
            // wizard's OK button becoming enabled once the sheet is read.
            return (f => f is T && (ready == null || ready((T)f)), f => act((T)f));
        }

        /// <summary>Types the path into the Mono file dialog and accepts it.</summary>
        static (Func<Form, bool>, Action<Form>) FileDialog(string path)
        {
            // Matches any form whose full type name contains CommonDialog; the path goes into the
            // focused combo box before the accept button is pressed.
            return (f => f.GetType().FullName.Contains("CommonDialog"), f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.Focused).Text = path;
                f.AcceptButton.PerformClick();
            });
        }

        /// <summary>
        /// Looks the control up by the name App.Class.Message gives for the key, searching all
        /// nested controls.
        /// </summary>
        static Control Hidden(Control parent, string key) { return parent.Controls.Find(new App.Class.Message().G(key), true)[0]; }

        /// <summary>The file wizard as a user goes through it for a workbook: Excel, the file, then OK once the sheet is read.</summary>
        static (Func<Form, bool>, Action<Form>)[] Wizard(string path)
        {
            // Three steps in order: pick the workbook type and press the button that opens the
            // file dialog, answer that dialog, then press OK once it is enabled.
            return new[]
            {
                On<DialogFileWizard>(w => { ((UtlFileTypeSelect)Hidden(w, "A906005334")).rdoFileTypeXlsx.Checked = true; ((Button)Hidden(w, "A906005294")).PerformClick(); }),
                FileDialog(path),
                On<DialogFileWizard>(w => ((Button)Hidden(w, "A906005488")).PerformClick(), w => Hidden(w, "A906005488").Enabled),
            };
        }

        /// <summary>Loads the analysis and master workbooks through the menus and the wizard.</summary>
        static (Func<Form, bool>, Action<Form>)[] LoadFiles(string left, string right)
        {
            // Analysis menu then its wizard, master menu then its wizard: eight steps in all.
            return new[] { On<FrmSettingAnalysis>(f => f.menuFileLoadAnalysis.PerformClick()) }.Concat(Wizard(left))
                .Concat(new[] { On<FrmSettingAnalysis>(f => f.menuFileLoadMaster.PerformClick()) }).Concat(Wizard(right)).ToArray();
        }

        /// <summary>
        /// Gives a plain list of steps the same array type so it can be concatenated after
        /// LoadFiles or Wizard.
        /// </summary>
        static (Func<Form, bool>, Action<Form>)[] Then(params (Func<Form, bool>, Action<Form>)[] steps) { return steps; }

        static DataGridView Settings(Form f) { return (DataGridView)Field(f, "dgvAnalysisData"); }

        static SplitContainer Sources(Form f) { return (SplitContainer)Field(f, "panelAnalysisData"); }

        /// <summary>
        /// Calls the grid's protected mouse handler for cell (col, row) at offset 5,5 inside it;
        /// clicks is 2 for a double click.
        /// </summary>
        static void Raise(DataGridView g, string handler, int col, int row, int clicks)
        {
            Call(g, handler, new DataGridViewCellMouseEventArgs(col, row, 5, 5, new MouseEventArgs(MouseButtons.Left, clicks, 0, 0, 0)));
        }

        /// <summary>Drops column data on the setting grid's cell as a drag from a source grid ends there.</summary>
        static void Drop(Form f, DragDropColumnInfo info, int col)
        {
            DataGridView g = Settings(f);
            // Not displayed cells give Rectangle.Empty, which would put the drop at the grid's
            // corner, so callers scroll the target cell into view first.
            Rectangle cell = g.GetCellDisplayRectangle(col, 0, false);
            // DragEventArgs carries screen coordinates, so the cell centre is converted before the
            // handler maps it back to a cell.
            Point at = g.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            Call(f, "dgvAnalysisData_DragDrop", g, new DragEventArgs(new DataObject(info), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Runs the analysis dialog on in-memory rows and returns the args of its completion event;
        /// the result stays null if the event is never raised.
        /// </summary>
        static CompleteExecuteLoadingEventArgs Analyse(AnalysisSettingInfo s)
        {
            CompleteExecuteLoadingEventArgs result = null;
            var dlg = new DialogAnalysis();
            dlg.CompleteExecuteLoadEvent.CompleteExecuteLoadingEvent += (o, e) => result = (CompleteExecuteLoadingEventArgs)e;
            dlg.BeginDialog(null, Rows(AnalysisLines), Rows(MasterLines), s);
            dlg.Dispose();
            return result;
        }

        /// <summary>
        /// Empty values remain as adjacent bars, e.g. "2||50".
        /// </summary>
        static string[] Joined(List<CsvRow> rows) { return rows.Select(r => string.Join("|", r.ColVal)).ToArray(); }

        [Fact]
        public void SettingsFileReopensTheScreenReloadsItsDataOnYesAndSavesBack()
        {
            // The expression B*2+C refers to qty and price by their header letters.
            string xml = SettingFile(Setting(JoinTypeCode.INNER_JOIN, "B*2+C")), saved = Path.Combine(dir, "saved.xml");
            string[][] cells = null;
            bool outer = true;
            int[] previewRows = null;
            // The setting file is passed to BeginForm, so the screen opens with it and reloads its
            // data on the Yes answer.
            var boxes = Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                On<FrmSettingAnalysis>(f =>
                {
                    cells = Cells(Settings(f), 6);
                    outer = ((CheckBox)Sources(f).Panel1.Controls.Find("chkOuterJoin", true)[0]).Checked;
                    // Row counts of the two previews plus the sign of the left preview's width,
                    // which is 1 when that panel is shown.
                    previewRows = new[] { Grid(Sources(f).Panel1).RowCount, Grid(Sources(f).Panel2).RowCount, Math.Sign(Grid(Sources(f).Panel1).Width) };
                    f.menuFileSave.PerformClick();
                }),
                FileDialog(saved),
                On<FrmSettingAnalysis>(f => f.Close()));
            // Two boxes appear in the run, each answered with its first button.
            Assert.Equal(2, boxes.Count);
            Assert.Equal(new[] { "id", "qty", "price", "name", "tel", "calc" }, cells[0]);
            // Row 3 holds the anonymous flags, set only for tel.
            Assert.Equal(new[] { "False", "False", "False", "False", "True", "False" }, cells[3]);
            Assert.Equal("id", cells[4][0]);
            Assert.Equal("B*2+C", cells[5][5]);
            Assert.False(outer);
            // Four analysis rows and three master rows, header rows excluded.
            Assert.Equal(new[] { 4, 3, 1 }, previewRows);
            var back = AppLibrary.DeserializeXml<AnalysisSettingInfo>(File.ReadAllText(saved));
            Assert.Equal(JoinTypeCode.INNER_JOIN, back.JoinTypeCd);
            // The saved file keeps the join column first and the column types in grid order.
            Assert.Equal("Join|Analysis|Analysis|Master|Master|Math", string.Join("|", back.ColumnSettingInfoList.Select(c => c.ColumnTypeCd)));
            Assert.Equal(6, back.ColumnSeqId);
        }

        [Fact]
        public void DamagedSettingsFileFromTheLoadMenuIsReportedAndTheScreenStays()
        {
            string broken = Path.Combine(dir, "broken.xml");
            // Not XML, so reading it as a setting fails; a single box reports it and the screen
            // remains for the next step to close.
            File.WriteAllText(broken, "not a setting");
            var boxes = Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly),
                On<FrmSettingAnalysis>(f => f.menuFileLoad.PerformClick()),
                FileDialog(broken),
                On<FrmSettingAnalysis>(f => f.Close()));
            Assert.Single(boxes);
        }

        [Fact]
        public void WizardLoadsBothFilesIntoTheirPreviews()
        {
            string left = Xlsx("analysis.xlsx", AnalysisLines), right = Xlsx("master.xlsx", MasterLines);
            string[] headers = null;
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly),
                LoadFiles(left, right).Concat(Then(On<FrmSettingAnalysis>(f =>
                {
                    DataGridView l = Grid(Sources(f).Panel1), r = Grid(Sources(f).Panel2);
                    // l[2,3] is price in the fourth data row "4,1,1", giving "1"; r[1,2] is name
                    // in the third master row, giving "Cherry".
                    headers = new[] { string.Join("|", l.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)) + "/" + l.RowCount + "/" + l[2, 3].FormattedValue,
                        string.Join("|", r.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)) + "/" + r.RowCount + "/" + r[1, 2].FormattedValue };
                    f.Close();
                }))).ToArray());
            Assert.Equal(new[] { "id|qty|price/4/1", "id|name|tel/3/Cherry" }, headers);
        }

        [Fact]
        public void SourceColumnsAreAddedByDoubleClickJoinedByDropToggledAndDeleted()
        {
            string left = Xlsx("analysis.xlsx", AnalysisLines), right = Xlsx("master.xlsx", MasterLines);
            string[][] cells = null;
            AnalysisSettingInfo setting = null;
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly),
                LoadFiles(left, right).Concat(Then(On<FrmSettingAnalysis>(f =>
                {
                    DataGridView l = Grid(Sources(f).Panel1), r = Grid(Sources(f).Panel2), g = Settings(f);
                    // Double-clicking row 1 of the left columns 0 to 2 and master column 1 adds
                    // id, qty, price and name as setting columns at grid indices 1, 3, 5 and 7.
                    foreach (int c in new[] { 0, 1, 2 }) Raise(l, "OnCellMouseDoubleClick", c, 1, 2);
                    Raise(r, "OnCellMouseDoubleClick", 1, 1, 2);
                    // Master id dropped on the id column makes it the join column; left qty
                    // dropped on index 5 replaces price's source, so column C later refers to
                    // index 1.
                    Drop(f, new DragDropColumnInfo { DragStartGridView = FunctionCode.ANALYSIS_R, ColumnName = "id", ColumnRefIndex = 0 }, 1);
                    Drop(f, new DragDropColumnInfo { DragStartGridView = FunctionCode.ANALYSIS_L, ColumnName = "qty", ColumnRefIndex = 1, DataTypeName = "文字列" }, 5);
                    // Row 3 of name's column sets its anonymous flag; row 7 of index 3 deletes the
                    // double-clicked qty column, leaving id, qty under C, and name.
                    Raise(g, "OnCellMouseClick", 7, 3, 1);
                    Raise(g, "OnCellMouseClick", 3, 2, 1);
                    Raise(g, "OnCellMouseClick", 3, 7, 1);
                    // Lets posted work from the clicks run before the grid and the setting are
                    // read.
                    Application.DoEvents();
                    cells = Cells(g, 5);
                    setting = (AnalysisSettingInfo)Call(f, "GetUtlSetting");
                    f.Close();
                }))).ToArray());
            Assert.Equal(new[] { "id", "qty", "name" }, cells[0]);
            Assert.Equal(new[] { "整数", "文字列", "文字列" }, cells[1]);
            Assert.Equal(new[] { "True", "True", "True" }, cells[2]);
            Assert.Equal(new[] { "False", "False", "True" }, cells[3]);
            Assert.Equal(new[] { "id", "", "" }, cells[4]);
            Assert.Equal(new[] { "A|Join|0|0", "C|Analysis|1|-1", "D|Master|1|-1" },
                setting.ColumnSettingInfoList.Select(c => c.ColumnHeaderName + "|" + c.ColumnTypeCd + "|" + c.ColumnRefIndex + "|" + c.JoinColumnIndex));
            Assert.Equal(JoinTypeCode.LEFT_JOIN, setting.JoinTypeCd);
        }

        [Fact]
        public void DoubleClickedColumnTypeCountsTheFirstShownRow()
        {
            // The code column's first data value "X7" is not a number while "8" is, so the type
            // depends on which row is counted.
            string left = Xlsx("analysis.xlsx", new[] { "id,code", "1,X7", "2,8" });
            string type = null;
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly),
                new[] { On<FrmSettingAnalysis>(f => f.menuFileLoadAnalysis.PerformClick()) }.Concat(Wizard(left)).Concat(Then(On<FrmSettingAnalysis>(f =>
                {
                    Raise(Grid(Sources(f).Panel1), "OnCellMouseDoubleClick", 1, 1, 2);
                    // Row 1 of the setting grid holds the data type of the first column added.
                    type = Cells(Settings(f), 2)[1][0];
                    f.Close();
                }))).ToArray());
            Assert.Equal("文字列", type);
        }

        [Fact]
        public void DragHeldAtTheRightEdgeScrollsNoFurtherThanTheColumns()
        {
            string xml = SettingFile(Setting(JoinTypeCode.INNER_JOIN, "B*2+C"));
            int offset = -1, hidden = 0;
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                On<FrmSettingAnalysis>(f =>
                {
                    DataGridView g = Settings(f);
                    // 20 px inside the right edge, in screen coordinates as drag events carry
                    // them.
                    Point edge = g.PointToScreen(new Point(g.Width - 20, 40));
                    var e = new DragEventArgs(new DataObject(new DragDropColumnInfo()), 0, edge.X, edge.Y, DragDropEffects.Copy, DragDropEffects.Copy);
                    // 150 drag-over calls at the edge would keep scrolling right if the offset
                    // were not held to the columns' width.
                    for (int i = 0; i < 150; i++) Call(f, "dgvAnalysisData_DragOver", g, e);
                    offset = g.HorizontalScrollingOffset;
                    // Width hidden past the client area; Math.Max below turns a negative value
                    // into 0 when everything fits.
                    hidden = g.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) + g.RowHeadersWidth - g.ClientSize.Width;
                    f.Close();
                }));
            Assert.InRange(offset, 0, Math.Max(0, hidden));
        }

        [Fact]
        public void DeletingTheRightmostColumnKeepsTheOthers()
        {
            string xml = SettingFile(Setting(JoinTypeCode.INNER_JOIN, "B*2+C"));
            string[] names = null;
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                On<FrmSettingAnalysis>(f =>
                {
                    // A click on the last column's delete button, as the grid itself receives it
                    DataGridView g = Settings(f);
                    // Scrolling the last column into view gives it a display rectangle; row 7 of
                    // that column holds its delete button.
                    g.FirstDisplayedScrollingColumnIndex = g.Columns.Count - 1;
                    Rectangle cell = g.GetCellDisplayRectangle(g.Columns.Count - 1, 7, false);
                    // The click goes through the grid's own mouse handler at the cell centre, so
                    // hit testing decides which column is deleted.
                    Call(g, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
                    Application.DoEvents();
                    names = Cells(g, 1)[0];
                    f.Close();
                }));
            Assert.Equal(new[] { "id", "qty", "price", "name", "tel" }, names);
        }

        [Fact]
        public void MovedColumnKeepsItsSettingAndTheRunFollowsTheNewOrder()
        {
            string xml = SettingFile(Setting(JoinTypeCode.INNER_JOIN, "B*2+C"));
            string[][] cells = null;
            string[][] scrolled = null;
            string[] reopened = null;
            AnalysisSettingInfo setting = null;
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                On<FrmSettingAnalysis>(f =>
                {
                    // tel (E, anonymised, at 9) dragged onto the spacer between id and qty
                    Drop(f, new DragDropColumnInfo { DragStartGridView = FunctionCode.Viewer, DragStartColIndex = 9 }, 2);
                    cells = Cells(Settings(f), 6);
                    setting = (AnalysisSettingInfo)Call(f, "GetUtlSetting");
                    // calc (at 11) onto the spacer before name, with the narrowed grid scrolled right to calc's cell
                    DataGridView g = Settings(f);
                    // Narrowing the form and selecting calc's cell scrolls the grid, so the drop
                    // target's position depends on that scroll.
                    f.Width = 800;
                    g.CurrentCell = g[11, 0];
                    // Index 8 is the spacer before name once tel sits at 3, so calc lands between
                    // price and name.
                    Drop(f, new DragDropColumnInfo { DragStartGridView = FunctionCode.Viewer, DragStartColIndex = 11 }, 8);
                    scrolled = Cells(g, 6);
                    // the settings file reopened over the grid scrolled the same way (no data reload asked)
                    g.CurrentCell = g[11, 0];
                    // With IsContinueFlg set, reopening the file asks for no data reload; the
                    // columns come back in the file's order.
                    f.IsContinueFlg = true;
                    Call(f, "OpenAnalysisInfo", xml);
                    reopened = Cells(g, 1)[0];
                    f.Close();
                }));
            Assert.Equal(new[] { "id", "tel", "qty", "price", "calc", "name" }, scrolled[0]);
            Assert.Equal("B*2+C", scrolled[5][4]);
            Assert.Equal(new[] { "id", "qty", "price", "name", "tel", "calc" }, reopened);
            Assert.Equal(new[] { "id", "tel", "qty", "price", "name", "calc" }, cells[0]);
            Assert.Equal(new[] { "False", "True", "False", "False", "False", "False" }, cells[3]);
            Assert.Equal("id", cells[4][0]);
            Assert.Equal("B*2+C", cells[5][5]);
            // The setting read after the first move gives row 1 as id, 匿名 for tel, qty 2, price
            // 100, Apple and calc 2*2+100 = 104.
            Assert.Equal("1|匿名|2|100|Apple|104", Joined(Analyse(setting).CsvRowList)[0]);
        }

        [Fact]
        public void ExpressionPanelAddsACalculatedColumnAndTakesNumericColumnsOnly()
        {
            var s = Setting(JoinTypeCode.INNER_JOIN, "");
            // Removing calc leaves five columns, so ColumnSeqId is set to 5 to match.
            s.ColumnSettingInfoList.RemoveAt(5);
            s.ColumnSeqId = 5;
            string xml = SettingFile(s);
            string[][] cells = null;
            var effects = new List<DragDropEffects>();
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                On<FrmSettingAnalysis>(f =>
                {
                    f.menuException.PerformClick();
                    var panel = (UtlExceptionTxt)((SplitContainer)Field(f, "splitDataGrid")).Panel2.Controls.Find("utlException", true)[0];
                    // Integer, Double and Numeric columns are accepted with Move; String is
                    // refused with None.
                    foreach (DataTypeCode type in new[] { DataTypeCode.Integer, DataTypeCode.Double, DataTypeCode.Numeric, DataTypeCode.String })
                    {
                        // AllowedEffect All and Effect None, so the effect read afterwards is
                        // whatever EXCEPTION_DragEnter set.
                        var e = new DragEventArgs(new DataObject(new DragDropColumnInfo { DataTypeCd = type, ColumnHeaderName = "C" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                        Call(panel, "EXCEPTION_DragEnter", panel, e);
                        effects.Add(e.Effect);
                    }
                    panel.utlColumnName.Text = "calc";
                    panel.rtbOperationString.Text = "B*2+C";
                    // Adding the expression as calc appends a sixth column typed "小数" carrying the
                    // text.
                    panel.btnAddException.PerformClick();
                    cells = Cells(Settings(f), 6);
                    f.Close();
                }));
            Assert.Equal("Move|Move|Move|None", string.Join("|", effects));
            Assert.Equal("calc", cells[0][5]);
            Assert.Equal("小数", cells[1][5]);
            Assert.Equal("B*2+C", cells[5][5]);
        }

        [Theory]
        [InlineData("A*2+B", true, "")]
        [InlineData("", false, "例外条件が入力されていません。")]
        [InlineData("F*2", false, "列名に存在しない列が入力されています。")]
        [InlineData("A)*(B", false, "正しい形式で入力してください。")]
        [InlineData("(A*2", false, "\"(\"と\")\"の数が等しくありません。")]
        [InlineData("A++B", false, "\"+\" の後に記号を入力できません。")]
        [InlineData("A*/B", false, "\"*\" の後に記号を入力できません。")]
        public void ExpressionCheckRefusesBadTextWithItsMessage(string text, bool ok, string message)
        {
            var panel = new UtlExceptionTxt();
            // The text under check is passed in here; CheckOperation reads it back from the panel.
            panel.BeginPanel(null, -1, 5, text, "calc");
            bool result = true;
            // No steps: Drive only answers the box a refused text shows and records its message.
            var boxes = Drive(() => result = panel.CheckOperation());
            Assert.Equal(ok, result);
            Assert.Equal(ok ? 0 : 1, boxes.Count);
            // A refused text gives exactly one box containing the expected message.
            if (!ok) Assert.Contains(message, boxes[0]);
        }

        [Fact]
        public void ReopenedExpressionPanelTakesOneDropAndTextStartingWithTheEditedLetter()
        {
            var panel = new UtlExceptionTxt();
            panel.BeginPanel(null, 1, 5, "B*2+", "calc");
            // The second call reopens the panel; the text assert below shows one drop inserts C
            // once, so "B*2+CC" would fail.
            panel.BeginPanel(null, 1, 5, "B*2+", "calc");
            // The caret after "B*2+" is where the dropped column letter goes.
            panel.rtbOperationString.SelectionStart = 4;
            Call(panel.rtbOperationString, "OnDragDrop", new DragEventArgs(new DataObject(new DragDropColumnInfo { ColumnHeaderName = "C" }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            bool ok = false;
            var boxes = Drive(() => ok = panel.CheckOperation());
            Assert.Equal("B*2+C", panel.rtbOperationString.Text);
            Assert.Empty(boxes);
            Assert.True(ok);
        }

        [Fact]
        public void RunShowsTheRowsInTheViewerWhichAddsAFileAndExportsThem()
        {
            // more.xlsx adds id 2, which matches Banana (calc 5*2+3 = 13), and id 9, which has no
            // master row and is dropped by the inner join.
            string xml = SettingFile(Setting(JoinTypeCode.INNER_JOIN, "B*2+C")), more = Xlsx("more.xlsx", new[] { "id,qty,price", "2,5,3", "9,1,1" });
            string csv = Path.Combine(dir, "out.csv"), xlsx = Path.Combine(dir, "out.xlsx");
            string[] shown = null, added = null;
            // Each grid row as its formatted cell values joined by "|".
            Func<DataGridView, string[]> rows = g => g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                new[] { On<FrmSettingAnalysis>(f => f.menuAnalysis.PerformClick()),
                    On<FrmAnalysisData>(v => { shown = rows((DataGridView)Field(v, "ResultGridView")); v.menuFileAddLoad.PerformClick(); }) }
                .Concat(Wizard(more)).Concat(Then(
                    On<FrmAnalysisData>(v => { added = rows((DataGridView)Field(v, "ResultGridView")); v.menuExportCsv.PerformClick(); }),
                    FileDialog(csv),
                    On<DialogExportCsv>(d => d.btnOK.PerformClick(), d => d.btnOK.Visible),
                    On<FrmAnalysisData>(v => v.menuExportXlsx.PerformClick()),
                    FileDialog(xlsx),
                    On<DialogExportXlsx>(d => d.btnOK.PerformClick(), d => d.btnOK.Visible),
                    On<FrmAnalysisData>(v => v.Close()),
                    On<FrmSettingAnalysis>(f => f.Close()))).ToArray());
            // Empty qty counts as 0*2+50 = 50, "x" gives "データ不正", and id 4 is missing because of
            // the inner join.
            string[] expected = { "1|2|100|Apple|匿名|104", "2||50|Banana|匿名|50", "3|x|10|Cherry|匿名|データ不正" };
            Assert.Equal(expected, shown);
            Assert.Equal(expected.Concat(new[] { "2|5|3|Banana|匿名|13" }), added);
            var file = new[] { "id|qty|price|name|tel|calc" }.Concat(added).ToArray();
            // The CSV is read back as Shift_JIS and must hold the header line followed by every
            // viewer row, the added one included.
            Assert.Equal(file, TextField.Context(csv, ",", Encoding.GetEncoding("shift_jis")).Select(r => string.Join("|", r.ColVal)).ToArray());
            using (var doc = SpreadsheetDocument.Open(xlsx, false))
            {
                // Cells are read through CellValue or, for inline strings, their inner text.
                Assert.Equal(file, doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Row>().Select(r => string.Join("|", r.Elements<Cell>().Select(c => c.CellValue?.Text ?? c.InnerText))).ToArray());
            }
        }

        [Fact]
        public void ViewerAddOfAFileThatFailsToLoadAddsNoRows()
        {
            string xml = SettingFile(Setting(JoinTypeCode.INNER_JOIN, "B*2+C")), more = Xlsx("more.xlsx", new[] { "id,qty,price", "2,5,3" });
            int[] rows = new int[2];
            // the workbook is damaged after the wizard has read its sheets
            var wizard = Wizard(more);
            // The third wizard step is replaced so the file is overwritten after its sheets are
            // read, making the load itself fail.
            wizard[2] = On<DialogFileWizard>(w => { File.WriteAllText(more, "damaged"); ((Button)Hidden(w, "A906005488")).PerformClick(); }, w => Hidden(w, "A906005488").Enabled);
            var boxes = Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                new[] { On<FrmSettingAnalysis>(f => f.menuAnalysis.PerformClick()),
                    On<FrmAnalysisData>(v => { rows[0] = ((DataGridView)Field(v, "ResultGridView")).RowCount; v.menuFileAddLoad.PerformClick(); }) }
                .Concat(wizard).Concat(Then(
                    On<FrmAnalysisData>(v => { rows[1] = ((DataGridView)Field(v, "ResultGridView")).RowCount; v.Close(); }),
                    On<FrmSettingAnalysis>(f => f.Close()))).ToArray());
            // Three boxes appear and the viewer still has its three rows before and after the
            // failed add.
            Assert.Equal(3, boxes.Count);
            Assert.Equal(new[] { 3, 3 }, rows);
        }

        [Fact]
        public void ContinuationReturnsTheOutputRowsUnderAHeaderWithTheSavedJoin()
        {
            var s = Setting(JoinTypeCode.INNER_JOIN, "B*2+C");
            // tel is left out of the output, so the returned header and rows have five columns.
            s.ColumnSettingInfoList[4].OutputFlg = false;
            string xml = SettingFile(s);
            var fsa = new FrmSettingAnalysis { IsContinueFlg = true };
            // Must be called before BeginForm; the assert on menuFileLoad shows the load menu
            // stays disabled.
            fsa.DisabledOpenAnalysisInfo();
            // No closing step: in continuation the run itself ends the screen and leaves its rows
            // in AnalysisRowList.
            var boxes = Drive(() => fsa.BeginForm(null, GetType().Assembly, xml),
                LoadFiles(s.AnalysisFileNameLeft, s.AnalysisFileNameRight).Concat(Then(On<FrmSettingAnalysis>(f => f.menuAnalysis.PerformClick()))).ToArray());
            Assert.Empty(boxes);
            Assert.False(fsa.menuFileLoad.Enabled);
            // Header first, then the three inner-join rows with the same values as in the viewer.
            Assert.Equal(new[] { "id|qty|price|name|calc", "1|2|100|Apple|104", "2||50|Banana|50", "3|x|10|Cherry|データ不正" }, Joined(fsa.AnalysisRowList));
        }

        [Fact]
        public void ContinuationWhoseRunFailsShowsTheMessageAndStaysOpen()
        {
            // "B*(C" has an unmatched bracket, so the run fails.
            var s = Setting(JoinTypeCode.INNER_JOIN, "B*(C");
            string xml = SettingFile(s);
            var fsa = new FrmSettingAnalysis { IsContinueFlg = true };
            var boxes = Drive(() => fsa.BeginForm(null, GetType().Assembly, xml),
                LoadFiles(s.AnalysisFileNameLeft, s.AnalysisFileNameRight).Concat(Then(
                    On<FrmSettingAnalysis>(f => f.menuAnalysis.PerformClick()),
                    On<FrmSettingAnalysis>(f => f.Close()))).ToArray());
            Assert.Single(boxes);
            // A failed run leaves no result rows and the screen open until the closing step.
            Assert.Null(fsa.AnalysisRowList);
        }

        [Fact]
        public void IncompleteSettingIsRefusedAndMarksTheColumn()
        {
            var s = Setting(JoinTypeCode.INNER_JOIN, "B*2+C");
            // Index 7 lies beyond the three columns of the workbook, and -1 removes the join
            // column's partner.
            s.ColumnSettingInfoList[2].ColumnRefIndex = 7;
            s.ColumnSettingInfoList[0].JoinColumnIndex = -1;
            string xml = SettingFile(s);
            Color[] headers = null;
            var boxes = Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly, xml),
                On<FrmSettingAnalysis>(f => { f.menuAnalysis.PerformClick(); headers = new[] { 1, 5 }.Select(c => Settings(f).Columns[c].HeaderCell.Style.BackColor).ToArray(); f.Close(); }));
            Assert.Equal(3, boxes.Count);
            // The third box carries both the column warning and error 035 texts.
            Assert.Contains(string.Format(ana.Properties.Resources.STR_WARNING, ana.Properties.Resources.STR_COLUMN_01), boxes[2]);
            Assert.Contains(string.Format(ana.Properties.Resources.STR_ERROR, ana.Properties.Resources.STR_ERROR035), boxes[2]);
            // Column 1 keeps the default background while column 5 is marked with the error
            // background.
            Assert.Equal(new[] { AppColor.DefaultBg.Name, AppColor.ErrorBg.Name }, headers.Select(c => c.Name));
        }

        [Fact]
        public void HelpButtonsOpenTheHelpScreen()
        {
            var steps = new List<(Func<Form, bool>, Action<Form>)>();
            // Each help button is clicked through its protected OnClick, and the help screen it
            // opens is closed before the next.
            foreach (string button in new[] { "utlHelpAnalysis", "utlHelpException", "utlHelpOutlier" })
            {
                steps.Add(On<FrmSettingAnalysis>(f => Call(Field(f, button), "OnClick", EventArgs.Empty)));
                steps.Add(On<FrmHelp>(h => h.Close()));
            }
            // Help button on the first control of the left source panel.
            steps.Add(On<FrmSettingAnalysis>(f => Call(Field(Sources(f).Panel1.Controls[0], "btnHelpAnalysisRow"), "OnClick", EventArgs.Empty)));
            steps.Add(On<FrmHelp>(h => h.Close()));
            // Help button on the first control of the expression panel.
            steps.Add(On<FrmSettingAnalysis>(f => Call(Field(((SplitContainer)Field(f, "splitDataGrid")).Panel2.Controls[0], "btnHelp"), "OnClick", EventArgs.Empty)));
            steps.Add(On<FrmHelp>(h => h.Close()));
            steps.Add(On<FrmSettingAnalysis>(f => f.Close()));
            Drive(() => new FrmSettingAnalysis().BeginForm(null, GetType().Assembly), steps.ToArray());
        }

        [Fact]
        public void OuterJoinKeepsUnmatchedRowsBlank()
        {
            // Left join: id 4 has no master row, so name stays blank, tel still shows 匿名, and A*C
            // = 4*1 = 4.
            var outer = Analyse(Setting(JoinTypeCode.LEFT_JOIN, "A*C"));
            Assert.Equal("4|1|1||匿名|4", Joined(outer.CsvRowList).Last());
            Assert.Equal(4, outer.CsvRowList.Count);
        }

        [Fact]
        public void BrokenExpressionFailsTheRunWithItsMessage()
        {
            // The unmatched bracket makes the dialog report Failure with a non-empty message
            // instead of rows.
            var r = Analyse(Setting(JoinTypeCode.INNER_JOIN, "B*(C"));
            Assert.Equal(ResultCode.Failure, r.Result);
            Assert.NotEmpty(r.Message);
        }
    }
}
