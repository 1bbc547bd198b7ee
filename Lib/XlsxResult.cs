/*
 * Carries the outcome of an XLSX output step, namely a result code, a message, a sheet name and a
 * typed value, starting as a success with empty strings and Value at default(T).
 */
using App.Class;

namespace App.Lib
{
    /// <summary>
    /// XLSX 出力結果クラス
    /// </summary>
    public class XlsxResult<T>
    {
        private ResultCode resultCode;
        private string message;
        private string sheetName;
        private T value;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public XlsxResult()
        {
            // Success is the default, so failing code must set ResultCode itself.
            ResultCode = ResultCode.Success;

            Message = string.Empty;
            SheetName = string.Empty;
        }

        /// <summary>
        /// 結果コード
        /// </summary>
        public ResultCode ResultCode
        {
            get { return resultCode; }
            set { resultCode = value; }
        }

        /// <summary>
        /// 結果内容
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// シート名
        /// </summary>
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }

        /// <summary>
        /// 結果格納用オブジェクト
        /// </summary>
        public T Value
        {
            get { return value; }
            // this.value names the field; plain value is the setter's argument.
            set { this.value = value; }
        }
    }
}
