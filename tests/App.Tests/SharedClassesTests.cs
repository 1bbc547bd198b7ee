/*
 * Checks the shared text readers, the threaded CSV readers, CSV export and AggregateResult
 * statistics against small files and streams built inside each test. The assembly attribute below
 * makes xUnit run every test one at a time, including the form tests that search
 * Application.OpenForms from timers.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using App.Class;
using App.Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    public class SharedClassesTests
    {
        [Fact]
        public void CsvRowsKeepQuotedCommaAndShiftJisText()
        {
            string path = Path.GetTempFileName();
            Encoding sjis = Encoding.GetEncoding("shift_jis");
            // The quoted "a,b" must stay one field, and the fourth line has a single value.
            File.WriteAllText(path, "id,name\r\n1,\"a,b\"\r\n2,会計取消\r\n3\r\n", sjis);
            var rows = TextField.Context(path, ",", sjis).ToList();
            Assert.Equal(4, rows.Count);
            Assert.Equal(new[] { "1", "a,b" }, rows[1].ColVal);
            Assert.Equal("会計取消", rows[2].ColVal[1]);
            // A short row keeps its one value instead of being padded.
            Assert.Single(rows[3].ColVal);
        }

        [Fact]
        public void StreamRowsAreReadFromTheStart()
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream, Encoding.UTF8);
            writer.Write("a\tb\r\n1\t2\r\n");
            // After Flush the stream position is at its end, so reading both rows means
            // StreamContext starts from the beginning.
            writer.Flush();
            var rows = TextField.StreamContext(stream, "\t", Encoding.UTF8).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "1", "2" }, rows[1].ColVal);
        }

        /// <summary>Three ranges of a CRLF file (17 bytes a line), each starting at a line's second byte.</summary>
        [Fact]
        public void ThreadedCsvReaderTakesEachLineOnceWithItsEndOffset()
        {
            string path = Path.GetTempFileName();
            // Each line "n,0,0,0,0,1,2,3" plus CRLF is 17 bytes, so lines start at 0, 17, 34 and
            // 51 and the file is 68 bytes long.
            File.WriteAllText(path, string.Concat(Enumerable.Range(1, 4).Select(n => n + ",0,0,0,0,1,2,3\r\n")));
            long[] bounds = { 0, 18, 35, 68 };
            // LineCodeSize 2 matches the CRLF line ending.
            var readers = Enumerable.Range(0, 3).Select(i => new ThreadedCsvReader { FileName = path, LineCodeSize = 2, StartPointer = bounds[i], EndPointer = bounds[i + 1] }).ToList();
            readers.ForEach(r => { r.Start(); r.Join(); });
            Assert.Equal(new[] { "1", "2", "3", "4" }, readers.SelectMany(r => r.CsvRowList).Select(x => x.ColVal[0]).ToArray());
            Assert.Equal("17", readers[0].CsvRowList[0].ColVal[8]);
        }

        [Fact]
        public void ThreadedCsvReaderDtKeepsShortRows()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "a,b,c\r\nd\r\ne,f,g\r\n");
            var reader = new ThreadedCsvReaderDt { FileName = path, LineCodeSize = 2, EndPointer = new FileInfo(path).Length };
            reader.Initialize();
            // The preview table gets its three columns after Initialize and before Start.
            foreach (string name in new[] { "x", "y", "z" }) reader.DtPreviewT.Columns.Add(name);
            reader.Start();
            reader.Join();
            // The one-value row "d" is kept, not skipped.
            Assert.Equal(new object[] { "a", "d", "e" }, reader.DtPreviewT.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        [Fact]
        public void FileLibraryCsvDoublesEmbeddedQuotes()
        {
            string path = Path.GetTempFileName();
            var info = new AnalysisSettingInfo();
            info.ColumnSettingInfoList.Add(new ColumnSettingInfo("name"));
            info.ColumnSettingInfoList.Add(new ColumnSettingInfo("memo \"A\""));
            // The header has embedded quotes, and the value has quotes and a comma. Reading back
            // as Shift-JIS must return both unchanged.
            FileLibrary.ExportData(path, new List<CsvRow> { new CsvRow { ColVal = new[] { "山田", "say \"hi\", bye" } } }, info, false);
            Assert.Equal(new[] { "name|memo \"A\"", "山田|say \"hi\", bye" },
                TextField.Context(path, ",", Encoding.GetEncoding("shift_jis")).Select(x => string.Join("|", x.ColVal)).ToArray());
        }

        [Fact]
        public void AggregateResultStatistics()
        {
            var result = new AggregateResult();
            // "x" is not a number and is skipped. Count is then 4 and Sum 4+1+7+2 = 14. Avg is
            // 3.5, and the median of 1, 2, 4, 7 is (2+4)/2 = 3.
            foreach (string value in new[] { "4", "1", "x", "7", "2" })
            {
                result.Aggregate(DrugTypeCode.NONE, value, string.Empty);
            }
            // Statistics print with six decimals, while Count prints as an integer.
            Assert.Equal("14.000000", result.ToString("Sum"));
            Assert.Equal("3.500000", result.ToString("Avg"));
            Assert.Equal("3.000000", result.ToString("Med"));
            Assert.Equal("7.000000", result.ToString("Max"));
            Assert.Equal("1.000000", result.ToString("Min"));
            Assert.Equal("4", result.ToString("Count"));
        }

        [Fact]
        public void AggregateResultStatisticsOfNegativeValues()
        {
            var result = new AggregateResult();
            var perDay = new AggregateResult(true);
            var bak = new AggregateResult_bak();
            // Both values are negative, so Max must be -2 and the average -3 for all three
            // aggregators.
            foreach (string value in new[] { "-4", "-2" })
            {
                result.Aggregate(DrugTypeCode.NONE, value, string.Empty);
                perDay.Aggregate(DrugTypeCode.NONE, value, string.Empty);
                bak.Aggregate(value);
            }
            Assert.Equal("-3.000000", result.ToString("Avg"));
            Assert.Equal("-2.000000", result.ToString("Max"));
            Assert.Equal("-3.000000", perDay.ToString("Avg"));
            Assert.Equal(-3, bak.Avg);
            Assert.Equal(-2, bak.Max);
        }

        [Fact]
        public void AggregateResultStatisticsAfterMoreRecords()
        {
            var result = new AggregateResult();
            result.Aggregate(DrugTypeCode.NONE, "5", "", "20240101");
            Assert.Equal("5.000000", result.ToString("Min"));
            // The expected values fit per-day totals: 5+3 = 8 on 20240101 and 6 on 20240102. That
            // gives Min 6, Max 8 and median (6+8)/2 = 7.
            result.Aggregate(DrugTypeCode.NONE, "3", "", "20240101");
            result.Aggregate(DrugTypeCode.NONE, "6", "", "20240102");
            Assert.Equal("6.000000", result.ToString("Min"));
            Assert.Equal("7.000000", result.ToString("Med"));
            Assert.Equal("8.000000", result.ToString("Max"));
        }

        [Fact]
        public void AggregateResultAveragesPerUseDay()
        {
            // With true, the average divides the total 12 by the 2 use days, giving 6. The day
            // total 3+5 = 8 is the maximum.
            var result = new AggregateResult(true);
            result.Aggregate(DrugTypeCode.NONE, "3", "", "20240101");
            result.Aggregate(DrugTypeCode.NONE, "5", "", "20240101");
            result.Aggregate(DrugTypeCode.NONE, "4", "", "20240102");
            Assert.Equal(2, result.UseDay);
            Assert.Equal("6.000000", result.ToString("Avg"));
            Assert.Equal("8.000000", result.ToString("Max"));
        }
    }
}
