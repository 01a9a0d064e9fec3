using System;
using System.Windows.Forms;

namespace DataCollection
{
    /// <summary>
    /// The port, the device type and whether the reader is cleared after a read. A locked port or
    /// device type is shown but can't be changed.
    /// </summary>
    public partial class FormOption : Form
    {
        public FormOption()
        {
            InitializeComponent();
            cmbDeviceType.Items.AddRange(new object[] { ResourceString.PT180, ResourceString.PT280, ResourceString.PT281 });
            txtPort.Text = AppOptions.CommPort;
            txtPort.Enabled = !AppOptions.PortLocked;
            // Device types are numbered from 1 in the order of the list.
            cmbDeviceType.SelectedIndex = (int)AppOptions.DeviceType - 1;
            cmbDeviceType.Enabled = !AppOptions.DeviceLocked;
            chkEnableClear.Checked = AppOptions.EnableClear;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!AppOptions.PortLocked)
            {
                AppOptions.CommPort = txtPort.Text.Trim().ToUpper();
            }
            if (!AppOptions.DeviceLocked)
            {
                AppOptions.DeviceType = (uint)(cmbDeviceType.SelectedIndex + 1);
            }
            AppOptions.EnableClear = chkEnableClear.Checked;
            AppOptions.save();
            DialogResult = DialogResult.OK;
        }
    }
}
