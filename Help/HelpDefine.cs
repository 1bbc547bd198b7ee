/*
 * Declares two int-backed enums: the help topic codes and the placement modes for a help window.
 * HelpCode gives each topic an explicit value, running without gaps from 0 to 21 and grouped by
 * menu area, so a new code needs the next unused number.
 */
namespace App.Help
{
    /// <summary>
    /// ヘルプのコード一覧
    /// </summary>
    public enum HelpCode : int
    {
        //-----------------
        //-- トップメニュー
        TOP_MENU             = 0,

        //-----------------
        //--　 集計、分析 
        AggregateEF             = 1,
        AggregateOutput         = 2,
        AggregateSetting        = 3,
        AggregateReload         = 4,

        //-----------------
        //--　 集計、分析 
        AnalysisAddColumn       = 5,
        AnalysisAddException    = 6,
        AnalysisColumnSort      = 7,
        AnalysisJoinMaster      = 8,
        AnalysisOutput          = 9,
        AnalysisWhatException   = 10,

        //-----------------
        //--　 計算 
        CalculationAud          = 11,
        CalculationAudOutput    = 12,
        CalculationAudSetting   = 13,
        CalculationDot          = 14,
        CalculationDotOutput    = 15,
        CalculationDotSetting   = 16,
        CalculationEtcOutput    = 17,
        CalculationEtcSetting   = 18,

        /// <summary>
        /// These three codes continue the numbering after the calculation group and have no group
        /// heading of their own.
        /// </summary>
        DrillThrough            = 19,
        RicssOutput             = 20,
        RicssSetting            = 21,
    }

    /// <summary>
    /// Members take implicit values by declaration order, NONE being 0 and DOWN_CENTER 6, so
    /// inserting or reordering members shifts their numbers.
    /// </summary>
    public enum OpenMode : int
    {
        /// <summary>初期値</summary>
        NONE,
        /// <summary>位置固定(左端  下)</summary>
        FAIDIN,
        /// <summary>アクティブウィンドウを基準に中央表示(縦で中心)</summary>
        POPUP,
        /// <summary>縦方向　真ん中ポップアップ(左端)</summary>
        LEFT_CENTER,
        /// <summary>縦方向　真ん中ポップアップ(左端)たぶんレイアウトのため使用しない</summary>
        LEFT_CENTER_VER2,
        /// <summary>横方向上　真ん中ポップアップ 右端と上がつながっていると思われる想定</summary>
        UP_CENTER,
        /// <summary>横方向下　真ん中ポップアップ 右端と下がつながっていると思われる想定</summary>
        DOWN_CENTER
    }
}
