/*
 * Holds the settings for combining two input files, a left one and a right one, each with a file
 * name, file type, header-row flag, sheet name and starting row. It also holds the shared column
 * settings and the join type between the two files. The constructor gives a default to every
 * member except the two file types.
 */
using System;
using System.Collections.Generic;

namespace App.Class
{
    /// <summary>
    /// 分析設定ファイル情報クラス
    /// </summary>
    public class AnalysisSettingInfo
    {
        /// <summary>
        /// バージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 列ID
        /// </summary>
        public int ColumnSeqId { get; set; }

        /// <summary>
        /// 分析対象ファイル名(左)
        /// </summary>
        public string AnalysisFileNameLeft { get; set; }

        /// <summary>
        /// 分析対象ファイル種別(左)
        /// </summary>
        public FileTypeCode AnalysisFileTypeLeft { get; set; }

        /// <summary>
        /// 分析対象ファイルがエクセルの場合【シートに項目が有るか?】(左)
        /// </summary>
        public Boolean AnalysisFile_IsHeaderRowLeft { get; set; }

        /// <summary>
        /// 分析対象ファイルがエクセルの場合【シート名】(左)
        /// </summary>
        public string AnalysisFile_SheetNameLeft { get; set; }

        /// <summary>
        /// 分析対象ファイルの分析開始行
        /// </summary>
        public int AnalysisFileStartLeft { get; set; }

        /// <summary>
        /// 分析対象ファイル名(右)
        /// </summary>
        public string AnalysisFileNameRight { get; set; }

        /// <summary>
        /// 分析対象ファイル種別(右)
        /// </summary>
        public FileTypeCode AnalysisFileTypeRight { get; set; }

        /// <summary>
        /// 分析対象ファイルがエクセルの場合【シートに項目が有るか?】(右)
        /// </summary>
        public Boolean AnalysisFile_IsHeaderRowRight { get; set; }

        /// <summary>
        /// 分析対象ファイルがエクセルの場合【シート名】(右)
        /// </summary>
        public string AnalysisFile_SheetNameRight { get; set; }

        /// <summary>
        /// 分析対象ファイルの分析開始行
        /// </summary>
        public int AnalysisFileStartRight { get; set; }

        /// <summary>
        /// 列設定
        /// </summary>
        public List<ColumnSettingInfo> ColumnSettingInfoList { get; set; }

        /// <summary>
        /// 結合方法区分
        /// </summary>
        public JoinTypeCode JoinTypeCd { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AnalysisSettingInfo()
        {
            // Version is the running application's product version at construction time; a caller
            // has to assign it to carry any other value.
            Version = System.Windows.Forms.Application.ProductVersion;
            ColumnSeqId = 0;

            // Both sides start with empty names and sheet names, a zero start row and a false
            // header flag.
            AnalysisFileNameLeft = string.Empty;
            AnalysisFile_IsHeaderRowLeft = false;
            AnalysisFile_SheetNameLeft = string.Empty;
            AnalysisFileStartLeft = 0;

            AnalysisFileNameRight = string.Empty;
            AnalysisFile_IsHeaderRowRight = false;
            AnalysisFile_SheetNameRight = string.Empty;
            AnalysisFileStartRight = 0;

            ColumnSettingInfoList = new List<ColumnSettingInfo>();
            // The join type defaults to an inner join, while both file types keep their enum's
            // default value because they are not set here.
            JoinTypeCd = JoinTypeCode.INNER_JOIN;
        }
    }
}
