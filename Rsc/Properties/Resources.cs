/*
 * Each read of IconInformation builds a new blank 16x16 Bitmap, so every caller owns its own
 * instance.
 */
using System.Drawing;

namespace App.Rsc.Properties
{
    /// <summary>
    /// 画像リソース（画像は空白のプレースホルダ）
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// 情報アイコン
        /// </summary>
        public static Bitmap IconInformation
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
