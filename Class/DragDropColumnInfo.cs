/*
 * Holds the state of one column drag: where it started, given as a FunctionCode for the source
 * grid plus column and row positions. It also holds a snapshot of the dragged column's header
 * name, name, column type, data type code and name, exclusion value, and referenced file and
 * index. Those column fields share names and types with ColumnSettingInfo, so values can be moved
 * between the two field by field. Every property is a plain read-write pass-through. The
 * constructor supplies the only rules: -1 for unset positions and empty strings for names.
 */
namespace App.Class
{
    /// <summary>
    /// カラム移動パラメータ格納クラス
    /// </summary>
    public class DragDropColumnInfo
    {
        /// <summary>
        /// ドラッグ開始時の起点GridView
        /// </summary>
        private FunctionCode _dragStartGridView;

        /// <summary>
        /// ドラッグ開始時の起点カラム位置
        /// </summary>
        private int _dragStartColIndex;

        /// <summary>
        /// ドラッグ開始時の起点行位置
        /// </summary>
        private int _dragStartRowIndex;

        /// <summary>
        /// 移動カラムヘッダー名
        /// </summary>
        private string _columnHeaderName;

        /// <summary>
        /// 移動カラム名
        /// </summary>
        private string _columnName;

        /// <summary>
        /// 移動対象のカラム種別
        /// </summary>
        private ColumnTypeCode _columnTypeCd;

        /// <summary>
        /// 移動対象のデータ型コード
        /// </summary>
        private DataTypeCode _dataTypeCd;

        /// <summary>
        /// 移動対象のデータ型名
        /// </summary>
        private string _dataTypeName;

        /// <summary>
        /// 移動対象の除外値
        /// </summary>
        private string _columnException;

        /// <summary>
        /// 参照ファイル名
        /// </summary>
        private string _columnRefFileName;

        /// <summary>
        /// 参照カラム位置
        /// </summary>
        private int _columnRefIndex;

        /// <summary>
        /// ドラッグ開始時の起点GridView
        /// </summary>
        public FunctionCode DragStartGridView
        {
            get
            {
                return this._dragStartGridView;
            }

            // Setters store values without checks, so a negative or out-of-range position assigned
            // by a caller is kept as given.
            set
            {
                this._dragStartGridView = value;
            }
        }

        /// <summary>
        /// ドラッグ開始時の起点カラム位置
        /// </summary>
        public int DragStartColIndex
        {
            get
            {
                return this._dragStartColIndex;
            }

            set
            {
                this._dragStartColIndex = value;
            }
        }

        /// <summary>
        /// ドラッグ開始時の起点行位置
        /// </summary>
        public int DragStartRowIndex
        {
            get
            {
                return this._dragStartRowIndex;
            }

            set
            {
                this._dragStartRowIndex = value;
            }
        }

        /// <summary>
        /// 移動カラムヘッダー名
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
        /// 移動カラム名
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
        /// 移動対象のカラム種別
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
        /// 移動対象のデータ型コード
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
        /// 移動対象のデータ型名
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
        /// 参照ファイル名
        /// </summary>
        public string ColumnRefFileName
        {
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
        /// 参照カラム位置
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
        /// Only some fields are assigned here. ColumnTypeCd and DataTypeCd are left untouched, so
        /// they keep their enum's zero value, unlike ColumnSettingInfo, which sets them to Analysis
        /// and String.
        /// </summary>
        public DragDropColumnInfo() : base()
        {
            // FunctionCode.INIT is the start value for the source grid, the same value
            // ColumnSettingInfo uses for ColumnRefFuncCd.
            this.DragStartGridView = FunctionCode.INIT;
            // Column and row start at -1, a value no zero-based grid index can take. This lets a
            // drag that never recorded its start be told apart from one that began at cell 0,0.
            this.DragStartColIndex = -1;
            this.DragStartRowIndex = -1;
            // Name strings start empty rather than null, so they can be read or compared on a
            // fresh instance without a null check.
            this.ColumnHeaderName = string.Empty;
            this.ColumnName = string.Empty;
            this.DataTypeName = string.Empty;
            this.ColumnException = string.Empty;
            this.ColumnRefFileName = string.Empty;
            // ColumnRefIndex uses the same -1 unset marker as ColumnSettingInfo.ColumnRefIndex,
            // paired with an empty ColumnRefFileName.
            this.ColumnRefIndex = -1;
        }
    }
}
