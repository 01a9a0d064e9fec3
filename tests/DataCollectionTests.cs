/*
 * Runs the main window's menu handlers and dialogs by name against a reader loaded with Scans,
 * then checks the lists, status bar, daily log, saved settings and the reader's own state. Each
 * test gets a fresh FormMain, created only after the working folder has moved to the reader's
 * folder; Dispose moves it back. To act inside an open dialog, a test sets _user.OnDialog. Shown
 * message texts collect in _user.Messages, which tests compare in order. Tests that change
 * AppOptions restore them in finally blocks, so later tests again see COM1, PT280 and no clearing
 * after a read.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataCollection;
using DeviceSDK;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program's jobs as a user runs them: FormMain's handlers, with the stand-in reader on
    /// COM1 in the working folder, where the daily log lands too.
    /// </summary>
    public class DataCollectionTests : IDisposable
    {
        /// <summary>
        /// Seven scan lines in two tasks. The tests expect five tag rows (three under FARM-A, two
        /// under FARM-B) and a reader count of 6.
        /// </summary>
        const string Scans = "TASK FARM-A\nISO11784_FDX_B 999000000012345\nID64 0123456789\nBARCODE LOT-1\n"
            + "TASK FARM-B\nISO11784_HDX 985000000000077\nHITAGS 11223344\n";
        /// <summary>
        /// The model and number given here come back in the assertions as the dialog's device type
        /// PT281 and the device number 20260001 on every record.
        /// </summary>
        readonly StandIn _reader = new StandIn("--model PT281 --number 20260001", Scans);
        readonly string _cwd = Environment.CurrentDirectory;
        readonly FormMain _form;
        readonly User _user = new User();

        public DataCollectionTests()
        {
            // Must come before FormMain is built, so the form and its log file both use the
            // reader's folder.
            Environment.CurrentDirectory = _reader.Dir;
            _form = new FormMain();
            _form.Show();
        }

        public void Dispose()
        {
            _user.Dispose();
            _form.Dispose();
            Environment.CurrentDirectory = _cwd;
            _reader.Dispose();
        }

        ListView Records { get { return (ListView)User.Field(_form, "m_lstRecords"); } }

        /// <summary>
        /// Each row of the named ListView as its subitem texts, so a row and column can be checked
        /// as rows[row][col].
        /// </summary>
        string[][] Rows(string list)
        {
            return ((ListView)User.Field(_form, list)).Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        string Status(string label)
        {
            return ((ToolStripStatusLabel)User.Field(_form, label)).Text;
        }

        /// <summary>
        /// Opens a separate connection to check the reader's state apart from the form. The using
        /// block closes it before the form talks to the reader again.
        /// </summary>
        T OnReader<T>(Func<PTDevice, T> action)
        {
            using (PTDevice device = new PTDevice(_reader.Port, ""))
            {
                Assert.True(device.Open());
                return action(device);
            }
        }

        [Fact]
        public void StartsWithMenusTabsStatusAndTheSystemCulture()
        {
            string lang = Environment.GetEnvironmentVariable("LANG");
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // With LANG set to de_DE, the new form is expected to switch the UI culture to
                // de-DE while keeping the default language item ticked. The finally block restores
                // both LANG and the culture.
                Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
                using (FormMain form = new FormMain())
                {
                    Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.True(((ToolStripMenuItem)User.Field(form, "defaultToolStripMenuItem")).Checked);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("LANG", lang);
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            Assert.Equal(new[] { "File", "Device", "Help" }, ((MenuStrip)User.Field(_form, "menuMain")).Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(2, ((TabControl)User.Field(_form, "tabRecords")).TabCount);
            Assert.Equal("COM1,", Status("toolStripStatusPort"));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Status("toolStripStatusDate"));
            Assert.True(Records.Width > 0 && Records.Height > 0);
        }

        [Fact]
        public void ReadsRecordsIntoTasksLogsThemAndClearsTheReader()
        {
            User.Call(_form, "mnuReadRecords_Click");
            Assert.Empty(_user.Messages);
            string[][] rows = Rows("m_lstRecords");
            // The task column (index 1) groups the first three tags under FARM-A and the last two
            // under FARM-B; the TASK lines themselves produce no rows.
            Assert.Equal(new[] { "FARM-A", "FARM-A", "FARM-A", "FARM-B", "FARM-B" }, rows.Select(r => r[1]));
            Assert.Equal(new[] { "1", "20260001", "ISO11784 FDX-B", "999000000012345" }, new[] { rows[0][0], rows[0][2], rows[0][4], rows[0][5] });
            // The second summary row counts the two FARM-B records read from device 20260001.
            Assert.Equal(new[] { "2", "FARM-B", "20260001", "2" }, Rows("lstSummary")[1]);
            Assert.Equal("Count:5", Status("toolStripStatusCount"));
            string[] log = File.ReadAllLines(DateTime.Today.ToString("yyyy-MM-dd") + ".log");
            // The log starts with a header line carrying the device number and the reader's count
            // of 6, which includes task records, unlike the 5 listed rows.
            Assert.StartsWith("DEVICE=20260001,COUNT=6,", log[0]);
            Assert.Equal(9, log.Length);

            // With clearing on, a read still lists the same 5 rows but empties the reader, so the
            // next read finds nothing and shows only "No records.".
            AppOptions.EnableClear = true;
            try
            {
                User.Call(_form, "mnuReadRecords_Click");
                Assert.Equal(5, Records.Items.Count);
                Assert.Equal(0, OnReader(d => d.GetRecordCount()));
                User.Call(_form, "mnuReadRecords_Click");
                Assert.Equal(new[] { "No records." }, _user.Messages);
            }
            finally
            {
                AppOptions.EnableClear = false;
            }

            // A port that won't open must end in the open-failure message and must not throw.
            AppOptions.CommPort = "NOPORT";
            try
            {
                User.Call(_form, "mnuReadRecords_Click");
                Assert.Equal("Failed to open the port.", _user.Messages.Last());
            }
            finally
            {
                AppOptions.CommPort = "COM1";
            }
        }

        [Fact]
        public void ImportsALogSkippingDuplicatesAndBadLines()
        {
            User.Call(_form, "mnuReadRecords_Click");
            User.Call(_form, "btnClear_Click");
            Assert.Equal(0, Records.Items.Count);
            string log = DateTime.Today.ToString("yyyy-MM-dd") + ".log";
            // Two extra lines: one whose RAWDATA isn't hex, and one header-like line. Import must
            // skip both.
            File.AppendAllText(log, "TYPE=BARCODE,RAWDATA=0G1A,TIME=x,ID=y\nDEVICE=1\n");
            _user.FileName = Path.GetFullPath(log);

            User.Call(_form, "importLogToolStripMenuItem_Click");
            Assert.Equal(5, Records.Items.Count);
            // A second import of the same log adds nothing, because every line matches a listed
            // record.
            User.Call(_form, "importLogToolStripMenuItem_Click");
            Assert.Equal(5, Records.Items.Count);
            Assert.Equal("Count:5", Status("toolStripStatusCount"));
        }

        [Fact]
        public void ExportsTheRecordsTabToXls()
        {
            User.Call(_form, "saveToolStripMenuItem_Click");
            Assert.Equal(new[] { "No records." }, _user.Messages);

            User.Call(_form, "mnuReadRecords_Click");
            _user.FileName = Path.Combine(_reader.Dir, "Records.xls");
            User.Call(_form, "saveToolStripMenuItem_Click");
            using (FileStream stream = File.OpenRead(_user.FileName))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("No", sheet.GetRow(0).GetCell(0).StringCellValue);
                // LastRowNum is zero-based: the header in row 0 plus 5 records in rows 1 to 5
                // gives 5.
                Assert.Equal(5, sheet.LastRowNum);
                Assert.Equal(Rows("m_lstRecords")[4][5], sheet.GetRow(5).GetCell(5).StringCellValue);
            }
        }

        [Fact]
        public void OptionsAreSavedAndFollowed()
        {
            try
            {
                _user.OnDialog = dialog =>
                {
                    ((TextBox)User.Field(dialog, "txtPort")).Text = "com7";
                    ((ComboBox)User.Field(dialog, "cmbDeviceType")).SelectedIndex = 2;
                    ((CheckBox)User.Field(dialog, "chkEnableClear")).Checked = true;
                    User.Click(dialog, "btnOK");
                };
                User.Call(_form, "optionToolStripMenuItem_Click");
                KeyValueConfigurationCollection saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
                // FormOption trims and upper-cases the port ("com7" becomes "COM7") and stores the
                // list index plus one, so index 2 is saved as 3 (PT281).
                Assert.Equal(new[] { "COM7", "3", "True" }, new[] { saved["CommPort"].Value, saved["DeviceType"].Value, saved["EnableClear"].Value });
                Assert.Equal("COM7,", Status("toolStripStatusPort"));
                Assert.True(((ToolStripMenuItem)User.Field(_form, "mnuTasks")).Enabled);

                AppOptions.DeviceLocked = true;
                // This callback never clicks OK, so the cleared check box is discarded and
                // EnableClear stays true.
                _user.OnDialog = dialog =>
                {
                    Assert.False(((ComboBox)User.Field(dialog, "cmbDeviceType")).Enabled);
                    ((CheckBox)User.Field(dialog, "chkEnableClear")).Checked = false;
                };
                User.Call(_form, "optionToolStripMenuItem_Click");
                Assert.True(AppOptions.EnableClear);
            }
            finally
            {
                AppOptions.DeviceLocked = false;
                AppOptions.CommPort = "COM1";
                AppOptions.DeviceType = DeviceType.PT280;
                AppOptions.EnableClear = false;
                AppOptions.save();
            }
        }

        [Fact]
        public void DeviceCommandsShowAndChangeTheReader()
        {
            _user.OnDialog = dialog =>
            {
                // Assert.IsType needs the exact type. Under the default PT280 setting the dialog
                // is therefore FormPT180 and not its subclass FormPT281.
                Assert.IsType<FormPT180>(dialog);
                Assert.Equal(new[] { "20260001", "PT281", "FARM-B", "6" },
                    new[] { "labDeviceNo", "labDeviceType", "labSession", "labRecordCount" }.Select(f => ((TextBox)User.Field(dialog, f)).Text));
                ((TextBox)User.Field(dialog, "txtTask")).Text = "T9";
                User.Click(dialog, "btnCreateSession");
                User.Click(dialog, "btnVerifyTime");
                ((CheckBox)User.Field(dialog, "chkClearAll")).Checked = false;
                ((TextBox)User.Field(dialog, "txtDeleteCount")).Text = "x";
                // "x" is refused with the only message this dialog shows. The verify-time click
                // before it shows none.
                User.Click(dialog, "btnDelete");
                ((TextBox)User.Field(dialog, "txtDeleteCount")).Text = "2";
                User.Click(dialog, "btnDelete");
            };
            User.Call(_form, "mnuCommands_Click");
            Assert.Equal(new[] { "Enter a valid number greater than 0." }, _user.Messages);
            Assert.Equal("T9", OnReader(d => d.GetTaskId()));
            // Worked count: 6 records, plus the task record the reader stores when T9 is set,
            // minus the 2 deleted, leaves 5.
            Assert.Equal(5, OnReader(d => d.GetRecordCount()));

            AppOptions.DeviceType = DeviceType.PT281;
            try
            {
                _user.OnDialog = dialog =>
                {
                    Assert.IsType<FormPT281>(dialog);
                    // Clearing the session leaves no task id, and Delete with the clear-all box
                    // ticked empties the reader.
                    User.Click(dialog, "btnClearSession");
                    ((CheckBox)User.Field(dialog, "chkClearAll")).Checked = true;
                    User.Click(dialog, "btnDelete");
                };
                User.Call(_form, "mnuCommands_Click");
            }
            finally
            {
                AppOptions.DeviceType = DeviceType.PT280;
            }
            Assert.Equal("", OnReader(d => d.GetTaskId()));
            Assert.Equal(0, OnReader(d => d.GetRecordCount()));
        }

        [Fact]
        public void FormatsTheReaderAfterConfirmationAndBeeps()
        {
            // Answering No must leave all 6 records in place; only Yes formats.
            _user.Answer = DialogResult.No;
            User.Call(_form, "mnuFormat_Click");
            Assert.Equal(6, OnReader(d => d.GetRecordCount()));

            _user.Answer = DialogResult.Yes;
            User.Call(_form, "mnuFormat_Click");
            Assert.Equal(0, OnReader(d => d.GetRecordCount()));
            User.Call(_form, "mnuBeep_Click");
            Assert.Equal(2, _user.Messages.Count);
        }

        [Fact]
        public void TasksDialogShowsAndSetsTheTask()
        {
            _user.OnDialog = dialog =>
            {
                // FormTaskSet reads the task on Load, so the label already names FARM-B when the
                // callback runs.
                Assert.Equal("Current task: FARM-B", ((Label)User.Field(dialog, "labCurrent")).Text);
                TextBox task = (TextBox)User.Field(dialog, "txtTask");
                // The empty box is refused before the reader is opened. "A,B" is refused by the
                // reader through SetTaskId returning false.
                User.Click(dialog, "btnSet");
                task.Text = "A,B";
                User.Click(dialog, "btnSet");
                task.Text = "T7";
                User.Click(dialog, "btnSet");
            };
            User.Call(_form, "taskSetToolStripMenuItem_Click");
            Assert.Equal(new[] { "The task ID is empty.", "The task ID is invalid." }, _user.Messages);
            Assert.Equal("T7", OnReader(d => d.GetTaskId()));
        }

        /// <summary>
        /// Writes an .xls with one row for each (id, type) pair; the first pair serves as the
        /// header row.
        /// </summary>
        static string WriteTags(string path, params string[] idsAndTypes)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet();
            for (int i = 0; i < idsAndTypes.Length; i += 2)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(i / 2);
                row.CreateCell(0).SetCellValue(idsAndTypes[i]);
                row.CreateCell(1).SetCellValue(idsAndTypes[i + 1]);
            }
            using (FileStream stream = File.Create(path))
            {
                workbook.Write(stream);
            }
            return path;
        }

        [Fact]
        public void AlertListIsImportedWrittenReadAndCleared()
        {
            // The ids are given with a leading space and lower case. The test expects them
            // trimmed, upper-cased and listed in the order asserted below.
            string good = WriteTags(Path.Combine(_reader.Dir, "tags.xls"), "ID", "Type", "lot-1", "barcode", " 0123456789", "ID64", "999000000012345", "ISO11784");
            // A 5-digit ID64 id is rejected with a length message, and the grid keeps its 3 rows.
            string bad = WriteTags(Path.Combine(_reader.Dir, "bad.xls"), "ID", "Type", "12345", "ID64");
            _user.OnDialog = dialog =>
            {
                DataGridView grid = (DataGridView)User.Field(dialog, "DvWarning");
                Func<string[]> ids = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                _user.FileName = good;
                // The workbook is open in a spreadsheet program, which denies others write access.
                using (new FileStream(good, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    // The open handle allows only shared reading, so import must open the file
                    // read-only with write sharing allowed, or the open fails.
                    User.Click(dialog, "BtnImport");
                }
                Assert.Equal(new[] { "999000000012345", "0123456789", "LOT-1" }, ids());
                _user.FileName = bad;
                User.Click(dialog, "BtnImport");
                Assert.Equal(3, grid.Rows.Count);
                User.Click(dialog, "BtnWrite");
                grid.Rows.Clear();
                User.Click(dialog, "BtnRead");
                Assert.Equal(new[] { "999000000012345", "0123456789", "LOT-1" }, ids());
                // After Write, reading the list back restores the same 3 ids, and the reader
                // itself reports 3 tags.
                Assert.Equal(3, OnReader(d => d.GetWarningCount()));
                User.Click(dialog, "BtnClear");
                Assert.Equal(0, grid.Rows.Count);
            };
            User.Call(_form, "ItemWarning_Click");
            // The messages come in order: the length error from the bad file, the write
            // confirmation, and the clear question.
            Assert.Equal(new[] { "Tag Id length is not 10", "Written successfully.", "Clear the alert list on the reader?" }, _user.Messages);
            Assert.Equal(0, OnReader(d => d.GetWarningCount()));
        }

        [Fact]
        public void ChosenLanguageIsTickedAndAboutShowsTheVersion()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            AppOptions.Language = "zh-CHS";
            try
            {
                using (FormMain form = new FormMain())
                {
                    // A stored Language of zh-CHS sets the UI culture and ticks its menu item
                    // instead of the default one.
                    Assert.Equal("zh-CHS", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.True(((ToolStripMenuItem)User.Field(form, "simplifiedChineseToolStripMenuItem")).Checked);
                    Assert.False(((ToolStripMenuItem)User.Field(form, "defaultToolStripMenuItem")).Checked);
                }
            }
            finally
            {
                AppOptions.Language = "default";
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            using (FormAbout about = new FormAbout())
            {
                Assert.Equal("Version: " + typeof(FormAbout).Assembly.GetName().Version, ((Label)User.Field(about, "labVersion")).Text);
            }
        }
    }
}
