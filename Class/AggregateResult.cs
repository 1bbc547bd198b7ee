/*
 * Accumulates one column's values record by record and turns a chosen statistic into text.
 * Aggregate parses each value, adds it to the sum and the valid count, and folds it into a per-day
 * total keyed by the day key. It also counts use days, either once per new day key or by the
 * record's dose count for internal drugs. ToString rebuilds max, min and median from the per-day
 * totals the first time it is called after new data, guarded by a flag that Aggregate clears, and
 * then formats the requested statistic. Average divides by valid records, or by use days when the
 * object was built with the use-day flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Class
{
    /// <summary>
    /// 集計結果情報クラス
    /// 用途：集計先の情報
    /// </summary>
    public class AggregateResult
    {
        #region プロパティ

        /// <summary>
        /// 使用期間取得用辞書がセットされているかどうかのフラグ
        /// </summary>
        private bool UseDayDicFlg = false;

        /// <summary>
        /// 使用日で集計するかどうかのフラグ
        /// </summary>
        private bool UseDayFlg = false;

        /// <summary>
        /// 平均
        /// </summary>
        private double AvgVal = 0;

        /// <summary>
        /// 最大
        /// </summary>
        private double MaxVal = 0;

        /// <summary>
        /// 最小
        /// </summary>
        private double MinVal = double.MaxValue;

        /// <summary>
        /// 中央値取得用リスト
        /// </summary>
        private List<double> MedianList = new List<double>();

        /// <summary>
        /// 集計CID
        /// </summary>
        public int ColumnIndex { get; set; } = 0;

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
            // Avg is recomputed on every read, so anything written through the setter is
            // overwritten; with no valid record it is 0.
            get
            {
                // Divides by the records that parsed as numbers, not by Count, so unparseable
                // records do not lower the average; e.g. Sum 7 over ValidCount 3 gives 2.333333.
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
        /// 使用日平均取得
        /// </summary>
        public double UseDayAvg
        {
            // Shares the AvgVal field with Avg, so reading either property overwrites what the
            // other last stored. Divides by UseDay, which counts distinct day keys for
            // non-internal drugs or summed dose counts for internal ones; e.g. Sum 7 over 2 use
            // days gives 3.5.
            get
            {
                //使用日あたりの平均日量を算出
                if (UseDay > 0)
                {
                    AvgVal = Sum / UseDay;
                }
                else
                {
                    // With no use days this returns 0 instead of dividing a double by zero, which
                    // would give infinity or NaN.
                    AvgVal = 0;
                }

                return AvgVal;
            }
        }

        /// <summary>
        /// 最大取得
        /// </summary>
        public double Max
        {
            // Until ToString has rebuilt the statistics after new data, this is the value left by
            // the constructor or by the previous rebuild, not a maximum over the latest records.
            get { return MaxVal; }
            set
            {
                // The setter only ever raises the value, so assigning a smaller number is ignored;
                // ToString starts it below every per-day value before feeding them.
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
            get
            {
                //初期値変数を更新
                if (MinVal > MaxVal)
                {
                    // With no values MinVal is still double.MaxValue while MaxVal is 0, so this
                    // clamps Min to 0 instead of exposing the sentinel; the clamped value is
                    // written back to the field.
                    MinVal = MaxVal;
                }

                return MinVal;
            }
            set
            {
                // Running minimum that only lowers the value; ToString resets MinVal to
                // double.MaxValue before feeding it the per-day totals.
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
            // Sorts the list and keeps the sorted copy, so later reads work on ordered data; an
            // empty list gives 0. Example: per-day totals {4, 3} sort to {3, 4}, the count 2 is
            // even, n = 1 and i = 0, so the result is 3.5; for {5, 1, 3}, i = 1 and the result is
            // 3.
            get
            {
                int i = 0;
                int n = 0;
                double ret = 0;

                if (MedianList != null && MedianList.Count() > 0)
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
                            // A single element is returned directly; (1 - 1) / 2 would also have
                            // picked index 0.
                            ret = MedianList[0];
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// 使用日カウント用Dic取得
        /// </summary>
        public Dictionary<String, double> UseDayDic { get; set; } = null;

        /// <summary>
        /// 使用日取得
        /// </summary>
        public int UseDay { get; set; } = 0;

        #endregion  // プロパティ

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AggregateResult()
        {
            // Leaves the cache flag false so the first ToString builds Max, Min and Median. This
            // constructor matches the other one called with false, so Average and the default tag
            // use ValidCount.
            this.SetUseDayDicFlg(false);
            SetUseDayFlg(false);

            // Replaces UseDayDic's null default with an empty dictionary, which Aggregate and
            // ToString use without a null check.
            Sum = 0;
            AvgVal = 0;
            MaxVal = 0;
            MinVal = double.MaxValue;
            Count = 0;
            ValidCount = 0;
            UseDay = 0;
            MedianList = new List<double>();
            UseDayDic = new Dictionary<string, double>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AggregateResult(bool useDayFlg)
        {
            this.SetUseDayDicFlg(false);
            // The use-day flag is fixed at construction, and it decides whether Average divides by
            // UseDay and whether unknown tags return UseDay instead of ValidCount.
            SetUseDayFlg(useDayFlg);

            Sum = 0;
            AvgVal = 0;
            MaxVal = 0;
            MinVal = double.MaxValue;
            Count = 0;
            ValidCount = 0;
            UseDay = 0;
            MedianList = new List<double>();
            UseDayDic = new Dictionary<string, double>();
        }

        /// <summary>
        /// 変数の取得
        /// </summary>
        private bool GetUseDayDicFlg()
        {
            return this.UseDayDicFlg;
        }

        /// <summary>
        /// 使用日の管理フラグがセットされているかどうかのセット
        /// 用途：UseDayDicの要素があるかどうか
        /// </summary>
        private void SetUseDayDicFlg(bool vals)
        {
            this.UseDayDicFlg = vals;
        }

        /// <summary>
        /// 変数の取得
        /// </summary>
        private bool GetUseDayFlg()
        {
            return this.UseDayFlg;
        }

        /// <summary>
        /// 使用日の管理フラグのセット
        /// 用途：在宅マークなどがないと、使用日のカウントが不正確となる
        /// </summary>
        private void SetUseDayFlg(bool vals)
        {
            this.UseDayFlg = vals;
        }

        /// <summary>
        /// 指定タグ文字取得
        /// </summary>
        /// <param name="tag">欲しいタグの値</param>
        /// <returns>集計値の文字列</returns>
        public string ToString(string tag)
        {
            string ret;
            // Six fixed decimals with at least one integer digit, e.g. 3.5 becomes "3.500000" and
            // 0 becomes "0.000000"; UseDay and ValidCount are printed as plain integers.
            const string formatNum = "#0.000000";   // 集計値による数値の書式を定義

            //使用日ごとの集計値から最大・最小・中央値用の値を作成
            if (!this.GetUseDayDicFlg())
            {
                //前回取得時の値を破棄（値が無い場合の最大は0）
                MaxVal = (UseDayDic.Count > 0) ? double.MinValue : 0;
                // When totals exist, MaxVal was just set to double.MinValue so that even negative
                // totals can replace it through the raising setter; with none it stays 0. MinVal
                // is reset the same way for the lowering setter, and the median list is rebuilt
                // rather than appended to.
                MinVal = double.MaxValue;
                MedianList.Clear();

                // The statistics come from per-day totals, not single records: records of 2 and 1
                // under the same day key count as one value, 3.
                foreach (var val in UseDayDic)
                {
                    Max = val.Value;
                    Min = val.Value;
                    MedianList.Add(val.Value);
                }

                // Marks the cache as current, so calls for other tags skip the rebuild until
                // Aggregate adds another valid value.
                this.SetUseDayDicFlg(true);
            }

            //リソース情報からタグを取得する
            switch (tag.ToUpper())
            {
                // The tag is upper-cased before it is compared with the KeyTag.AggregateStr
                // constants; a null tag throws at ToUpper.
                case KeyTag.AggregateStr.SUM:
                    ret = Sum.ToString(formatNum);
                    break;
                case KeyTag.AggregateStr.AVERAGE:
                    if (GetUseDayFlg())
                    {
                        ret = UseDayAvg.ToString(formatNum);
                    }
                    else
                    {
                        ret = Avg.ToString(formatNum);
                    }
                    break;
                case KeyTag.AggregateStr.MIN:
                    ret = Min.ToString(formatNum);
                    break;
                case KeyTag.AggregateStr.MAX:
                    ret = Max.ToString(formatNum);
                    break;
                case KeyTag.AggregateStr.MEDIAN:
                    ret = Median.ToString(formatNum);
                    break;
                case KeyTag.AggregateStr.USE_DAY:
                    ret = UseDay.ToString();
                    break;
                default:
                    // Any unrecognised tag yields a count: UseDay in use-day mode, otherwise
                    // ValidCount.
                    if (GetUseDayFlg())
                    {
                        ret = UseDay.ToString();
                    }
                    else
                    {
                        ret = ValidCount.ToString();
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 集計対象の値を集計して取得
        /// </summary>
        public void Aggregate(DrugTypeCode drugType, string aggregateVal, string actionCountVal, String useDayKey = "")
        {
            string tmpUseDayKey = useDayKey;
            double tmpAggVal = 0;

            // Every call increments Count, but only values that parse as double change Sum,
            // ValidCount, the per-day dictionary and UseDay. Example for a non-internal drug: "2"
            // and "1" under key "d1", then "4" under "d2", give Sum 7, totals d1 = 3 and d2 = 4,
            // and UseDay 2; for an internal drug with dose count "3" on each record, UseDay
            // becomes 9.
            Count += 1;

            if (double.TryParse(aggregateVal, out tmpAggVal))
            {
                ValidCount += 1;
                Sum += tmpAggVal;

                //日キーが空白の場合【"1"、"2"、"3"・・・】と通し番号をセットして集約する
                if (tmpUseDayKey == string.Empty)
                {
                    // With no key, each valid record becomes its own day, keyed by its running
                    // valid count; e.g. the third valid record gets "3".
                    tmpUseDayKey = ValidCount.ToString();
                }

                //日キーが未登録の場合、値を登録して使用日をカウントする
                if (!UseDayDic.ContainsKey(tmpUseDayKey))
                {
                    UseDayDic.Add(tmpUseDayKey, tmpAggVal);

                    //内服のみ服用数量、外用の場合は日あたりの回数
                    if (drugType.Equals(DrugTypeCode.INTERNAL))
                    {
                        // For internal drugs every valid record, on a new day or not, adds its
                        // parsed dose count to UseDay; other drug types add one only per new day
                        // key.
                        AddActionCount(actionCountVal);
                    }
                    else
                    {
                        UseDay += 1;
                    }
                }
                //日キーが登録済みの場合、値を加算し、内服のみ使用日をカウントする
                else
                {
                    UseDayDic[tmpUseDayKey] += tmpAggVal;

                    //内服のみ服用数量、外用の場合は日あたりの回数
                    if (drugType.Equals(DrugTypeCode.INTERNAL))
                    {
                        AddActionCount(actionCountVal);
                    }
                }

                // Clears the cache flag so the next ToString rebuilds Max, Min and Median with
                // this value included; an unparseable value leaves the flag as it was.
                this.SetUseDayDicFlg(false);
            }
        }

        /// <summary>
        /// 服薬回数を加算して使用日件数をカウント
        /// </summary>
        private void AddActionCount(String actionCountVal)
        {
            // A dose count that does not parse as int adds nothing, so that record counts toward
            // Sum but not toward UseDay.
            int tmpVal = 0;

            //数字に変換出来る場合
            if (int.TryParse(actionCountVal, out tmpVal))
            {
                //１日の中に複数の時刻が有り、複数回服薬する設定の場合
                UseDay += tmpVal;
            }
        }

        #endregion  // メソッド
    }
}
