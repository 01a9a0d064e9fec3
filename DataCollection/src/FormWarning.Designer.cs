using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DataCollection
{
    partial class FormWarning
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton BtnImport;
        private ToolStripButton BtnClear;
        private ToolStripButton BtnRead;
        private StatusStrip statusStrip1;
        private DataGridView DvWarning;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel LabTagTotal;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton BtnWrite;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWarning));
            toolStrip1 = new ToolStrip();
            BtnRead = new ToolStripButton();
            BtnWrite = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            BtnImport = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            BtnClear = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            LabTagTotal = new ToolStripStatusLabel();
            DvWarning = new DataGridView();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DvWarning)).BeginInit();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Items.AddRange(new ToolStripItem[] { BtnRead, BtnWrite, toolStripSeparator1, BtnImport, toolStripSeparator2, BtnClear });
            toolStrip1.Name = "toolStrip1";
            //
            // BtnRead
            //
            resources.ApplyResources(BtnRead, "BtnRead");
            BtnRead.Name = "BtnRead";
            BtnRead.Click += BtnRead_Click;
            //
            // BtnWrite
            //
            resources.ApplyResources(BtnWrite, "BtnWrite");
            BtnWrite.Name = "BtnWrite";
            BtnWrite.Click += BtnWrite_Click;
            //
            // toolStripSeparator1
            //
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // BtnImport
            //
            resources.ApplyResources(BtnImport, "BtnImport");
            BtnImport.Name = "BtnImport";
            BtnImport.Click += BtnImport_Click;
            //
            // toolStripSeparator2
            //
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // BtnClear
            //
            resources.ApplyResources(BtnClear, "BtnClear");
            BtnClear.Name = "BtnClear";
            BtnClear.Click += BtnClear_Click;
            //
            // statusStrip1
            //
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, LabTagTotal });
            statusStrip1.Name = "statusStrip1";
            //
            // toolStripStatusLabel1
            //
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            //
            // LabTagTotal
            //
            resources.ApplyResources(LabTagTotal, "LabTagTotal");
            LabTagTotal.Name = "LabTagTotal";
            //
            // DvWarning
            //
            resources.ApplyResources(DvWarning, "DvWarning");
            DvWarning.AllowUserToAddRows = false;
            DvWarning.AllowUserToDeleteRows = false;
            DvWarning.BackgroundColor = Color.White;
            DvWarning.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DvWarning.Columns.AddRange(new DataGridViewColumn[] { Column2, Column3 });
            DvWarning.Name = "DvWarning";
            DvWarning.ReadOnly = true;
            DvWarning.RowTemplate.Height = 23;
            DvWarning.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //
            // Column2
            //
            resources.ApplyResources(Column2, "Column2");
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Column3
            //
            Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(Column3, "Column3");
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // FormWarning
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(DvWarning);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(toolStrip1);
            this.Name = "FormWarning";
            this.ShowIcon = false;
            this.Load += FormWarning_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(DvWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
