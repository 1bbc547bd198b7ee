/*
 * Lets the user build an exception expression in a rich text box by typing a limited set of
 * characters, clicking buttons that insert their Tag at the caret, deleting the character before
 * the caret, or dropping a column whose type code has the BIT flag set, which inserts its header
 * name. The owner calls BeginPanel first to load the column index, the column limit and the
 * starting text and to hook the drag handlers, then calls CheckOperation. CheckOperation shows one
 * message and returns false at the first rule broken: empty text, a failed column-mark check, then
 * ParseCheck's bracket and symbol-order rules.
 */
using System;
using System.Windows.Forms;
using App.Class;
using App.Help;
using App.Lib;

namespace App.Analysis
{
  /// <summary>
  /// 例外処理文字列作成ユーザコントロールクラス
  /// </summary>
  public partial class UtlExceptionTxt : UserControl
  {
    /// <summary>例外処理コントロールを所有しているフォーム</summary>
    private Form ownerForm = null;
    
    /// <summary>編集対象となる例外処理の列番号</summary>
    private int editColumnIndex = 0;
    
    /// <summary>EXCELの項目名の最大値</summary>
    private int maxColumnSeqId = 0;
    
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public UtlExceptionTxt()
    {
      // The designer wires the click and key handlers but no drag handlers, so dropping columns
      // only works once BeginPanel has run.
      InitializeComponent();
    }

    #region プロパティ

    /// <summary>
    /// 例外を所有しているフォーム
    /// </summary>
    public Form OwnerForm
    {
      get { return this.ownerForm; }
      // Passed to the help form as its owner when the help button is clicked.
      set { this.ownerForm = value; }
    }

    /// <summary>
    /// 編集対象の例外処理の列INDEX
    /// </summary>
    public int EditColumnIndex
    {
      get { return this.editColumnIndex; }
      // ParseCheck turns this index into a column name through OpenXmlLibrary.GetColumnName to
      // reject an expression that is only that name.
      set { this.editColumnIndex = value;  }
    }

    /// <summary>
    /// EXCELの項目名の最大値
    /// </summary>
    public int MaxColumnSeqId
    {
      get { return this.maxColumnSeqId; }
      // Default limit for the column-mark check; CheckOperation uses it unless it is given a
      // positive argument.
      set { this.maxColumnSeqId = value; }
    }

    #endregion

    #region メソッド

    /// <summary>
    /// 開始イベントを起こします。
    /// </summary>
    /// <param name="exception">表示する例外文字列</param>
    public void BeginPanel(Form ownerForm, int columnIndex, int maxColumnSeqId, string exception, string columnName)
    {
      this.OwnerForm = ownerForm;
      this.EditColumnIndex = columnIndex;
      this.MaxColumnSeqId = maxColumnSeqId;

      this.utlColumnName.Text = columnName;
      this.rtbOperationString.Text = exception;
      this.rtbOperationString.AllowDrop = true;
      // Handlers from an earlier call are removed first, so a further call to BeginPanel does not
      // pile them up and one drop inserts the column name once.
      this.rtbOperationString.DragEnter -= new DragEventHandler(this.EXCEPTION_DragEnter);
      this.rtbOperationString.DragDrop -= new DragEventHandler(this.EXCEPTION_DragDrop);
      this.rtbOperationString.DragEnter += new DragEventHandler(this.EXCEPTION_DragEnter);
      this.rtbOperationString.DragDrop += new DragEventHandler(this.EXCEPTION_DragDrop);

      // The control itself also takes drops, so a column dropped anywhere on the panel is still
      // inserted into rtbOperationString at its caret.
      this.AllowDrop = true;
      this.DragEnter -= new DragEventHandler(this.EXCEPTION_DragEnter);
      this.DragDrop -= new DragEventHandler(this.EXCEPTION_DragDrop);
      this.DragEnter += new DragEventHandler(this.EXCEPTION_DragEnter);
      this.DragDrop += new DragEventHandler(this.EXCEPTION_DragDrop);

    }

    /// <summary>
    /// ドラッグイベント後、ドロップが許された場合、発生するイベント
    /// </summary>
    private void EXCEPTION_DragEnter(object sender, DragEventArgs e)
    {
      // The effect is reset first so that any other data, or a column of no BIT (numeric) type, is
      // refused.
      e.Effect = DragDropEffects.None;

      if (e.Data.GetDataPresent(typeof(DragDropColumnInfo)))
      {
        DragDropColumnInfo infoData = (DragDropColumnInfo)e.Data.GetData(typeof(DragDropColumnInfo));
        // This is a flag test, so a type code passes whenever its BIT bit is set, whatever other
        // bits it has.
        if ((infoData.DataTypeCd & DataTypeCode.BIT) != 0)
          e.Effect = DragDropEffects.Move;
      }
    }

