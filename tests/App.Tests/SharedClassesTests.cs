using System.IO;
using System.Linq;
using System.Text;
using App.Class;
using App.Lib;
using Xunit;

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
    }
}
