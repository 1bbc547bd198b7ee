using App.Class;

namespace ana.Properties
{
    /// <summary>
    /// 分析画面の文字列リソース
    /// </summary>
    public static class Resources
    {
        /// <summary>分析リスト画面タイトル（{0}：画面名）</summary>
        public const string STR_ANALYSIS_LIST = "分析リスト {0}";
        /// <summary>分析データ</summary>
        public const string STR_AnalysisData = "分析データ";
        /// <summary>マスタデータ</summary>
        public const string STR_MasterData = "マスタデータ";
        /// <summary>データ型：整数</summary>
        public const string STR_DATATYPE_INTEGER = "整数";
        /// <summary>データ型：小数</summary>
        public const string STR_DATATYPE_DOUBLE = "小数";
        /// <summary>データ型：文字列</summary>
        public const string STR_DATATYPE_CHARACTER = AppConst.DATA_TYPE_STRING;
        /// <summary>分析設定</summary>
        public const string STR_SET_ANALYSIS = "分析設定";
        /// <summary>設定ファイルの分析データ読込確認</summary>
        public const string STR_AVAILABLE_ANALYSIS_DATA = "設定ファイルの分析データファイルを読み込みますか？";
        /// <summary>設定ファイルのマスタデータ読込確認</summary>
        public const string STR_AVAILABLE_TARGET_DATA = "設定ファイルのマスタデータファイルを読み込みますか？";
        /// <summary>確認</summary>
        public const string STR_Confirm = "確認";
        /// <summary>[0]列名称</summary>
        public const string STR_ColumnName = "列名称";
        /// <summary>[1]データ型</summary>
        public const string STR_COLUMN_TYPE = "データ型";
        /// <summary>[2]出力有無</summary>
        public const string STR_ColumnOutput = "出力有無";
        /// <summary>[3]匿名化の有無</summary>
        public const string STR_CLEARTEXT = "匿名化の有無";
        /// <summary>[4]結合列名称</summary>
        public const string STR_JoinColumnName = "結合列名称";
        /// <summary>[5]観測値列名称</summary>
        public const string STR_OBSERVEVAL = "観測値列名称";
        /// <summary>[6]ファイル名称</summary>
        public const string STR_FILENAME = "ファイル名称";
        /// <summary>[7]削除</summary>
        public const string STR_DELETE = "削除";
        /// <summary>削除ボタン</summary>
        public const string STR_Delete = AppConst.CELL_DELETE_BTN_NAME;
        /// <summary>警告メッセージ（{0}：内容）</summary>
        public const string STR_WARNING = "警告：{0}";
        /// <summary>エラーメッセージ（{0}：内容）</summary>
        public const string STR_ERROR = "エラー：{0}";
        /// <summary>分析データファイルなし</summary>
        public const string STR_DATAFILE_02 = "[分析データファイル]が見つかりません。";
        /// <summary>列設定の参照先なし</summary>
        public const string STR_COLUMN_01 = "[列設定]の[列名称]のデータが見つからないため処理を中止しました。";
        /// <summary>分析データ列なし</summary>
        public const string STR_ERROR034 = "分析データファイルが読込まれていません。";
        /// <summary>結合列なし</summary>
        public const string STR_ERROR035 = "マスタデータファイルとの結合列が設定されていません。";
    }
}
