/*
 * Loads the CSV lines that start inside one byte range of a Shift_JIS file into a DataTable for
 * preview, on a separate thread. A caller sets FileName, StartPointer, EndPointer and
 * LineCodeSize, calls Initialize, then Start, and reads DtPreviewT after Join returns. ReadSize
 * tracks the reader's absolute byte offset, and reading goes on while it is below EndPointer, so a
 * line that starts in the range is read whole even when it runs past the end. A range that does
 * not begin right after a line break skips its first, partial line, which starts before
 * StartPointer.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;

namespace App.Lib
{
    /// <summary>
    /// CSV ファイルの読み込み (ThreadsCsvReader 用)
    /// </summary>
    public class ThreadedCsvReaderDt
    {
        /// <summary>
        /// 読み込み用スレッド
        /// </summary>
        public Thread ReadThread;

        /// <summary>
        /// タイトル
        /// </summary>
        private string title;

        /// <summary>
        /// スレッド番号
        /// </summary>
        private int threadNo;

        /// <summary>
        /// ファイル名
        /// </summary>
        private string fileName;

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        private long fileSize;

        /// <summary>
        /// 分割単位のサイズ
        /// </summary>
        private long unitSize;

        /// <summary>
        /// 改行コード
        /// </summary>
        private string lineCode;

        /// <summary>
        /// 改行コードサイズ
        /// </summary>
        private int lineCodeSize;

        /// <summary>
        /// プレビューデータテーブル
        /// </summary>
        private DataTable dtPreviewT;

        /// <summary>
        /// 行開始位置
        /// </summary>
        private long startPointer;

        /// <summary>
        /// 読み込みサイズ (開始位置から読み込んだサイズ累積　改行コードを含む)
        /// </summary>
        private long readSize;

        /// <summary>
        /// 行終了位置
        /// </summary>
        private long endPointer;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThreadedCsvReaderDt()
        {

        }

        /// <summary>
        /// スレッド番号
        /// </summary>
        public int ThreadNo
        {
            get { return threadNo; }
            set { threadNo = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        public long FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        /// <summary>
        /// 分割単位サイズ
        /// </summary>
        public long UnitSize
        {
            get { return unitSize; }
            set { unitSize = value; }
        }

        /// <summary>
        /// 改行コード <\r,\n,\r\n> を取得
        /// </summary>
        public string LineCode
        {
            get { return lineCode; }
            set { lineCode = value; }
        }

        /// <summary>
        /// 改行コードサイズ
        /// </summary>
        public int LineCodeSize
        {
            // Byte length of one line break, 1 for CR or LF and 2 for CRLF; it sets how far before
            // StartPointer the break check seeks and is added for every line read, so each line is
            // taken to end with a break of this size.
            get { return lineCodeSize; }
            set { lineCodeSize = value; }
        }

        /// <summary>
        /// プレビューデータテーブル
        /// </summary>
        public DataTable DtPreviewT
        {
            // Only as many fields are copied as the table has columns, so columns must be added
            // after Initialize and before Start; extra fields are dropped.
            get { return dtPreviewT; }
            set { dtPreviewT = value; }
        }

        /// <summary>
        /// 行開始位置
        /// </summary>
        public long StartPointer
        {
            // Byte offset where the range begins; 0 means the file start, where no line is
            // skipped.
            get { return startPointer; }
            set { startPointer = value; }
        }

        /// <summary>
        /// 読み込み済みサイズ
        /// </summary>
        public long ReadSize
        {
            // Holds an absolute file offset, not a count from StartPointer: it is set to
            // StartPointer, or just past the checked character, and grows by each line's bytes
            // plus LineCodeSize.
            get { return readSize; }
            set { readSize = value; }
        }

        /// <summary>
        /// 行終了位置
        /// </summary>
        public long EndPointer
        {
            // Exclusive limit on the offset at which a line may start to be read.
            get { return endPointer; }
            set { endPointer = value; }
        }

        /// <summary>
        /// スレッドデータクラスの初期化
        /// </summary>
        public void Initialize()
        {
            // Must run before Start: without it the thread's first NewRow throws, and that
            // exception is only logged.
            DtPreviewT = new DataTable();
        }

        /// <summary>
        /// スレッド開始
        /// </summary>
        public void Start()
        {
            // Rows are added to DtPreviewT from the new thread, so the table should be read only
            // after Join.
            ReadThread = new Thread(new ThreadStart(previewDtThreadedReader));
            ReadThread.Start();
        }

        /// <summary>
        /// 結果待
        /// </summary>
        public void Join()
        {
            ReadThread.Join(); // スレッドの終了待ち (ファイルの完了を待つ)
        }

        /// <summary>
        /// プレビュー用データテーブル格納処理
        /// </summary>
        private void previewDtThreadedReader()
        {
            string line;
            int chInt;
            int lineCnt;

            using (FileStream fs = File.OpenRead(FileName))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    string[] row;
                    Encoding enc = Encoding.GetEncoding("Shift_JIS");

                    try
                    {
                        // 0 marks that the first line read is partial and must be skipped; any
                        // non-zero value means lines are loaded as data.
                        lineCnt = 0;

                        // 分割されたファイルの先頭か?
                        ReadSize = StartPointer;  // 開始位置

                        // スレッドの先頭
                        if (StartPointer > 0)
                        {
                            // 改行コード部分からシークする
                            fs.Seek(StartPointer - LineCodeSize, SeekOrigin.Begin);

                            // Example with CRLF breaks and StartPointer 100: the seek lands on 98;
                            // if bytes 98 and 99 are CR and LF, both are consumed, lineCnt becomes
                            // non-zero and the line at 100 is loaded.
                            chInt = sr.Read();
                            if (chInt == '\r' && sr.Peek() == '\n')
                            {
                                sr.Read();
                                lineCnt = chInt;
                            }
                            else if (chInt == '\r')
                            {
                                lineCnt = chInt;
                            }
                            else if (chInt == '\n' && LineCodeSize == 1)
                            {
                                // A lone LF counts as a break only when breaks are one byte; in a
                                // CRLF file an LF at 98 means a line begins at 99, before
                                // StartPointer, so that line is skipped here.
                                lineCnt = chInt;
                            }
                            else
                            {
                                // 行の途中: 読み込み位置は1文字目の次
                                ReadSize = StartPointer - LineCodeSize + enc.GetByteCount(((char)chInt).ToString());
                            }
                        }
                        else
                        {
                            // At offset 0 lineCnt is 1, so the file's first line is loaded as a
                            // data row, not skipped.
                            fs.Seek(StartPointer, SeekOrigin.Begin);
                            lineCnt = 1;
                        }

                        // 指定されたバイトサイズ分だけ読み込む
                        while (ReadSize < EndPointer)
                        {
                            // ReadLine drops the break, which is why its size is added back from
                            // LineCodeSize; null means the file ended before EndPointer.
                            line = sr.ReadLine();
                            if (line == null)
                            {
                                break;
                            }

                            // The line skipped here is counted once; the loop then reads the
                            // next line, unless the skipped line ended at or past the range end.
                            if (0 ==lineCnt)
                            {
                                // タイトル行
                                // タイトルが必要ならばタイトル行を記録しておく
                                title = line;

                                // 改行コードを含めて読み込んだバイトをカウント
                                ReadSize += enc.GetByteCount(line) + LineCodeSize;  // 改行を加算

                                lineCnt = 1;
                                continue; // ヘッダーは読み込まないので次の行
                            }

                            //カンマ区切りで分ける
                            row = line.Split(',');

                            //新しい行（DataRow）を作る
                            DataRow dr = dtPreviewT.NewRow();

                            //新しい行に読み込んだデータを挿入していく
                            for (int index = 0; index < dtPreviewT.Columns.Count && index < row.Length; index++)
                            {
                                //1列ずつ挿入していく
                                dr[index] = row[index];
                            }

                            //新しい行を追加する
                            dtPreviewT.Rows.Add(dr);

                            // 改行コードを含めて読み込んだバイトをカウント
                            ReadSize += enc.GetByteCount(line) + LineCodeSize;  // 改行を加算
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and not rethrown, so the thread ends quietly and
                        // DtPreviewT keeps the rows added before the failure.
                        AppLibrary.ErrLog("", "ThreadedCsvReader.threadedCsvReader", ex.Message);
                    }
                    finally
                    {
                        sr.Close();
                        sr.Dispose();
                        fs.Close();
                        fs.Dispose();
                    }
                }
            }
        }

    }

}
