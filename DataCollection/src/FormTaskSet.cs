using System;
using System.Windows.Forms;
using DeviceSDK;

namespace DataCollection
{
    /// <summary>
    /// Shows the reader's current task and sets a new one. The reader is opened for each action, as
    /// FormWarning does.
    /// </summary>
    public partial class FormTaskSet : Form
    {
        public FormTaskSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs action on an open reader; a port that can't open or a device error is shown.
        /// </summary>
        private void runDevice(Action<PTDevice> action)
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
                    action(dev);
                }
            }
            catch (DeviceException de)
            {
                MessageBox.Show(string.Format("{0}: {1:X4}", ResourceString.Error, (ushort)de.ErrorCode), ResourceString.Error);
            }
        }

        private void FormTaskSet_Load(object sender, EventArgs e)
        {
            runDevice(dev => labCurrent.Text = ResourceString.Current + ": " + dev.GetTaskId());
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            string taskId = txtTask.Text.Trim();
            if (taskId == "")
            {
                MessageBox.Show(ResourceString.SessionNull);
                return;
            }
            runDevice(dev =>
            {
                if (!dev.SetTaskId(taskId))
                {
                    MessageBox.Show(ResourceString.TaskIDInvalid);
                    return;
                }
                labCurrent.Text = ResourceString.Current + ": " + dev.GetTaskId();
            });
        }
    }
}
