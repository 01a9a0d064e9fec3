/*
 * Lets the user inspect and configure a PTDevice supplied by the caller. Loading the form and
 * pressing the refresh button both run flush, which reads the device's identity, task id, record
 * count and clock into read-only boxes. The other buttons set or clear the task id, set the device
 * clock from the PC, or delete records. Each of these actions ends with the same beep, so the user
 * gets feedback on the device.
 */
using System;
using System.Windows.Forms;
using DeviceSDK;

namespace DataCollection
{
    public partial class FormPT180 : Form
    {
        private PTDevice ptDevice;
        private Button btnExit;
        private GroupBox groupBox3;
        private TextBox labDeviceNo;
        private Button btnVerifyTime;
        private Label label1;
        private TextBox labDeviceVersion;
        private Label label2;
        private TextBox labDeviceType;
        private Label label3;
        private TextBox labTime;
        private GroupBox groupBox4;
        private Button btnDelete;
        private TextBox txtDeleteCount;
        private Label label5;
        private TextBox labSession;
        private Label label6;
        private Label label7;
        private TextBox labRecordCount;
        private Label label8;
        private Button btnFlushAll;
        private CheckBox chkClearAll;
        private Button btnCreateSession;
        private Label label4;
        private GroupBox groupSesion;
        private Button btnClearSession;
        private TextBox txtTask;

        bool _isCancel = false;

        public FormPT180(PTDevice ptDevice)
        {
            InitializeComponent();
            this.ptDevice = ptDevice;
        }

        /// <summary>
        /// Pumps pending window messages before returning the flag, so a caller that polls it
        /// during a long loop keeps this form responsive.
        /// </summary>
        public bool isCancel()
        {
            Application.DoEvents();

            return _isCancel;
        }

        private void btnCreateSession_Click(object sender, EventArgs e)
        {
            ptDevice.SetTaskId(txtTask.Text);
            ptDevice.DoBeep(800, 1, 300, 0);
        }
        private void flush()
        {
            labDeviceNo.Text = ptDevice.GetDeviceNo();
            labDeviceType.Text = ptDevice.GetDeviceType();
            labDeviceVersion.Text = ptDevice.GetDeviceVersion();

            //task id
            if (AppOptions.DeviceType == DeviceType.PT180)
            {
                // When the PT180 type is chosen in the settings (not reported by the device), the
                // task controls are disabled and the task id is not read.
                btnCreateSession.Enabled = false;
                btnClearSession.Enabled = false;

                txtTask.Enabled = false;
            }
            else
            {                
                // Both the editable box and the read-only session display get the id read from the
                // device.
                txtTask.Text = labSession.Text = ptDevice.GetTaskId();
                btnCreateSession.Enabled = true;
                btnClearSession.Enabled = true;

                txtTask.Enabled = true;
            }
            //record count
            labRecordCount.Text = ptDevice.GetRecordCount().ToString();
            //time
            labTime.Text = ptDevice.GetTime().ToString();
        }

        private void btnFlushAll_Click(object sender, EventArgs e)
        {
            flush();
            ptDevice.DoBeep(800, 1, 300, 0);
        }

        private void btnVerifyTime_Click(object sender, EventArgs e)
        {
            ptDevice.SetTime(DateTime.Now);
            ptDevice.DoBeep(800, 1, 300, 0);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (chkClearAll.Checked)
            {
                ptDevice.ClearRecords(PTDevice.ClearFlag.All);
            }
            else
            {
                int count;
                // Rejects text that is not an integer and any count of zero or less, such as
                // "abc", "0" or "-3". It shows a message and returns before the beep. An entry of
                // "5" passes 5 to ClearRecords.
                if (!Int32.TryParse(txtDeleteCount.Text, out count) || count <= 0)
                {
                    MessageBox.Show(ResourceString.validnumber);

                    return;
                }
                ptDevice.ClearRecords(count);
            }
            ptDevice.DoBeep(800, 1, 300, 0);
        }

        private void chkClearAll_CheckedChanged(object sender, EventArgs e)
        {
            txtDeleteCount.Enabled = !(chkClearAll.Checked);
        }

        private void FormDevice_Load(object sender, EventArgs e)
        {
            flush();
        }

        private void groupSesion_Enter(object sender, EventArgs e)
        {

        }

        private void btnClearSession_Click(object sender, EventArgs e)
        {
            // Clears the id on the device by passing null. labSession keeps its old text until the
            // next flush.
            ptDevice.SetTaskId(null);
            txtTask.Text = "";
            ptDevice.DoBeep(800, 1, 300, 0);
        }

    }
}
