using System.Drawing;

namespace App.Class
{
    /// <summary>
    /// 色情報クラス
    /// </summary>
    public static class AppColor
    {
        /// <summary>
        /// ボタンテキスト色
        /// </summary>
        public static Color ButtonText { get { return Color.FromArgb(180, 180, 220); } }

        /// <summary>
        /// 切り替えボタン色
        /// </summary>
        public static Color ToggleBg { get { return Color.Green; } }

        /// <summary>
        /// 標準色
        /// </summary>
        public static Color DefaultBg { get { return Color.PowderBlue; } }

        /// <summary>
        /// 標準カラム色
        /// </summary>
        public static Color DefaultCol { get { return Color.White; } }

        /// <summary>
        /// 選択カラム色
        /// </summary>
        public static Color SelectCol { get { return Color.FromArgb(200, 200, 255); } }

        /// <summary>
        /// 標準行色
        /// </summary>
        public static Color DefaultRow { get { return Color.White; } }

        /// <summary>
        /// 開始行
        /// </summary>
        public static Color StartRow { get { return Color.FromArgb(180, 180, 220); } }

        /// <summary>
        /// 選択行
        /// </summary>
        public static Color SelectRow { get { return Color.FromArgb(180, 180, 220); } }

        /// <summary>
        /// 集計ヘッダ
        /// </summary>
        public static Color AggregateHeader { get { return Color.FromArgb(232, 87, 0); } }

        /// <summary>
        /// エラー背景色
        /// </summary>
        public static Color ErrorBg { get { return Color.LightCoral; } }

        /// <summary>
        /// 無効背景色
        /// </summary>
        public static Color Disabled { get { return Color.LightGray; } }
    }
}
