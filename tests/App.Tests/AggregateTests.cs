/*
 * Tests the aggregate result screen and its setting screen by driving their private members
 * through reflection, without showing them to a user. Sample rows are written to a temporary UTF-8
 * file and read back through TextField. Settings are built the way the setting screen stores them,
 * and the result is read from the grid's visible cells. A UI timer closes every message box or
 * named form that appears and records its text in messages. This lets an assertion check that a
 * message was, or was not, shown. xUnit creates a fresh instance for each test, so messages starts
 * empty every time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Aggregate;
using App.Class;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Aggregate screens on a small sales file (key 店舗, kinds X/Y, dates, 数量, 金額).
    /// Hand figures for 数量: A = 2,4,6,8 (sum 20, avg 5, med 5, max 8, min 2);
    /// B = 1,3,5,12 (sum 21, avg 5.25, med 4, max 12, min 1); B's 3 and 5 fall on one day.
    /// </summary>
    public class AggregateTests
    {
        /// <summary>
        /// Years matter to the date tests. In 2024 only A's 8 (January) and B's 3 and 5 (March)
        /// fall, so 2023 holds A: January 2+4 and February 6, and B: January 1 and February 12.
        /// </summary>
        const string Data = "店舗,区分,日付,数量,金額\nA,X,2023/01/05,2,100\nA,X,2023/01/20,4,300\nA,Y,2023/02/03,6,200\n"
            + "B,X,2023/01/10,1,50\nB,Y,2024/03/15,3,150\nB,Y,2024/03/15,5,250\nA,X,2024/01/02,8,400\nB,X,2023/02/28,12,70\n";
        /// <summary>
        /// Lets Get and Call reach private fields and methods of the forms.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly List<string> messages = new List<string>();

        /// <summary>
        /// The header line is returned as a row too, so Data yields 9 rows (header plus 8).
        /// </summary>
        static List<CsvRow> Rows(string text = Data)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text, Encoding.UTF8);
            return TextField.Context(path, ",", Encoding.UTF8).ToList();
        }

        /// <summary>Settings as the setting screen writes them: groups col→value (99 = horizontal).</summary>
        static AggregateSettingInfo Setting(FunctionCode type, Dictionary<int, int> groups, int[] targets, int useDay = -1, Dictionary<int, DataTypeCode> types = null)
        {
            // The header flag and a start of 1 match the header row that Rows keeps in the list.
            var info = new AggregateSettingInfo { AggregateTypeCd = type, AggregateFile_IsHeaderRow = true, AggregateFileStart = 1 };
            string[] names = { "店舗", "区分", "日付", "数量", "金額" };
            for (int i = 0; i < names.Length; i++)
            {
                // A column missing from groups is ungrouped (0). For example, {0,1},{2,99} makes
                // 店舗 the key and 日付 the horizontal axis.
                int g = groups.ContainsKey(i) ? groups[i] : 0;
                info.ColumnSettingInfoList.Add(new ColumnSettingInfo
                {
                    ColumnIndex = i, ColumnName = names[i], ColumnHeaderName = names[i], AggregateGroupByVal = g, AggregateGroupByHorizontal = g == 99,
                    AggregateColumnFlg = targets.Contains(i), UseDayColumnFlg = i == useDay,
                    DataTypeCd = types != null && types.ContainsKey(i) ? types[i] : DataTypeCode.String,
                });
            }
            return info;
        }

        static T Get<T>(object o, string name)
        {
            // Throws if no field has this name, so a renamed private field fails the test loudly.
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>Closes each message box the code shows and keeps its text; also closes forms of the named types.</summary>
        Timer AutoClose(params string[] forms)
        {
            // A WinForms timer ticks on the UI thread, and the message loop of a modal box keeps
            // it ticking, so it can close dialogs that block the code under test.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The matches are copied with ToList first, because closing a form changes
                // Application.OpenForms during enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || forms.Contains(f.GetType().Name)).ToList())
                {
                    // A message box records its text, and any other closed form records its type
                    // name, which is what the help test compares.
                    messages.Add(f.GetType().Name == "MessageBoxForm" ? (string)f.GetType().GetField("msgbox_text", Any).GetValue(f) : f.GetType().Name);
                    f.Close();
                }
            };
            // Disposing the returned timer at the end of the using block stops it, so later tests
            // are not affected.
            timer.Start();
            return timer;
        }

        FrmAggregate Run(AggregateSettingInfo info, List<CsvRow> rows, bool useDay = false)
        {
            var fa = new FrmAggregate();
            // Everything BeginForm shows, including worker errors, is closed and recorded here, so
            // the call returns.
            using (AutoClose())
            {
                fa.BeginForm(null, rows, info, useDay);
            }
            return fa;
        }

        /// <summary>What the user sees: each row's visible cells, joined with "|".</summary>
        static List<string> Cells(FrmAggregate fa, string statisticTag = null)
        {
            // Clicks the first available menu item whose Tag matches. Each click changes which
            // statistic columns are visible, so the call order within a test matters.
            if (statisticTag != null)
            {
                new[] { fa.menuAggregateCount, fa.menuUseDay, fa.menuAggregateSum, fa.menuAggregateAvg, fa.menuAggregateMin, fa.menuAggregateMax, fa.menuAggregateMed }
                    .First(m => m.Available && (string)m.Tag == statisticTag).PerformClick();
            }
            DataGridView grid = Get<DataGridView>(fa, "data");
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            // A column's Tag is an index into ColVal. A row too short for that index gives an
            // empty cell instead of throwing.
            return ((List<CsvRow>)grid.DataSource).Select(r => string.Join("|", columns.Select(c => (int)c.Tag < r.ColVal.Length ? r.ColVal[(int)c.Tag] : ""))).ToList();
        }

        /// <summary>
        /// Formats with six decimals, as the result grid does; N(5.25) gives "5.250000".
        /// </summary>
        static string N(double v) { return v.ToString("#0.000000"); }

        [Fact]
        public void SimpleAggregationShowsEachStatisticPerKey()
        {
            // Key 店舗, target 数量. The grid opens showing the sum, 20 for A and 21 for B.
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }), Rows());
            Assert.Equal(new[] { "A|" + N(20), "B|" + N(21) }, Cells(fa));
            Assert.Equal(new[] { "A|4", "B|4" }, Cells(fa, "Count"));
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(5.25) }, Cells(fa, "Avg"));
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(4) }, Cells(fa, "Med"));
            Assert.Equal(new[] { "A|" + N(8), "B|" + N(12) }, Cells(fa, "Max"));
            Assert.Equal(new[] { "A|" + N(2), "B|" + N(1) }, Cells(fa, "Min"));
            // In single mode the statistics replace each other, so only the last one clicked (Min)
            // stays checked.
            Assert.True(fa.menuAggregateMin.Checked && !fa.menuAggregateSum.Checked);
        }

        [Fact]
        public void MultiAggregationShowsCountAndTogglesStatisticColumns()
        {
            // In multi mode the grid opens with only the count. Each click adds a column (Sum,
            // then Min), and clicking Count again hides the count.
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_MULTI, new Dictionary<int, int> { { 0, 1 } }, new[] { 3, 4 }), Rows());
            Assert.Equal(new[] { "A|4", "B|4" }, Cells(fa));
            Assert.Equal(new[] { "A|" + N(20) + "|4", "B|" + N(21) + "|4" }, Cells(fa, "Sum"));
            Assert.Equal(new[] { "A|" + N(20) + "|4|" + N(2), "B|" + N(21) + "|4|" + N(1) }, Cells(fa, "Min"));
            Assert.Equal(new[] { "A|" + N(20) + "|" + N(2), "B|" + N(21) + "|" + N(1) }, Cells(fa, "Count"));
        }

        [Fact]
        public void YearMonthAggregationFillsMonthsOfTheChosenYear()
        {
            // 日付 is typed Date and grouped 99, so the columns are the twelve months of one year.
            var info = Setting(FunctionCode.AGGREGATE_DATE, new Dictionary<int, int> { { 0, 1 }, { 2, 99 } }, new[] { 3 }, types: new Dictionary<int, DataTypeCode> { { 2, DataTypeCode.Date } });
            FrmAggregate fa = Run(info, Rows());
            // Each row has the key plus 12 month cells. These nine separators, added after the
            // earlier parts, close off the months that are empty.
            string blank = string.Concat(Enumerable.Repeat("|", 9));
            // Years are listed newest first, and the first one is shown. In 2024, A has January 8
            // and B has March 3+5 = 8.
            Assert.Equal(new[] { "2024", "2023" }, fa.cmbYear.Items.Cast<ConboBoxItem<string>>().Select(i => i.Value));
            Assert.Equal(new[] { "A|" + N(8) + "||" + blank, "B|||" + N(8) + blank }, Cells(fa));
            fa.cmbYear.SelectedIndex = 1;
            // In 2023, A has January 2+4 = 6 and February 6, and B has January 1 and February 12.
            Assert.Equal(new[] { "A|" + N(6) + "|" + N(6) + "|" + blank, "B|" + N(1) + "|" + N(12) + "|" + blank }, Cells(fa));
            Assert.Equal(new[] { "A|2|1|" + blank, "B|1|1|" + blank }, Cells(fa, "Count"));
        }

        [Fact]
        public void StringSpreadShowsOneColumnPerValueAndTheRowTotal()
        {
            // 区分 is spread into one column per distinct value, followed by a total column.
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_STRING, new Dictionary<int, int> { { 0, 1 }, { 1, 99 } }, new[] { 3 }), Rows());
            Assert.Equal(new[] { "店舗", "X", "Y", MsgConst.TEXT_SUM_FOR_COMMIT_NAME }, Get<DataGridView>(fa, "data").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // A: X = 2+4+8 = 14, Y = 6, total 20. B: X = 1+12 = 13, Y = 3+5 = 8, total 21.
            Assert.Equal(new[] { "A|" + N(14) + "|" + N(6) + "|" + N(20), "B|" + N(13) + "|" + N(8) + "|" + N(21) }, Cells(fa));
            Assert.Equal(new[] { "A|3|1|4", "B|2|2|4" }, Cells(fa, "Count"));
        }

        [Fact]
        public void UseDayModeAveragesPerUseDay()
        {
            // 日付 is the use-day column. The grid opens with the number of distinct days, and B's
            // two 2024/03/15 rows count once.
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }, useDay: 2), Rows(), true);
            Assert.Equal(new[] { "A|4", "B|3" }, Cells(fa));
            // Statistics are taken over per-day sums. B's day sums are 1, 8 and 12, so the average
            // is 21/3 = 7 and the median is 8.
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(7) }, Cells(fa, "Avg"));
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(8) }, Cells(fa, "Med"));
            Assert.Equal(new[] { "A|" + N(8), "B|" + N(12) }, Cells(fa, "Max"));
        }

        /// <summary>Kind column 区分 and count column 金額: only the flagged row adds its count as use days (3), the next row one day.</summary>
        [Fact]
        public void UseDayKindIsTakenFromEachRowAlone()
        {
            var types = new Dictionary<int, DataTypeCode> { { 1, DataTypeCode.DrugType }, { 2, DataTypeCode.Date }, { 4, DataTypeCode.Count } };
            // In the first row the kind is the value under test and the count cell is 3. The
            // second row has kind Z and count 5, and adds one day.
            Func<string, List<CsvRow>> rows = flag => Rows("店舗,区分,日付,数量,金額\nA," + flag + ",2023/01/05,2,3\nA,Z,2023/01/06,4,5\n");
            // 3 use days from the flagged row plus 1 from the Z row gives 4.
            Assert.Equal(new[] { "A|4" }, Cells(Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }, 2, types), rows("MALE"), true)));
            // Both dates are January 2023, so January shows 4 and the other eleven months are
            // empty.
            Assert.Equal(new[] { "A|4|" + string.Concat(Enumerable.Repeat("|", 10)) }, Cells(Run(Setting(FunctionCode.AGGREGATE_DATE, new Dictionary<int, int> { { 0, 1 }, { 2, 99 } }, new[] { 3 }, 2, types), rows("確"), true), "Count"));
            // The flagged kind's column shows 3, the Z column shows 1, and the total is 4.
            Assert.Equal(new[] { "A|3|1|4" }, Cells(Run(Setting(FunctionCode.AGGREGATE_STRING, new Dictionary<int, int> { { 0, 1 }, { 1, 99 } }, new[] { 3 }, 2, types), rows("常備"), true), "Count"));
        }

        /// <summary>A row that ends before its count cell (as an Excel row with the cell empty) is still aggregated.</summary>
        [Fact]
        public void RowWithoutItsCountCellIsStillAggregated()
        {
            var types = new Dictionary<int, DataTypeCode> { { 1, DataTypeCode.DrugType }, { 2, DataTypeCode.Date }, { 4, DataTypeCode.Count } };
            // The second row stops after 数量, so it has no 金額 cell at all.
            List<CsvRow> rows = Rows("店舗,区分,日付,数量,金額\nA,X,2023/01/05,2,3\nA,Y,2023/01/06,4\n");
            // With kinds X and Y, each row counts one day, so 2 days. The short row must neither
            // be dropped nor raise an error.
            Assert.Equal(new[] { "A|2" }, Cells(Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }, 2, types), rows, true)));
            Assert.Equal(new[] { "A|2|" + string.Concat(Enumerable.Repeat("|", 10)) }, Cells(Run(Setting(FunctionCode.AGGREGATE_DATE, new Dictionary<int, int> { { 0, 1 }, { 2, 99 } }, new[] { 3 }, 2, types), rows, true), "Count"));
            Assert.Equal(new[] { "A|1|1|2" }, Cells(Run(Setting(FunctionCode.AGGREGATE_STRING, new Dictionary<int, int> { { 0, 1 }, { 1, 99 } }, new[] { 3 }, 2, types), rows, true), "Count"));
            // No message box may appear while the short row is aggregated.
            Assert.Empty(messages);
        }

        /// <summary>Double-clicks a result cell and returns the rows the drill-through form lists.</summary>
        List<string> Drill(FrmAggregate fa, int column, int row)
        {
            using (AutoClose())
            {
                // The private handler is invoked directly with a null sender, as the grid would
                // call it for that cell.
                Call(fa, "data_CellDoubleClick", null, new DataGridViewCellEventArgs(column, row));
            }
            // The newest drill-through form is taken, because earlier tests may have left others
            // open.
            FrmDrillThrough form = Application.OpenForms.OfType<FrmDrillThrough>().Last();
            var list = ((List<CsvRow>)Get<DataGridView>(form, "FrmDrillThrough_dgvDrillThrough").DataSource).Select(r => string.Join(",", r.ColVal)).ToList();
            form.Close();
            return list;
        }

        [Fact]
        public void DrillThroughListsExactlyTheRowsBehindTheCell()
        {
            FrmAggregate simple = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }), Rows());
            // Cell (1,1) is B's sum, so B's four rows are listed in file order.
            Assert.Equal(new[] { "B,X,2023/01/10,1,50", "B,Y,2024/03/15,3,150", "B,Y,2024/03/15,5,250", "B,X,2023/02/28,12,70" }, Drill(simple, 1, 1));

            FrmAggregate spread = Run(Setting(FunctionCode.AGGREGATE_STRING, new Dictionary<int, int> { { 0, 1 }, { 1, 99 } }, new[] { 3 }), Rows());
            // In the spread, column 1 is X, so only B's X rows are listed.
            Assert.Equal(new[] { "B,X,2023/01/10,1,50", "B,X,2023/02/28,12,70" }, Drill(spread, 1, 1));
            // Column 3 is the total column, so every row of key A is listed.
            Assert.Equal(new[] { "A", "A", "A", "A" }, Drill(spread, 3, 0).Select(r => r.Split(',')[0]));
        }

        [Fact]
        public void DrillThroughSortOverAShortRowIsReported()
        {
            // The appended B row has only four fields, so it has no 金額 cell.
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }), Rows(Data + "B,X,2023/03/01,2\n"));
            using (AutoClose()) Call(fa, "data_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 1));
            FrmDrillThrough form = Application.OpenForms.OfType<FrmDrillThrough>().Last();
            // Clicking header 4 sorts by 金額, which the short row lacks. Exactly one message must
            // report it.
            using (AutoClose()) Call(form, "FrmDrillThrough_dgvDrillThrough_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(4, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            form.Close();
            Assert.Single(messages);
        }

        /// <summary>Setting screen holding the rows as a loaded data file (not shown).</summary>
        FrmSettingAggregate Setting(List<CsvRow> rows, bool useDay = false)
        {
            // The form is never shown. The same private setters it uses when loading a file fill
            // it directly.
            var form = new FrmSettingAggregate { IsContinueFlg = true };
            Call(form, "SetIsUseDay", useDay);
            Call(form, "SetIsFirstRowHeader", true);
            Call(form, "SetFileList", rows, false, true);
            return form;
        }

        /// <summary>Sets a column's group (row 1), target (row 2), use-day (row 3) and type (row 5) cells.</summary>
        static void Column(FrmSettingAggregate form, int col, int group = 0, bool target = false, bool useDay = false, int typeKey = 0)
        {
            DataGridView grid = Get<DataGridView>(form, "dataGridView");
            // Row 1 of the setting grid holds the group value, row 2 the target flag and row 3 the
            // use-day flag.
            grid[col, 1].Value = group;
            grid[col, 2].Value = target;
            grid[col, 3].Value = useDay;
            // The type cell takes display text, so a key of 0 leaves the column's type unchanged.
            if (typeKey != 0) grid[col, 5].Value = LocalizedText.bm(typeKey);
        }

        string Check(FrmSettingAggregate form)
        {
            var result = (Result)Call(form, "CheckSetting");
            // Reduces the result to "ok" or the refusal message, so assertions compare plain
            // strings.
            return result.ResultCode == ResultCode.Success ? "ok" : result.Message;
        }

        [Fact]
        public void SettingScreenOpensEmptyAndWithASettingsFile()
        {
            var settings = Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 });
            // The settings name a data file that does not exist, so only the column settings can
            // come from the file.
            settings.AggregateFileName = Path.Combine(Path.GetTempPath(), "missing.csv");
            string path = Path.GetTempFileName();
            using (var writer = new StreamWriter(path)) new System.Xml.Serialization.XmlSerializer(typeof(AggregateSettingInfo)).Serialize(writer, settings);

            foreach (string file in new[] { "", path })
            {
                var form = new FrmSettingAggregate();
                int columns = -1;
                object group = null, target = null;
                // The assertions after BeginForm rely on this handler having run, so the form
                // reads its grid and closes itself once shown.
                form.Shown += (s, e) =>
                {
                    DataGridView grid = Get<DataGridView>(form, "dataGridView");
                    columns = grid.Columns.Count;
                    if (columns > 0) { group = grid[0, 1].Value; target = grid[3, 2].Value; }
                    form.Close();
                };
                form.BeginForm(null, Assembly.GetExecutingAssembly(), file);
                // With no settings file the grid has no columns. A settings file alone restores
                // all five columns, with group 1 on 店舗 and the target flag on 数量.
                Assert.Equal(file == "" ? 0 : 5, columns);
                if (file != "") { Assert.Equal(1, group); Assert.Equal(true, target); }
            }
        }

        [Fact]
        public void SameLayoutFileIsTakenOtherLayoutIsRefused()
        {
            FrmSettingAggregate form = Setting(Rows());
            Column(form, 0, 1, false);
            var other = new CompleteExecuteLoadingEventArgs { Result = ResultCode.Success, CsvRowList = Rows("店舗,数量\nA,1\n") };
            // A file whose header differs from the loaded one is refused with one message.
            using (AutoClose()) Call(form, "CompleteLoadingSameFile", null, other);
            Assert.Equal(new[] { LocalizedText.bm(695542817) }, messages);
            // The refused file leaves the loaded list untouched, at 9 rows (header plus 8).
            Assert.Equal(9, ((List<CsvRow>)Call(form, "GetCsvRowList")).Count);

            var same = new CompleteExecuteLoadingEventArgs { Result = ResultCode.Success, CsvRowList = Rows("店舗,区分,日付,数量,金額\nC,X,2023/05/01,10,1000\n") };
            Call(form, "CompleteLoadingSameFile", null, same);
            // A file with the same header replaces the rows (header plus 1) and keeps the column
            // settings.
            Assert.Equal(2, ((List<CsvRow>)Call(form, "GetCsvRowList")).Count);
            Assert.Equal(1, Get<DataGridView>(form, "dataGridView")[0, 1].Value);
        }

        [Fact]
        public void IncompleteSettingIsRefusedWithItsMessage()
        {
            FrmSettingAggregate form = Setting(Rows());
            // With no column set, the two messages are joined into one.
            Assert.Equal(LocalizedText.bm(695542007) + LocalizedText.bm(695541822), Check(form));
            Column(form, 0, 1);
            Column(form, 1, 99);
            Column(form, 3, target: true);
            Column(form, 4, target: true);
            // A horizontal column combined with two targets is refused.
            Assert.Equal(LocalizedText.bm(695541887), Check(form));
            Column(form, 4);
            Assert.Equal("ok", Check(form));

            FrmSettingAggregate day = Setting(Rows(), true);
            Column(day, 0, 1);
            Column(day, 3, target: true);
            // In use-day mode, a missing use-day column is refused first.
            Assert.Equal(LocalizedText.bm(695542198), Check(day));
            Column(day, 2, useDay: true);
            Column(day, 1, typeKey: 695543368);
            // Adding the use-day column and the kind type still leaves a refusal until the count
            // column is typed.
            Assert.Equal(LocalizedText.bm(695542149), Check(day));
            Column(day, 4, typeKey: 695543733);
            Assert.Equal("ok", Check(day));
            var info = (AggregateSettingInfo)Call(day, "GetAggregateSettingInfo");
            // These keys, once written into the type cells, come back as DrugType and Count.
            Assert.Equal(new[] { DataTypeCode.DrugType, DataTypeCode.Count }, new[] { info.ColumnSettingInfoList[1].DataTypeCd, info.ColumnSettingInfoList[4].DataTypeCd });
        }

        [Fact]
        public void SettingsChooseTheAggregationAndLoadBack()
        {
            FrmSettingAggregate form = Setting(Rows());
            Column(form, 0, 1);
            Column(form, 3, target: true);
            // The aggregation type follows from the grid. One target gives single, two targets
            // give multi, and a horizontal string column gives the spread.
            Func<FunctionCode> type = () => ((AggregateSettingInfo)Call(form, "GetAggregateSettingInfo")).AggregateTypeCd;
            Assert.Equal(FunctionCode.AGGREGATE_SINGL, type());
            Column(form, 4, target: true);
            Assert.Equal(FunctionCode.AGGREGATE_MULTI, type());
            Column(form, 4);
            Column(form, 1, 99);
            Assert.Equal(FunctionCode.AGGREGATE_STRING, type());
            Column(form, 1);
            Column(form, 2, 99);
            // Making 日付 horizontal also rewrites its type cell, and the type becomes the date
            // aggregation.
            Assert.Equal(LocalizedText.bm(695544689), Get<DataGridView>(form, "dataGridView")[2, 5].Value);
            Assert.Equal(FunctionCode.AGGREGATE_DATE, type());

            string path = Path.GetTempFileName();
            using (var writer = new StreamWriter(path)) new System.Xml.Serialization.XmlSerializer(typeof(AggregateSettingInfo)).Serialize(writer, Call(form, "GetAggregateSettingInfo"));
            var loaded = new FrmSettingAggregate { IsContinueFlg = true };
            Call(loaded, "SetCsvRowList", new List<CsvRow>());
            // The settings go through an XML round trip, and the group and target rows must come
            // back column by column.
            Call(loaded, "LoadSettingFile", path);
            DataGridView grid = Get<DataGridView>(loaded, "dataGridView");
            Assert.Equal(new object[] { 1, 0, 99, 0, 0 }, Enumerable.Range(0, 5).Select(c => grid[c, 1].Value));
            Assert.Equal(new object[] { false, false, false, true, false }, Enumerable.Range(0, 5).Select(c => grid[c, 2].Value));
        }

        [Fact]
        public void ExportTakesOneColumnPerResultColumnMarkedByItsVisibility()
        {
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_MULTI, new Dictionary<int, int> { { 0, 1 } }, new[] { 3, 4 }), Rows());
            // After clicking Min, the multi grid shows key, count and minimum.
            Cells(fa, "Min");
            using (AutoClose("DialogForm")) Call(fa, "menuExportCsv_Click", null, EventArgs.Empty);
            // The export list has one entry per grid column, hidden ones included, and each
            // entry's output flag equals that column's visibility.
            var exported = Get<List<ColumnSettingInfo>>(fa, "_exportToColumnList");
            var columns = Get<DataGridView>(fa, "data").Columns.Cast<DataGridViewColumn>().ToList();
            Assert.Equal(columns.Select(c => c.HeaderText), exported.Select(c => c.ColumnName));
            Assert.Equal(columns.Select(c => c.Visible), exported.Select(c => c.OutputFlg));
            Assert.Equal(3, exported.Count(c => c.OutputFlg));
        }

        [Fact]
        public void HelpOpensAndTheResultWindowCloses()
        {
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }), Rows());
            // Help opens an FrmHelp, which the timer closes and records by type name.
            using (AutoClose("FrmHelp")) Call(fa, "HelpButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "FrmHelp" }, messages);

            var owner = new Form();
            var mdi = new MDIAggregate();
            // The window closes itself from its own menu as soon as it is shown.
            mdi.Shown += (s, e) => mdi.menuFileClose.PerformClick();
            mdi.BeginForm(owner, fa);
            Assert.True(mdi.IsDisposed || !mdi.Visible);
        }

        [Fact]
        public void DialogErrorReachesTheUser()
        {
            // No key column: the worker fails and its message must be shown, not an empty window.
            Run(Setting(FunctionCode.AGGREGATE_DATE, new Dictionary<int, int> { { 2, 99 } }, new[] { 3 }), Rows());
            // The failure must produce exactly one message box.
            Assert.Single(messages);
        }
    }
}
