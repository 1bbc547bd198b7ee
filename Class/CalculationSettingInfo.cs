using System;
using System.Collections.Generic;

namespace App.Class
{
    /// <summary>
    /// 算出設定ファイル情報クラス
    /// </summary>
    public class CalculationSettingInfo
    {
        /// <summary>
        /// バージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 算出元ファイル名
        /// </summary>
        public string CalculationFileName { get; set; }

        /// <summary>
        /// 算出元ファイル種別
        /// </summary>
        public FileTypeCode CalculationFileTypeCd { get; set; }

        /// <summary>
        /// 算出元ファイルがエクセルの場合【シートに項目が有るか?】
        /// </summary>
        public Boolean CalculationIsFirstRowHeader { get; set; }

        /// <summary>
        /// 算出元ファイルがエクセルの場合【シート名】
        /// </summary>
        public string CalculationSheetName { get; set; }

        /// <summary>
        /// 算出元ファイルの開始行
        /// </summary>
        public int CalculationFileStart { get; set; }

        /// <summary>
        /// 日付のカラム位置
        /// </summary>
        public int CalculationDddIindex { get; set; }

        /// <summary>
        /// 患者数
        /// </summary>
        public double CalculationPatientVal { get; set; }

        /// <summary>
        /// 出力ファイル種別
        /// </summary>
        public FileTypeCode OutputFileTypeCd { get; set; }

        /// <summary>
        /// 列設定
        /// </summary>
        public List<ColumnSettingInfo> ColumnSettingInfoList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalculationSettingInfo()
        {
            // Stamps the running product version into the settings at creation.
            Version = System.Windows.Forms.Application.ProductVersion;
            CalculationFileName = string.Empty;
            CalculationIsFirstRowHeader = false;
            CalculationSheetName = string.Empty;
            CalculationFileStart = 0;
            // An index of -1 means no date column has been chosen; 0 would already point at the
            // first column.
            CalculationDddIindex = -1;
            // The patient count defaults to 100 and is a double, so fractional values can be
            // stored.
            CalculationPatientVal = 100;
            ColumnSettingInfoList = new List<ColumnSettingInfo>();
        }
    }
}
