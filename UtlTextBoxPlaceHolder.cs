/*
 * A TextBox that paints grey placeholder text over its client area while the box is empty. After
 * the base control handles each paint message, WndProc draws PlaceHolder on top, and setting
 * PlaceHolder invalidates the control so the change appears.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// プレースホルダ付きのTextBoxコントロール。
    /// </summary>
    public partial class UtlTextBoxPlaceHolder : TextBox
    {
        string _PlaceHolder = string.Empty;

        // コンストラクタ
        public UtlTextBoxPlaceHolder()
        {
        }

        /// <summary>
        /// プレースホルダ
        /// </summary>
        [System.ComponentModel.Description("テキストが空の場合に表示する文字列です。")]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("表示")]
        public string PlaceHolder
        {
            get { return _PlaceHolder; }
            set
            {
                // Invalidate causes a new paint message, so WndProc redraws with the new text.
                _PlaceHolder = value;
                //再描画
                this.Invalidate();
            }
        }

        // プレースホルダを描画するためのメッセージ処理
        protected override void WndProc(ref Message m)
        {
            // The base control paints first, so the placeholder is drawn over it rather than being
            // painted over.
            base.WndProc(ref m);

            // WM_PAINTならプレースホルダを描画
            if (m.Msg == 0x0F && string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(PlaceHolder))
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    Rectangle rect = this.ClientRectangle;
                    // Shifts the drawing area one pixel right and down.
                    rect.Offset(1, 1);
                    TextRenderer.DrawText(g, PlaceHolder, this.Font, rect, SystemColors.ControlDark, TextFormatFlags.Default);
                }
            }
        }
    }
}
