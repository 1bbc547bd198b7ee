using System;

namespace App.Class
{
    /// <summary>
    /// 集計一覧定義ファイル設定定数クラス
    /// </summary>
    public static class AppConstAggregate
    {
        // 列コード
        public const int SETTING_COLUMN_NAME_ROW = 0;
        // グループ化
        public const int SETTING_GROUPBY_ROW = 1;
        // 集計
        public const int SETTING_AGGREGATE_ROW = 2;
        // DOT利用
        public const int SETTING_USEDAY_ROW = 3;
        // データ型利用
        public const int SETTING_DATA_TYPE_EDIT_ROW = 4;
        // データ型
        public const int SETTING_DATA_TYPE_ROW = 5;
        // XMLファイル格納用
        public const int SETTING_HIDDEN_XML_ROW = 6;

        // 文字列
        public const string DATA_TYPE_STRING = "文字列";
        // 数値
        public const string DATA_TYPE_NUMERIC = "数値";
        // 日付
        public const string DATA_TYPE_DATE = "日付";
        // 抗菌薬区分
        public const string DATA_TYPE_DRUGKBN = "抗菌薬区分(文字列)";
        // 行為回数
        public const string DATA_TYPE_COUNT = "行為回数(数値)";

        /// <summary>
        /// 集計一覧定義データ格納時格納位置を特定のためのSplitString
        /// </summary>
        public const string KEY_SPLIT = "#|#";

        /// <summary>
        /// 集計一覧定義ファイル設定用医薬品区分-内服
        /// </summary>
        public const string DRUGTYPE_INTERNAL = "内服薬";

        /// <summary>
        /// 集計一覧定義ファイル設定用医薬品区分-外用
        /// </summary>
        public const string DRUGTYPE_EXTERNAL = "外用薬";

        /// <summary>
        /// 集計一覧定義ファイル設定用医薬品区分-注射
        /// </summary>
        public const string DRUGTYPE_INJECTION = "注射薬";
    }

    /// <summary>
    /// 医薬品実績情報計算設定定数クラス
    /// </summary>
    public static class AppConstCalculation
    {
        // 列コード
        public const int SETTING_COLUMN_NAME_ROW = 0;
        // 出力
        public const int SETTING_OUTPUT_ROW = 1;
        // 匿名化
        public const int SETTING_ANONYMOUS_ROW = 2;
        // DDD計算対象
        public const int SETTING_DDD_ROW = 3;
        // 値利用
        public const int SETTING_VALUE_EDIT_ROW = 4;
        // 関数
        public const int SETTING_MATHTYPE_ROW = 5;
        // 値
        public const int SETTING_VALUE_ROW = 6;
        // XMLファイル格納用
        public const int SETTING_HIDDEN_XML_ROW = 7;
        // 匿名化格納後文字
        public const string ANONYMOUS_STRING = "※※※PRIVACY※※※";
    }

    /// <summary>
    /// 地域処方集計一覧定義ファイル設定定数クラス
    /// </summary>
    /// <remarks>
    /// CSVインポート箇所で項目数が不足する可能性がある為、不足分は改行コードに付加するフォーマット情報を設定する。
    /// また、削除可能列は必ず最終行に配置すること。
    /// </remarks>
    public static class AppConstRicss
    {
        // 列コード
        public const int SETTING_COLUMN_NAME_ROW = 0;
        // 参照先列
        public const int SETTING_REFERENCE_COL_ROW = 1;
        // 参照先ファイル
        public const int SETTING_REFERENCE_FILE_ROW = 2;
        // 参照先オブジェクトID
        public const int SETTING_REFERENCE_ID_ROW = 3;
        // データ型
        public const int SETTING_HIDDEN_DATATYPE_ROW = 4;
        // XMLファイル格納用
        public const int SETTING_HIDDEN_XML_ROW = 5;

        // 文字列
        public const string DATA_TYPE_STRING = "文字列";
        // 数値
        public const string DATA_TYPE_NUMERIC = "数値";
        // 日付
        public const string DATA_TYPE_DATE = "日付";

        // ヘッダー区分
        public const string RICSS_KBN_HEADER = "1";
        // データ区分
        public const string RICSS_KBN_DATA = "2";

        // JACSｺｰﾄﾞ
        public const int SETTING_JACS_CODE_COL = 1;
        // 使用量
        public const int SETTING_USE_AMOUNT_COL = 6;
        // 使用day数
        public const int SETTING_USE_DAY_COL = 7;
        // 換算DDD
        public const int SETTING_DDD_COL = 8;
    }

    /// <summary>
    /// 列分類enum
    /// </summary>
    public enum ColumnTypeCode
    {
        /// <summary>DPC ApplicationsⅡ マスタ情報</summary>
        [System.Xml.Serialization.XmlEnum("Right")] Master,
        /// <summary>処方DPC 実績情報</summary>
        [System.Xml.Serialization.XmlEnum("Left")] Analysis,
        /// <summary>計算列</summary>
        [System.Xml.Serialization.XmlEnum("Math")] Math,
        /// <summary>結合列</summary>
        [System.Xml.Serialization.XmlEnum("Join")] Join,
        /// <summary>集計情報</summary>
        [System.Xml.Serialization.XmlEnum("Sum")] Aggregate,
        /// <summary>医薬品実績情報計算情報</summary>
        [System.Xml.Serialization.XmlEnum("Cal")] Calculation
    }

