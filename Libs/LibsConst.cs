namespace App.Libs
{
    /// <summary>
    /// ライブラリ定数クラス
    /// </summary>
    public static class LibsConst
    {
        /// <summary>地域処方集計のデータ区分：日数</summary>
        public const string SETTING_RICSS_DAY_COUNT = "DayCount";
    }
}
