/*
 * Shows a read-only grid of calculation data, with help buttons whose topics depend on the file
 * type. The constructor prepares the grid; BeginPanel must then be called to store the owner form
 * and the file type, which decide which extra help button appears and which help topic each click
 * opens. Each grid cell value is a string array, and CellFormatting shows the element picked by
 * the column's Tag. Each help click builds a FrmHelp, opens it as a popup over the owner form, and
 * disposes it once BeginForm returns.
 */
using System;
using System.Windows.Forms;
using App.Lib;
using App.Class;
using System.Reflection;
using App.Help;

namespace App.Special
{
    /// <summary>
    /// 所得税／法人税計算画面クラス
    /// </summary>
    public partial class UtlCalculationSetting : UserControl
    {
        #region プロパティ
        /// <summary>
        /// Parent form for every help popup; it stays null until BeginPanel runs.
        /// </summary>
        private Form ownerForm;
        /// <summary>
        /// Set by BeginPanel; it picks the visible help button and the help topics opened by the
        /// two bottom buttons.
        /// </summary>
        private FileTypeCode fileTypeCode;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 所得税／法人税計算画面クラスのデフォルトコンストラクタです。
        /// </summary>
        public UtlCalculationSetting()
        {
            InitializeComponent();
            // ダブルバッファを有効にする
            // DoubleBuffered is protected on DataGridView, so it can only be set through
            // reflection; without it the grid flickers while scrolling.
            PropertyInfo pi = typeof(DataGridView).GetProperty("DoubleBuffered",BindingFlags.NonPublic | BindingFlags.Instance);
            pi.SetValue(dgvCalculationData, true, null);

            // Turning off header visual styles lets the grid's own header colors and fonts show
            // instead of the system theme.
            dgvCalculationData.EnableHeadersVisualStyles = false;
            // The grid starts with no rows or columns.
            dgvCalculationData.Rows.Clear();
            dgvCalculationData.Columns.Clear();
        }

        #endregion

        #region 関数
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="ownerForm">親Form</param>
        /// <param name="typeCode">ファイルの種類コード</param>
        public void BeginPanel(Form ownerForm, FileTypeCode typeCode)
        {
            this.ownerForm  = ownerForm;            
            this.fileTypeCode     = typeCode;

            // Only one of the two type-specific help buttons is shown, since both sit at almost
            // the same spot (163 and 164, 509). Any other file type shows neither.
            switch (this.fileTypeCode)
            {
                case FileTypeCode.CALCULATION_AUD_CFG:
                    btnBrowserHelp.Visible = true;
                    break;

                case FileTypeCode.CALCULATION_DOT_CFG:
                    btnExplainCalc.Visible = true;
                    break;

                default:
                    //なし
                    break;
            }
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// セルフォーマット設定
        /// </summary>
        /// <param name="sender">セルフォーマット設定</param>
        /// <param name="e">セルフォーマット設定</param>
        private void DgvCalculation_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Header cells arrive with an index of -1 and are left to the default formatting.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewColumn dc = dgvCalculationData.Columns[e.ColumnIndex];
                    // Each column's Tag must hold an int, the position of that column's text in
                    // the row's string array.
                    int columnIndex = (int)dc.Tag;
                    string[] values = (string[])e.Value;
                    // Rows may be shorter than the column count: with Tag 3 and a two-element
                    // array, the cell shows as empty.
                    if (values.Length > columnIndex)
                    {
                        e.Value = values[columnIndex].ToString();
                        e.FormattingApplied = true;

                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a cell value that is not a string array, is logged and
                // shown to the user instead of being rethrown.
                AppLibrary.ErrLog(MessageValue.ApplicationExceptionMsg, this.Name + " 関数「DgvCalculation_CellFormatting」", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 手入力により手動で設定する方法を案内する説明画面を呼び出す
        /// </summary>
        /// <param name="sender">手入力により手動で設定する方法を案内する説明画面を呼び出す</param>
        /// <param name="e">手入力により手動で設定する方法を案内する説明画面を呼び出す</param>
        private void btnExplainManualProductSelect_Click(object sender, EventArgs e)
        {
            // The general topic stays in use unless the file type is one of the two calculation
            // types below.
            HelpCode helpCode = HelpCode.CalculationEtcOutput; //デフォルトの説明

            FrmHelp frmHelp = new FrmHelp();
            if (fileTypeCode == FileTypeCode.CALCULATION_AUD_CFG)
            {
                helpCode = HelpCode.CalculationAudOutput;
            }
            else if (fileTypeCode == FileTypeCode.CALCULATION_DOT_CFG)
            {
                helpCode = HelpCode.CalculationDotOutput;
            }
            // ownerForm is only set by BeginPanel, so the popup's owner depends on BeginPanel
            // having been called first.
            frmHelp.BeginForm(ownerForm, helpCode, OpenMode.POPUP);
            frmHelp.Dispose();
        }

        /// <summary>
        /// 税区分の簡易検索手順を案内する説明画面を呼び出す
        /// </summary>
        /// <param name="sender">税区分の簡易検索手順を案内する説明画面を呼び出す</param>
        /// <param name="e">税区分の簡易検索手順を案内する説明画面を呼び出す</param>
        private void btnSearchProduct_Click(object sender, EventArgs e)
        {
            // As in the manual-setting help, the general topic is replaced only for the two
            // calculation file types.
            HelpCode helpCode = HelpCode.CalculationEtcSetting; //デフォルトの説明

            FrmHelp frmHelp = new FrmHelp();
            if (fileTypeCode == FileTypeCode.CALCULATION_AUD_CFG)
            {
                helpCode = HelpCode.CalculationAudSetting;
            }
            else if (fileTypeCode == FileTypeCode.CALCULATION_DOT_CFG)
            {
                helpCode = HelpCode.CalculationDotSetting;
            }
            frmHelp.BeginForm(ownerForm, helpCode, OpenMode.POPUP);
            frmHelp.Dispose();
        }

        /// <summary>
        /// 「個体明細について」の説明画面を呼び出す
        /// </summary>
        /// <param name="sender">"個体明細について"の説明画面を呼び出す</param>
        /// <param name="e">"個体明細について"の説明画面を呼び出す</param>
        private void btnBrowserHelp_Click(object sender, EventArgs e)
        {
            FrmHelp frmHelp = new FrmHelp();
            frmHelp.BeginForm(ownerForm, HelpCode.CalculationAud, OpenMode.POPUP);
            frmHelp.Dispose();
        }

        /// <summary>
        /// 「計算式について」の説明画面を呼び出す
        /// </summary>
        /// <param name="sender">"計算式について"の説明画面を呼び出す</param>
        /// <param name="e">"計算式について"の説明画面を呼び出す</param>
        private void btnExplainCalc_Click(object sender, EventArgs e)
        {
            FrmHelp frmHelp = new FrmHelp();
            frmHelp.BeginForm(ownerForm, HelpCode.CalculationDot, OpenMode.POPUP);
            frmHelp.Dispose();
        }
        #endregion
    }
}
