namespace App.Analysis
{
    /// <summary>
    /// 分析画面の文字列リソース
    /// </summary>
    public static class ResString
    {
        /// <summary>エラーログの区分</summary>
        public const string ERR_TITLE_ERROR = "ERROR";
    }
}
