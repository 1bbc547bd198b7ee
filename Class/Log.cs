namespace App.Class
{
    /// <summary>
    /// ログ出力元の区分
    /// </summary>
    public static class Log
    {
        /// <summary>システム</summary>
        public const string System = "System";
    }

    /// <summary>
    /// 共通文字列
    /// </summary>
    public static class ConstString
    {
        /// <summary>画面タイトルの製品名</summary>
        public static readonly string ProductName = System.Windows.Forms.Application.ProductName;
    }
}
