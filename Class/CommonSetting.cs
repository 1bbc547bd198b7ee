/*
 * Holds two organization code strings, RicssOrganCode and RicssOrganCodeJanis, as plain read-write
 * properties; RicssSettingInfo carries the same pair.
 */
namespace App.Class
{
    /// <summary>
    /// 共通設定情報クラス
    /// </summary>
    public class CommonSetting
    {
        /// <summary>
        /// RICSS 医療機関コード
        /// </summary>
        private string _ricssOrganCode;


        /// <summary>
        /// RICSS 医療機関コード(Janis)
        /// </summary>
        private string _ricssOrganCodeJanis;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommonSetting() : base()
        {
            // Both codes start empty rather than null, so a fresh instance can be read or compared
            // without a null check. The setters still accept null.
            this.RicssOrganCode = string.Empty;
            this.RicssOrganCodeJanis = string.Empty;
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
    }
}
