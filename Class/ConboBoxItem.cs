using System.Windows.Forms;

namespace App.Class
{
    /// <summary>
    /// コンボボックスアイテム
    /// </summary>
    public class ConboBoxItem<T>
    {
        /// <summary>
        /// テキスト
        /// </summary>
        private string _text;
        /// <summary>
        /// 値
        /// </summary>
        private T _value;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConboBoxItem() : base()
        {
            // Only the text gets a default; Value keeps default(T).
            this.Text = string.Empty;
        }

        /// <summary>
        /// OverLoad：コンストラクタ
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <param name="value">値</param>
        public ConboBoxItem(string text, T value)
        {
            this.Text = text;
            this.Value = value;
        }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text
        {
            get { return this._text; }
            set { this._text = value; }
        }

        /// <summary>
        /// 値
        /// </summary>
        public T Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        /// <summary>
        /// コンボボックスアイテム文字列表示処理
        /// </summary>
        /// <returns>テキスト</returns>
        public override string ToString()
        {
            // The combo box shows whatever ToString returns, so the list displays Text rather than
            // Value.
            return this.Text;
        }
    }
}
