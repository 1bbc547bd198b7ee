using System;

namespace App.Class
{
   /// <summary>
   /// システム設定情報クラス
   /// </summary>
   public class SystemSettingInfo
	{
		/// <summary>
		/// 設定データ区分
		/// カラム設定、
		/// 共通設定
		/// </summary>
		private ColumnTypeCode _settingTypeCd;

		/// <summary>
		/// 設定保持を保存するファイル名
		/// </summary>
		private string _settingFileName;

		/// <summary>
		/// システム設定ファイルパス
		/// </summary>
		private string _systemFilePath;

		/// <summary>
		/// 最終更新日時
		/// </summary>
		private DateTime _lastUpdateTime;

		/// <summary>
		/// 未使用フラグ
		/// </summary>
		private bool _systemReservFlg;

		/// <summary>
		/// 設定データ区分
		/// カラム設定、
		/// 共通設定
		/// </summary>
		public ColumnTypeCode SettingTypeCd
		{
			// The setting category reuses ColumnTypeCode rather than a separate enum.
			get { return this._settingTypeCd; }
			set { this._settingTypeCd = value; }
		}

		/// <summary>
		/// 設定保持を保存するファイル名
		/// </summary>
		public string SettingFileName
		{
			get { return this._settingFileName; }
			set { this._settingFileName = value; }
		}

		/// <summary>
		/// システム設定ファイルパス
		/// </summary>
		public string SystemFilePath
		{
			get { return this._systemFilePath; }
			set { this._systemFilePath = value; }
		}

		/// <summary>
		/// 最終更新日時
		/// </summary>
		public DateTime LastUpdateTime
		{
			get { return this._lastUpdateTime; }
			set { this._lastUpdateTime = value; }
		}

		/// <summary>
		/// 未使用フラグ
		/// </summary>
		public bool SystemReservFlg
		{
			get { return this._systemReservFlg; }
			set { this._systemReservFlg = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SystemSettingInfo() : base()
		{
		}
	}
}
