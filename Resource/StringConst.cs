namespace App.Resource
{
  /// <summary>
  /// 文字列定数クラス
  /// </summary>
  public static class StringConst
  {
    /// <summary>
    /// 例外処理（計算式）の記号
    /// </summary>
    public static class Exception
    {
      /// <summary>列の値</summary>
      public const string COLUMN_CD = "{COLUMN}";
      /// <summary>現在日時</summary>
      public const string NOW_CD = "{NOW}";
      /// <summary>前週</summary>
      public const string LW_CD = "{LW}";
      /// <summary>左丸かっこ</summary>
      public const string PARENTHESIS_LEFT_CD = "(";
      /// <summary>右丸かっこ</summary>
      public const string PARENTHESIS_RIGHT_CD = ")";
      /// <summary>空白</summary>
      public const string SPACE_CD = " ";
      /// <summary>「+」連続</summary>
      public const string PLUS = "++";
    }
  }
}
