/*
 * Holds one RICSS setting record: the system version, a sequence id, and the source file's name,
 * type, header flag, sheet name and start position. It also holds a data category, two
 * organization codes, a report date, a patient value string, created and updated timestamps, and a
 * list of ColumnSettingInfo entries. Every property is a plain read-write pass-through. The
 * constructor alone sets the starting state, stamping the running application's version and the
 * current time into each new instance. CommonSetting carries the same two organization code
 * properties under the same names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Class
{
    /// <summary>
    /// RICSS設定情報クラス
    /// </summary>
    public class RicssSettingInfo
    {
        #region プロパティ

        /// <summary>
        /// システムバージョン
        /// </summary>
        private string _version;

        /// <summary>
        /// カラム設定管理ID
        /// </summary>
        private int _columnSeqId;

        /// <summary>
        /// RICSS 設定ファイル
        /// </summary>
        private string _ricssFileName;

        /// <summary>
        /// RICSS 設定ファイル種別
        /// </summary>
        private FileTypeCode _ricssFileType;

        /// <summary>
        /// RICSS 1行目ヘッダフラグ
        /// </summary>
        private bool _ricssIsFirstRowHeader;

        /// <summary>
        /// RICSS 対象シート名
        /// </summary>
        private string _ricssSheetName;

        /// <summary>
        /// RICSS ファイル開始位置
        /// </summary>
        private int _ricssFileStart;

        /// <summary>
        /// RICSS データ区分
        /// </summary>
        private string _ricssDataKbn;

        /// <summary>
        /// RICSS 医療機関コード
        /// </summary>
        private string _ricssOrganCode;


        /// <summary>
        /// RICSS 医療機関コード(Janis)
        /// </summary>
        private string _ricssOrganCodeJanis;

        /// <summary>
        /// RICSS 報告年月日
        /// </summary>
        private DateTime _ricssReportDate;

        /// <summary>
        /// RICSS 対象患者数および期間フラグ
        /// </summary>
        private string _ricssPatientVal;

        /// <summary>
        /// システム最終更新日時
        /// </summary>
        private DateTime _ricssUpdateDate;

        /// <summary>
        /// システム新規登録日時
        /// </summary>
        private DateTime _ricssCreateDate;

        /// <summary>
        /// カラム設定保持リスト
        /// </summary>
        private List<ColumnSettingInfo> _columnSettingInfoList;
        #endregion プロパティ
        /// <summary>
        /// システムバージョン
        /// </summary>
        public string Version
        {
            // Version is writable, so any caller can overwrite the value the constructor stamps.
            get
            {
                return this._version;
            }

            set
            {
                this._version = value;
            }
        }

        /// <summary>
        /// カラム設定管理ID
        /// </summary>
        public int ColumnSeqId
        {
            get
            {
                return this._columnSeqId;
            }

            set
            {
                this._columnSeqId = value;
            }
        }

        /// <summary>
        /// RICSS 設定ファイル
        /// </summary>
        public string RicssFileName
        {
            get
            {
                return this._ricssFileName;
            }

            set
            {
                this._ricssFileName = value;
            }
        }

        /// <summary>
        /// RICSS 設定ファイル種別
        /// </summary>
        public FileTypeCode RicssFileType
        {
            get
            {
                return this._ricssFileType;
            }

            set
            {
                this._ricssFileType = value;
            }
        }

        /// <summary>
        /// RICSS 1行目ヘッダフラグ
        /// </summary>
        public bool RicssIsFirstRowHeader
        {
            get
            {
                return this._ricssIsFirstRowHeader;
            }

            set
            {
                this._ricssIsFirstRowHeader = value;
            }
        }

        /// <summary>
        /// RICSS 対象シート名
        /// </summary>
        public string RicssSheetName
        {
            get
            {
                return this._ricssSheetName;
            }

            set
            {
                this._ricssSheetName = value;
            }
        }

        /// <summary>
        /// RICSS ファイル開始位置
        /// </summary>
        public int RicssFileStart
        {
            get
            {
                return this._ricssFileStart;
            }

            set
            {
                this._ricssFileStart = value;
            }
        }

        /// <summary>
        /// RICSS データ区分
        /// </summary>
        public string RicssDataKbn
        {
            get
            {
                return this._ricssDataKbn;
            }

            set
            {
                this._ricssDataKbn = value;
            }
        }

        /// <summary>
        /// RICSS 医療機関コード
        /// </summary>
        public string RicssOrganCode
        {
            get
            {
                return this._ricssOrganCode;
            }

            set
            {
                this._ricssOrganCode = value;
            }
        }

        /// <summary>
        /// RICSS 医療機関コード（Janis）
        /// </summary>
        public string RicssOrganCodeJanis
        {
            get
            {
                return this._ricssOrganCodeJanis;
            }

            set
            {
                this._ricssOrganCodeJanis = value;
            }
        }

        /// <summary>
        /// RICSS 報告年月日
        /// </summary>
        public DateTime RicssReportDate
        {
            get
            {
                return this._ricssReportDate;
            }

            set
            {
                this._ricssReportDate = value;
            }
        }
        /// <summary>
        /// RICSS 対象患者数および期間フラグ
        /// </summary>
        public string RicssPatientVal
        {
            get
            {
                return this._ricssPatientVal;
            }

            set
            {
                this._ricssPatientVal = value;
            }
        }
        /// <summary>
        /// システム最終更新日時
        /// </summary>
        public DateTime RicssUpdateDate
        {
            get
            {
                return this._ricssUpdateDate;
            }

            set
            {
                this._ricssUpdateDate = value;
            }
        }

        /// <summary>
        /// システム新規登録日時
        /// </summary>
        public DateTime RicssCreateDate
        {
            get
            {
                return this._ricssCreateDate;
            }

            set
            {
                this._ricssCreateDate = value;
            }
        }

        /// <summary>
        /// カラム設定保持リスト
        /// </summary>
        public List<ColumnSettingInfo> ColumnSettingInfoList
        {
            get
            {
                return this._columnSettingInfoList;
            }

            set
            {
                this._columnSettingInfoList = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RicssSettingInfo() : base()
        {
            // Application.ProductVersion reads the running program's version, so each new instance
            // is stamped with the version of the program that created it.
            this.Version = Application.ProductVersion;
            // ColumnSeqId and RicssFileStart start at 0, not the -1 that ColumnSettingInfo uses
            // for unset positions.
            this.ColumnSeqId = 0;
            // The data category defaults to Libs.LibsConst.SETTING_RICSS_DAY_COUNT rather than an
            // empty string, so a new record already has a category set.
            this.RicssDataKbn = Libs.LibsConst.SETTING_RICSS_DAY_COUNT;
            // RicssFileType, RicssIsFirstRowHeader and RicssSheetName are not assigned in this
            // constructor, so they keep the language defaults: the enum's zero value, false and
            // null. RicssSheetName is the only string left null.
            this.RicssFileName = string.Empty;
            this.RicssFileStart = 0;
            // Both organization codes start empty, matching CommonSetting's constructor.
            this.RicssOrganCode = string.Empty;
            this.RicssOrganCodeJanis = string.Empty;
            // RicssPatientVal is a string, not a number, and starts empty.
            this.RicssPatientVal = string.Empty;
            // DateTime.Now is read three times, once per field, so the report, update and create
            // dates are local times that can differ by a few ticks. Comparing them for exact
            // equality may fail.
            this.RicssReportDate = DateTime.Now;
            this.RicssUpdateDate = DateTime.Now;
            this.RicssCreateDate = DateTime.Now;
            // The column list starts empty, never null, so callers can add ColumnSettingInfo
            // entries or enumerate it at once. Replacing it through the setter swaps the whole
            // list reference.
            this.ColumnSettingInfoList = new List<ColumnSettingInfo>();
        }
    }
}
