namespace App.Aggregate
{
    /// <summary>
    /// 集計結果画面の文字列定数
    /// </summary>
    public static class MsgConst
    {
        /// <summary>画面の見出し</summary>
        public const string CAPTION_AGGREGATE = "集計結果";
        /// <summary>年の接尾語</summary>
        public const string TEXT_YEAR = "年";
        /// <summary>エラーログの区分</summary>
        public const string TEXT_ERROR_TITLE = "ERROR";
        /// <summary>件数</summary>
        public const string TEXT_NUM_OF_ROWS = "件数";
        /// <summary>使用日数</summary>
        public const string TEXT_USE_DAY_NUM_OF_ROWS = "使用日数";
        /// <summary>集計種別：合計（メニューのTagを大文字にした値）</summary>
        public const string TEXT_SUM = "SUM";
        /// <summary>集計種別：平均</summary>
        public const string TEXT_AVG = "AVG";
        /// <summary>集計種別：最大</summary>
        public const string TEXT_MAX = "MAX";
        /// <summary>集計種別：最小</summary>
        public const string TEXT_MIN = "MIN";
        /// <summary>集計種別：中央値</summary>
        public const string TEXT_MED = "MED";
        /// <summary>集計種別：件数</summary>
        public const string TEXT_COUNT = "COUNT";
        /// <summary>集計列キーの区切り（集計キー＋区切り＋列番号）</summary>
        public const string TEXT_AGGREGATE_KEY = "?";
        /// <summary>横計列の列名</summary>
        public const string TEXT_GROUP_TOTAL = "GROUP_TOTAL";
        /// <summary>横計列の見出し</summary>
        public const string TEXT_SUM_FOR_COMMIT_NAME = "合計";
    }

    /// <summary>
    /// 集計キーの定数
    /// </summary>
    public static class AppValue
    {
        /// <summary>集計キーの列区切り</summary>
        public const string COLUMN_SEPARATOR = "\t";
    }

    /// <summary>
    /// ドリルスルーの文字列定数
    /// </summary>
    public static class AppDefs
    {
        /// <summary>ダイアログタイトル書式</summary>
        public const string DLG_TITLE_DRILLTHROUGH = "ドリルスルー {0}";
        /// <summary>開始時の進捗文字</summary>
        public const string DLG_TITLE_DRILLTHROUGH_PROGRESS_TEXT_MESSAGE = "明細の抽出を開始しました。";
        /// <summary>抽出中の進捗文字</summary>
        public const string DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_LOADFILE_MESSAGE = "明細を抽出しています。";
        /// <summary>中断時の進捗文字</summary>
        public const string DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_CANCEL_MESSAGE = "明細の抽出を中断しました。";
        /// <summary>完了時の進捗文字</summary>
        public const string DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_COMPLETE_MESSAGE = "明細の抽出が終了しました。";
        /// <summary>抽出件数の接尾語</summary>
        public const string DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_LOADFILE_REMAIN_MESSAGE = " 件抽出済み";
        /// <summary>完了メッセージ</summary>
        public const string DLD_TITLE_DRILLTHROUGH_PROGRESS_TEXT_COMPLETE_ENDMSG_MESSAGE = "明細の抽出が完了しました。";
        /// <summary>ログの区分</summary>
        public const string LOGTYPE = "ERROR";
    }

    /// <summary>
    /// ログ区分の定数
    /// </summary>
    public static class BaseInfo
    {
        /// <summary>エラー</summary>
        public const string LOG_LEVEL_ERROR = "ERROR";
    }

    /// <summary>
    /// 集計値の取得種別
    /// </summary>
    public static class CompareType
    {
        /// <summary>文字列集計</summary>
        public const string STRING = "STRING";
    }
}
