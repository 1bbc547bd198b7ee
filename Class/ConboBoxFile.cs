namespace App.Class
{
    /// <summary>
    /// コンボボックスファイルクラス
    /// </summary>
    public class ConboBoxFile
    {
        /// <summary>
        /// ファイルパス
        /// </summary>
        private string _path;
        /// <summary>
        /// ファイル名
        /// </summary>
        private string _name;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConboBoxFile() : base()
        {
            this.Path = string.Empty;
            this.Name = string.Empty;
        }

        /// <summary>
        /// OverLoad：コンストラクタ
        /// </summary>
        /// <param name="path">ファイルパス</param>
        public ConboBoxFile(string path)
        {
            this.Path = path;
            // The display name is the file name with its folder and extension removed; for example
            // "C:\data\a.csv" becomes "a".
            this.Name = System.IO.Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// OverLoad：コンストラクタ
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="name">ファイル名</param>
        public ConboBoxFile(string path, string name)
        {
            this.Path = path;
            this.Name = name;
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string Path
        {
            get { return this._path; }
            set { this._path = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// コンボボックスファイル文字列表示処理
        /// </summary>
        /// <returns>ファイル名</returns>
        public override string ToString()
        {
            // The combo box shows whatever ToString returns, so this controls the visible text.
            return this.Name;
        }
    }
}
