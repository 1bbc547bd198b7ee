/*
 * Drives the calculation setting screen and the calculation result screen through their modal
 * loops and checks what they show, load, save and export. RunModal starts a UI timer before the
 * blocking open call, and on each tick it hands the newest visible form to a callback; that
 * callback clicks menus or buttons, reads grids and closes forms. Run and RunResult open
 * FrmCalculation over a throwaway owner form using rows and settings from Setting. OpenSetting and
 * the inline RunModal calls open FrmSettingCalculation with a kind code and a serialized setting
 * file. Xlsx writes Excel input, and the export test reads CSV back as Shift_JIS and XLSX through
 * Open XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Class;
using App.Special;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Control = System.Windows.Forms.Control;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// 計算画面（Special/）の試験
    /// </summary>
    public class CalculationTests
    {
        /// <summary>
        /// Expected text of the anonymized name column, looked up from the application's string
        /// table so the test compares against the same value the screen uses.
        /// </summary>
        private static readonly string Mask = StringLookup.bh(1642988531);
        /// <summary>
        /// Expected text of a calculated cell whose source value is not a number, such as the "abc"
        /// row.
        /// </summary>
        private static readonly string NotNumber = StringLookup.bh(1642988496);

        /// <summary>
        /// open の間、新しく前面に出たフォームごとに onForm を呼ぶ（モーダル画面を試験から操作する）。
        /// onForm が false を返したフォームは次の周期にもう一度渡す。
        /// </summary>
        private static void RunModal(Action open, Func<Form, bool> onForm)
        {
            // Only the first exception is kept (failure ?? ex), so a later one raised while
            // closing forms cannot hide the original cause.
            Exception failure = null;
            // Forms whose callback returned true are kept here. A form whose callback returned
            // false is not added, so the next tick, 20 ms later, hands it over again.
            HashSet<Form> seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread's message loop, and a modal ShowDialog
            // inside open keeps pumping that loop, so the callback runs while open is still
            // blocked.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // OpenForms lists forms in opening order, so the last visible one is the most
                // recent modal screen; hidden forms are skipped.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top == null || seen.Contains(top))
                {
                    return;
                }
                // When the callback throws, the top form is closed so its modal loop ends and open
                // can return instead of hanging the test.
                try
                {
                    if (onForm(top))
                    {
                        seen.Add(top);
                    }
                }
                catch (Exception ex) { failure = failure ?? ex; top.Close(); }
            };
            // The timer has to be running before open, because open does not return until every
            // modal form it shows has closed.
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null)
            {
                // The exception is rethrown on the test thread after open returns, so xUnit
                // reports the assertion that failed inside the callback.
                throw failure;
            }
        }

        /// <summary>
        /// Reads the text of a message box through its private field msgbox_text. On a form without
        /// that field, GetField returns null and GetValue throws, so only message box forms may be
        /// passed in.
        /// </summary>
        private static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
        }

        /// <summary>
        /// A column is calculated only when mathType is given. Otherwise the flag is false and the
        /// type is set to Divided, so Column("id", 0) gives flag false, Divided and value 0.
        /// </summary>
        private static ColumnSettingInfo Column(string name, int index, MathTypeCode? mathType = null, double value = 0)
        {
            ColumnSettingInfo column = new ColumnSettingInfo(name);
            column.ColumnIndex = index;
            column.CalculationColumnFlg = mathType.HasValue;
            column.CalculationMathTypeCd = mathType ?? MathTypeCode.Divided;
            column.CalculationValue = value;
            return column;
        }

        /// <summary>
        /// 見出し行、空欄、文字、DDDが0・空欄・文字の行を持つデータと、６つの演算区分を持つ設定
        /// </summary>
        private static CalculationSettingInfo Setting(out List<CsvRow> rows)
        {
            // Row "5" has only eight fields, so index 8 (ddd) is missing from it, unlike the other
            // rows that reach index 8.
            rows = new[]
            {
                "id,name,v1,v2,v3,v4,v5,v6,ddd",
                "1,山田,10,10,10,10,10,10,5",
                "2,佐藤,,,,,,,2",
                "3,鈴木,abc,abc,abc,abc,abc,abc,4",
                "4,田中,8,8,8,8,8,8,0",
                "5,伊藤,7,7,7,7,7,7",
                "6,渡辺,12.5,12.5,12.5,12.5,12.5,12.5,x",
            }.Select(line => new CsvRow(line)).ToList();

            CalculationSettingInfo setting = new CalculationSettingInfo();
            // The result tests expect the first row to appear as column headings and the other six
            // rows as data.
            setting.CalculationFileStart = 1;
            // Index 8 is the ddd column; the AUD column divides by the value found there.
            setting.CalculationDddIindex = 8;
            setting.ColumnSettingInfoList.Add(Column("id", 0));
            setting.ColumnSettingInfoList.Add(Column("name", 1));
            // Because the name column is anonymous, every data row's name is expected to read
            // Mask.
            setting.ColumnSettingInfoList[1].AnonymousFlg = true;
            setting.ColumnSettingInfoList.Add(Column("v1", 2, MathTypeCode.Plus, 2));
            setting.ColumnSettingInfoList.Add(Column("v2", 3, MathTypeCode.Minus, 2));
            setting.ColumnSettingInfoList.Add(Column("v3", 4, MathTypeCode.Multiply, 2));
            // Divided with value 3 gives 10/3*100 = 333.333 in the result, rounded to three
            // digits.
            setting.ColumnSettingInfoList.Add(Column("v4", 5, MathTypeCode.Divided, 3));
            setting.ColumnSettingInfoList.Add(Column("v5", 6, MathTypeCode.AUD, 2));
            setting.ColumnSettingInfoList.Add(Column("v6", 7, MathTypeCode.DOT, 3));
            setting.ColumnSettingInfoList.Add(Column("ddd", 8));
            return setting;
        }

        /// <summary>
        /// 計算を実行し、開いた画面の種類とメッセージを返す（結果画面の見出しと行は result に入る）
        /// </summary>
        private static List<string> Run(List<CsvRow> rows, CalculationSettingInfo setting, out List<string[]> result)
        {
            // Records, in order, "FrmCalculation" for the result screen or the message text for
            // any other form, so tests can assert exactly which screens appeared.
            List<string> shown = new List<string>();
            List<string[]> lines = new List<string[]>();
            RunResult(rows, setting, form =>
            {
                // The calculation progress dialog is marked as handled but not closed; it closes
                // itself when the calculation ends.
                if (form is DialogCalculation)
                {
                    return true;
                }
                shown.Add(form is FrmCalculation ? "FrmCalculation" : MessageText(form));
                if (form is FrmCalculation)
                {
                    // Find(..., true)[0] throws if the result screen has no grid by that name,
                    // which fails the test through RunModal.
                    DataGridView grid = (DataGridView)form.Controls.Find("dataGridView_List", true)[0];
                    lines.Add(grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                    // The grid's DataSource is expected to be the List<CsvRow> of result rows;
                    // each row's ColVal is taken as the cell texts of that line.
                    lines.AddRange(((List<CsvRow>)grid.DataSource).Select(r => r.ColVal));
                }
                // Closing each form lets the blocking BeginForm call return, so RunModal can
                // finish.
                form.Close();
                return true;
            });
            result = lines;
            return shown;
        }

        /// <summary>
        /// 計算結果画面を所有画面の上で開き、開いた画面ごとに onForm を呼ぶ
        /// </summary>
        private static void RunResult(List<CsvRow> rows, CalculationSettingInfo setting, Func<Form, bool> onForm)
        {
            // The owner form is only a parent for the result screen, and the using block disposes
            // it after the modal run.
            using (Form owner = new Form { Width = 900, Height = 600 })
            {
                RunModal(() =>
                {
                    FrmCalculation form = new FrmCalculation();
                    // BeginForm blocks until the result screen closes, and the timer callback
                    // closes it.
                    form.BeginForm(owner, rows, setting);
                    form.Dispose();
                }, onForm);
            }
        }

        /// <summary>
        /// 計算設定画面を開き、開いている間に onOpen を呼んで閉じる
        /// </summary>
        private static void OpenSetting(FileTypeCode code, string settingFile, Action<FrmSettingCalculation> onOpen)
        {
            RunModal(() =>
            {
                FrmSettingCalculation form = new FrmSettingCalculation();
                // No owner form is passed; the test assembly, the kind code and the setting file
                // path go to the screen.
                form.BeginForm(null, typeof(CalculationTests).Assembly, code, settingFile);
                form.Dispose();
            }, form =>
            {
                if (form is FrmSettingCalculation)
                {
                    onOpen((FrmSettingCalculation)form);
                }
                // Every form is closed after the callback, including dialogs the setting screen
                // opens, so the run always ends.
                form.Close();
                return true;
            });
        }

        /// <summary>
        /// Each kind shows a different help button: AUD shows btnBrowserHelp, DOT shows
        /// btnExplainCalc and ETC shows neither.
        /// </summary>
        [Theory]
        // メイン画面のマクロ・カメラタブが渡す種別
        [InlineData(FileTypeCode.CALCULATION_AUD_CFG, "btnBrowserHelp")]
        [InlineData(FileTypeCode.CALCULATION_DOT_CFG, "btnExplainCalc")]
        [InlineData(FileTypeCode.CALCULATION_ETC_CFG, null)]
        public void SettingScreenOpensForEachKind(FileTypeCode code, string helpButton)
        {
            List<string> visible = null;
            OpenSetting(code, string.Empty, form =>
            {
                // Find(...)[0] throws if a button is missing, so both buttons must exist on every
                // kind and only their visibility differs.
                visible = new[] { "btnBrowserHelp", "btnExplainCalc" }.Where(name => form.Controls.Find(name, true)[0].Visible).ToList();
            });
            Assert.Equal(helpButton == null ? new string[0] : new[] { helpButton }, visible);
        }

        /// <summary>
        /// All three help buttons should each open one FrmHelp, and the close menu should then
        /// close the setting screen.
        /// </summary>
        [Fact]
        public void HelpButtonsOpenHelpAndScreenCloses()
        {
            List<string> opened = new List<string>();
            bool closed = false;
            RunModal(() =>
            {
                FrmSettingCalculation setting = new FrmSettingCalculation();
                setting.FormClosed += (s, e) => closed = true;
                setting.BeginForm(null, typeof(CalculationTests).Assembly, FileTypeCode.CALCULATION_AUD_CFG, string.Empty);
                setting.Dispose();
            }, form =>
            {
                if (form is FrmSettingCalculation)
                {
                    // BeginInvoke defers the clicks until this callback returns, so the timer can
                    // go on handling the help forms those clicks open.
                    form.BeginInvoke((Action)(() =>
                    {
                        // ヘルプボタンは選択できないボタンなので PerformClick ではなくクリックを起こす
                        MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                        // Each click opens one help form, which the else branch records and
                        // closes, giving three FrmHelp entries in order.
                        foreach (string name in new[] { "btnExplainManualProductSelect", "btnSearchProduct", "btnBrowserHelp" })
                        {
                            onClick.Invoke(form.Controls.Find(name, true)[0], new object[] { EventArgs.Empty });
                        }
                        ((BaseForm)form).menuFileClose.PerformClick();
                    }));
                    return true;
                }
                opened.Add(form.GetType().Name);
                form.Close();
                return true;
            });
            Assert.Equal(new[] { "FrmHelp", "FrmHelp", "FrmHelp" }, opened);
            Assert.True(closed);
        }

        /// <summary>
        /// １シートのExcelファイル（空欄のセルは書かない）
        /// </summary>
        private static string Xlsx(params string[] lines)
        {
            // GetTempFileName creates an empty file, and adding ".xlsx" gives a separate path, so
            // Create writes a new workbook there.
            string path = Path.GetTempFileName() + ".xlsx";
            using (SpreadsheetDocument book = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart part = book.AddWorkbookPart();
                part.Workbook = new Workbook(new Sheets());
                WorksheetPart sheet = part.AddNewPart<WorksheetPart>();
                SheetData data = new SheetData();
                for (int r = 0; r < lines.Length; r++)
                {
                    string[] values = lines[r].Split(',');
                    // Each value becomes an inline string cell referenced by GetColumnName(c) plus
                    // the row number r + 1. Inline strings mean no shared string table is written.
                    data.Append(new Row(values.Select((v, c) => new Cell { CellReference = App.Lib.OpenXmlLibrary.GetColumnName(c) + (r + 1), DataType = CellValues.InlineString, InlineString = new InlineString(new Text(v)) })));
                }
                sheet.Worksheet = new Worksheet(data);
                // A single sheet named "data" is added; the settings select it through
                // CalculationSheetName.
                part.Workbook.Sheets.Append(new Sheet { Id = part.GetIdOfPart(sheet), SheetId = 1, Name = "data" });
            }
            return path;
        }

        [Fact]
        public void DataFileIsPreviewedAndColumnsSetOnTheScreenAreRun()
        {
            CalculationSettingInfo setting = new CalculationSettingInfo();
            // A header row and one data row, so the preview should show three headings and one
            // row.
            setting.CalculationFileName = Xlsx("id,qty,ddd", "1,10,5");
            setting.CalculationFileTypeCd = FileTypeCode.XLSX;
            setting.CalculationSheetName = "data";
            setting.CalculationIsFirstRowHeader = true;
            string settingFile = Path.GetTempFileName();
            using (StreamWriter writer = new StreamWriter(settingFile, false))
            {
                // The settings are serialized as XML to a temporary file, which the setting screen
                // loads when it opens.
                new System.Xml.Serialization.XmlSerializer(typeof(CalculationSettingInfo)).Serialize(writer, setting);
            }

            string preview = null;
            List<string[]> result = new List<string[]>();
            RunModal(() =>
            {
                FrmSettingCalculation form = new FrmSettingCalculation();
                form.BeginForm(null, typeof(CalculationTests).Assembly, FileTypeCode.CALCULATION_AUD_CFG, settingFile);
                form.Dispose();
            }, form =>
            {
                if (form is FrmSettingCalculation)
                {
                    DataGridView data = (DataGridView)form.Controls.Find("dgvCalculationData", true)[0];
                    // Records the preview's headings joined by "|", then "/" and the row count,
                    // for example "id|qty|ddd/1".
                    preview = string.Join("|", data.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)) + "/" + data.Rows.Count;
                    // qty を値利用（AUD、値2）、ddd をDDDの列にする
                    DataGridView grid = (DataGridView)form.Controls.Find("dataGridView", true)[0];
                    // OnCellMouseClick is protected, so it is invoked through reflection to
                    // simulate left clicks on setting cells.
                    MethodInfo click = typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Clicking column 1 (qty) in the value-edit row makes qty a calculated column,
                    // and clicking column 2 (ddd) in the DDD row makes ddd the DDD column.
                    click.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(1, AppConstCalculation.SETTING_VALUE_EDIT_ROW, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                    click.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(2, AppConstCalculation.SETTING_DDD_ROW, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                    grid[1, AppConstCalculation.SETTING_MATHTYPE_ROW].Value = "AUD";
                    grid[1, AppConstCalculation.SETTING_VALUE_ROW].Value = "2";
                    // Start runs inside BeginInvoke so the calculation's own modal forms can be
                    // handled by later ticks while the click is still running.
                    form.BeginInvoke((Action)(() =>
                    {
                        ((BaseForm)form).menuStart.PerformClick();
                        form.Close();
                    }));
                    return true;
                }
                if (form is FrmCalculation)
                {
                    DataGridView grid = (DataGridView)form.Controls.Find("dataGridView_List", true)[0];
                    result.Add(grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                    result.AddRange(((List<CsvRow>)grid.DataSource).Select(r => r.ColVal));
                }
                else if (!(form.GetType().Name == "MessageBoxForm"))
                {
                    // 読込・計算のダイアログは自分で閉じる
                    return false;
                }
                form.Close();
                return true;
            });

            Assert.Equal("id|qty|ddd/1", preview);
            // 患者数100：10/5/2*100
            Assert.Equal(new[]
            {
                new[] { "id", "qty", "qty(計算)", "ddd" },
                new[] { "1", "10", "100", "5" },
            }, result.ToArray());
        }

        [Fact]
        public void RefusedSameLayoutFileLeavesTheLoadedFileInTheSettings()
        {
            CalculationSettingInfo setting = new CalculationSettingInfo { CalculationFileName = Xlsx("id,qty,ddd", "1,10,5"), CalculationFileTypeCd = FileTypeCode.XLSX,
                CalculationSheetName = "data", CalculationIsFirstRowHeader = true };
            // The other file has two columns while the saved settings describe three, so loading
            // it as the same layout should be refused.
            string settingFile = Path.GetTempFileName(), other = Xlsx("id,qty", "2,20");
            using (StreamWriter writer = new StreamWriter(settingFile, false))
            {
                new System.Xml.Serialization.XmlSerializer(typeof(CalculationSettingInfo)).Serialize(writer, setting);
            }
            List<string> messages = new List<string>();
            string kept = null;
            bool opened = false;
            // Buttons are found by the control name that Message().G returns for a key.
            Func<Form, string, Button> button = (form, key) => (Button)form.Controls.Find(new App.Class.Message().G(key), true)[0];
            RunModal(() =>
            {
                FrmSettingCalculation form = new FrmSettingCalculation();
                form.BeginForm(null, typeof(CalculationTests).Assembly, FileTypeCode.CALCULATION_ETC_CFG, settingFile);
                form.Dispose();
            }, form =>
            {
                if (form is FrmSettingCalculation)
                {
                    // 列構成が同じファイルとして、列数の違うファイルを選ぶ
                    form.BeginInvoke((Action)(() =>
                    {
                        ((BaseForm)form).menuFileLoadCalculationSame.PerformClick();
                        // fileSetting is private and read through reflection after the menu click
                        // returns, to see which data file the settings still hold.
                        kept = ((CalculationSettingInfo)form.GetType().GetField("fileSetting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).CalculationFileName;
                        form.Close();
                    }));
                    return true;
                }
                if (form is DialogFileWizard)
                {
                    // The first time the wizard appears, its first button is clicked and false is
                    // returned, so the wizard comes back on later ticks.
                    if (!opened)
                    {
                        opened = true;
                        form.BeginInvoke((Action)(() => button(form, "A906005294").PerformClick()));
                        return false;
                    }
                    // Later ticks wait until the second button is enabled before clicking it and
                    // marking the wizard as handled.
                    if (!button(form, "A906005488").Enabled)
                    {
                        return false;
                    }
                    form.BeginInvoke((Action)(() => button(form, "A906005488").PerformClick()));
                    return true;
                }
                // The file-open dialog is recognised by its type name. The path of the other file
                // is typed into the focused combo box and accepted.
                if (form.GetType().FullName.Contains("CommonDialog"))
                {
                    form.Controls.OfType<ComboBox>().First(c => c.Focused).Text = other;
                    form.AcceptButton.PerformClick();
                    return true;
                }
                // Any other non-message form is left to close by itself and retried on later
                // ticks.
                if (form.GetType().Name != "MessageBoxForm")
                {
                    // 読込のダイアログは自分で閉じる
                    return false;
                }
                messages.Add(MessageText(form));
                form.Close();
                return true;
            });
            // Exactly one message should appear, reporting that the column count does not match
            // the settings.
            Assert.Equal(new[] { "列数が設定と一致しません。" }, messages);
            Assert.Equal(setting.CalculationFileName, kept);
        }

        [Fact]
        public void SettingsSavedAsLoaded()
        {
            List<CsvRow> rows;
            CalculationSettingInfo setting = Setting(out rows);
            // The data file path points to a file the test never creates.
            setting.CalculationFileName = Path.Combine(Path.GetTempPath(), "no-such-data.xlsx");
            setting.CalculationFileTypeCd = FileTypeCode.XLSX;
            setting.CalculationIsFirstRowHeader = true;
            setting.CalculationPatientVal = 50;
            // DDD, anonymous and output flags are given values different from the Column defaults,
            // so the round trip covers them.
            setting.ColumnSettingInfoList[8].CalculationDddFlg = true;
            setting.ColumnSettingInfoList[8].AnonymousFlg = true;
            setting.ColumnSettingInfoList[0].OutputFlg = false;
            string loaded = Path.GetTempFileName();
            string saved = Path.GetTempFileName();
            using (StreamWriter writer = new StreamWriter(loaded, false))
            {
                new System.Xml.Serialization.XmlSerializer(typeof(CalculationSettingInfo)).Serialize(writer, setting);
            }

            OpenSetting(FileTypeCode.CALCULATION_ETC_CFG, loaded, form =>
            {
                // SaveSettingFile is private and is invoked through reflection while the screen is
                // open, writing to the second temporary file.
                form.GetType().GetMethod("SaveSettingFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { saved });
            });
            // The saved XML must match the loaded XML as text, so loading followed by saving must
            // not change any setting.
            Assert.Equal(File.ReadAllText(loaded), File.ReadAllText(saved));
        }

        [Fact]
        public void RunComputesEachMathTypeWithHeaders()
        {
            List<CsvRow> rows;
            CalculationSettingInfo setting = Setting(out rows);
            List<string[]> result;
            // No message box may appear; the only form shown is the result screen.
            Assert.Equal(new[] { "FrmCalculation" }, Run(rows, setting, out result));

            // 患者数100：和 10+2*100、差 10-2*100、積 10*2*100、除 10/3*100（3桁）、AUD 10/DDD5/2*100、DOT 10/3*100（2桁）
            string[][] expected =
            {
                "id,name,v1,v1(計算),v2,v2(計算),v3,v3(計算),v4,v4(計算),v5,v5(計算),v6,v6(計算),ddd".Split(','),
                new[] { "1", Mask, "10", "210", "10", "-190", "10", "2000", "10", "333.333", "10", "100", "10", "333.33", "5" },
                new[] { "2", Mask, "", "", "", "", "", "", "", "", "", "", "", "", "2" },
                new[] { "3", Mask, "abc", NotNumber, "abc", NotNumber, "abc", NotNumber, "abc", NotNumber, "abc", NotNumber, "abc", NotNumber, "4" },
                // DDDが0（除数0）
                new[] { "4", Mask, "8", "208", "8", "-192", "8", "1600", "8", "266.667", "8", "Infinity", "8", "266.67", "0" },
                // DDDの列がない短い行（Excelの末尾の空欄）
                new[] { "5", Mask, "7", "207", "7", "-193", "7", "1400", "7", "233.333", "7", "", "7", "233.33", "" },
                // DDDが文字：DDDなしの式 12.5/2*100
                new[] { "6", Mask, "12.5", "212.5", "12.5", "-187.5", "12.5", "2500", "12.5", "416.667", "12.5", "625", "12.5", "416.67", "x" },
            };
            // Row 2 stays empty in every calculated column. Row 3's text turns into NotNumber, and
            // row 4's DDD of 0 gives Infinity for AUD only.
            Assert.Equal(expected, result.ToArray());
        }

        [Fact]
        public void ResultExportsToCsvAndXlsx()
        {
            List<CsvRow> rows;
            CalculationSettingInfo setting = Setting(out rows);
            string target = Path.GetTempFileName();
            // The file names are taken in click order, CSV first and then XLSX, one for each save
            // dialog.
            Queue<string> files = new Queue<string>(new[] { target + ".csv", target + ".xlsx" });
            RunResult(rows, setting, form =>
            {
                if (form is FrmCalculation)
                {
                    form.BeginInvoke((Action)(() =>
                    {
                        ((BaseForm)form).menuExportCsv.PerformClick();
                        ((BaseForm)form).menuExportXlsx.PerformClick();
                        form.Close();
                    }));
                    return true;
                }
                // The save dialog is recognised by its type name. The file name goes into the
                // editable combo box, and the button whose text is Save is clicked.
                if (form.GetType().Name == "DialogForm")
                {
                    // 保存ダイアログ：ファイル名を入れて保存
                    form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = files.Dequeue();
                    form.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    return true;
                }
                // 計算ダイアログは自分で閉じる。出力ダイアログは完了のOKが出てから閉じる
                Control ok = form.Controls.Find("btnOK", true).FirstOrDefault();
                if (form is DialogCalculation || (ok != null && !ok.Visible))
                {
                    return false;
                }
                form.Close();
                return true;
            });

            string header = "id,name,v1,v1(計算),v2,v2(計算),v3,v3(計算),v4,v4(計算),v5,v5(計算),v6,v6(計算),ddd";
            string row4 = "4," + Mask + ",8,208,8,-192,8,1600,8,266.667,8,Infinity,8,266.67,0";
            // The CSV is read as Shift_JIS. csv[4] is the data row with id 4, the row with DDD 0
            // and an Infinity result.
            string[] csv = File.ReadAllLines(target + ".csv", Encoding.GetEncoding("shift_jis"));
            Assert.Equal(new[] { header, row4 }, new[] { csv[0], csv[4] });
            using (SpreadsheetDocument book = SpreadsheetDocument.Open(target + ".xlsx", false))
            {
                var strings = book.WorkbookPart.SharedStringTablePart;
                // Cells typed as shared strings are resolved through the shared string table by
                // index, and other cells use their text, so both files are compared as the same
                // comma-joined lines.
                List<string> lines = book.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Row>()
                    .Select(row => string.Join(",", row.Elements<Cell>().Select(cell =>
                        cell.DataType != null && cell.DataType.Value == CellValues.SharedString
                            ? strings.SharedStringTable.ElementAt(int.Parse(cell.InnerText)).InnerText : cell.InnerText))).ToList();
                Assert.Equal(new[] { header, row4 }, new[] { lines[0], lines[4] });
            }
        }

        [Fact]
        public void RunReportsAnErrorInTheRowsAndOpensNoResult()
        {
            List<CsvRow> rows;
            CalculationSettingInfo setting = Setting(out rows);
            // 列位置のない列設定（手書きの設定ファイル）
            setting.ColumnSettingInfoList.Add(new ColumnSettingInfo("x"));
            List<string[]> result;
            List<string> shown = Run(rows, setting, out result);
            // Only one form is expected, and it must be the error message, not the result screen.
            Assert.Single(shown);
            Assert.NotEqual("FrmCalculation", shown[0]);
        }

        [Fact]
        public void CancelOpensNoResult()
        {
            // 200,000 rows keep the calculation running long enough for Cancel to be clicked while
            // the progress dialog is open.
            List<CsvRow> rows = Enumerable.Range(0, 200000).Select(i => new CsvRow(i + ",5")).ToList();
            CalculationSettingInfo setting = new CalculationSettingInfo();
            // The only setting is column 1 with Plus and value 1; no DDD index or file start is
            // set.
            setting.ColumnSettingInfoList.Add(Column("v", 1, MathTypeCode.Plus, 1));
            List<string> shown = new List<string>();
            RunResult(rows, setting, form =>
            {
                if (form is DialogCalculation)
                {
                    ((DialogCalculation)form).btnCancel.PerformClick();
                    return true;
                }
                shown.Add(form.GetType().Name);
                form.Close();
                return true;
            });
            // After Cancel, no result screen and no message box should appear.
            Assert.Empty(shown);
        }
    }
}
