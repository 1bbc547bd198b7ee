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

// Forms of different test classes must not run at once: Mono's WinForms is not thread-safe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>
    /// Aggregate screens on a small sales file (key 店舗, kinds X/Y, dates, 数量, 金額).
    /// Hand figures for 数量: A = 2,4,6,8 (sum 20, avg 5, med 5, max 8, min 2);
    /// B = 1,3,5,12 (sum 21, avg 5.25, med 4, max 12, min 1); B's 3 and 5 fall on one day.
    /// </summary>
    public class AggregateTests
    {
        const string Data = "店舗,区分,日付,数量,金額\nA,X,2023/01/05,2,100\nA,X,2023/01/20,4,300\nA,Y,2023/02/03,6,200\n"
            + "B,X,2023/01/10,1,50\nB,Y,2024/03/15,3,150\nB,Y,2024/03/15,5,250\nA,X,2024/01/02,8,400\nB,X,2023/02/28,12,70\n";
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly List<string> messages = new List<string>();

        static List<CsvRow> Rows(string text = Data)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text, Encoding.UTF8);
            return TextField.Context(path, ",", Encoding.UTF8).ToList();
        }

        /// <summary>Settings as the setting screen writes them: groups col→value (99 = horizontal).</summary>
        static AggregateSettingInfo Setting(FunctionCode type, Dictionary<int, int> groups, int[] targets, int useDay = -1, Dictionary<int, DataTypeCode> types = null)
        {
            var info = new AggregateSettingInfo { AggregateTypeCd = type, AggregateFile_IsHeaderRow = true, AggregateFileStart = 1 };
            string[] names = { "店舗", "区分", "日付", "数量", "金額" };
            for (int i = 0; i < names.Length; i++)
            {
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
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>Closes each message box the code shows and keeps its text.</summary>
        Timer AutoClose()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        FrmAggregate Run(AggregateSettingInfo info, List<CsvRow> rows, bool useDay = false)
        {
            var fa = new FrmAggregate();
            using (AutoClose())
            {
                fa.BeginForm(null, rows, info, useDay);
            }
            return fa;
        }

        /// <summary>What the user sees: each row's visible cells, joined with "|".</summary>
        static List<string> Cells(FrmAggregate fa, string statisticTag = null)
        {
            if (statisticTag != null)
            {
                new[] { fa.menuAggregateCount, fa.menuUseDay, fa.menuAggregateSum, fa.menuAggregateAvg, fa.menuAggregateMin, fa.menuAggregateMax, fa.menuAggregateMed }
                    .First(m => m.Available && (string)m.Tag == statisticTag).PerformClick();
            }
            DataGridView grid = Get<DataGridView>(fa, "data");
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            return ((List<CsvRow>)grid.DataSource).Select(r => string.Join("|", columns.Select(c => (int)c.Tag < r.ColVal.Length ? r.ColVal[(int)c.Tag] : ""))).ToList();
        }

        static string N(double v) { return v.ToString("#0.000000"); }

        [Fact]
        public void SimpleAggregationShowsEachStatisticPerKey()
        {
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }), Rows());
            Assert.Equal(new[] { "A|" + N(20), "B|" + N(21) }, Cells(fa));
            Assert.Equal(new[] { "A|4", "B|4" }, Cells(fa, "Count"));
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(5.25) }, Cells(fa, "Avg"));
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(4) }, Cells(fa, "Med"));
            Assert.Equal(new[] { "A|" + N(8), "B|" + N(12) }, Cells(fa, "Max"));
            Assert.Equal(new[] { "A|" + N(2), "B|" + N(1) }, Cells(fa, "Min"));
            Assert.True(fa.menuAggregateMin.Checked && !fa.menuAggregateSum.Checked);
        }

        [Fact]
        public void MultiAggregationShowsCountAndTogglesStatisticColumns()
        {
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_MULTI, new Dictionary<int, int> { { 0, 1 } }, new[] { 3, 4 }), Rows());
            Assert.Equal(new[] { "A|4", "B|4" }, Cells(fa));
            Assert.Equal(new[] { "A|" + N(20) + "|4", "B|" + N(21) + "|4" }, Cells(fa, "Sum"));
            Assert.Equal(new[] { "A|" + N(20) + "|4|" + N(2), "B|" + N(21) + "|4|" + N(1) }, Cells(fa, "Min"));
            Assert.Equal(new[] { "A|" + N(20) + "|" + N(2), "B|" + N(21) + "|" + N(1) }, Cells(fa, "Count"));
        }

        [Fact]
        public void YearMonthAggregationFillsMonthsOfTheChosenYear()
        {
            var info = Setting(FunctionCode.AGGREGATE_DATE, new Dictionary<int, int> { { 0, 1 }, { 2, 99 } }, new[] { 3 }, types: new Dictionary<int, DataTypeCode> { { 2, DataTypeCode.Date } });
            FrmAggregate fa = Run(info, Rows());
            string blank = string.Concat(Enumerable.Repeat("|", 9));
            Assert.Equal(new[] { "2024", "2023" }, fa.cmbYear.Items.Cast<ConboBoxItem<string>>().Select(i => i.Value));
            Assert.Equal(new[] { "A|" + N(8) + "||" + blank, "B|||" + N(8) + blank }, Cells(fa));
            fa.cmbYear.SelectedIndex = 1;
            Assert.Equal(new[] { "A|" + N(6) + "|" + N(6) + "|" + blank, "B|" + N(1) + "|" + N(12) + "|" + blank }, Cells(fa));
            Assert.Equal(new[] { "A|2|1|" + blank, "B|1|1|" + blank }, Cells(fa, "Count"));
        }

        [Fact]
        public void StringSpreadShowsOneColumnPerValueAndTheRowTotal()
        {
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_STRING, new Dictionary<int, int> { { 0, 1 }, { 1, 99 } }, new[] { 3 }), Rows());
            Assert.Equal(new[] { "店舗", "X", "Y", MsgConst.TEXT_SUM_FOR_COMMIT_NAME }, Get<DataGridView>(fa, "data").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal(new[] { "A|" + N(14) + "|" + N(6) + "|" + N(20), "B|" + N(13) + "|" + N(8) + "|" + N(21) }, Cells(fa));
            Assert.Equal(new[] { "A|3|1|4", "B|2|2|4" }, Cells(fa, "Count"));
        }

        [Fact]
        public void UseDayModeAveragesPerUseDay()
        {
            FrmAggregate fa = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }, useDay: 2), Rows(), true);
            Assert.Equal(new[] { "A|4", "B|3" }, Cells(fa));
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(7) }, Cells(fa, "Avg"));
            Assert.Equal(new[] { "A|" + N(5), "B|" + N(8) }, Cells(fa, "Med"));
            Assert.Equal(new[] { "A|" + N(8), "B|" + N(12) }, Cells(fa, "Max"));
        }

        /// <summary>Double-clicks a result cell and returns the rows the drill-through form lists.</summary>
        List<string> Drill(FrmAggregate fa, int column, int row)
        {
            using (AutoClose())
            {
                Call(fa, "data_CellDoubleClick", null, new DataGridViewCellEventArgs(column, row));
            }
            FrmDrillThrough form = Application.OpenForms.OfType<FrmDrillThrough>().Last();
            var list = ((List<CsvRow>)Get<DataGridView>(form, "FrmDrillThrough_dgvDrilltThrough").DataSource).Select(r => string.Join(",", r.ColVal)).ToList();
            form.Close();
            return list;
        }

        [Fact]
        public void DrillThroughListsExactlyTheRowsBehindTheCell()
        {
            FrmAggregate simple = Run(Setting(FunctionCode.AGGREGATE_SINGL, new Dictionary<int, int> { { 0, 1 } }, new[] { 3 }), Rows());
            Assert.Equal(new[] { "B,X,2023/01/10,1,50", "B,Y,2024/03/15,3,150", "B,Y,2024/03/15,5,250", "B,X,2023/02/28,12,70" }, Drill(simple, 1, 1));

            FrmAggregate spread = Run(Setting(FunctionCode.AGGREGATE_STRING, new Dictionary<int, int> { { 0, 1 }, { 1, 99 } }, new[] { 3 }), Rows());
            Assert.Equal(new[] { "B,X,2023/01/10,1,50", "B,X,2023/02/28,12,70" }, Drill(spread, 1, 1));
            Assert.Equal(new[] { "A", "A", "A", "A" }, Drill(spread, 3, 0).Select(r => r.Split(',')[0]));
        }

        [Fact]
        public void DialogErrorReachesTheUser()
        {
            // No key column: the worker fails and its message must be shown, not an empty window.
            Run(Setting(FunctionCode.AGGREGATE_DATE, new Dictionary<int, int> { { 2, 99 } }, new[] { 3 }), Rows());
            Assert.Single(messages);
        }
    }
}
