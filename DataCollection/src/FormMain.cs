/*
 * Main window of a collection tool that reads records from a reader over the configured port
 * through PTDevice. Each device command (beep, read, commands dialog, format) opens its own
 * PTDevice in a using block and closes it when done. Reads and log imports both fill _lstTask,
 * which groups records by task and device, and flushRecords redraws the Records and Summary tabs
 * and the count label from it. Reading also appends every record to a dated log file in the format
 * that import parses back. CreateXLS exports the Records tab, and picking a language saves the
 * option and restarts the process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceSDK;
using DeviceSDK.Miscellaneous;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;

namespace DataCollection
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The UI culture must be set before InitializeComponent, because each ApplyResources call
        /// there loads the localized text for CurrentUICulture; "default" uses the system's
        /// language ID, and any other value must be a culture name CultureInfo accepts.
        /// </summary>
        public FormMain()
        {
            if (AppOptions.Language=="default")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GetSystemDefaultLangID());
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppOptions.Language);
            }
            InitializeComponent();
            // The task menu is only usable on the PT281; optionToolStripMenuItem_Click checks this
            // again whenever the options change.
            if (AppOptions.DeviceType != DeviceType.PT281)
            {
                mnuTasks.Enabled = false;
            }
            UpdateMainFormUILanguage();
        }

        /// <summary>
        /// Opens the port just for one beep and closes it at the end of the using block; only
        /// DeviceException is caught, so any other exception reaches the caller.
        /// </summary>
        private void mnuBeep_Click(object sender, EventArgs e)
        {
            try
            {
                using (PTDevice ptDevice = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
                {
                    if (!ptDevice.Open())
                    {
                        MessageBox.Show(ResourceString.OpenPortFailed);
                        return;
                    }
                    ptDevice.DoBeep(500, 3, 100, 100);
                }
            }
            catch (DeviceSDK.DeviceException er)
            {
                MessageBox.Show(ResourceString.Fail + " " + ResourceString.CheckOption + "\r\n" + er.ToString());
            }
        }



        /// <summary>
        /// Keyed by toTaskKey(task, device); each inner dictionary is keyed by the record's
        /// ToString(), so a record read twice, or also imported from a log, is stored once.
        /// Reading, importing and clearing all change it, and flushRecords only displays it.
        /// </summary>
        private Dictionary<string, Dictionary<string, PTDevice.Record>> _lstTask = new Dictionary<string, Dictionary<string, PTDevice.Record>>();
        /// <summary>
        /// For task "7" and device "A1" this gives "TASK=7,DEVICE=A1"; flushRecords splits keys
        /// with fixed offsets of 5 and 8, so both places must change together.
        /// </summary>
        private string toTaskKey(string taskId, string deviceId)
        {
            return "TASK=" + taskId + ",DEVICE=" + deviceId;
        }
        /// <summary>
        /// Appends one line to a file named after today's date (yyyy-MM-dd plus ".log") in the
        /// current working directory; FileMode.Append creates the file when it does not exist.
        /// </summary>
        public void saveLog(string strLog)
        {
            string strPath = string.Format("{0:yyyy-MM-dd}", DateTime.Today) + ".log";
            FileStream fs = File.Open(strPath, FileMode.Append);
            StreamWriter writer = new StreamWriter(fs);
            writer.WriteLine(strLog);
            writer.Close();
            fs.Close();
        }
        /// <summary>
        /// Records on the device are not tagged with a task; instead the loop holds them in
        /// lstCache until a TaskRecord arrives and files them under that task. One extra pass past
        /// the last index builds a task record from the device's current task ID, so records after
        /// the last stored task record are also filed. Example: R0, R1, T(5), R2 with current task
        /// 9 gives R0 and R1 under task 5, and R2 under task 9.
        /// </summary>
        private void mnuReadRecords_Click(object sender, EventArgs e)
        {
            
            // The progress dialog appears before the port is opened, so the user sees the
            // connecting message while opening blocks.
            FormProcess dlg = FormProcess.CreateDialog(0, 100, 0, ResourceString.Connecting, true);
            dlg.Show();
            // Lets the dialog paint before the serial calls block the UI thread.
            Application.DoEvents();
            try
            {
                // Disabling the form blocks a second command from starting during the read; the
                // finally block re-enables it and closes the dialog, on the early returns as well.
                this.Enabled = false;
                toolStripStatusCount.Text = ResourceString.Count + ":0";
                using (PTDevice ptDevice = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
                {
                    if (!ptDevice.Open())
                    {
                        MessageBox.Show(ResourceString.OpenPortFailed);
                        return;
                    }
                    string strDeviceNo = ptDevice.GetDeviceNo();
                    int nTotal = ptDevice.GetRecordCount();
                    // With no records the method returns before anything is logged or redrawn.
                    if (nTotal <= 0)
                    {
                        MessageBox.Show(ResourceString.NoRecords);
                        return;
                    }
                    string strTaskId = ptDevice.GetTaskId();
                    // This header line, with the device number, count and time, precedes the
                    // record lines of this read in the log.
                    saveLog("DEVICE=" + strDeviceNo+",COUNT="+nTotal.ToString()+",LOGTIME="+string.Format("{0:yyyy-MM-dd HH:mm:ss}",DateTime.Now)+",LOG-V3");
                    dlg.Maximum = nTotal;
                    dlg.TipInfo = ResourceString.ReadingRecords;
                    List<PTDevice.Record> lstCache = new List<PTDevice.Record>();
                    PTDevice.Record record;
                    // Runs nTotal + 1 times: indexes 0..nTotal-1 read real records, and the last
                    // pass makes the closing task record.
                    for (int i = 0; i < nTotal + 1; i++)
                    {
                        dlg.Step();
                        // On cancel, records still in lstCache have no task yet and are dropped;
                        // tasks already filed stay in _lstTask.
                        if (dlg.IsCancel)
                        {
                            break;
                        }
                        if (i < nTotal)
                        {
                            record = ptDevice.GetRecord(i);
                        }
                        else
                        {
                            record = PTDevice.TaskRecord.BuildRecord(strTaskId);
                        }


                        // Every record is logged, including the built closing task record, with
                        // its raw bytes in hex so an import can rebuild it.
                        saveLog("TYPE=" + record.RecordType.ToString()
                            + ",RAWDATA=" + Assistant.ToHexString(record.RawData, 0, record.RawData.Length)
                            + string.Format(",TIME={0:yyyy-MM-dd HH:mm:ss}", record.RecordTime) +
                            string.Format(",ID={0}", record.GetId()));
                        if (record is PTDevice.TaskRecord)
                        {
                            string taskId = record.GetId();
                            string taskKey = toTaskKey(taskId, strDeviceNo);
                            Dictionary<string, PTDevice.Record> recordList;
                            if (_lstTask.ContainsKey(taskKey))
                            {
                                recordList = _lstTask[taskKey];
                            }
                            else
                            {
                                recordList = new Dictionary<string, PTDevice.Record>();
                                _lstTask.Add(taskKey, recordList);
                            }
                            // An entry already present under the same ToString() is kept, and the
                            // new copy is ignored.
                            foreach (PTDevice.Record r in lstCache)
                            {
                                if (!recordList.ContainsKey(r.ToString()))
                                {
                                    recordList[r.ToString()] = r;
                                }
                            }
                            lstCache = new List<PTDevice.Record>();
                        }
                        else
                        {
                            lstCache.Add(record);
                        }
                    }
                    // The blank log line ends this read's block in the file.
                    lstCache = new List<PTDevice.Record>();
                    saveLog("");
                    flushRecords();
                    // The device is cleared only after a full read that was not cancelled, and
                    // only when EnableClear is on.
                    if (!dlg.IsCancel&&AppOptions.EnableClear)
                    {
                        ptDevice.ClearRecords(PTDevice.ClearFlag.All);
                    }
                }
            }
            catch (DeviceSDK.DeviceException er)
            {
                // The error code is cut to 16 bits and shown as four hex digits, e.g. 0x1A shows
                // as "001A".
                MessageBox.Show(string.Format("{0}: {1:X4}", ResourceString.Error, (ushort)er.ErrorCode),
                    ResourceString.Error);
            }
            finally
            {
                this.Enabled = true;
                dlg.Close();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Shows the port settings and today's date, then makes the tab control fill the content
        /// panel; the SizeChanged handler below repeats the sizing on each resize.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            toolStripStatusPort.Text = string.Format("{0},{1}", AppOptions.CommPort, AppOptions.CommParams);

            toolStripStatusDate.Text = string.Format("{0:yyyy-MM-dd}", DateTime.Today);

            tabRecords.Left = tabRecords.Top = 0;
            tabRecords.Width = toolStripContainer.ContentPanel.ClientSize.Width;
            tabRecords.Height = toolStripContainer.ContentPanel.ClientSize.Height;
        }

        /// <summary>
        /// After OK the list is redrawn, the port label is updated and the task menu is enabled or
        /// disabled for the chosen device type; on Cancel nothing changes.
        /// </summary>
        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormOption dlg = new FormOption())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    flushRecords();
                    toolStripStatusPort.Text = string.Format("{0},{1}", AppOptions.CommPort, AppOptions.CommParams);
                    if (AppOptions.DeviceType != DeviceType.PT281)
                    {
                        mnuTasks.Enabled = false;
                    }
                    else
                    {
                        mnuTasks.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Exports what the Records tab shows, so at least one row must be present; the export
        /// button on the toolbar uses this same handler.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_lstRecords.Items.Count == 0)
            {
                MessageBox.Show(ResourceString.NoRecords);
            }
            else
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.FileName = "Records";
                    dlg.Filter = "Excel Files(*.xls)|*.xls";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        CreateXLS(dlg.FileName);
                        MessageBox.Show(dlg.FileName,"Excel");
                    }
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormAbout dlg = new FormAbout())
            {
                dlg.ShowDialog();
            }
        }

        private void toolStripContainer_ContentPanel_SizeChanged(object sender, EventArgs e)
        {
            tabRecords.Left = tabRecords.Top = 0;
            tabRecords.Width = toolStripContainer.ContentPanel.ClientSize.Width;
            tabRecords.Height = toolStripContainer.ContentPanel.ClientSize.Height;
        }
        /// <summary>
        /// The open PTDevice is handed to the modal PT281 or PT180 dialog, so the port stays open
        /// while that dialog is up and closes after it returns.
        /// </summary>
        private void mnuCommands_Click(object sender, EventArgs e)
        {
            try
            {
                using (PTDevice ptDevice = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
                {
                    if (!ptDevice.Open())
                    {
                        MessageBox.Show(ResourceString.OpenPortFailed);
                        return;
                    }
                    if (AppOptions.DeviceType == DeviceType.PT281)
                    {
                        using (FormPT281 formPT281 = new FormPT281(ptDevice))
                        {
                            formPT281.ShowDialog();
                        }
                    }
                    else
                    {
                        using (FormPT180 formPT180 = new FormPT180(ptDevice))
                        {
                            formPT180.ShowDialog();
                        }
                    }
                }
            }
            catch (DeviceSDK.DeviceException er)
            {

                // The indexed placeholders give the same "Error: 001A" layout as the read handler,
                // even though the arguments are passed in the other order.
                MessageBox.Show(string.Format("{1}: {0:X4}", (ushort)er.ErrorCode, ResourceString.Error));
            }
        }
        /// <summary>
        /// Maps the known record types to display names; any other type shows its enum name.
        /// </summary>
        private string ToTypeName(PTDevice.RecordType recordType)
        {
            if (recordType == PTDevice.RecordType.FDX_M)
            {
                return "FDX-M";
            }
            else if (recordType == PTDevice.RecordType.ISO11784_FDX_B)
            {
                return "ISO11784 FDX-B";
            }
            else if (recordType == PTDevice.RecordType.ISO11784_HDX)
            {
                return "ISO11784 HDX";
            }
            if (recordType == PTDevice.RecordType.BARCODE)
            {
                return "BARCODE";
            }
            else if (recordType == PTDevice.RecordType.ID64)
            {
                return "ID64";
            }
            else if (recordType == PTDevice.RecordType.HITAGS)
            {
                return "HITAGS";
            }
            return recordType.ToString();
        }

        /// <summary>
        /// Reads the chosen log line by line through LogData, which starts from the current
        /// _lstTask; its TaskList then replaces _lstTask and the view is redrawn.
        /// </summary>
        private void importLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "Log File|*.log|All Files|*.*";
            dlg.RestoreDirectory = true;
            dlg.FilterIndex = 1;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The busy cursor is restored in the finally block even if opening or reading
                    // the file throws.
                    this.Cursor = Cursors.AppStarting;
                    LogData logData = new LogData(_lstTask);
                    toolStripStatusCount.Text = string.Format("{0}:{1}", ResourceString.Count, 0);
                    using (StreamReader reader = new System.IO.StreamReader(dlg.FileName))
                    {
                        while (true)
                        {
                            string line = reader.ReadLine();
                            if (line == null)
                            {
                                break;
                            }
                            // Blank lines, such as the separator written after each read, are
                            // skipped.
                            if (line.Trim() == "")
                            {
                                continue;
                            }
                            // A line that fails to parse is skipped, so one bad line does not stop
                            // the rest of the import.
                            try
                            {
                                logData.ParseLine(line);
                            }
                            catch
                            { }
                        }
                    }
                    _lstTask = logData.TaskList;
                    flushRecords();
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void toolStripButtonTaskSet_Click(object sender, EventArgs e)
        {
            FormTaskSet dlg = new FormTaskSet();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens the task settings dialog modally; the task menu is enabled only for the PT281.
        /// </summary>
        private void taskSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormTaskSet dlg = new FormTaskSet();
            dlg.ShowDialog();
        }

        private void toolStripContainer_TopToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Formatting needs a Yes on the confirmation prompt; the port is only opened after that.
        /// </summary>
        private void mnuFormat_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(ResourceString.AllDataLose + "!" + ResourceString.Sure + "?", "", MessageBoxButtons.YesNo))
            {
                try
                {
                    using (PTDevice ptDevice = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
                    {
                        if (!ptDevice.Open())
                        {
                            MessageBox.Show(ResourceString.OpenPortFailed);
                            return;
                        }
                        ptDevice.Format();
                    }
                }
                catch (DeviceSDK.DeviceException er)
                {
                    MessageBox.Show(string.Format("{1}: {0:X4}", (ushort)er.ErrorCode, ResourceString.Error));
                }
            }
        }

        /// <summary>
        /// Fills the Records tab with every record of every task, the Summary tab with a row per
        /// task and device, and the status bar with the record count.
        /// </summary>
        private void flushRecords()
        {
            // BeginUpdate holds off repainting until both lists are rebuilt, so the view is not
            // redrawn row by row.
            m_lstRecords.BeginUpdate();
            lstSummary.BeginUpdate();
            m_lstRecords.Items.Clear();
            lstSummary.Items.Clear();
            int nCount = 0;
            foreach (KeyValuePair<string, Dictionary<string, PTDevice.Record>> task in _lstTask)
            {
                // The key reads "TASK=<task>,DEVICE=<device>", as toTaskKey builds it.
                int nDevice = task.Key.LastIndexOf(",DEVICE=");
                // For "TASK=7,DEVICE=A1": nDevice is 6, the task is Substring(5, 1) = "7" and the
                // device is Substring(14) = "A1". LastIndexOf keeps this working when a task ID
                // itself contains ",DEVICE=".
                string strTask = task.Key.Substring(5, nDevice - 5);
                string strDevice = task.Key.Substring(nDevice + 8);
                foreach (PTDevice.Record record in task.Value.Values)
                {
                    // Row numbers run on across all tasks, so the last number equals the total
                    // shown in the status bar.
                    nCount++;
                    // The eight cells match the eight Records columns; the UID and Temperature
                    // cells are left empty.
                    m_lstRecords.Items.Add(new ListViewItem(new string[] { nCount.ToString(), strTask, strDevice,
                        string.Format("{0:yyyy-MM-dd HH:mm:ss}", record.RecordTime), ToTypeName(record.RecordType), record.GetId(), "", "" }));
                }
                // One summary row per task and device, numbered from 1, with that task's record
                // count.
                lstSummary.Items.Add(new ListViewItem(new string[] { (lstSummary.Items.Count + 1).ToString(), strTask, strDevice, task.Value.Count.ToString() }));
            }
            m_lstRecords.EndUpdate();
            lstSummary.EndUpdate();
            toolStripStatusCount.Text = ResourceString.Count + ":" + nCount.ToString();
        }

        /// <summary>
        /// Writes the Records tab to an .xls file: a header row of the column names, then a row per
        /// record.
        /// </summary>
        private void CreateXLS(string fileName)
        {
            // HSSFWorkbook writes the older binary .xls format; the column headers go in row 0,
            // list row n goes in sheet row n+1, and every cell is stored as text.
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet("Records");
            NPOI.SS.UserModel.IRow header = sheet.CreateRow(0);
            for (int i = 0; i < m_lstRecords.Columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(m_lstRecords.Columns[i].Text);
            }
            for (int row = 0; row < m_lstRecords.Items.Count; row++)
            {
                NPOI.SS.UserModel.IRow line = sheet.CreateRow(row + 1);
                ListViewItem item = m_lstRecords.Items[row];
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    line.CreateCell(i).SetCellValue(item.SubItems[i].Text);
                }
            }
            // FileMode.Create overwrites any existing file with the same name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                workbook.Write(fs);
            }
        }

        /// <summary>
        /// Clears only the collected records in memory; the device and the log files are not
        /// touched.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            _lstTask.Clear();
            flushRecords();
        }
        #region UI_Language 
        private void UpdateMainFormUILanguage()
        {
            checkMenu();
        }
        /// <summary>
        /// Returns the system's Windows language ID, which the constructor passes to the
        /// CultureInfo(int) constructor.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern ushort GetSystemDefaultLangID();

        /// <summary>
        /// Exactly one item is checked when Language is one of these values; any other value leaves
        /// them all unchecked.
        /// </summary>
        private void checkMenu()
        {
            defaultToolStripMenuItem.Checked = AppOptions.Language == "default";
            traditionalChineseToolStripMenuItem.Checked = AppOptions.Language == "zh-CHT";
            simplifiedChineseToolStripMenuItem.Checked = AppOptions.Language == "zh-CHS";
            languageToolStripMenuItem.Checked = AppOptions.Language == "en-US";
            russianToolStripMenuItem.Checked = AppOptions.Language == "ru";
            spanishToolStripMenuItem.Checked = AppOptions.Language == "es";
            frenchToolStripMenuItem.Checked = AppOptions.Language == "fr";
            germanToolStripMenuItem.Checked = AppOptions.Language == "de";
            portugueseToolStripMenuItem.Checked = AppOptions.Language == "pt";
            dutchToolStripMenuItem.Checked = AppOptions.Language == "nl";
            danishToolStripMenuItem.Checked = AppOptions.Language == "da";
            italianToolStripMenuItem.Checked = AppOptions.Language == "it";
            turkishToolStripMenuItem.Checked = AppOptions.Language == "tr";
            polishToolStripMenuItem.Checked = AppOptions.Language == "pl";
            mongolianToolStripMenuItem.Checked = AppOptions.Language == "mn";
            kazakhToolStripMenuItem.Checked = AppOptions.Language == "kk";
        }

        /// <summary>
        /// The culture is only applied in the constructor, so each language item saves the choice
        /// and restarts the process to load the new resources.
        /// </summary>
        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            AppOptions.Language = "en-US";
            AppOptions.save();
            Application.Restart();

        }
        private void simplifiedChineseToolStripMenuItem_Click(object sender, EventArgs e)

        {
            AppOptions.Language = "zh-CHS";
            AppOptions.save();
            Application.Restart();


        }
        private void traditionalChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "zh-CHT";
            AppOptions.save();
            Application.Restart();

        }
        /// <summary>
        /// "default" makes the next start follow the system language instead of a fixed culture.
        /// </summary>
        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "default";
            AppOptions.save();
            Application.Restart();

        }
        #endregion

        /// <summary>
        /// Opens the warning settings dialog modally.
        /// </summary>
        private void ItemWarning_Click(object sender, EventArgs e)
        {
            FormWarning dlg = new FormWarning();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Same save-and-restart pattern as the other language items, here with the culture name
        /// "ru".
        /// </summary>
        private void russianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "ru";
            AppOptions.save();
            Application.Restart();
        }

        private void spanishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "es";
            AppOptions.save();
            Application.Restart();
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "fr";
            AppOptions.save();
            Application.Restart();
        }

        private void germanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "de";
            AppOptions.save();
            Application.Restart();
        }

        private void portugueseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "pt";
            AppOptions.save();
            Application.Restart();
        }

        private void dutchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "nl";
            AppOptions.save();
            Application.Restart();
        }


        private void danishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "da";
            AppOptions.save();
            Application.Restart();
        }

        private void italianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "it";
            AppOptions.save();
            Application.Restart();
        }

        private void turkishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "tr";
            AppOptions.save();
            Application.Restart();
        }

        private void polishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "pl";
            AppOptions.save();
            Application.Restart();
        }
        /// <summary>
        /// "mn" and "kk" must also appear in checkMenu for their menu items to show as checked
        /// after the restart.
        /// </summary>
        private void mongolianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "mn";
            AppOptions.save();
            Application.Restart();
        }

        private void kazakhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppOptions.Language = "kk";
            AppOptions.save();
            Application.Restart();
        }
    }
}
