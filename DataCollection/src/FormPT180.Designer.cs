namespace DataCollection
{
    partial class FormPT180
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPT180));
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labRecordCount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.labTime = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labSession = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labDeviceType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labDeviceVersion = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labDeviceNo = new System.Windows.Forms.TextBox();
            this.btnVerifyTime = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkClearAll = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtDeleteCount = new System.Windows.Forms.TextBox();
            this.btnFlushAll = new System.Windows.Forms.Button();
            this.btnCreateSession = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupSesion = new System.Windows.Forms.GroupBox();
            this.txtTask = new System.Windows.Forms.TextBox();
            this.btnClearSession = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupSesion.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.labRecordCount);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.labTime);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.labSession);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.labDeviceType);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.labDeviceVersion);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.labDeviceNo);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labRecordCount
            // 
            this.labRecordCount.AcceptsReturn = true;
            resources.ApplyResources(this.labRecordCount, "labRecordCount");
            this.labRecordCount.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labRecordCount.Name = "labRecordCount";
            this.labRecordCount.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // labTime
            // 
            resources.ApplyResources(this.labTime, "labTime");
            this.labTime.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labTime.Name = "labTime";
            this.labTime.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // labSession
            // 
            this.labSession.AcceptsReturn = true;
            resources.ApplyResources(this.labSession, "labSession");
            this.labSession.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labSession.Name = "labSession";
            this.labSession.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labDeviceType
            // 
            resources.ApplyResources(this.labDeviceType, "labDeviceType");
            this.labDeviceType.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labDeviceType.Name = "labDeviceType";
            this.labDeviceType.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labDeviceVersion
            // 
            resources.ApplyResources(this.labDeviceVersion, "labDeviceVersion");
            this.labDeviceVersion.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labDeviceVersion.Name = "labDeviceVersion";
            this.labDeviceVersion.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labDeviceNo
            // 
            resources.ApplyResources(this.labDeviceNo, "labDeviceNo");
            this.labDeviceNo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labDeviceNo.Name = "labDeviceNo";
            this.labDeviceNo.ReadOnly = true;
            // 
            // btnVerifyTime
            // 
            resources.ApplyResources(this.btnVerifyTime, "btnVerifyTime");
            this.btnVerifyTime.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnVerifyTime.Name = "btnVerifyTime";
            this.btnVerifyTime.UseVisualStyleBackColor = true;
            this.btnVerifyTime.Click += new System.EventHandler(this.btnVerifyTime_Click);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.chkClearAll);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.btnDelete);
            this.groupBox4.Controls.Add(this.txtDeleteCount);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // chkClearAll
            // 
            resources.ApplyResources(this.chkClearAll, "chkClearAll");
            this.chkClearAll.Checked = true;
            this.chkClearAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClearAll.Name = "chkClearAll";
            this.chkClearAll.UseVisualStyleBackColor = true;
            this.chkClearAll.CheckedChanged += new System.EventHandler(this.chkClearAll_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtDeleteCount
            // 
            resources.ApplyResources(this.txtDeleteCount, "txtDeleteCount");
            this.txtDeleteCount.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtDeleteCount.Name = "txtDeleteCount";
            // 
            // btnFlushAll
            // 
            resources.ApplyResources(this.btnFlushAll, "btnFlushAll");
            this.btnFlushAll.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnFlushAll.Name = "btnFlushAll";
            this.btnFlushAll.UseVisualStyleBackColor = true;
            this.btnFlushAll.Click += new System.EventHandler(this.btnFlushAll_Click);
            // 
            // btnCreateSession
            // 
            resources.ApplyResources(this.btnCreateSession, "btnCreateSession");
            this.btnCreateSession.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnCreateSession.Name = "btnCreateSession";
            this.btnCreateSession.UseVisualStyleBackColor = true;
            this.btnCreateSession.Click += new System.EventHandler(this.btnCreateSession_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupSesion
            // 
            resources.ApplyResources(this.groupSesion, "groupSesion");
            this.groupSesion.Controls.Add(this.txtTask);
            this.groupSesion.Controls.Add(this.btnClearSession);
            this.groupSesion.Controls.Add(this.label4);
            this.groupSesion.Controls.Add(this.btnCreateSession);
            this.groupSesion.Name = "groupSesion";
            this.groupSesion.TabStop = false;
            this.groupSesion.Enter += new System.EventHandler(this.groupSesion_Enter);
            // 
            // txtTask
            // 
            resources.ApplyResources(this.txtTask, "txtTask");
            this.txtTask.Name = "txtTask";
            // 
            // btnClearSession
            // 
            resources.ApplyResources(this.btnClearSession, "btnClearSession");
            this.btnClearSession.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnClearSession.Name = "btnClearSession";
            this.btnClearSession.UseVisualStyleBackColor = true;
            this.btnClearSession.Click += new System.EventHandler(this.btnClearSession_Click);
            // 
            // FormPT180
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFlushAll);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupSesion);
            this.Controls.Add(this.btnVerifyTime);
            this.Controls.Add(this.btnExit);
            this.ForeColor = System.Drawing.SystemColors.Desktop;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPT180";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormDevice_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupSesion.ResumeLayout(false);
            this.groupSesion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private class TaskItem 
        {
            public string id
            {
                get;set;
            }
            public string name
            {
                get;set;
            }
            public TaskItem(string id, string name)
            {
                this.id = id;
                this.name = name;
            }
            public override string ToString()
            {
                return name + "(" + id + ")";
            }
        }

    }
}
