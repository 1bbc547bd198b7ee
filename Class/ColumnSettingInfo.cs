/*
 * Holds one column's settings as a mutable set of fields: its position and names, its data type,
 * whether it is output or anonymized, a join key, another file it refers to, an exclusion value,
 * aggregation and calculation options, a lock value, and include and exclude filter strings. Every
 * property reads or writes its backing field directly, with no checks or side effects. The only
 * rules the class applies are the starting values set by the parameterless constructor. The two
 * overloaded constructors chain to that constructor through this(), so each one inherits all of
 * those defaults before overwriting the fields it takes.
 */
using System;
using System.Windows.Forms;

namespace App.Class
{
    /// <summary>
    /// カラム設定情報クラス
    /// </summary>
    public class ColumnSettingInfo
    {
        #region プロパティ

        /// <summary>
        /// 参照ファイル名
        /// </summary>
        private string _columnRefFileName;

        /// <summary>
        /// 参照固有値
        /// </summary>
        private int _columnRefIndex;

        /// <summary>
        /// 参照機能コード
        /// </summary>
        private FunctionCode _columnRefFuncCd;

        /// <summary>
        /// カラムヘッダー名
        /// </summary>
        private string _columnHeaderName;

        /// <summary>
        /// カラム名
        /// </summary>
        private string _columnName;

        /// <summary>
        /// カラム位置
        /// </summary>
        private int _columnIndex;

        /// <summary>
        /// カラム種別コード
        /// </summary>
        private ColumnTypeCode _columnTypeCd;

        /// <summary>
        /// データ型コード
        /// </summary>
        private DataTypeCode _dataTypeCd;

        /// <summary>
        /// データ型名
        /// </summary>
        private string _dataTypeName;

        /// <summary>
        /// 出力フラグ
        /// </summary>
        private bool _outputFlg;

        /// <summary>
        /// 匿名化フラグ
        /// </summary>
        private bool _anonymousFlg;

        /// <summary>
        /// 結合キー名
        /// </summary>
        private string _joinColumnName;

        /// <summary>
        /// 結合キー位置
        /// </summary>
        private int _joinColumnIndex;

        /// <summary>
        /// 除外値
        /// </summary>
        private string _columnException;

        /// <summary>
        /// 集計対象キー
        /// </summary>
        private int _aggregateGroupByVal;

        /// <summary>
        /// 集計対象キー名を集計結果に残すか
        /// </summary>
        private bool _aggregateGroupByHorizontal;

        /// <summary>
        /// カラム集計対象キーflg
        /// </summary>
        private bool _aggregateColumnFlg;

        /// <summary>
        /// 集計結果出力対象列フラグ
        /// </summary>
        private bool _aggregateExportFlg;

        /// <summary>
        /// カラム集計キー差分日算出対象フラグ
        /// </summary>
        private bool _useDayColumnFlg;

        /// <summary>
        /// 計算フラグ
        /// </summary>
        private bool _calculationDddFlg;

        /// <summary>
        /// 計算対象加算対象カラムフラグ
        /// </summary>
        private bool _calculationColumnFlg;

        /// <summary>
        /// 計算対象単位数値加減乗除コード
        /// </summary>
        private MathTypeCode _calculationMathTypeCd;

        /// <summary>
        /// 計算対象単位数値
        /// </summary>
        private double _calculationValue;

        /// <summary>
        /// 固定化フラグ
        /// </summary>
        private bool _lockFlg;

        /// <summary>
        /// 固定化名
        /// </summary>
        private string _lockValue;

        /// <summary>
        /// 絞り込み条件
        /// </summary>
        private string _columnFilter;

        /// <summary>
        /// 除外絞り込み条件
        /// </summary>
        private string _columnExcludeFilter;

        /// <summary>
        /// 参照ファイル名
        /// </summary>
        public string ColumnRefFileName
        {
            // Like every property here, the getter and setter pass straight to the backing field.
            // Nothing is validated or trimmed, so an assigned null, negative or out-of-range value
            // is kept as given.
            get
            {
                return this._columnRefFileName;
            }

            set
            {
                this._columnRefFileName = value;
            }
        }

        /// <summary>
        /// 参照固有値
        /// </summary>
        public int ColumnRefIndex
        {
            get
            {
                return this._columnRefIndex;
            }

            set
            {
                this._columnRefIndex = value;
            }
        }

        /// <summary>
        /// 参照機能コード
        /// </summary>
        public FunctionCode ColumnRefFuncCd
        {
            get
            {
                return this._columnRefFuncCd;
            }

            set
            {
                this._columnRefFuncCd = value;
            }
        }

        /// <summary>
        /// カラムヘッダー名
        /// </summary>
        public string ColumnHeaderName
        {
            get
            {
                return this._columnHeaderName;
            }

            set
            {
                this._columnHeaderName = value;
            }
        }