    /// <summary>
    /// データ型enum
    /// </summary>
    [Flags]
    public enum DataTypeCode
    {
        /// <summary>日付</summary>
        [System.Xml.Serialization.XmlEnum("Date")] Date = 1,
        /// <summary>数値</summary>
        [System.Xml.Serialization.XmlEnum("Numeric")] Numeric = 2,
        /// <summary>文字列</summary> 
        [System.Xml.Serialization.XmlEnum("String")] String = 4,
        /// <summary>抗菌薬区分</summary>
        [System.Xml.Serialization.XmlEnum("DrugType")] DrugType = 8,
        /// <summary>行為回数</summary>
        [System.Xml.Serialization.XmlEnum("Count")] Count = 16,
        /// <summary>整数</summary>
        Integer = 32,
        /// <summary>小数</summary>
        Double = 64,
        /// <summary>計算式に利用できる列</summary>
        BIT = Numeric | Integer | Double,
        /// <summary>未判定（全ての型の候補）</summary>
        Unknown = Date | Numeric | String | Integer | Double,
    }

    /// <summary>
    /// 医薬品区分enum
    /// </summary>
    public enum DrugTypeCode
    {
        /// <summary>注射</summary>
        INJECTION,
        /// <summary>外用</summary>
        EXTERNAL,
        /// <summary>内服</summary>
        INTERNAL,
        /// <summary>なし</summary>
        NONE,
    }

    /// <summary>
    /// EFファイルLineType定数クラス
    /// </summary>
    public static class EfConst
    {
        /// <summary>施設コード格納位置</summary>
        public const int FACILITY_CODE = 0;
        /// <summary>データ識別番号格納位置</summary>
        public const int DATA_ID = 1;
        /// <summary>退院年月日[D]格納位置</summary>
        public const int DISCHARGE_DATE = 2;
        /// <summary>入院年月日[D]格納位置</summary>
        public const int ENTRANCE_DATE = 3;
        /// <summary>診療行為明細情報>>診療行為情報>>行為明細番号格納位置</summary>
        public const int ACTION_DETAIL_NO = 6;
        /// <summary>診療行為明細情報>>レセプト電算コード格納位置</summary>
        public const int REZEPT_CODE = 8;
        /// <summary>使用量格納位置</summary>
        public const int USE_AMOUNT = 11;
        /// <summary>行為年月日[D]格納位置</summary>
        public const int ACTION_DATE = 23;
    }

    /// <summary>
    /// ファイルダイアログ識別enum
    /// </summary>
    public enum FileDialogType
    {
        /// <summary>集計一覧定義ファイル保存ダイアログ</summary>
        SAVE_ANALYSIS,
        /// <summary>集計一覧定義ファイル読込ダイアログ</summary>
        LOAD_ANALYSIS,
        /// <summary>集計を行うファイルの設定を保存ダイアログ</summary>
        SAVE_AGGREGATE,
        /// <summary>集計を行うファイルの設定を読込ダイアログ</summary>
        LOAD_AGGREGATE,
        /// <summary>計算列の設定情報保存ダイアログ</summary>
        SAVE_CALCULATION,
        /// <summary>計算列の設定情報読込ダイアログ</summary>
        LOAD_CALCULATION,
        /// <summary>RICSSの設定情報保存ダイアログ</summary>
        SAVE_RICSS,
        /// <summary>RICSSの設定情報読込ダイアログ</summary>
        LOAD_RICSS,
        /// <summary>集計一覧定義ファイル過去版インポートダイアログ</summary>
        IMPORT_ANALYSIS,
        /// <summary>集計を行うファイルの設定情報過去版インポートダイアログ</summary>
        IMPORT_AGGREGATE,
        /// <summary>計算列の設定情報過去版インポートダイアログ</summary>
        IMPORT_CALCULATION,
        /// <summary>集計一覧定義ファイル　初期値出力ダイアログ</summary>
        EXPORT_ANALYSIS,
        /// <summary>集計を行うファイルの設定を　初期値出力ダイアログ</summary>
        EXPORT_AGGREGATE,
        /// <summary>計算列の設定情報　初期値出力ダイアログ</summary>
        EXPORT_CALCULATION,
        /// <summary>集計一覧定義ファイル　既存定義出力ダイアログ</summary>
        DEFAULT_ANALYSIS,
        /// <summary>集計を行うファイルの設定を　既存定義出力ダイアログ</summary>
        DEFAULT_AGGREGATE,
    }