    /// <summary>
    /// ドラッグイベント後、ドロップした場合、発生するイベント
    /// </summary>
    private void EXCEPTION_DragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(typeof(DragDropColumnInfo)))
      {
        DragDropColumnInfo infoData = (DragDropColumnInfo)e.Data.GetData(typeof(DragDropColumnInfo));
        // The header name goes in at the caret; the caret then moves on past the name inserted.
        int location = this.rtbOperationString.SelectionStart;
        // With a selection, the name goes in at the start of the selection and nothing is
        // replaced; for example, text "1+" with the caret at 2 and a header of length 3 ends with
        // the caret at 5.
        this.rtbOperationString.Text = this.rtbOperationString.Text.Insert(location, infoData.ColumnHeaderName);
        this.rtbOperationString.SelectionStart = location + infoData.ColumnHeaderName.Length;
      }
    }

    /// <summary>
    /// 数値・記号・関数ボタンを押した時
    /// </summary>
    private void Number_Click(object sender, EventArgs e)
    {
      // 数値を入力
      int location = this.rtbOperationString.SelectionStart;
      // The Tag is inserted, not the label; the function and parenthesis buttons get a Tag that
      // differs from their Text, so the inserted string can differ from what the button shows.
      this.rtbOperationString.Text = this.rtbOperationString.Text.Insert(location, ((Button)sender).Tag.ToString());
      // The caret moves on past the whole Tag inserted.
      this.rtbOperationString.SelectionStart = location + ((Button)sender).Tag.ToString().Length;
    }

    /// <summary>
    /// 削除ボタンを押した時
    /// </summary>
    private void Delete_Click(object sender, EventArgs e)
    {
      // Only the character just before the caret is removed; any selection length is ignored.
      int location = this.rtbOperationString.SelectionStart;
      int txtLength = this.rtbOperationString.Text.Length;

      // At position 0 there is nothing before the caret, so the click does nothing.
      if (location > 0)
      {
        // For example, "A+1" with the caret at 2 becomes "A" + "1" = "A1", and the caret is put
        // back at 1, between the two parts.
        this.rtbOperationString.Text = this.rtbOperationString.Text.Substring(0, location - 1)
                                     + this.rtbOperationString.Text.Substring(location, txtLength - location);
        this.rtbOperationString.SelectionStart = location - 1;
      }
    }

    /// <summary>
    /// RichEdit入力イベント
    /// </summary>
    private void rtbOperationString_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Allowed keys are digits, ASCII letters, Enter, Backspace, space, and codes 40–43 and
      // 45–47; anything else, including the comma (44) and non-ASCII letters, is swallowed. Text
      // put in by buttons, drops or pasting does not pass through this handler.
      if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
      {
        if (!(e.KeyChar >= 'a' && e.KeyChar <= 'z'))
        {
          if (!(e.KeyChar >= 'A' && e.KeyChar <= 'Z'))
          {
            if (e.KeyChar != 13        // Enter           
             && e.KeyChar != 8         // BS            
             && e.KeyChar != 32)       // 空白          
            {
              if (!(e.KeyChar >= 40 && e.KeyChar <= 43)    // ( ) * +  
               && !(e.KeyChar >= 45 && e.KeyChar <= 47))    // - .  /    
              {
                e.Handled = true;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// 入力チェック
    /// </summary>
    public bool CheckOperation(int maxColumnSeqId = 0)
    {
      bool rtnValue = true;

      int checkMaxColumnSeqId = this.MaxColumnSeqId;
      // A positive argument overrides MaxColumnSeqId for this one check; zero or a negative value
      // keeps the property.
      if (maxColumnSeqId > 0)
        checkMaxColumnSeqId = maxColumnSeqId;

      if (this.rtbOperationString.Text.Length == 0)
      {
        MessageBox.Show(this, "例外条件が入力されていません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        // Focus is put back on the text box so the user can correct the expression at once.
        this.rtbOperationString.Focus();
        rtnValue = false;
      }
      else
      {
        // 列マークの確認
        if (!AppLibrary.CheckUseColumnMark(this.rtbOperationString.Text, checkMaxColumnSeqId))
        {
          MessageBox.Show(this, "列名に存在しない列が入力されています。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          this.rtbOperationString.Focus();
          rtnValue = false;
        }
        else
        {
          // ParseCheck shows its own message on failure, so no message is shown here.
          rtnValue = this.ParseCheck(this.rtbOperationString.Text);
        }
      }

      return rtnValue;
    }

    /// <summary>
    /// 例外入力チェック
    /// </summary>
    private bool ParseCheck(string text)
    {
      int i;                // for文用
      int parenthesis = 0;  // 括弧の位置
      bool legal = true;    // 括弧列が正しく対になっているか

      // Upper-casing and removing the three code constants first means the later checks see only
      // the remaining characters, and trimming means only inner characters are tested for the
      // space code.
      text = text.ToUpper()
                 .Trim()
                 .Replace(App.Resource.StringConst.Exception.COLUMN_CD, string.Empty)
                 .Replace(App.Resource.StringConst.Exception.NOW_CD, string.Empty)
                 .Replace(App.Resource.StringConst.Exception.LW_CD, string.Empty);

      // 「(」をまだ見ていないのに「)」が現れたら不正とする
      for (i = 0; i < text.Length; i++)
      {
        // 右丸かっこ)
        if (text.Substring(i, 1) == App.Resource.StringConst.Exception.PARENTHESIS_RIGHT_CD)
        {
          parenthesis--;
          if (parenthesis < 0)
          {
            legal = false;
            break;
          }
        }
        // 左丸かっこ(
        if (text.Substring(i, 1) == App.Resource.StringConst.Exception.PARENTHESIS_LEFT_CD)
        {
          parenthesis++;
        }
      }

      // The checks form one else-if chain, so only the first rule broken is reported.
      if (!legal)
      {
        MessageBox.Show(this, "正しい形式で入力してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else if (parenthesis > 0)
      {
        MessageBox.Show(this, "\"(\"と\")\"の数が等しくありません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (text.IndexOf(App.Resource.StringConst.Exception.SPACE_CD) >= 0)   // 空白文字
      {
        MessageBox.Show(this, "空白文字は使用しないでください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      // 記号の連続チェック
      else if (text.IndexOf(App.Resource.StringConst.Exception.PLUS) >= 0)        // 「+」連続
      {
        MessageBox.Show(this, "\"+\" の後に記号を入力できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @",[\+\-\*/,\.\(\)]"))  // 「,」連続
      {
        MessageBox.Show(this, "\",\" の後に記号を入力できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"\.[\+\-\*/,\.\(\)]"))  // 「.」連続
      {
        MessageBox.Show(this, "\".\" の後に記号を入力できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"\*[\+\-\*/,\.\(\)]"))  // 「*」連続
      {
        MessageBox.Show(this, "\"*\" の後に記号を入力できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"\/[\+\-\*/,\.\(\)]"))  // 「/」連続
      {
        MessageBox.Show(this, "\"/\" の後に記号を入力できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"\([\+\-\*/,\.\)]"))  // 「(」連続
      {
        MessageBox.Show(this, "\"(\" の後に記号を入力できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"\)[\+\-\*\/,\.]"))  // 「)」連続
      {
        MessageBox.Show(this, "\")\" の後に記号を入力できません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @",,"))         // 「,,」連続
      {
        MessageBox.Show(this, "数を正しく入力してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"^" + OpenXmlLibrary.GetColumnName(this.EditColumnIndex)   // 関数のみ
                                                                + @"\{" + OpenXmlLibrary.GetColumnName(this.EditColumnIndex) + @"\}$")
      )
      {
        MessageBox.Show(this, "数と記号が不足しています。" + OpenXmlLibrary.GetColumnName(this.EditColumnIndex) + "関数を正しく入力してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }
      else if (System.Text.RegularExpressions.Regex.IsMatch(text, @"^" + OpenXmlLibrary.GetColumnName(this.EditColumnIndex) + @"$")   // 数と記号が不足
      )
      {
        MessageBox.Show(this, "数と記号が不足しています。" + OpenXmlLibrary.GetColumnName(this.EditColumnIndex) + "関数を正しく入力してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        legal = false;
      }

      return legal;
    }

    /// <summary>
    /// 例外のマニュアル開くボタン押下
    /// </summary>
    private void BtnHelp_Click(object sender, EventArgs e)
    {
      // The help form is disposed as soon as BeginForm returns.
      FrmHelp frmHelp = new FrmHelp();
      frmHelp.BeginForm(this.OwnerForm, HelpCode.AnalysisAddException, OpenMode.POPUP);
      frmHelp.Dispose();
    }

    #endregion
  }
}
