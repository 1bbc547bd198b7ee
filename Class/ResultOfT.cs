using System;

namespace App.Class {
	/// <summary>
	/// 結果クラス
	/// </summary>
	public class Result<T> {
		/// <summary>
		///　結果
		/// </summary>
		private ResultCode _ResultCode;
		/// <summary>
		/// メッセージ
		/// </summary>
		private string _Message;
		/// <summary>
		/// 値
		/// </summary>
		private T _Value;

		/// <summary>
		/// 結果
		/// </summary>
		public ResultCode ResultCode {
			get { return _ResultCode; }
			set { this._ResultCode = value; }
		}

		/// <summary>
		/// メッセージ
		/// </summary>
		public string Message {
			get { return _Message; }
			set { _Message = value; }
		}

		/// <summary>
		/// 値
		/// </summary>
		public T Value {
			get { return _Value; }
			set { _Value = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Result() {
			// A new result defaults to Success, so callers set a failure code only when something
			// goes wrong.
			this.ResultCode = ResultCode.Success;
			this.Message = String.Empty;
		}
	}
}
