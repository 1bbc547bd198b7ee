using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;

namespace App.Class
{
    /// <summary>
    /// CSV Row Class
    /// </summary>
    public class CsvRow
    {
        /// <summary>
        /// カラム値
        /// </summary>
        private string[] _colVal;

        /// <summary>
        /// ソートキー
        /// </summary>
        private string[] _sortKey;


        /// <summary>
        /// カラム値
        /// </summary>
        public string[] ColVal
        {
            get
            {
                return this._colVal;
            }

            set
            {
                this._colVal = value;
            }
        }

        /// <summary>
        /// ソートキー
        /// </summary>
        public string[] SortKey
        {
            get
            {
                return this._sortKey;
            }

            set
            {
                this._sortKey = value;
            }
        }


        public CsvRow()
        {
            // SortKey has exactly one slot, which SetGroupBy fills; ColVal stays null until Add or
            // an initializer sets it.
            this.SortKey = new string[1];
        }

        /// <summary>
        /// OverLoad：コンストラクタ
        /// </summary>
        /// <param name="csvRowLine">CSV行文字列</param>
        public CsvRow(string csvRowLine)
        {
            // A plain split does not handle quoted fields, so a comma inside quotes starts a new
            // column.
            this.ColVal = csvRowLine.Split(',');
            this.SortKey = new string[1];
        }

        /// <summary>
        /// 新しい要素の追加
        /// </summary>
        /// <param name="val">追加する値</param>
        public void Add(string val)
        {
            if (this.ColVal == null)
            {
                this.ColVal = new string[1];
            }
            else {
                // The array grows by one element per call, copying every value each time, so
                // adding n values costs O(n²).
                this.ColVal.CopyTo(this.ColVal = new string[this.ColVal.Length + 1], 0);
            }
            this.ColVal[this.ColVal.Length - 1] = val;
        }

        /// <summary>
        /// グループバイのソートキー設定
        /// </summary>
        /// <param name="key">ソートキー</param>
        public void SetGroupBy(string key)
        {
            // Both constructors create the one-slot SortKey that this fills.
            this.SortKey[0] = key;
        }
    }
}
