/*
 * Shows an about dialog whose version label has the running assembly's version appended to its
 * localized text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DataCollection
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();

            this.labVersion.Text = this.labVersion.Text + Assembly.GetExecutingAssembly().GetName().Version.ToString();

        }
    }
}
