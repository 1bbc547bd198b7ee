/*
 * Tracks progress text and a current and maximum count for a task. It keeps a Stopwatch, started
 * at construction, whose laps MeasureLap measures against befTime.
 */
using System.Diagnostics;

namespace App.Class
{
    /// <summary>
    /// 進捗情報クラス
    /// </summary>
    public class ProgressInfo
    {
        #region プロパティ
        /// <summary>
        /// 進捗情報
        /// </summary>
        private string _progressText;

        /// <summary>
        /// 進捗カウント
        /// </summary>
        private int _dataCnt;

        /// <summary>
        /// 最大カウント
        /// </summary>
        private int _dataMaxCnt;


        /// <summary>
        /// インスタンス
        /// </summary>
        public Stopwatch sw = new Stopwatch();

        /// <summary>
        /// Millisecond reading taken at the last lap; MeasureLap subtracts it as its baseline.
        /// </summary>
        public long befTime;
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressInfo()
        {
            // befTime is read right after Start, so the first lap counts from construction.
            this.sw.Start();
            this.befTime = this.sw.ElapsedMilliseconds;
        }

        public string ProgressText
        {
            get
            {
                return this._progressText;
            }

            set
            {
                this._progressText = value;
            }
        }

        public int DataCnt
        {
            get
            {
                return this._dataCnt;
            }

            set
            {
                this._dataCnt = value;
            }
        }

        public int DataMaxCnt
        {
            get
            {
                return this._dataMaxCnt;
            }

            set
            {
                this._dataMaxCnt = value;
            }
        }

        /// <summary>
        /// A lap is the elapsed milliseconds minus befTime, and then befTime moves to the current
        /// reading. Laps taken at 1500 and 2300 ms give 1500, then 800.
        /// </summary>
        public void MeasureLap(string key)
        {
            long tempTime = this.sw.ElapsedMilliseconds - this.befTime;
            this.befTime = this.sw.ElapsedMilliseconds;
        }
    }
}
