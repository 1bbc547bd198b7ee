namespace App.Class
{
    /// <summary>
    /// 画面部品のTagに設定するキー
    /// </summary>
    public static class KeyTag
    {
        /// <summary>
        /// 集計種別（メニューのTagを大文字にした値）
        /// </summary>
        public static class AggregateStr
        {
            /// <summary>合計</summary>
            public const string SUM = "SUM";
            /// <summary>平均</summary>
            public const string AVERAGE = "AVG";
            /// <summary>最小</summary>
            public const string MIN = "MIN";
            /// <summary>最大</summary>
            public const string MAX = "MAX";
            /// <summary>中央値</summary>
            public const string MEDIAN = "MED";
            /// <summary>使用日数あたり</summary>
            public const string USE_DAY = "USEDAY";
        }
    }
}
