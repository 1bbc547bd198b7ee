using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;

using App.Class;

namespace App.Lib
{
    /// <summary>
    /// CSV ファイルの読み込み (ThreadsCsvReader 用)
    /// </summary>
    public class ThreadedCsvReader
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

        // 改行コード
        private string lineCode;   // 改行コード

        /// <summary>
        /// 改行コードサイズ
        /// </summary>
        private int lineCodeSize;

        /// <summary>
        /// CSV行データリスト
        /// </summary>
        private List<CsvRow> csvRowList;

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

        public ThreadedCsvReader()
        {
            CsvRowList = new List<CsvRow>();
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
            get { return lineCodeSize; }
            set { lineCodeSize = value; }
        }

        /// <summary>
        /// CSV行データリスト
        /// </summary>
        public List<CsvRow> CsvRowList
        {
            get { return csvRowList; }
            set { csvRowList = value; }
        }

        /// <summary>
        /// 行開始位置
        /// </summary>
        public long StartPointer
        {
            get { return startPointer; }
            set { startPointer = value; }
        }

        /// <summary>
        /// 読み込み済みサイズ
        /// </summary>
        public long ReadSize
        {
            get { return readSize; }
            set { readSize = value; }
        }

        /// <summary>
        /// 行終了位置
        /// </summary>
        public long EndPointer
        {
            get { return endPointer; }
            set { endPointer = value; }
        }

        /// <summary>
        /// スレッド開始
        /// </summary>
        public void Start()
        {
            ReadThread = new Thread(new ThreadStart(threadedCsvReader));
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
        /// 分割ファイル読み込み ()
        /// </summary>
        private void threadedCsvReader()
        {
            string line;
            int lineCnt;

            // Each worker opens its own FileStream, so several threads can read the same file at
            // once without sharing a position.
            using (FileStream fs = File.OpenRead(FileName))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    string[] row;
                    Encoding enc = Encoding.GetEncoding("Shift_JIS");

                    //解析できた列数を記録
                    DataTable dt = new DataTable();
                    Dictionary<string, string> idLineMap = new Dictionary<string, string>();

                    try
                    {
                        // lineCnt 0 means the first line read is a fragment or title to be
                        // skipped; any non-zero value means rows can be taken as read.
                        lineCnt = 0;

                        // 分割されたファイルの先頭か?
                        ReadSize = StartPointer;  // 開始位置

                        // スレッドの先頭
                        if (StartPointer > 0)
                        {
                            // 改行コード部分からシークする
                            fs.Seek(StartPointer - LineCodeSize, SeekOrigin.Begin);

                            // When a whole break ends just before the range, lineCnt becomes that
                            // character's code (non-zero) and the first ReadLine yields a whole
                            // row. Otherwise (a lone LF in a CRLF file included) lineCnt stays 0,
                            // ReadSize starts where the reader stands, and the first line read is
                            // treated as a partial line and skipped.
                            int chInt = sr.Read();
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
                            // The range that starts at offset 0 keeps its first line, because
                            // lineCnt is set to 1 here.
                            fs.Seek(StartPointer, SeekOrigin.Begin);
                            lineCnt = 1;
                        }

                        // Columns 0-49 are typed Double, so row[5], row[6] and row[7] must parse
                        // as numbers or the assignment throws and the rest of the range is
                        // abandoned.
                        for (int index = 0; index < 50; index++)
                        {
                            dt.Columns.Add(OpenXmlLibrary.GetColumnName(index), typeof(Double));
                        }
                        dt.Columns.Add("Dummy1", typeof(Double));
                        // Dummy1 is an expression column; its value, column D (the line's end
                        // offset), is computed when a row is added to the table and then
                        // appended to the line text.
                        dt.Columns["Dummy1"].Expression = "D";



                        // 指定されたバイトサイズ分だけ読み込む
                        while (ReadSize < EndPointer)
                        {
                            {

                                line = sr.ReadLine();
                                if (line == null)
                                {
                                    break;
                                }

                                if (lineCnt == 0)
                                {
                                    // タイトル行
                                    // タイトルが必要ならばタイトル行を記録しておく
                                    title = line;

                                    // 改行コードを含めて読み込んだバイトをカウント
                                    ReadSize += enc.GetByteCount(line) + LineCodeSize;  // 改行を加算

                                    lineCnt = 1;
                                    // The loop reads the next line, unless the skipped line ended
                                    // at or past the range end or the file ended.
                                    continue; // ヘッダーは読み込まないので次の行
                                }

                                // 改行コードを含めて読み込んだバイトをカウント
                                ReadSize += enc.GetByteCount(line) + LineCodeSize;  // 改行を加算


                                //カンマ区切りで分ける
                                row = line.Split(',');

                                //新しい行（DataRow）を作る
                                DataRow dr = dt.NewRow();

                                // Each line needs at least eight comma-separated fields; a shorter
                                // row raises IndexOutOfRange, which is logged and stops this
                                // worker.
                                dr[0] = row[5];
                                dr[1] = row[6];
                                dr[2] = row[7];
                                // Column index 3 receives the running byte offset, which is the
                                // end of this line.
                                dr[3] = ReadSize;
                                dt.Rows.Add(dr);

                                line += "," + dr["Dummy1"].ToString();

                                // The table only serves to evaluate Dummy1 for one row, so it is
                                // cleared each time to keep memory flat.
                                dt.Rows.Clear();

                                // When a key in the first field repeats, the first line seen
                                // within this range is kept. Each worker has its own map, so
                                // duplicates across ranges are not detected.
                                if (!idLineMap.ContainsKey(row[0]))
                                {
                                    idLineMap.Add(row[0], line);
                                }

                                //配列に設定
                                CsvRow csvRow = new CsvRow(line);

                                CsvRowList.Add(csvRow); // 追加


                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure is logged and swallowed; rows added before the failure stay
                        // in CsvRowList, so a range may be partially loaded.
                        AppLibrary.ErrLog("", "ThreadedCsvReader.threadedCsvReader", ex.Message);
                    }
                    finally
                    {
                        sr.Close();
                        sr.Dispose();
                        fs.Close();
                        fs.Dispose();
                        dt.Dispose();
                    }
                }
            }
        }

    }

}
