/*
 * Keeps a column's statistics by updating Sum, Max, Min and the median list from each record as it
 * arrives, rather than from per-day totals. Day keys serve only for counting, so UseDay is the
 * number of distinct non-empty keys seen. ToString picks one statistic by tag and formats numbers
 * with the default formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Class
{
    /// <summary>
    /// 集計結果情報クラス
    /// </summary>
    public class AggregateResult_bak
    {
        #region プロパティ

        /// <summary>
        /// 平均
        /// </summary>
        double AvgVal = 0;

        /// <summary>
        /// 最大
        /// </summary>
        double MaxVal = double.MinValue;

        /// <summary>
        /// 最小
        /// </summary>
        double MinVal = double.MaxValue;

        /// <summary>
        /// 中央値取得用リスト
        /// </summary>
        List<double> MedianList = new List<double>();

        /// <summary>
        /// 集計CID
        /// </summary>
        public int ColumnIndex { get; set; } = 0 ;

        /// <summary>
        /// 集計最終レコードNo
        /// </summary>
        public int RowIndex { get; set; } = 0;

        /// <summary>
        /// 合計取得
        /// </summary>
        public double Sum { get; set; } = 0;

        /// <summary>
        /// 平均取得
        /// </summary>
        public double Avg
        {
            // The value is recomputed on every read, so the setter has no lasting effect. With no
            // valid values it gives 0.
            get
            {
                // Divides by ValidCount, so unparseable records are left out of the average.
                if (ValidCount > 0)
                {
                    AvgVal = Sum / ValidCount;
                }
                else
                {
                    AvgVal = 0;
                }

                return AvgVal;
            }
            set { AvgVal = value; }
        }

        /// <summary>
        /// 最大取得
        /// </summary>
        public double Max
        {
            // With no valid values this returns double.MinValue, and Min returns double.MaxValue,
            // because neither getter clamps its sentinel.
            get { return MaxVal; }
            set
            {
                // Acts as a running maximum starting from double.MinValue, which it returns when
                // there are no valid values.
                if (MaxVal < value)
                {
                    MaxVal = value;
                }
            }
        }

        /// <summary>
        /// 最小取得
        /// </summary>
        public double Min
        {
            get { return MinVal; }
            set
            {
                // Running minimum that only lowers; it is fed each parsed value by Aggregate.
                if (MinVal > value)
                {
                    MinVal = value;
                }
            }
        }

        /// <summary>
        /// 集計件数取得
        /// </summary>
        public int Count { get; set; } = 0;

        /// <summary>
        /// 有効件数取得
        /// </summary>
        public int ValidCount { get; set; } = 0;

        /// <summary>
        /// 中央値取得
        /// </summary>
        public double Median
        {
            // Sorting replaces the list, so repeated reads stay ordered; an empty list gives 0.
            // Example: values 5 and 3 sort to {3, 5}, the count is even, and the result is (3 + 5)
            // / 2 = 4.
            get
            {
                int i = 0;
                int n = 0;
                double ret = 0;

                if (MedianList != null && MedianList.Count > 0)
                {
                    //集計のリストをソートする
                    MedianList = MedianList.OrderBy(u => u).ToList();

                    //件数が偶数での中央値（件数/2）
                    if (MedianList.Count % 2 == 0)
                    {
                        n = MedianList.Count / 2;
                        i = n - 1;

                        //件数が偶数であり、中央の２データの平均を算出
                        ret = (MedianList[i] + MedianList[n]) / 2;
                    }
                    //件数が奇数での中央値（（件数-1）/2）
                    else
                    {
                        if (MedianList.Count > 1)
                        {
                            i = (MedianList.Count - 1) / 2;

                            //件数が奇数であり、中央の１データを算出
                            ret = MedianList[i];
                        }
                        else
                        {
                            ret = MedianList[0];
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// 日をKey持したディクショナリ取得
        /// </summary>
        public Dictionary<string, bool> UseDayDicIndex { get; set; } = null;

        /// <summary>
        /// 使用日取得
        /// </summary>
        public int UseDay
        {
            get
            {
                // Counts the distinct non-empty day keys recorded by Aggregate, including keys
                // whose value failed to parse; if UseDayDicIndex is assigned null, this line
                // throws.
                int ret = this.UseDayDicIndex.Count;
                return ret;
            }
        }

        #endregion  // プロパティ

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AggregateResult_bak()
        {
            Sum = 0;
            AvgVal = 0;
            // The maximum starts at double.MinValue, so any parsed value, even a negative one,
            // replaces it.
            MaxVal = double.MinValue;
            MinVal = double.MaxValue;
            Count = 0;
            ValidCount = 0;
            MedianList = new List<double>();
            UseDayDicIndex = new Dictionary<string, bool>();
        }

        /// <summary>
        /// 指定タグ文字取得
        /// </summary>
        /// <param name="tag">欲しいタグの値</param>
        /// <returns>集計値の文字列</returns>
        public string ToString(string tag)
        {
            string ret;

            //リソース情報からタグを取得する
            switch (tag.ToUpper())
            {
                case KeyTag.AggregateStr.SUM:
                    // An empty format string is treated as general formatting, so Sum prints like
                    // the other statistics here, with no fixed number of decimals.
                    ret = Sum.ToString(string.Empty);
                    break;
                case KeyTag.AggregateStr.AVERAGE:
                    ret = Avg.ToString();
                    break;
                case KeyTag.AggregateStr.MIN:
                    ret = Min.ToString();
                    break;
                case KeyTag.AggregateStr.MAX:
                    ret = Max.ToString();
                    break;
                case KeyTag.AggregateStr.MEDIAN:
                    ret = Median.ToString();
                    break;
                case KeyTag.AggregateStr.USE_DAY:
                    ret = UseDay.ToString();
                    break;
                default:
                    // Unrecognised tags return the number of records that parsed as double.
                    ret = ValidCount.ToString();
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 集計対象の値を集計して取得
        /// </summary>
        public void Aggregate(string aggregateVal, string useDayKey = "")
        {
            double tmpAggVal = 0;

            // Example: ("5", "d1"), ("x", "d1"), ("3", "d2") give Count 3, ValidCount 2, Sum 8,
            // Max 5, Min 3, Median 4 and UseDay 2.
            Count += 1;

            if (double.TryParse(aggregateVal, out tmpAggVal))
            {
                ValidCount += 1;
                Sum += tmpAggVal;
                Max = tmpAggVal;
                Min = tmpAggVal;
                MedianList.Add(tmpAggVal);
            }

            //使用日の集計情報が集計できる場合
            if (useDayKey != string.Empty)
            {
                //使用日情報のディクショナリにキーが重複していないか確認
                if (!UseDayDicIndex.ContainsKey(useDayKey))
                {
                    // The key is recorded whether or not the value parsed, and an empty key is
                    // skipped; the stored true is never read here, since the dictionary serves
                    // only as a set of keys.
                    UseDayDicIndex.Add(useDayKey, true);
                }
            }
        }

        #endregion  // メソッド
    }
}