    /// <summary>
    /// 外部入力ファイルの種別判定Enum
    /// </summary>
    public enum FileTypeCode
    {
        /// <summary>認識できないファイル</summary>
        UNKNOWN,
        /// <summary>XMLファイル</summary>
        XML,
        /// <summary>CSVファイル</summary>
        CSV,
        /// <summary>CSVファイル（タブ区切り）</summary>
        CSV_TAB,
        /// <summary>エクセル2007ファイル</summary>
        XLSX,
        /// <summary>DPCEFファイル</summary>
        EF_FILE,
        /// <summary>レセプト形式ファイル(院外/入院外)</summary>
        E_REZEPT_IKA,
        /// <summary>レセプト形式ファイル(保険薬局)</summary>
        E_REZEPT_CHOZAI,
        /// <summary>aud統一医薬品マスタデータ</summary>
        MASTER,
        /// <summary>統一医薬品マスタデータのAUDファイル</summary>
        AUD_FILE,
        /// <summary>.DOTファイル</summary>
        DOT_FILE,
        /// <summary>集計一覧定義ファイル</summary>
        ANALYSIS_CFG,
        /// <summary>集計設定ファイル</summary>
        AGGREGATE_CFG,
        /// <summary>集計設定ファイル(DOT対応)</summary>
        AGGREGATE_DAY_CFG,
        /// <summary>計算列設定ファイル(統一コード版)</summary>
        CALCULATION_AUD_CFG,
        /// <summary>計算列設定ファイル(DOT)</summary>
        CALCULATION_DOT_CFG,
        /// <summary>計算列設定ファイル(麻薬)</summary>
        CALCULATION_ETC_CFG,
        /// <summary>地域連携処方情報集計一定義ファイル</summary>
        CONTINUE_CFG,
    }

    /// <summary>
    /// FUNCTION識別
    /// </summary>
    public enum FunctionCode
    {
        /// <summary>初期表示</summary>
        INIT,
        /// <summary>処方実績タブ表示ボタン</summary> 
        ANALYSIS_L,
        /// <summary>基本情報タブ表示ボタン</summary> 
        ANALYSIS_R,
        /// <summary>集計一覧定義設定タブ表示ボタン</summary> 
        ANALYSIS_SETTING,
        /// <summary>集計タブ表示ボタン</summary> 
        AGGREGATE,
        /// <summary>集計設定-リロードボタン</summary> 
        AGGREGATE_RELOAD,
        /// <summary>集計設定-単純集計ボタン</summary> 
        AGGREGATE_SINGL,
        /// <summary>集計設定-カテゴリ別集計ボタン</summary> 
        AGGREGATE_MULTI,
        /// <summary> 集計設定-日付設定ボタン</summary> 
        AGGREGATE_DATE,
        /// <summary>集計設定-文字列設定ボタン</summary> 
        AGGREGATE_STRING,
        /// <summary>集計設定-算出設定ボタン</summary> 
        CALCULATION,
        /// <summary>集計設定-算出設定リロードボタン</summary> 
        CALCULATION_RELOAD,
        /// <summary>リッチ処方実績タブ表示ボタン</summary>
        RICSS,
        /// <summary>リッチ処方実績-リロードボタン</summary> 
        RICSS_RELOAD,
        /// <summary>計算式タブ表示ボタン</summary>
        MATH,
        /// <summary>ウィザードページ前後に利用(トップ)</summary> 
        WIZARD_TOP,
        /// <summary>ウィザードページ前後に利用(CSVチェックページ)</summary>
        WIZARD_CSV,
        /// <summary>ウィザードページ前後に利用(XLSXチェックページ)</summary>
        WIZARD_XLSX,
        /// <summary>テスト</summary> 
        TEST,
        /// <summary>データ表示グリッド</summary>
        Viewer,
        /// <summary>稼働状態</summary>
        Function_State,
        /// <summary>停止理由</summary>
        Function_StopReason,
    }

    /// <summary>
    /// 結合種別enum
    /// </summary>
    public enum JoinTypeCode
    {
        /// <summary>内部結合</summary>
        INNER_JOIN,
        /// <summary>左外部結合</summary>
        LEFT_JOIN,
        /// <summary>右外部結合</summary>
        RIGHT_JOIN,
        /// <summary>完全外部結合</summary>
        FULL_OUTER_JOIN,
    }

    /// <summary>
    /// 計算式　Enum
    /// </summary>
    public enum MathTypeCode
    {
        /// <summary>和</summary>
        Plus,
        /// <summary>差</summary>
        Minus,
        /// <summary>積</summary>
        Multiply,
        /// <summary>除</summary>
        Divided,
        /// <summary>AUD</summary>
        AUD,
        /// <summary>DOT</summary>
        DOT,
        /// <summary>合計</summary>
        Total,
        /// <summary>平均</summary>
        Average,
        /// <summary>最大</summary>
        Max,
        /// <summary>最小</summary>
        Min,
        /// <summary>件数</summary>
        Count,
        /// <summary>重複を除いた件数</summary>
        DistinctCount,
    }

    /// <summary>実行結果状態0正常1異常2中断 enum</summary>
    public enum ResultCode
    {
        /// <summary>Success</summary>
        Success,
        /// <summary>Failure</summary>
        Failure,
        /// <summary>Cancel</summary>
        Cancel,
    }
}
