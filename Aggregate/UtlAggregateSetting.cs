/*
 * Shows a read-only grid of aggregate-setting items, where each cell's value is a string array and
 * the column's integer Tag picks which element is displayed during CellFormatting. BeginPanel
 * stores the parent form, and the three help-button handlers pass that stored form to a popup
 * FrmHelp, each with its own help code. BeginPanel should therefore be called before any help
 * button is clicked; until then the handlers pass whatever _owner holds, which starts as null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using App.Lib;
using App.Help;

namespace App.Aggregate
{
    /// <summary>
    /// 集計設定項目表示コントロール用 ユーザーコントロール
    /// </summary>
    /// <remarks>
    /// <para>集計設定ファイルを選択した場合に表示する集計設定項目表示コントロール用 ユーザーコントロール。
    /// 集計設定ファイルに定義されている項目情報を表示します。</para>
    /// </remarks>
    public partial class UtlAggregateSetting : UserControl
    {
        #region メンバ変数

        /// <summary>
        /// Parent form set by BeginPanel and handed to every help popup as its owner.
        /// </summary>
        private Form _owner;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 集計設定項目表示コントロール用 ユーザーコントロールコンストラクタ
        /// </summary>
        /// <remarks>
        /// <para>各ページ毎の集計設定項目表示コントロール用 ユーザーコントロールのコンストラクタ。</para>
        /// <para>DataGridViewの設定。</para>
        /// </remarks>
        /// <returns>なし</returns>
        public UtlAggregateSetting()
        {
            InitializeComponent();

            //DataGridViewのDoubleBufferedをPublicにする
            Type dgvType = typeof(DataGridView);
            // DoubleBuffered is protected on DataGridView, so reflection is used to switch it on
            // for this grid and reduce flicker while it repaints.
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgvAggregateData, true, null);

            // Without this, the OS visual style overrides any header colors or styles set on the
            // grid.
            dgvAggregateData.EnableHeadersVisualStyles = false;
            // Rows and columns start empty; columns added later must carry an int Tag for
            // dgv_CellFormatting to work.
            dgvAggregateData.Rows.Clear();
            dgvAggregateData.Columns.Clear();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <remarks>
        /// <para>第二画面で使用するオブジェクトの初期化。</para>
        /// </remarks>
        /// <param name="ownerForm">親画面のインスタンス</param>
        public void BeginPanel(Form ownerForm)
        {
            _owner = ownerForm;
        }

        /// <summary>
        /// 画面要素で使用されるオブジェクトを全て破棄または終了する
        /// </summary>
        /// <param name="disposing">終了処理を行う場合True,そうでない場合False</param>
        /// <returns>なし</returns>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the components container, which owns the two tooltips created in
                // InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 内部処理

        #region dgv_CellFormatting

        /// <summary>
        /// DataGridView CellFormatting イベント
        /// </summary>
        /// <remarks>
        /// <para>DataGridView CellFormatting イベントメソッド。</para>
        /// </remarks>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントデータを格納する DataGridViewCellFormattingEventArgs </param>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Header cells come through with an index of -1 and are left unformatted.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    //設定を行うための添字作成
                    DataGridViewColumn column = dgvAggregateData.Columns[e.ColumnIndex];
                    // A column Tag that is not a boxed int, or a cell value that is not a string
                    // array, throws here and is handled by the catch below.
                    int index = (int)column.Tag;

                    //設定値を文字列の配列へキャスト
                    string[] data = (string[])e.Value;

                    //配列の範囲チェック
                    if (data.Length > index)
                    {
                        // Example: Tag 2 with value {"A","B","C"} shows "C"; with value {"A","B"}
                        // the length check fails and the cell shows an empty string.
                        e.Value = data[index].ToString();
                        // Marks the value as final so the grid applies no further formatting to
                        // it.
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
                // Errors are logged and shown in a message box and are not rethrown, so painting
                // of the grid continues.
                AppLibrary.ErrLog("Functionエラー", this.Name + " Class CellFormatting", ex.Message);
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region HelpEfRequire

        /// <summary>
        /// 集計設定ファイル形式について ヘルプボタンメソッド
        /// </summary>
        /// <remarks>
        /// <para>集計設定ファイル形式について ヘルプボタンメソッド。</para>
        /// <para>[ヘルプ]画面を表示する。</para>
        /// </remarks>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントデータを格納する EventArgs</param>
        private void HelpEfRequire_Click(object sender, EventArgs e)
        {
            FrmHelp frm = new FrmHelp();
            // HelpCode.AggregateEF selects the help topic for the aggregate-setting file format.
            frm.BeginForm(_owner, HelpCode.AggregateEF, OpenMode.POPUP);
            // The help form is disposed as soon as BeginForm returns, so each click creates a new
            // instance.
            frm.Dispose();
        }

        #endregion

        #region btnHelpRequire

        /// <summary>
        /// 集計設定ボタンプレビューヘルプボタンメソッド
        /// </summary>
        /// <remarks>
        /// <para>集計設定ボタンプレビューヘルプボタンメソッド。</para>
        /// <para>[ヘルプ]画面を表示する。</para>
        /// </remarks>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントデータを格納する EventArgs</param>
        private void btnHelpRequire_Click(object sender, EventArgs e)
        {
            FrmHelp frm = new FrmHelp();
            // HelpCode.AggregateReload is the topic for operating on the aggregate-setting file.
            frm.BeginForm(_owner, HelpCode.AggregateReload, OpenMode.POPUP);
            frm.Dispose();
        }
        #endregion

        #region btnHelpDetail

        /// <summary>
        /// 詳しいヘルプボタンメソッド
        /// </summary>
        /// <remarks>
        /// <para>詳しいヘルプボタンメソッド。</para>
        /// <para>[ヘルプ]画面を表示する。</para>
        /// </remarks>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントデータを格納する EventArgs</param>
        private void btnHelpDetail_Click(object sender, EventArgs e)
        {
            FrmHelp frm = new FrmHelp();
            // HelpCode.AggregateSetting is the topic opened by the detailed-help button.
            frm.BeginForm(_owner, HelpCode.AggregateSetting, OpenMode.POPUP);
            frm.Dispose();
        }

        #endregion

        #endregion

    }
}
