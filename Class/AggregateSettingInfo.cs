using System;
using System.Collections.Generic;

namespace App.Class
{
    /// <summary>
    /// 集計設定ファイル情報クラス
    /// </summary>
    public class AggregateSettingInfo
    {    
        /// <summary>
        /// バージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 集計元ファイル名
        /// </summary>
        public string AggregateFileName { get; set; }

        /// <summary>
        /// 集計ファイルの種類
        /// </summary>
        public FileTypeCode AggregateFileType { get; set; }

        /// <summary>
        /// 集計ファイルがエクセルの場合【シートに項目が有るか?】
        /// </summary>
        public Boolean AggregateFile_IsHeaderRow { get; set; }

        /// <summary>
        /// 集計ファイルがエクセルの場合【シート名】
        /// </summary>
        public string AggregateFile_SheetName { get; set; }

        /// <summary>
        /// 集計開始行
        /// </summary>
        public int AggregateFileStart { get; set; }

        /// <summary>
        /// 集計方法区分
        /// </summary>
        public FunctionCode AggregateTypeCd { get; set; }

        /// <summary>
        /// 列設定
        /// </summary>
        public List<ColumnSettingInfo> ColumnSettingInfoList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AggregateSettingInfo()
        {
            // Stamps the running product version into the settings at creation.
            Version = System.Windows.Forms.Application.ProductVersion;
            AggregateFileName = string.Empty;
            AggregateFile_IsHeaderRow = false;
            AggregateFile_SheetName = string.Empty;
            // A start row of 0 combined with AggregateFile_IsHeaderRow false is the default for a
            // new setting.
            AggregateFileStart = 0;
            ColumnSettingInfoList = new List<ColumnSettingInfo>();
        }
    }
}
