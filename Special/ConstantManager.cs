namespace App.Special {

    /// <summary>
    /// 計算結果画面の定数クラス
    /// </summary>
    public static class ConstantManager {

        /// <summary>
        /// フォームタイトル
        /// </summary>
        public static class FormTitle {

            /// <summary>
            /// 計算結果
            /// </summary>
            public const string Calculation = "計算結果";

            /// <summary>
            /// 計算結果（ログ用）
            /// </summary>
            public const string CalculationForLog = "計算結果";
        }

        /// <summary>
        /// ログ出力元
        /// </summary>
        public static class SourceName {

            /// <summary>
            /// アプリケーションエラー
            /// </summary>
            public const string AppErrSource = "Application";
        }

        /// <summary>
        /// パラメータ
        /// </summary>
        public static class Parameter {

            /// <summary>
            /// 一覧のデータプロパティ名（CsvRow.ColVal）
            /// </summary>
            public const string ListDataPropertyName = "ColVal";
        }

        /// <summary>
        /// その他
        /// </summary>
        public static class Others {

            /// <summary>
            /// DataGridViewのダブルバッファプロパティ名
            /// </summary>
            public const string DataGridViewDoubleBufferedPropertyName = "DoubleBuffered";

            /// <summary>
            /// 計算列名の付加文字（合計）
            /// </summary>
            public const string CalculationColumnNameAppendTotal = "(合計)";

            /// <summary>
            /// 計算列名の付加文字（平均）
            /// </summary>
            public const string CalculationColumnNameAppendAverage = "(平均)";

            /// <summary>
            /// 計算列名の付加文字（最大）
            /// </summary>
            public const string CalculationColumnNameAppendMax = "(最大)";

            /// <summary>
            /// 計算列名の付加文字（最小）
            /// </summary>
            public const string CalculationColumnNameAppendMin = "(最小)";

            /// <summary>
            /// 計算列名（件数）
            /// </summary>
            public const string CalculationColumnNameAppendCount = "件数";

            /// <summary>
            /// 計算列名（重複を除いた件数）
            /// </summary>
            public const string CalculationColumnNameAppendDistinctCount = "件数(重複除く)";

            /// <summary>
            /// 計算列名の付加文字（計算）
            /// </summary>
            public const string CalculationColumnNameAppendDefault = "(計算)";
        }
    }
}
