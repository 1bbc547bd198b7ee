/*
 * Extends StreamReader so the line break a stream uses can be detected: GetLineCode consumes
 * characters up to and including the first break and returns only that break, or an empty string
 * when the stream ends first.
 */
using System.IO;
using System.Text;

namespace App.Lib
{
    public class StreamReaderEx : StreamReader
    {
        public StreamReaderEx(Stream stream, Encoding encoding) : base(stream, encoding)
        {
        }

        public string GetLineCode()
        {
            StringBuilder sb = new StringBuilder();

            do
            {
                int charInt = this.Read();

                if (charInt == -1)
                {
                    break;
                }

                // Peek leaves the LF unread, so the extra Read consumes it and a CR LF pair is
                // returned as one break.
                if (charInt == '\r' && this.Peek() == '\n')
                {
                    this.Read();
                    sb.Append("\r\n");
                    break;
                }
                else if (charInt == '\r')
                {
                    sb.Append('\r');
                    break;
                }
                else if (charInt == '\n')
                {
                    sb.Append('\n');
                    break;
                }
            }
            while (true);

            if (0 < sb.Length)
            {
                return sb.ToString();
            }

            // \r,\n以外で終端している場合
            return string.Empty;
        }

    }
}
