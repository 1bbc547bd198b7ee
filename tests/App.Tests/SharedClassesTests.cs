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
            File.WriteAllText(path, "id,name\r\n1,\"a,b\"\r\n2,会計取消\r\n3\r\n", sjis);
            var rows = TextField.Context(path, ",", sjis).ToList();
            Assert.Equal(4, rows.Count);
            Assert.Equal(new[] { "1", "a,b" }, rows[1].ColVal);
            Assert.Equal("会計取消", rows[2].ColVal[1]);
            Assert.Single(rows[3].ColVal);
        }

        [Fact]
        public void StreamRowsAreReadFromTheStart()
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream, Encoding.UTF8);
            writer.Write("a\tb\r\n1\t2\r\n");
            writer.Flush();
            var rows = TextField.StreamContext(stream, "\t", Encoding.UTF8).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "1", "2" }, rows[1].ColVal);
        }

        [Fact]
        public void AggregateResultStatistics()
        {
            var result = new AggregateResult();
            foreach (string value in new[] { "4", "1", "x", "7", "2" })
            {
                result.Aggregate(DrugTypeCode.NONE, value, string.Empty);
            }
            Assert.Equal("14.000000", result.ToString("Sum"));
            Assert.Equal("3.500000", result.ToString("Avg"));
            Assert.Equal("3.000000", result.ToString("Med"));
            Assert.Equal("7.000000", result.ToString("Max"));
            Assert.Equal("1.000000", result.ToString("Min"));
            Assert.Equal("4", result.ToString("Count"));
        }

        [Fact]
        public void AggregateResultAveragesPerUseDay()
        {
            var result = new AggregateResult(true);
            result.Aggregate(DrugTypeCode.NONE, "3", "", "20240101");
            result.Aggregate(DrugTypeCode.NONE, "5", "", "20240101");
            result.Aggregate(DrugTypeCode.NONE, "4", "", "20240102");
            Assert.Equal(2, result.UseDay);
            Assert.Equal("6.000000", result.ToString("Avg"));
            Assert.Equal("8.000000", result.ToString("Max"));
        }

        [Fact]
        public void AnalysisSettingsSurviveXmlRoundTrip()
        {
            var info = new AnalysisSettingInfo();
            info.AnalysisFileTypeLeft = FileTypeCode.XLSX;
            info.JoinTypeCd = JoinTypeCode.LEFT_JOIN;
            info.ColumnSettingInfoList.Add(new ColumnSettingInfo { ColumnTypeCd = ColumnTypeCode.Join, DataTypeCd = DataTypeCode.Integer, ColumnHeaderName = "C" });
            var copy = AppLibrary.DeserializeXml<AnalysisSettingInfo>(AppLibrary.SerializeXml(info));
            Assert.Equal(FileTypeCode.XLSX, copy.AnalysisFileTypeLeft);
            Assert.Equal(JoinTypeCode.LEFT_JOIN, copy.JoinTypeCd);
            Assert.Equal(ColumnTypeCode.Join, copy.ColumnSettingInfoList[0].ColumnTypeCd);
            Assert.Equal(DataTypeCode.Integer, copy.ColumnSettingInfoList[0].DataTypeCd);
        }

        [Fact]
        public void AggregateSettingsSurviveXmlRoundTrip()
        {
            var info = new AggregateSettingInfo();
            info.AggregateTypeCd = FunctionCode.AGGREGATE_DATE;
            info.ColumnSettingInfoList.Add(new ColumnSettingInfo { ColumnTypeCd = ColumnTypeCode.Aggregate, DataTypeCd = DataTypeCode.HHMM });
            var copy = AppLibrary.DeserializeXml<AggregateSettingInfo>(AppLibrary.SerializeXml(info));
            Assert.Equal(FunctionCode.AGGREGATE_DATE, copy.AggregateTypeCd);
            Assert.Equal(DataTypeCode.HHMM, copy.ColumnSettingInfoList[0].DataTypeCd);
        }

        [Fact]
        public void ColumnTypeCodeKeepsOnlyCandidatesEveryValueFits()
        {
            DataTypeCode type = DataTypeCode.Unknown;
            type = AppLibrary.GetColumnTypeCode(type, "12");
            Assert.True(type.HasFlag(DataTypeCode.Integer));
            type = AppLibrary.GetColumnTypeCode(type, "1.5");
            Assert.False(type.HasFlag(DataTypeCode.Integer));
            Assert.True(type.HasFlag(DataTypeCode.Double));
            type = AppLibrary.GetColumnTypeCode(type, "abc");
            Assert.Equal(DataTypeCode.String, type);
            Assert.Equal(DataTypeCode.HHMM | DataTypeCode.Numeric | DataTypeCode.String,
                AppLibrary.GetColumnTypeCode(DataTypeCode.HHMM | DataTypeCode.Numeric | DataTypeCode.String, "0930"));
        }

        [Fact]
        public void ColumnMarksMustNameExistingColumns()
        {
            Assert.True(AppLibrary.CheckUseColumnMark("A*2+B", 2));
            Assert.False(AppLibrary.CheckUseColumnMark("A*2+C", 2));
            Assert.False(AppLibrary.CheckUseColumnMark("a+B", 2));
        }

        [Fact]
        public void DecryptionUndoesTheKeyAndLineCounter()
        {
            Encoding sjis = Encoding.GetEncoding("shift_jis");
            byte[] plain = sjis.GetBytes("1,会計");
            string hex = string.Concat(plain.Select((b, i) => ((byte)(b ^ (("0000"[i % 4] + 7) & 0xFF))).ToString("X2")));
            Assert.Equal("1,会計", AppLibrary.Decryption(hex, sjis, "0000", 7));
            Assert.NotEqual("1,会計", AppLibrary.Decryption(hex, sjis, "0000", 8));
            Assert.Throws<System.FormatException>(() => AppLibrary.Decryption("zz", sjis, "0000", 7));
        }
    }
}
