namespace App.Special
{
    /// <summary>
    /// メッセージ定数クラス
    /// </summary>
    public static class MessageValue
    {
        /// <summary>
        /// アプリケーション例外（ログ出力元）
        /// </summary>
        public const string ApplicationExceptionMsg = "ApplicationException";
    }
}
