using System;
using System.Windows.Forms;
using DeviceSDK;

namespace DataCollection
{
    public partial class FormPT180 : Form
    {
        private PTDevice nPos;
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

        /// <summary>
        /// The device object is supplied by the caller and used on every button; this form does not
        /// open or close it.
        /// </summary>
        public FormPT180(PTDevice nPos)
        {
            InitializeComponent();
            this.nPos = nPos;
        }

        /// <summary>
        /// Pumps pending window messages so a Cancel click can register during a long loop;
        /// _isCancel is never set in this form.
        /// </summary>
        public bool isCancel()
        {
            Application.DoEvents();

            return _isCancel;
        }

        private void btnCreateSession_Click(object sender, EventArgs e)
        {
            nPos.SetTaskId(txtTask.Text);
            nPos.DoBeep(800, 1, 300, 0);
        }
        /// <summary>
        /// Reads identity, task, record count and clock from the device into the read-only boxes;
        /// called on load and on refresh.
        /// </summary>
        private void flush()
        {
            labDeviceNo.Text = nPos.GetDeviceNo();
            labDeviceType.Text = nPos.GetDeviceType();
            labDeviceVersion.Text = nPos.GetDeviceVersion();

            //task id
            if (AppOptions.DeviceType == 1)
            {
                btnCreateSession.Enabled = false;
                btnClearSession.Enabled = false;

                txtTask.Enabled = false;
            }
            else
            {                
                txtTask.Text = labSession.Text = nPos.GetTaskId();
                btnCreateSession.Enabled = true;
                btnClearSession.Enabled = true;

                txtTask.Enabled = true;
            }
            //record count
            labRecordCount.Text = nPos.GetRecordCount().ToString();
            //time
            labTime.Text = nPos.GetTime().ToString();
        }

        private void btnFlushAll_Click(object sender, EventArgs e)
        {
            flush();
            nPos.DoBeep(800, 1, 300, 0);
        }

        private void btnVerifyTime_Click(object sender, EventArgs e)
        {
            nPos.SetTime(DateTime.Now);
            nPos.DoBeep(800, 1, 300, 0);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (chkClearAll.Checked)
            {
                // With clear-all checked the typed count is ignored and this large count is sent
                // to clear everything.
                nPos.ClearRecords(0x0FFFFFFF);
            }
            else
            {
                int a;
                // Rejects non-numbers, zero and negatives before anything is sent to the device.
                if (!Int32.TryParse(txtDeleteCount.Text, out a) || a <= 0)
                {
                    MessageBox.Show(ResourceString.validnumber);

                    return;
                }
                nPos.ClearRecords(Int32.Parse(txtDeleteCount.Text));
            }
            nPos.DoBeep(800, 1, 300, 0);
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
            // A null task id is sent to clear the task on the device.
            nPos.SetTaskId(null);
            txtTask.Text = "";
            nPos.DoBeep(800, 1, 300, 0);
        }

    }
}
