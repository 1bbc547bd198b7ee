using System;

namespace App.Class
{
    /// <summary>
    /// 結果クラス
    /// </summary>
    public class Result
    {
        /// <summary>
        ///　結果
        /// </summary>
        private ResultCode _resultCode;
        /// <summary>
        /// メッセージ
        /// </summary>
        private string _message;

        /// <summary>
        /// 結果
        /// </summary>
        public ResultCode ResultCode
        {
            get { return _resultCode; }
            set { this._resultCode = value; }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Result()
        {
            // A new result defaults to Success with an empty message; callers overwrite it only
            // when an error occurs.
            this.ResultCode = ResultCode.Success;
            this.Message = String.Empty;
        }
    }
}
