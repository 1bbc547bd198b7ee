/*
 * Runs the application's main window through each of its tabs and records which screens and
 * messages each start brings up. The settings XML files it needs are written into the Setting
 * folders under the test's base directory. Run shows the window while a 30 ms timer catches each
 * newly visible form, passes it to a callback and closes it, so modal screens return instead of
 * blocking. Start reaches private controls by reflection to pick a tab, an option and combo
 * entries, then clicks that tab's first button. Every saved file carries a per-instance tag and is
 * deleted in Dispose, so tests can filter the lists to their own files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using App.Aggregate;
using App.Analysis;
using App.Class;
using App.Special;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace App.Tests
{
    /// <summary>
    /// The start (MainDialog, as Program.Main runs it) and the screens each tab opens. Settings files are
    /// written as the screens save them into the Setting folders the main window lists, and removed after.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Covers public and non-public instance members, so F, Call and Click can reach the
        /// dialog's private controls and methods.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting");
        /// <summary>
        /// "t" plus the first 8 hex digits of a new GUID, for example "t3f9a0b12"; xUnit builds one
        /// instance per test, so each test's file names differ and can be filtered and stripped.
        /// </summary>
        readonly string tag = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly List<string> files = new List<string>();

        /// <summary>
        /// xUnit calls this after each test; every path that went through Save is deleted,
        /// including files the form callbacks write.
        /// </summary>
        public void Dispose() { files.ForEach(File.Delete); }

        string Save<T>(string folder, string name, T info)
        {
            // For example folder "Default\Analysis" and name "t3f9a0b12a" give
            // Root\Default\Analysis\t3f9a0b12a.xml.
            string path = Path.Combine(Root, folder, name + ".xml");
            // Nested folders such as Default\AggregateUseDay may not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The serializer uses the static type argument, and the writer is closed before the
            // main window lists or reads the file.
            using (var w = new StreamWriter(path)) new XmlSerializer(typeof(T)).Serialize(w, info);
            // Recorded as soon as it is written, so a later failing assertion still leaves nothing
            // behind.
            files.Add(path);
            return path;
        }

        /// <summary>An analysis setting with one output column of the analysis file (data files absent, so nothing is asked).</summary>
        string Analysis(string name, string folder = "Analysis")
        {
            // Exactly one column is added; the link tab test expects a column count of 1 when the
            // analysis screen opens with this file.
            var info = new AnalysisSettingInfo();
            info.ColumnSettingInfoList.Add(new ColumnSettingInfo("qty") { ColumnHeaderName = "A", ColumnRefFuncCd = FunctionCode.ANALYSIS_L, ColumnRefIndex = 0,
                ColumnTypeCd = ColumnTypeCode.Analysis, DataTypeCd = DataTypeCode.Integer, DataTypeName = "整数", OutputFlg = true, JoinColumnIndex = -1 });
            return Save(folder, name, info);
        }

        /// <summary>An aggregate setting whose data has a header row (a continuation hands the analysis rows under their header).</summary>
        string Aggregate(string folder, string name) { return Save(folder, name, new AggregateSettingInfo { AggregateFileName = name + ".xlsx", AggregateFile_IsHeaderRow = true }); }

        /// <summary>
        /// The workbook name is name + ".xlsx"; the macro test expects that value back from the
        /// calculation screen.
        /// </summary>
        string Calculation(string folder, string name) { return Save(folder, name, new CalculationSettingInfo { CalculationFileName = name + ".xlsx" }); }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed control fails here with a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static T F<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        /// <summary>
        /// Invokes a parameterless method; anything it throws arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static T Call<T>(object o, string name) { return (T)o.GetType().GetMethod(name, Any).Invoke(o, null); }

        /// <summary>A user's click on a control (labels and the help button take no focus, so no PerformClick).</summary>
        static void Click(Control c) { typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty }); }

        /// <summary>
        /// Each item must be a ConboBoxFile; any other item type throws InvalidCastException.
        /// </summary>
        static string[] Names(MainDialog main, string combo) { return F<ComboBox>(main, combo).Items.Cast<ConboBoxFile>().Select(f => f.Name).ToArray(); }

        static void Pump(Func<bool> until)
        {
            // The 20 second limit ends the loop without failing; a condition that never holds
            // shows up in the test's later assertions instead.
            DateTime end = DateTime.Now.AddSeconds(20);
            // DoEvents lets the timer tick and forms paint while the test thread waits.
            while (!until() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Shows the main window, closes the help its first display opens, runs act on it and closes it.
        /// Each form that comes to the front meanwhile goes to onForm, then is closed; returns their type
        /// names (a message box gives its text) in order.
        /// </summary>
        static List<string> Run(Action<MainDialog> act, Action<Form> onForm = null)
        {
            // Entries are either a form's type name or a message box's text.
            var seen = new List<string>();
            // Holds the forms already recorded, so each form is reported once even if closing
            // takes several ticks.
            var done = new HashSet<Form>();
            // Keeps the first exception from a callback.
            Exception failure = null;
            using (var main = new MainDialog())
            using (var timer = new Timer { Interval = 30 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible entry in OpenForms other than the main window is taken as
                    // the form in front.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != main);
                    if (top == null) return;
                    // Forms seen before are only closed again, not recorded or passed on a second
                    // time.
                    if (done.Add(top))
                    {
                        // Message boxes are identified by their text from the private msgbox_text
                        // field, so assertions can tell the warnings apart.
                        seen.Add(top.GetType().Name == "MessageBoxForm" ? (string)top.GetType().GetField("msgbox_text", Any).GetValue(top) : top.GetType().Name);
                        // An exception thrown inside a timer tick would go to the message loop, so
                        // it is kept and rethrown after the window closes.
                        try { onForm?.Invoke(top); } catch (Exception ex) { failure = failure ?? ex; }
                    }
                    // Closing the form ends its modal loop and returns control to the code in the
                    // main window that showed it.
                    top.Close();
                };
                timer.Start();
                main.Show();
                // Waits until the help screen opened by the first display has been seen and no
                // other visible form remains.
                Pump(() => seen.Count > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Visible && f != main));
                // Clicks made here open modal screens whose own message loops keep the timer
                // ticking.
                act(main);
                main.Close();
            }
            // Rethrown only after both the main window and the timer are disposed.
            if (failure != null) throw failure;
            return seen;
        }

        /// <summary>Picks the tab and the option, and in each named combo the file whose path holds the text; then runs.</summary>
        static void Start(MainDialog main, string tab, string radio, params string[] picks)
        {
            TabControl tabs = F<TabControl>(main, "tabControl");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Name == tab);
            F<RadioButton>(main, radio).Checked = true;
            // picks come in pairs: a combo field name, then text to find in an item's path; an odd
            // count throws IndexOutOfRangeException.
            for (int i = 0; i < picks.Length; i += 2)
            {
                ComboBox box = F<ComboBox>(main, picks[i]);
                // FirstOrDefault gives null when no path matches, which clears the combo's
                // selection.
                box.SelectedItem = box.Items.Cast<ConboBoxFile>().FirstOrDefault(f => f.Path.Contains(picks[i + 1]));
            }
            // The first Button among the selected tab's controls is taken as that tab's start
            // button.
            Click(tabs.SelectedTab.Controls.OfType<Button>().First());
        }

        [Fact]
        public void StartOpensTheMasterTabWithTheSavedFilesListedAndShowsHelp()
        {
            Analysis(tag + "a");
            // Files in the Default folders are listed only when their name holds a keyword;
            // "other" has none and is expected to be missing.
            Analysis(tag + "リンク取り込み", Path.Combine("Default", "Analysis"));
            Analysis(tag + "other", Path.Combine("Default", "Analysis"));
            Aggregate("Aggregate", tag + "b");
            Aggregate("AggregateUseDay", tag + "c");
            Aggregate(Path.Combine("Default", "AggregateUseDay"), tag + "データ更新");
            Calculation("CalculationAud", tag + "d");
            Calculation("CalculationDot", tag + "e");
            Calculation("CalculationEtc", tag + "f");
            string tab = null;
            string[] lists = null;
            string[] combos = { "linkFile", "aggregateFile", "collectionFile", "macroPreviousBook", "macroPastBook", "cameraFile", "masterSchedule", "masterTarget" };
            List<string> seen = Run(main =>
            {
                tab = F<TabControl>(main, "tabControl").SelectedTab.Name;
                // Keeps only this test's files and entries containing "-", removes the tag and
                // joins each combo's entries with "|" for comparison.
                lists = combos.Select(c => string.Join("|", Names(main, c + "ComboBox").Where(n => n.StartsWith(tag) || n.Contains("-")).Select(n => n.Replace(tag, "")))).ToArray();
                Click(F<Control>(main, "helpButton"));
            });
            // The master tab, "cd", is selected after the window starts.
            Assert.Equal("cd", tab);
            // Files without a keyword in the scheduled (Default) folders are left out; targets merge both aggregate kinds by name.
            Assert.Equal(new[] { "a|5-Update：リンク取り込み", "b", "c|2-データ更新", "d", "e", "f", "a|5-Update：リンク取り込み", "b|c|2-データ更新" }, lists);
            // The first display opens help, then the help button opens it again.
            Assert.Equal(new[] { "FrmHelp", "FrmHelp" }, seen);   // first display, then the Version button
        }

        [Fact]
        public void LinkTabOpensTheAnalysisScreenEmptyOrWithTheChosenFileAndListsWhatItSaved()
        {
            Analysis(tag + "a");
            var columns = new List<int>();
            string[] after = null;
            List<string> seen = Run(main =>
            {
                Start(main, "dj", "linkLatestRadioButton");
                Start(main, "dj", "linkFileRadioButton", "linkFileComboBox", tag + "a");
                after = Names(main, "linkFileComboBox");
            }, form =>
            {
                // The help screen scores -1; the analysis screen opened from the latest option has
                // no columns, and opened with the chosen file it has the one saved column.
                columns.Add(form is FrmSettingAnalysis ? Call<AnalysisSettingInfo>(form, "GetUtlSetting").ColumnSettingInfoList.Count : -1);
                // Saved while the screen is still open, so a refreshed list after it closes must
                // hold the newest file, saved3.
                Analysis(tag + "saved" + columns.Count);
            });
            Assert.Equal(new[] { "FrmHelp", "FrmSettingAnalysis", "FrmSettingAnalysis" }, seen);
            Assert.Equal(new[] { -1, 0, 1 }, columns);
            Assert.Contains(tag + "saved3", after);
        }

        [Theory]
        [InlineData("cy", "aggregateLatestRadioButton", "aggregateFileRadioButton", "aggregateFileComboBox", "Aggregate", false)]
        [InlineData("cn", "collectionPreviousRadioButton", "collectionFileRadioButton", "collectionFileComboBox", "AggregateUseDay", true)]
        public void AggregateAndCollectionTabsOpenTheAggregateScreenInTheirMode(string tab, string latest, string file, string combo, string folder, bool useDay)
        {
            Aggregate(folder, tag + "a");
            var opened = new List<string>();
            string[] after = null;
            List<string> seen = Run(main =>
            {
                Start(main, tab, latest);
                Start(main, tab, file, combo, tag + "a");
                after = Names(main, combo);
            }, form =>
            {
                // Only the aggregate screen is recorded; the help callback saves nothing, so the
                // first aggregate save is saved1.
                if (!(form is FrmSettingAggregate)) return;
                opened.Add(Call<bool>(form, "GetIsUseDay") + ":" + Call<string>(form, "GetAggregateFilePath"));
                Aggregate(folder, tag + "saved" + opened.Count);
            });
            Assert.Equal(new[] { "FrmHelp", "FrmSettingAggregate", "FrmSettingAggregate" }, seen);
            // The latest or previous option opens with an empty file path, the file option with
            // the chosen file's workbook name.
            Assert.Equal(new[] { useDay + ":", useDay + ":" + tag + "a.xlsx" }, opened);
            Assert.Contains(tag + "saved2", after);
        }

        [Fact]
        public void MacroAndCameraOptionsOpenTheCalculationScreenWithTheirKindAndFile()
        {
            Calculation("CalculationAud", tag + "d");
            Calculation("CalculationDot", tag + "e");
            Calculation("CalculationEtc", tag + "f");
            var opened = new List<string>();
            Run(main =>
            {
                Start(main, "bo", "macroLatestBackupRadioButton");
                Start(main, "bo", "macroPreviousBookRadioButton", "macroPreviousBookComboBox", tag + "d");
                Start(main, "bo", "macroPastBackupRadioButton");
                Start(main, "bo", "macroPastBookRadioButton", "macroPastBookComboBox", tag + "e");
                Start(main, "be", "cameraScheduleRadioButton");
                Start(main, "be", "cameraFileRadioButton", "cameraFileComboBox", tag + "f");
            }, form =>
            {
                if (form is FrmSettingCalculation)
                    opened.Add(F<FileTypeCode>(form, "settingFileType") + ":" + F<CalculationSettingInfo>(form, "fileSetting")?.CalculationFileName);
            });
            Assert.Equal(new[] { "CALCULATION_AUD_CFG:", "CALCULATION_AUD_CFG:" + tag + "d.xlsx", "CALCULATION_DOT_CFG:", "CALCULATION_DOT_CFG:" + tag + "e.xlsx",
                "CALCULATION_ETC_CFG:", "CALCULATION_ETC_CFG:" + tag + "f.xlsx" }, opened);
        }

        [Fact]
        public void MasterTabHandsTheScheduleRowsToTheTargetOfEachKind()
        {
            Analysis(tag + "s");
            Aggregate("Aggregate", tag + "p");
            Aggregate("AggregateUseDay", tag + "u");
            // The header row alone: the aggregate screen's preview has no data row to paint (its painted cells raise error boxes).
            var rows = new List<CsvRow> { new CsvRow("qty") };
            var opened = new List<string>();
            string[] after = null;
            List<string> seen = Run(main =>
            {
                // The first start runs the analysis screen, then the use-day aggregate screen for
                // target u.
                Start(main, "cd", "masterStartSheetRadioButton", "masterScheduleComboBox", tag + "s", "masterTargetComboBox", tag + "u");
                // Read right after the first run; saved2, written while the aggregate screen was
                // open, shows the target list was reloaded.
                after = Names(main, "masterTargetComboBox");
                Start(main, "cd", "masterContinueRadioButton", "masterScheduleComboBox", tag + "s", "masterTargetComboBox", tag + "p");
                // With no rows handed back, the third start ends in a message box instead of an
                // aggregate screen.
                rows = null;
                Start(main, "cd", "masterStartSheetRadioButton", "masterScheduleComboBox", tag + "s", "masterTargetComboBox", tag + "p");
            }, form =>
            {
                var analysis = form as FrmSettingAnalysis;
                if (analysis != null)
                {
                    opened.Add(analysis.IsContinueFlg + ":" + F<ToolStripMenuItem>(form, "menuFileLoad").Enabled + ":" + Call<AnalysisSettingInfo>(form, "GetUtlSetting").ColumnSettingInfoList.Count);
                    // Set before the timer closes the analysis screen, so the main window reads it
                    // when the screen returns.
                    analysis.AnalysisRowList = rows;
                }
                var aggregate = form as FrmSettingAggregate;
                if (aggregate != null)
                {
                    opened.Add(aggregate.IsContinueFlg + ":" + Call<bool>(form, "GetIsUseDay") + ":" + Call<List<CsvRow>>(form, "GetCsvRowList").Count);
                    Aggregate("Aggregate", tag + "saved" + opened.Count);
                }
            });
            // Each analysis entry shows the continue flag set, the file load menu disabled and the
            // one saved column; aggregate entries show the use-day mode of the chosen target.
            Assert.Equal(new[] { "True:False:1", "True:True:1", "True:False:1", "True:False:1", "True:False:1" }, opened);
            Assert.Equal(new[] { "FrmHelp", "FrmSettingAnalysis", "FrmSettingAggregate", "FrmSettingAnalysis", "FrmSettingAggregate", "FrmSettingAnalysis",
                "予定ファイルの指定データを取得できません。" }, seen);
            Assert.Contains(tag + "saved2", after);
        }

        [Fact]
        public void AMissingSelectionGivesItsWarningAndOpensNothing()
        {
            Analysis(tag + "s");
            List<string> seen = Run(main =>
            {
                Start(main, "dj", "linkFileRadioButton");
                Start(main, "cy", "aggregateFileRadioButton");
                Start(main, "cn", "collectionFileRadioButton");
                Start(main, "bo", "macroPreviousBookRadioButton");
                Start(main, "bo", "macroPastBookRadioButton");
                Start(main, "be", "cameraFileRadioButton");
                Start(main, "cd", "masterStartSheetRadioButton");
                // Only the continue run picks a schedule; every other start keeps the combos'
                // initial selections.
                Start(main, "cd", "masterContinueRadioButton", "masterScheduleComboBox", tag + "s");
            });
            string invalid = "対象のカメラ測定結果CSVファイル(*.csv)が無効です。";
            // The six file options give the same message; the two master starts give their own.
            Assert.Equal(new[] { "FrmHelp", invalid, invalid, invalid, invalid, invalid, invalid,
                "対象のMasterサーバが取得できません。", "対象のカメラ測定結果CSVファイル(*.csv)が取得できません。" }, seen);
        }

        [Fact]
        public void ClickingANoteLabelOrComboSelectsItsOption()
        {
            string[] pairs =
            {
                "linkLatestNoteLabel1", "linkLatestRadioButton", "linkFileComboBox", "linkFileRadioButton",
                "aggregateLatestNoteLabel1", "aggregateLatestRadioButton", "aggregateFileComboBox", "aggregateFileRadioButton",
                "collectionPreviousNoteLabel1", "collectionPreviousRadioButton", "collectionFileNoteLabel1", "collectionFileRadioButton",
                "macroLatestNoteLabel1", "macroLatestBackupRadioButton", "macroPreviousBookComboBox", "macroPreviousBookRadioButton",
                "macroBackupNoteLabel1", "macroPastBackupRadioButton", "macroPastBookComboBox", "macroPastBookRadioButton",
                "cameraScheduleNoteLabel1", "cameraScheduleRadioButton", "cameraFileComboBox", "cameraFileRadioButton",
            };
            // The window is never shown, so no help screen opens and no timer is needed.
            using (var main = new MainDialog())
            {
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    RadioButton radio = F<RadioButton>(main, pairs[i + 1]);
                    // Checking another radio button in the same container unchecks the target
                    // first; the container needs at least two radio buttons or First throws.
                    radio.Parent.Controls.OfType<RadioButton>().First(r => r != radio).Checked = true;
                    Assert.False(radio.Checked, pairs[i]);
                    // Clicks the note label or combo through OnClick; the assertion message names
                    // the control that failed.
                    Click(F<Control>(main, pairs[i]));
                    Assert.True(radio.Checked, pairs[i]);
                }
            }
        }
    }
}
