namespace DataCollection
{
    partial class FormTaskSet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labCurrent = new System.Windows.Forms.Label();
            this.txtTask = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labCurrent
            // 
            this.labCurrent.Location = new System.Drawing.Point(12, 12);
            this.labCurrent.Name = "labCurrent";
            this.labCurrent.Size = new System.Drawing.Size(260, 20);
            // 
            // txtTask
            // 
            this.txtTask.Location = new System.Drawing.Point(12, 40);
            this.txtTask.Name = "txtTask";
            this.txtTask.Size = new System.Drawing.Size(260, 20);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(116, 72);
            this.btnSet.Name = "btnSet";
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(197, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormTaskSet
            // 
            this.AcceptButton = this.btnSet;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(284, 108);
            this.Controls.Add(this.labCurrent);
            this.Controls.Add(this.txtTask);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTaskSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tasks";
            this.Load += new System.EventHandler(this.FormTaskSet_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labCurrent;
        private System.Windows.Forms.TextBox txtTask;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnClose;
    }
}
