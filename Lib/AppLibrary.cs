/*
 * Shared static helpers used by the forms. One group writes logs and handles files: tab-separated
 * log lines go to a daily file, setting folders are resolved from appSettings, and open/save
 * dialogs are filtered by file type. Another group converts and checks values: XML round trips,
 * narrowing data-type candidates from sample text, checking column letters in expressions,
 * rounding, an ease-out curve and decoding hex-encoded lines. Every folder lookup goes through
 * GetAppSetting and GetSettingFolder, so the configured roots and the Default subfolder apply to
 * listing and to both dialogs alike.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using App.Class;

namespace App.Lib
{
    /// <summary>
    /// アプリケーション共通ライブラリ
    /// </summary>
    public static partial class AppLibrary
    {
        /// <summary>
        /// エラーログを出力する
        /// </summary>
        /// <param name="source">発生元</param>
        /// <param name="where">発生箇所</param>
        /// <param name="msg">メッセージ</param>
        public static void ErrLog(string source, string where, string msg)
        {
            // Errors are written at ERROR level with an empty detail column.
            WriteLogLine("ERROR", source, where, msg, string.Empty);
        }

        /// <summary>
        /// 情報ログを出力する
        /// </summary>
        /// <param name="source">発生元</param>
        /// <param name="where">発生箇所</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="detail">詳細</param>
        public static void WriteLog(string source, string where, string msg, string detail)
        {
            // Same line format as errors, at INFO level, with the caller's detail in the last
            // column.
            WriteLogLine("INFO", source, where, msg, detail);
        }

        /// <summary>
        /// ログフォルダの日付ファイルに1行追記する
        /// </summary>
        private static void WriteLogLine(string level, string source, string where, string msg, string detail)
        {
            try
            {
                // The folder comes from the LogFolder setting or falls back to Log under the
                // application base directory; CreateDirectory does nothing if it already exists.
                string folder = GetAppSetting("LogFolder");
                if (folder.Length == 0)
                {
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                }
                Directory.CreateDirectory(folder);
                // Fields are joined with tabs in the order time, level, source, where, message,
                // detail; each day appends to its own yyyyMMdd.log file in UTF-8.
                string line = string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), level, source, where, msg, detail);
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine, Encoding.UTF8);
            }
            catch (Exception)
            {
                // ログ出力の失敗で処理を止めない
            }
        }

        /// <summary>
        /// 設定ファイルの格納フォルダを取得する
        /// </summary>
        /// <param name="dialogType">ダイアログ種別</param>
        /// <param name="fileType">ファイル種別</param>
        /// <returns>フォルダ（データファイルの場合は空文字）</returns>
        private static string GetSettingFolder(FileDialogType dialogType, FileTypeCode fileType)
        {
            // Relies on enum order: every code declared before ANALYSIS_CFG is a data file type
            // and gets no settings folder (empty string).
            if (fileType < FileTypeCode.ANALYSIS_CFG)
            {
                return string.Empty;
            }
            string root = GetAppSetting("SettingFolder");
            if (root.Length == 0)
            {
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting");
            }
            // The two default dialog types read from a Default subfolder under the same root.
            if (dialogType == FileDialogType.DEFAULT_ANALYSIS || dialogType == FileDialogType.DEFAULT_AGGREGATE)
            {
                root = Path.Combine(root, "Default");
            }
            // The indexer throws KeyNotFoundException for a config type missing from
            // SettingFolderNames. The AggregateUseDay name matters elsewhere: the continue dialog
            // checks for it in the path to choose the use-day aggregate screen.
            return Path.Combine(root, SettingFolderNames[fileType]);
        }

        /// <summary>
        /// 設定ファイル種別ごとのフォルダ名（集計はフォルダ名で通常／使用日を見分ける）
        /// </summary>
        private static readonly Dictionary<FileTypeCode, string> SettingFolderNames = new Dictionary<FileTypeCode, string>
        {
            { FileTypeCode.ANALYSIS_CFG, "Analysis" },
            { FileTypeCode.AGGREGATE_CFG, "Aggregate" },
            { FileTypeCode.AGGREGATE_DAY_CFG, "AggregateUseDay" },
            { FileTypeCode.CALCULATION_AUD_CFG, "CalculationAud" },
            { FileTypeCode.CALCULATION_DOT_CFG, "CalculationDot" },
            { FileTypeCode.CALCULATION_ETC_CFG, "CalculationEtc" },
            { FileTypeCode.CONTINUE_CFG, "Continue" },
        };

        /// <summary>
        /// 設定ファイルの一覧を取得する
        /// </summary>
        /// <param name="dialogType">ダイアログ種別</param>
        /// <param name="fileType">ファイル種別</param>
        /// <returns>ファイル一覧（該当なしは空の配列）</returns>
        public static Result<FileInfo[]> GetFileInfo(FileDialogType dialogType, FileTypeCode fileType)
        {
            Result<FileInfo[]> result = new Result<FileInfo[]>();
            // Starts with an empty array, so data file types and missing folders return no files
            // rather than null.
            result.Value = new FileInfo[0];
            string folder = GetSettingFolder(dialogType, fileType);
            if (folder.Length > 0 && Directory.Exists(folder))
            {
                // Only *.xml files, ordered by file name.
                result.Value = new DirectoryInfo(folder).GetFiles("*.xml").OrderBy(x => x.Name).ToArray();
            }
            return result;
        }

        /// <summary>
        /// ファイル種別のフィルタ
        /// </summary>
        private static string GetFilter(FileTypeCode fileType)
        {
            // Data file types get their own filters; every type not listed, such as the config
            // types, falls to the XML filter.
            switch (fileType)
            {
                case FileTypeCode.CSV:
                    return "CSV (*.csv)|*.csv|All (*.*)|*.*";
                case FileTypeCode.CSV_TAB:
                    return "TSV (*.tsv;*.txt)|*.tsv;*.txt|All (*.*)|*.*";
                case FileTypeCode.XLSX:
                    return "Excel (*.xlsx)|*.xlsx";
                case FileTypeCode.EF_FILE:
                    return "EF (*.txt)|*.txt|All (*.*)|*.*";
                case FileTypeCode.UNKNOWN:
                case FileTypeCode.MASTER:
                    return "All (*.*)|*.*";
                default:
                    return "XML (*.xml)|*.xml";
            }
        }

        /// <summary>
        /// ファイルを開くダイアログ
        /// </summary>
        /// <param name="owner">親画面</param>
        /// <param name="dialogType">ダイアログ種別</param>
        /// <param name="fileType">ファイル種別</param>
        /// <returns>選択したファイルパス</returns>
        public static Result<string> OpenFileDialog(Form owner, FileDialogType dialogType, FileTypeCode fileType)
        {
            // The dialog is disposed when ShowFileDialog returns.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                return ShowFileDialog(dialog, owner, dialogType, fileType);
            }
        }

        /// <summary>
        /// ファイルを保存するダイアログ
        /// </summary>
        /// <param name="owner">親画面</param>
        /// <param name="dialogType">ダイアログ種別</param>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="defaultName">初期ファイル名</param>
        /// <returns>保存先ファイルパス</returns>
        public static Result<string> SaveFileDialog(Form owner, FileDialogType dialogType, FileTypeCode fileType, string defaultName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The folder is created before showing so InitialDirectory can point at it even on
                // first save.
                dialog.FileName = defaultName;
                string folder = GetSettingFolder(dialogType, fileType);
                if (folder.Length > 0)
                {
                    Directory.CreateDirectory(folder);
                }
                return ShowFileDialog(dialog, owner, dialogType, fileType);
            }
        }

        /// <summary>
        /// ファイル種別のフィルタと設定フォルダでダイアログを表示する
        /// </summary>
        private static Result<string> ShowFileDialog(FileDialog dialog, Form owner, FileDialogType dialogType, FileTypeCode fileType)
        {
            Result<string> result = new Result<string>();
            // Filter is set per type; the returned Value is left unset on cancel, so callers must
            // check ResultCode first.
            dialog.Filter = GetFilter(fileType);
            // データファイルは作業フォルダから開始する（前回のフォルダが消えていても開ける）
            string folder = GetSettingFolder(dialogType, fileType);
            // Data file types (empty folder) and missing folders both start in the current working
            // directory.
            dialog.InitialDirectory = (folder.Length > 0 && Directory.Exists(folder)) ? folder : Environment.CurrentDirectory;
            if (dialog.ShowDialog(owner) == DialogResult.OK)
            {
                result.Value = dialog.FileName;
            }
            else
            {
                // Any result other than OK, including closing the dialog, counts as Cancel.
                result.ResultCode = ResultCode.Cancel;
            }
            return result;
        }

        /// <summary>
        /// オブジェクトをXML文字列に変換する
        /// </summary>
        public static string SerializeXml(object value)
        {
            // Uses the runtime type of value, so a derived object serializes with its own members;
            // a null value throws here.
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// XML文字列をオブジェクトに変換する
        /// </summary>
        public static T DeserializeXml<T>(string xml)
        {
            // Deserializes as T, so the XML root must match T's serialized form.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// 値に当てはまらないデータ型の候補を外す
        /// </summary>
        /// <param name="candidates">データ型の候補</param>
        /// <param name="value">値</param>
        /// <returns>残ったデータ型の候補（文字列は常に残る）</returns>
        public static DataTypeCode GetColumnTypeCode(DataTypeCode candidates, string value)
        {
            // Candidates are flags and are only ever removed, except String, which is always added
            // back. Null counts as empty text.
            string text = (value ?? string.Empty).Trim();
            double number;
            DateTime date;
            // NumberStyles.Any with invariant culture accepts forms such as "1,000" as 1000; text
            // that fails drops all three numeric flags.
            if (!double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
            {
                candidates &= ~(DataTypeCode.Numeric | DataTypeCode.Integer | DataTypeCode.Double);
            }
            else if (number != Math.Floor(number) || text.Contains("."))
            {
                candidates &= ~DataTypeCode.Integer;
            }
            // Date stays only if the text parses in the current culture or as an eight-digit
            // yyyyMMdd value; e.g. "abc" ends with String alone.
            if (!DateTime.TryParse(text, out date) && !DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                candidates &= ~DataTypeCode.Date;
            }
            return candidates | DataTypeCode.String;
        }

        /// <summary>
        /// 計算式の列マーク（A, B, …, AA）が全て存在する列か確認する
        /// </summary>
        /// <param name="expression">計算式</param>
        /// <param name="maxColumnSeqId">列数</param>
        /// <returns>全て存在する場合true</returns>
        public static bool CheckUseColumnMark(string expression, int maxColumnSeqId)
        {
            // Every run of letters counts as a column mark, read like spreadsheet column letters;
            // null or an expression without letters passes.
            foreach (Match match in Regex.Matches(expression ?? string.Empty, "[A-Za-z]+"))
            {
                // Any lowercase letter in a run fails the whole check.
                if (!Regex.IsMatch(match.Value, "^[A-Z]+$"))
                {
                    return false;
                }
                int seq = 0;
                foreach (char c in match.Value)
                {
                    // Base-26 with A as 1; e.g. "AA" gives 1 * 26 + 1 = 27, so it passes only when
                    // maxColumnSeqId is 27 or more.
                    seq = seq * 26 + (c - 'A' + 1);
                }
                if (seq > maxColumnSeqId)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 数値を指定桁で四捨五入した文字列にする
        /// </summary>
        public static string ConvertDoubleString(double value, int decimals)
        {
            // AwayFromZero rounds halves outward, e.g. 2.5 with 0 decimals gives "3" rather than
            // "2"; invariant culture always uses a dot.
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 減速（イーズアウト）アニメーションの現在値
        /// </summary>
        /// <param name="from">開始値</param>
        /// <param name="to">終了値</param>
        /// <param name="elapsed">経過時間(ms)</param>
        /// <param name="duration">所要時間(ms)</param>
        public static double GetDeceleration(double from, double to, double elapsed, double duration)
        {
            // Progress is clamped to 0..1, and a zero or negative duration jumps straight to the
            // end value.
            double t = duration <= 0 ? 1 : Math.Min(Math.Max(elapsed / duration, 0), 1);
            // Quadratic ease-out: from 0 to 100 at half the duration gives t = 0.5, factor 1 -
            // 0.25 = 0.75, value 75.
            return from + (to - from) * (1 - (1 - t) * (1 - t));
        }

        /// <summary>
        /// マスタモードで起動するか（App.configのMasterMode）
        /// </summary>
        public static bool CheckMasterMode()
        {
            // Case-insensitive, so "True" also enables it; a missing key reads as empty and gives
            // false.
            return string.Equals(GetAppSetting("MasterMode"), "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// App.configのappSettingsの値（未設定は空文字）
        /// </summary>
        public static string GetAppSetting(string key)
        {
            // Callers test Length instead of null because a missing key becomes an empty string.
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }

        /// <summary>
        /// 一覧がnullまたは空か
        /// </summary>
        public static bool IsNullOrEmpty<T>(IEnumerable<T> list)
        {
            // Any() stops at the first element, so the whole sequence is never walked.
            return list == null || !list.Any();
        }

        /// <summary>
        /// 暗号化された1行を復号する。
        /// 行は暗号バイト列の16進表記で、各バイトを (鍵の文字コード[i % 鍵長] + 行カウンタ) の下位8ビットとXORすると
        /// 指定文字コードの平文になる。
        /// </summary>
        /// <param name="line">暗号化された行</param>
        /// <param name="encoding">平文の文字コード</param>
        /// <param name="key">鍵</param>
        /// <param name="counter">行カウンタ</param>
        /// <returns>平文</returns>
        public static string Decryption(string line, Encoding encoding, string key, int counter)
        {
            // Whitespace around the line is trimmed; a null or empty line gives zero bytes and the
            // encoding's empty result.
            string hex = (line ?? string.Empty).Trim();
            // An odd digit count or any non-hex character throws FormatException instead of
            // decoding part of the line.
            if (hex.Length % 2 != 0 || !Regex.IsMatch(hex, "^[0-9A-Fa-f]*$"))
            {
                throw new FormatException("暗号化データの形式が不正です。");
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // The sum is cut to its low 8 bits, e.g. a character code of 250 plus counter 10
                // gives 260 & 0xFF = 4.
                byte mask = (byte)((key[i % key.Length] + counter) & 0xFF);
                bytes[i] = (byte)(Convert.ToByte(hex.Substring(i * 2, 2), 16) ^ mask);
            }
            // Bytes are only turned into text after every pair is unmasked, so a multi-byte
            // character split across pairs decodes whole.
            return encoding.GetString(bytes);
        }
    }
}
