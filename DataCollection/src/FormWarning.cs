/*
 * Shows the reader's warning-tag list in a read-only two-column grid, filling it either from the
 * device or from an Excel sheet, and can write the grid back to the device or clear the device's
 * list. Each grid row carries its WarningTag in Row.Tag, and BtnWrite_Click rebuilds the device
 * list from those objects. Every device action opens its own PTDevice on AppOptions.CommPort and
 * disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceSDK;


namespace DataCollection
{
    public partial class FormWarning :Form
    {
        public FormWarning()
        {
            InitializeComponent();
        }

        private void FormWarning_Load(object sender, EventArgs e)
        {
        }

        private void BtnRead_Click(object sender, EventArgs e)
        {
            // The progress dialog starts at 0 of 100; its maximum is replaced by the real count
            // once the device reports it.
            FormProcess form = FormProcess.CreateDialog(0, 100, 0, ResourceString.Connecting, true);
            form.Show();
            Application.DoEvents();//解决百分比框绘制不出来问题
            try
            {
                // Disabling the form blocks other toolbar actions during the read; the finally
                // block turns it back on on every exit path, including the early returns.
                this.Enabled = false;
                this.LabTagTotal.Text = ResourceString.Count + ":0";
                string[] tag;
                using (PTDevice dev = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
                {
                    if (!dev.Open())
                    {
                        MessageBox.Show(ResourceString.OpenPortFailed);
                        return;
                    }
                    // GetDeviceNo is called before the warning count is read; its result is not
                    // used here.
                    dev.GetDeviceNo();
                    int tagNum = dev.GetWarningCount();
                    if (tagNum <= 0)
                    {
                        MessageBox.Show(ResourceString.NoRecords);
                        return;
                    }

                    form.Maximum = tagNum;
                    form.TipInfo = ResourceString.ReadingRecords;
                    List<string[]> lstTags = new List<string[]>();
                    for (int i = 0; i < tagNum; i++)
                    {
                        // Step runs before the cancel check, so the bar advances once more on the
                        // pass that stops the loop.
                        form.Step();
                        if (form.IsCancel) break;
                        tag = dev.GetWarningTag(i);
                        lstTags.Add(tag);
                    }
                    // If the read was cancelled, the grid still shows the tags read so far.
                    ShowGui(lstTags);

                    // The device is cleared only after a read that was not cancelled, and only
                    // when AppOptions.EnableClear is set.
                    if (!form.IsCancel && AppOptions.EnableClear)
                    {
                        dev.ClearRecords(PTDevice.ClearFlag.All);
                    }
                }
            }
            catch (DeviceException de)
            {
                // The error code is shown as four uppercase hex digits, e.g. 6699 becomes "1A2B".
                MessageBox.Show(string.Format("{0}: {1:X4}", ResourceString.Error, (ushort)de.ErrorCode), ResourceString.Error);
            }
            finally
            {
                this.Enabled = true;
                if(form != null)
                    form.Close();
            }
        }

        /// <summary>
        /// Fills the grid from the raw device arrays. In each array, element 1 is the tag id and
        /// element 0 is the type name.
        /// </summary>
        private void ShowGui(List<string[]> lstRecords)
        {
            DvWarning.Rows.Clear();
            for (int i = 0; i < lstRecords.Count; i++)
            {
                string[] tag = lstRecords[i];
                // The constructor throws if the type name is not one of the known types, or if the
                // id length does not fit that type.
                WarningTag wt = new WarningTag(tag[1],tag[0]);
                var row = new DataGridViewRow();
                row.CreateCells(DvWarning);
                row.SetValues(new object[] { wt.Id , wt.TypeName });
                row.Tag = wt;
                DvWarning.Rows.Add(row);
            }
        }

        /// <summary>
        /// Fills the grid from tags already built and validated, such as those read from an
        /// imported sheet.
        /// </summary>
        private void ShowGui(List<WarningTag> lstRecords)
        {
            DvWarning.Rows.Clear();
            for (int i = 0; i < lstRecords.Count; i++)
            {
                WarningTag wt = lstRecords[i];
                var row = new DataGridViewRow();
                row.CreateCells(DvWarning);
                row.SetValues(new object[] { wt.Id, wt.TypeName });
                row.Tag = wt;
                DvWarning.Rows.Add(row);
            }
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog fdlg = new OpenFileDialog())
                {
                    fdlg.Filter = "Excel|*.xls;*.xlsx";
                    if (fdlg.ShowDialog() == DialogResult.OK)
                    {
                        using (var stream = new FileStream(fdlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            NPOI.SS.UserModel.IWorkbook workbook = null;

                            try
                            {
                                try
                                {
                                    // The newer .xlsx format is tried first. If that parse throws,
                                    // the file is read again as the older .xls format.
                                    workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                                }
                                catch (Exception)
                                {
                                    // The failed attempt has already read from the stream, so it
                                    // must be rewound before the second parse.
                                    stream.Position = 0;
                                    workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(stream);

                                }

                                // Only the first sheet is read, and row 0 is skipped as a header.
                                // The loop stops at the first row that does not exist.
                                NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(0);
                                if (sheet.LastRowNum < 0)
                                {
                                    throw new Exception(ResourceString.NofindTags);
                                }

                                List<WarningTag> lstTag = new List<WarningTag>();
                                for (int row_i = 1; row_i <= sheet.LastRowNum; row_i++)
                                {
                                    NPOI.SS.UserModel.IRow row = sheet.GetRow(row_i);
                                    if (row == null) break;
                                    WarningTag tag = new WarningTag(row);
                                    // Ids are trimmed and uppercased by the row constructor, so
                                    // "ab1" and " AB1" count as duplicates.
                                    if (lstTag.Where(a => a.Id == tag.Id).Count() > 0)
                                    {
                                        throw new Exception(tag.Id + " " + ResourceString.Repeat);
                                    }
                                    lstTag.Add(tag);
                                }

                                // The sort puts tags in type order (ISO11784, ID64, UHF, BARCODE),
                                // then by id within each type.
                                lstTag = lstTag.OrderBy(a => a.TypeId).ThenBy(a => a.Id).ToList();
                                // The grid is replaced only after every row has parsed, so any
                                // error leaves the previous rows on screen.
                                ShowGui(lstTag);
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                            finally
                            {
                                if (workbook != null)
                                    workbook.Close();
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any file, parse or validation error is shown as a message box.
                MessageBox.Show(ex.Message);
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ResourceString.WhetherToClear, ResourceString.Prompt, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    using (PTDevice dev = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
                    {
                        if (!dev.Open())
                        {
                            MessageBox.Show(ResourceString.OpenPortFailed);
                            return;
                        }
                        // The grid is emptied only after the device clear call returns without
                        // throwing; if the port fails to open, the rows stay.
                        dev.ClearWarningTag();
                        DvWarning.Rows.Clear();

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void BtnWrite_Click(object sender, EventArgs e)
        {
            if (DvWarning.Rows.Count < 1)
            {
                MessageBox.Show(ResourceString.NofindTags);
                return;
            }
            try
            {
                using (PTDevice dev = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
                {
                    if (!dev.Open())
                    {
                        MessageBox.Show(ResourceString.OpenPortFailed);
                        return;
                    }
                    // The device list is emptied first, so afterwards it holds exactly the grid's
                    // rows, added in grid order.
                    dev.ClearWarningTag();
                    for (int i = 0; i < this.DvWarning.Rows.Count; i++)
                    {
                        // Row.Tag holds the WarningTag attached by ShowGui.
                        WarningTag wt = DvWarning.Rows[i].Tag as WarningTag;
                        dev.AddWarningTag(wt.Id, wt.TypeId);
                    }
                    MessageBox.Show(ResourceString.WriteSuccessful);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