        /// <summary>
        /// カラム名
        /// </summary>
        public string ColumnName
        {
            get
            {
                return this._columnName;
            }

            set
            {
                this._columnName = value;
            }
        }

        /// <summary>
        /// カラム位置
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return this._columnIndex;
            }

            set
            {
                this._columnIndex = value;
            }
        }

        /// <summary>
        /// カラム種別コード
        /// </summary>
        public ColumnTypeCode ColumnTypeCd
        {
            get
            {
                return this._columnTypeCd;
            }

            set
            {
                this._columnTypeCd = value;
            }
        }

        /// <summary>
        /// データ型コード
        /// </summary>
        public DataTypeCode DataTypeCd
        {
            get
            {
                return this._dataTypeCd;
            }

            set
            {
                this._dataTypeCd = value;
            }
        }

        /// <summary>
        /// データ型名
        /// </summary>
        public string DataTypeName
        {
            get
            {
                return this._dataTypeName;
            }

            set
            {
                this._dataTypeName = value;
            }
        }

        /// <summary>
        /// 出力フラグ
        /// </summary>
        public bool OutputFlg
        {
            get
            {
                return this._outputFlg;
            }

            set
            {
                this._outputFlg = value;
            }
        }

        /// <summary>
        /// 匿名化フラグ
        /// </summary>
        public bool AnonymousFlg
        {
            get
            {
                return this._anonymousFlg;
            }

            set
            {
                this._anonymousFlg = value;
            }
        }

        /// <summary>
        /// 結合キー名
        /// </summary>
        public string JoinColumnName
        {
            get
            {
                return this._joinColumnName;
            }

            set
            {
                this._joinColumnName = value;
            }
        }

        /// <summary>
        /// 結合キー位置
        /// </summary>
        public int JoinColumnIndex
        {
            get
            {
                return this._joinColumnIndex;
            }

            set
            {
                this._joinColumnIndex = value;
            }
        }

        /// <summary>
        /// 除外値
        /// </summary>
        public string ColumnException
        {
            get
            {
                return this._columnException;
            }

            set
            {
                this._columnException = value;
            }
        }

        /// <summary>
        /// 集計対象キー
        /// </summary>
        public int AggregateGroupByVal
        {
            get
            {
                return this._aggregateGroupByVal;
            }

            set
            {
                this._aggregateGroupByVal = value;
            }
        }

        /// <summary>
        /// 集計対象キー名を集計結果に残すか
        /// </summary>
        public bool AggregateGroupByHorizontal
        {
            get
            {
                return this._aggregateGroupByHorizontal;
            }

            set
            {
                this._aggregateGroupByHorizontal = value;
            }
        }

        /// <summary>
        /// カラム集計対象キーflg
        /// </summary>
        public bool AggregateColumnFlg
        {
            get
            {
                return this._aggregateColumnFlg;
            }

            set
            {
                this._aggregateColumnFlg = value;
            }
        }

        /// <summary>
        /// 集計結果出力対象列フラグ
        /// </summary>
        public bool AggregateExportFlg
        {
            get
            {
                return this._aggregateExportFlg;
            }

            set
            {
                this._aggregateExportFlg = value;
            }
        }

        /// <summary>
        /// カラム集計キー差分日算出対象フラグ
        /// </summary>
        public bool UseDayColumnFlg
        {
            get
            {
                return this._useDayColumnFlg;
            }

            set
            {
                this._useDayColumnFlg = value;
            }
        }

        /// <summary>
        /// 計算フラグ
        /// </summary>
        public bool CalculationDddFlg
        {
            get
            {
                return this._calculationDddFlg;
            }

            set
            {
                this._calculationDddFlg = value;
            }
        }

        /// <summary>
        /// 計算対象加算対象カラムフラグ
        /// </summary>
        public bool CalculationColumnFlg
        {
            get
            {
                return this._calculationColumnFlg;
            }

            set
            {
                this._calculationColumnFlg = value;
            }
        }

        /// <summary>
        /// 計算対象単位数値加減乗除コード
        /// </summary>
        public MathTypeCode CalculationMathTypeCd
        {
            get
            {
                return this._calculationMathTypeCd;
            }

            set
            {
                this._calculationMathTypeCd = value;
            }
        }

        /// <summary>
        /// 計算対象単位数値
        /// </summary>
        public double CalculationValue
        {
            get
            {
                return this._calculationValue;
            }

            set
            {
                this._calculationValue = value;
            }
        }

        /// <summary>
        /// 固定化フラグ
        /// </summary>
        public bool LockFlg
        {
            get
            {
                return this._lockFlg;
            }

            set
            {
                this._lockFlg = value;
            }
        }

        /// <summary>
        /// 固定化名
        /// </summary>
        public string LockValue
        {
            get
            {
                return this._lockValue;
            }

            set
            {
                this._lockValue = value;
            }
        }

        /// <summary>
        /// 絞り込み条件
        /// </summary>
        public string ColumnFilter
        {
            get
            {
                return this._columnFilter;
            }

            set
            {
                this._columnFilter = value;
            }
        }

        /// <summary>
        /// 除外絞り込み条件
        /// </summary>
        public string ColumnExcludeFilter
        {
            get
            {
                return this._columnExcludeFilter;
            }

            set
            {
                this._columnExcludeFilter = value;
            }
        }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColumnSettingInfo() : base()
        {
            // Every field gets an explicit start here. The other constructors run this body first
            // through this(), so changing any default also changes what they produce.
            // ColumnRefFuncCd starts at FunctionCode.INIT, the same start value DragDropColumnInfo
            // gives its DragStartGridView.
            this.ColumnRefFuncCd = FunctionCode.INIT;
            // This and the other string fields start as empty strings rather than null, so a new
            // instance never returns null from a getter until a caller assigns null, which the
            // setters accept.
            this.ColumnRefFileName = string.Empty;
            // -1 is never a valid zero-based position, so an unset reference index stays distinct
            // from column 0. The int default of 0 would collide with column 0. ColumnIndex and
            // JoinColumnIndex use the same marker.
            this.ColumnRefIndex = -1;
            // The header name and the column name are separate strings, and neither is filled from
            // the other here. A caller that needs both must set each one itself.
            this.ColumnHeaderName = string.Empty;
            this.ColumnName = string.Empty;
            // Starts at -1 for the same reason as ColumnRefIndex. A real position has to be
            // assigned before this is used as an array or grid index.
            this.ColumnIndex = -1;
            // A new column starts as ColumnTypeCode.Analysis. DragDropColumnInfo leaves its own
            // ColumnTypeCd unassigned instead, so the two classes do not share this default.
            this.ColumnTypeCd = ColumnTypeCode.Analysis;
            // DataTypeCd and DataTypeName are independent. The code starts as DataTypeCode.String
            // while the name stays empty rather than being filled with AppConst.DATA_TYPE_STRING,
            // so whoever sets one has to keep the other in step.
            this.DataTypeCd = DataTypeCode.String;
            this.DataTypeName = string.Empty;
            // OutputFlg is the only flag that starts true, and every other bool in the class
            // starts false. A new column is therefore output but not anonymized, aggregated,
            // calculated or locked.
            this.OutputFlg = true;
            this.AnonymousFlg = false;
            this.JoinColumnName = string.Empty;
            // The join position uses the same -1 unset marker as the other position fields, paired
            // with an empty join name.
            this.JoinColumnIndex = -1;
            // The exclusion value and the two filter strings all start empty.
            this.ColumnException = string.Empty;
            // Unlike the position fields, AggregateGroupByVal starts at 0, not -1, so 0 is what a
            // fresh instance reports for its aggregation key.
            this.AggregateGroupByVal = 0;
            this.AggregateGroupByHorizontal = false;
            this.AggregateColumnFlg = false;
            this.AggregateExportFlg = false;
            this.UseDayColumnFlg = false;
            this.CalculationDddFlg = false;
            this.CalculationColumnFlg = false;
            // The calculation defaults pair MathTypeCode.Divided with a CalculationValue of 0,
            // while CalculationDddFlg and CalculationColumnFlg start false alongside them.
            this.CalculationMathTypeCd = MathTypeCode.Divided;
            this.CalculationValue = 0;
            // LockFlg false with an empty LockValue is the starting lock state.
            this.LockFlg = false;
            this.LockValue = string.Empty;
            // ColumnFilter and ColumnExcludeFilter are separate strings that each start empty, and
            // nothing here ties one to the other.
            this.ColumnFilter = string.Empty;
            this.ColumnExcludeFilter = string.Empty;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="columnName">カラム名</param>
        public ColumnSettingInfo(string columnName) : this()
        {
            // Runs the parameterless constructor first, so only ColumnName differs from the
            // defaults. For example, new ColumnSettingInfo("Age") gives ColumnIndex -1, OutputFlg
            // true and AggregateExportFlg false. A null argument is stored as null.
            this.ColumnName = columnName;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="columnName">カラム名</param>
        /// <param name="exportFlg">集計結果出力対象列フラグ</param>
        public ColumnSettingInfo(string columnName, bool exportFlg) : this()
        {
            // Also chains to the parameterless constructor, then sets the name and
            // AggregateExportFlg. new ColumnSettingInfo("Age", true) differs from the one-argument
            // form only in that flag, which otherwise defaults to false.
            this.ColumnName = columnName;
            this.AggregateExportFlg = exportFlg;
        }
    }
}
