using System;
using System.Windows.Forms;

namespace DataCollection
{
    /// <summary>
    /// A modeless progress dialog for long reads. The caller shows it, calls Step once per item and
    /// stops when IsCancel turns true.
    /// </summary>
    public partial class FormProcess : Form
    {
        bool _isCancel = false;

        public FormProcess()
        {
            InitializeComponent();
        }

        public static FormProcess CreateDialog(int min, int max, int value, string tip, bool canCancel)
        {
            FormProcess dlg = new FormProcess();
            dlg.progressBar.Minimum = min;
            dlg.progressBar.Maximum = max;
            dlg.progressBar.Value = value;
            dlg.TipInfo = tip;
            dlg.btnCancel.Enabled = canCancel;
            return dlg;
        }

        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public string TipInfo
        {
            get { return labTip.Text; }
            set { labTip.Text = value; }
        }

        public bool IsCancel
        {
            get { return _isCancel; }
        }

        /// <summary>
        /// Moves the bar one step, up to Maximum, and pumps messages so the dialog paints and a
        /// Cancel click registers.
        /// </summary>
        public void Step()
        {
            if (progressBar.Value < progressBar.Maximum)
            {
                progressBar.Value++;
            }
            Application.DoEvents();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _isCancel = true;
        }
    }
}
