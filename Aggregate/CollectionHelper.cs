/*
 * Wraps AppLibrary.IsNullOrEmpty as a positive check: it returns true only when that call returns
 * false for the list.
 */
using System.Collections.Generic;
using App.Lib;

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
            return !AppLibrary.IsNullOrEmpty(list);
        }
    }
}
