using System.Collections.Generic;

namespace App.Aggregate
{
    /// <summary>
    /// コレクション判定
    /// </summary>
    public static class CollectionHelper
    {
        /// <summary>
        /// リストがnullでも空でもないか
        /// </summary>
        public static bool IsNotNullAndEmpty<T>(List<T> list)
        {
            return list != null && list.Count > 0;
        }
    }
}
