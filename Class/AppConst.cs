namespace App.Class
{
    /// <summary>
    /// 共通設定値クラス
    /// </summary>
    public static class AppConst
    {
        /// <summary>
        /// 画面タイトル
        /// </summary>
        public const string SYSTEM_NAME = "DUVAT";
        /// <summary>
        /// The full name is what the SYSTEM_NAME abbreviation stands for.
        /// </summary>
        public const string SYSTEM_FULL_NAME = "Drug Use Visualization Assisting Tool";
        /// <summary>
        /// {0} is replaced with the screen or file name to build the window title.
        /// </summary>
        public const string FORM_TITLE_FORMAT = "{0} - DUVAT [使用期限 2024年3月31日]";
        #region システム設定
        /// <summary>
        /// ベースディレクトリ名
        /// </summary>
        public const string BASE_DIR_NAME = "DUVAT";

        /// <summary>
        /// アプリURL
        /// </summary>
        public const string APP_URL = "https://www.maker.example/";
        /// <summary>
        /// アプリマニュアルURL
        /// </summary>
        public const string APP_HELP_URL = "https://docs.maker.example/duvat/docs/duvat_manual.pdf";
        /// <summary>
        /// 共通Key
        /// </summary>
        public const string ENCRYPTION_COMMON_KEY = "ENCRYPTION_COMMON_KEY_PLACEHOLDER";
        /// <summary>
        /// CSVファイルカンマ
        /// </summary>
        public const char CSV_DELIMITER_COMMA = ',';
        /// <summary>
        /// CSVファイルタブ
        /// </summary>
        public const char CSV_DELIMITER_TAB = '\t';
        #endregion システム設定

        #region アプリケーション用定数
        /// <summary>
        /// カラム設定「カラム名行」
        /// </summary>
        public const int SETTING_COLUMN_NAME_ROW = 0;
        /// <summary>
        /// カラム設定「データ型行」
        /// </summary>
        public const int SETTING_DATA_TYPE_ROW = 1;
        /// <summary>
        /// カラム設定「出力行」
        /// </summary>
        public const int SETTING_OUTPUT_ROW = 2;
        /// <summary>
        /// カラム設定「匿名化行」
        /// </summary>
        public const int SETTING_ANONYMOUS_ROW = 3;
        /// <summary>
        /// カラム設定「除外行」
        /// </summary>
        public const int SETTING_EXCEPTION_ROW = 5;
        /// <summary>
        /// カラム設定「マスター参照行」
        /// </summary>
        public const int SETTING_MASTER_ROW = 4;
        /// <summary>
        /// カラム設定「他ファイル参照行」
        /// </summary>
        public const int SETTING_REFERENCE_ROW = 6;
        /// <summary>
        /// カラム設定「削除行」
        /// </summary>
        public const int SETTING_DELETE_ROW = 7;
        /// <summary>
        /// 集計設定用盤面「マスター参照行」
        /// </summary>
        public const int SETTING_HIDDEN_MASTER_ROW = 8;
        /// <summary>
        /// 集計設定用盤面「XML行」
        /// </summary>
        public const int SETTING_HIDDEN_XML_ROW = 9;
        /// <summary>
        /// 解析設定用盤面「マスター参照行」
        /// </summary>
        public const int SETTING_HIDDEN_ANALYSIS_ROW = 8;

        /// <summary>
        /// カラム設定「フィルター行」
        /// </summary>
        public const int SETTING_FILTER_ROW = 10;


        /// <summary>
        /// データ型：文字列
        /// </summary>
        public const string DATA_TYPE_STRING = "文字列";
        /// <summary>
        /// データ型：数値
        /// </summary>
        public const string DATA_TYPE_NUMERIC = "数値";
        /// <summary>
        /// データ型：日付
        /// </summary>
        public const string DATA_TYPE_DATE = "日付";

        /// <summary>
        /// セルの削除ボタングループ名
        /// </summary>
        public const string CELL_DELETE_BTN_NAME = "削除";

        /// <summary>
        /// 匿名化文字列
        /// </summary>
        public const string ANONYMOUS_STRING = "※※※PRIVACY※※※";
        /// <summary>
        /// ファイルプレビュー行数
        /// </summary>
        public const int PREVIEW_MAX_LINE = 100;

        /// <summary>
        /// 解析設定プレビュー文言　
        /// </summary>
        public const string PREVIEW_DESCRIPTION = "確認用に先頭 100 行を表示しています";

        /// <summary>
        /// 集計設定　ABC専用
        /// </summary>
        public const string AGGREGATE_SETTING_ABC_FILENAME = "※ 【ABC-J 形式】 デフォルト設定（簡易集計）";
        /// <summary>
        /// 集計設定　EF専用
        /// </summary>
        public const string AGGREGATE_SETTING_EF_FILENAME = "※ 【EF ファイル形式】 デフォルト設定（治療日数）";
        /// <summary>
        /// 集計設定　日本薬剤師会専用
        /// </summary>
        public const string AGGREGATE_SETTING_NY_FILENAME = "※ 【日本薬剤師会形式】 デフォルト設定（簡易集計）";
        /// <summary>
        /// 解析設定　ABC専用
        /// </summary>
        public const string ANALYSIS_SETTING_ABC_FILENAME = "※ 【ABC-J 形式】 デフォルト設定";
        /// <summary>
        /// 解析設定　EF専用
        /// </summary>
        public const string ANALYSIS_SETTING_EF_FILENAME = "※ 【EF ファイル形式】 デフォルト設定";
        /// <summary>
        /// 解析設定　日本薬剤師会専用
        /// </summary>
        public const string ANALYSIS_SETTING_NY_FILENAME = "※ 【日本薬剤師会形式】 デフォルト設定";

        #endregion

    }
}
