/*
 * Carries the outcome of a finished run as event data: a ResultCode and message, the file name,
 * the parsed CsvRow list, two dictionaries of AggregateResult keyed by string, an array of key
 * column positions, a year list and a patient count. The constructor starts it as a failure with
 * empty collections. A producer therefore has to set Result explicitly to report success, and
 * consumers can enumerate the lists and dictionaries without a null check. The properties are
 * plain pass-throughs that swap whole references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Class
{
    /// <summary>
    /// 処理結果クラス
    /// </summary>
    public class CompleteExecuteLoadingEventArgs : EventArgs
    {
        /// <summary>
        /// 成功フラグ
        /// </summary>
        private ResultCode _result;

        /// <summary>
        /// メッセージ
        /// </summary>
        private string _message;


        /// <summary>
        /// ファイル名
        /// </summary>
        private string _fileName;


        /// <summary>
        ///  CSVデータ
        /// </summary>
        private List<CsvRow> _csvRowList;


        /// <summary>
        /// カウントするカラム位置
        /// </summary>
        private Dictionary<string, AggregateResult> _dicResult;


        /// <summary>
        /// グループバイしたカラム位置
        /// </summary>
        private Dictionary<string, AggregateResult> _groupByDic;

        /// <summary>
        /// キーが同じカラム数列
        /// </summary>
        private int[] _keyColumnIndex;

        /// <summary>
        /// 年リスト
        /// </summary>
        private List<string> _yearList;

        /// <summary>
        /// 患者数
        /// </summary>
        private int _patientCount;

        /// <summary>
        /// 成功フラグ
        /// </summary>
        public ResultCode Result
        {
            get
            {
                return this._result;
            }

            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message
        {
            get
            {
                return this._message;
            }

            set
            {
                this._message = value;
            }
        }


        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get
            {
                return this._fileName;
            }

            set
            {
                this._fileName = value;
            }
        }

        /// <summary>
        /// CSVデータ
        /// </summary>
        public List<CsvRow> CsvRowList
        {
            get
            {
                return this._csvRowList;
            }

            // Assigning stores the list reference itself, so later changes the producer makes to
            // that same list are visible through this property.
            set
            {
                this._csvRowList = value;
            }
        }

        /// <summary>
        /// カラム毎
        /// </summary>
        public Dictionary<string, AggregateResult> DicResult
        {
            get
            {
                return this._dicResult;
            }

            set
            {
                this._dicResult = value;
            }
        }

        /// <summary>
        /// グループバイ毎
        /// </summary>
        public Dictionary<string, AggregateResult> GroupByDic
        {
            get
            {
                return this._groupByDic;
            }

            set
            {
                this._groupByDic = value;
            }
        }

        /// <summary>
        /// キーが同じカラム数列
        /// </summary>
        public int[] KeyColumnIndex
        {
            get
            {
                return this._keyColumnIndex;
            }

            set
            {
                this._keyColumnIndex = value;
            }
        }

        /// <summary>
        /// 年リスト
        /// </summary>
        public List<string> YearList
        {
            get
            {
                return this._yearList;
            }

            set
            {
                this._yearList = value;
            }
        }
        /// <summary>
        /// 患者数
        /// </summary>
        public int PatientCount
        {
            get
            {
                return this._patientCount;
            }

            set
            {
                this._patientCount = value;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompleteExecuteLoadingEventArgs()
        {
            // Defaulting to ResultCode.Failure means an instance raised before Result is set reads
            // as a failure. Result and Result<T> start the other way, at Success.
            this.Result = ResultCode.Failure;
            this.Message = string.Empty;
            this.FileName = string.Empty;
            // The lists and dictionaries are created empty, so an event with nothing to report
            // still exposes enumerable, zero-count collections.
            this.CsvRowList = new List<CsvRow>();
            this.DicResult = new Dictionary<string, AggregateResult>();
            this.GroupByDic = new Dictionary<string, AggregateResult>();
            // KeyColumnIndex is the one reference left null, so a consumer must check it before
            // reading its Length or elements.
            this.KeyColumnIndex = null;
            this.YearList = new List<string>();
            // PatientCount starts at 0 and is not derived from CsvRowList; the producer assigns it
            // separately.
            this.PatientCount = 0;
        }
    }
}
