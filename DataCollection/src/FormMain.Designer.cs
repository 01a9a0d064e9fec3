namespace DataCollection
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabRecords = new System.Windows.Forms.TabControl();
            this.tabPageRecords = new System.Windows.Forms.TabPage();
            this.m_lstRecords = new System.Windows.Forms.ListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colRecordTask = new System.Windows.Forms.ColumnHeader();
            this.colRecordDevice = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colUID = new System.Windows.Forms.ColumnHeader();
            this.Temperature = new System.Windows.Forms.ColumnHeader();
            this.tabPageSummary = new System.Windows.Forms.TabPage();
            this.lstSummary = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnTask = new System.Windows.Forms.ColumnHeader();
            this.columnDevice = new System.Windows.Forms.ColumnHeader();
            this.columnCount = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommands = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBeep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReadRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ItemWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.danishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turkishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mongolianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kazakhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiedChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traditionalChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRead = new System.Windows.Forms.ToolStripButton();
            this.btnDevice = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.tabRecords.SuspendLayout();
            this.tabPageRecords.SuspendLayout();
            this.tabPageSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer.BottomToolStripPanel, "toolStripContainer.BottomToolStripPanel");
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusMain);
            // 
            // toolStripContainer.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            this.toolStripContainer.ContentPanel.Controls.Add(this.tabRecords);
            this.toolStripContainer.ContentPanel.SizeChanged += new System.EventHandler(this.toolStripContainer_ContentPanel_SizeChanged);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer.LeftToolStripPanel, "toolStripContainer.LeftToolStripPanel");
            this.toolStripContainer.Name = "toolStripContainer";
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer.RightToolStripPanel, "toolStripContainer.RightToolStripPanel");
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer.TopToolStripPanel, "toolStripContainer.TopToolStripPanel");
            this.toolStripContainer.TopToolStripPanel.Click += new System.EventHandler(this.toolStripContainer_TopToolStripPanel_Click);
            // 
            // statusMain
            // 
            resources.ApplyResources(this.statusMain, "statusMain");
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusPort,
            this.toolStripStatusCount,
            this.toolStripStatusLabel1,
            this.toolStripStatusDate});
            this.statusMain.Name = "statusMain";
            // 
            // toolStripStatusPort
            // 
            resources.ApplyResources(this.toolStripStatusPort, "toolStripStatusPort");
            this.toolStripStatusPort.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusPort.Name = "toolStripStatusPort";
            // 
            // toolStripStatusCount
            // 
            resources.ApplyResources(this.toolStripStatusCount, "toolStripStatusCount");
            this.toolStripStatusCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusCount.Name = "toolStripStatusCount";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Spring = true;
            // 
            // toolStripStatusDate
            // 
            resources.ApplyResources(this.toolStripStatusDate, "toolStripStatusDate");
            this.toolStripStatusDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusDate.Name = "toolStripStatusDate";
            // 
            // tabRecords
            // 
            resources.ApplyResources(this.tabRecords, "tabRecords");
            this.tabRecords.Controls.Add(this.tabPageRecords);
            this.tabRecords.Controls.Add(this.tabPageSummary);
            this.tabRecords.Name = "tabRecords";
            this.tabRecords.SelectedIndex = 0;
            // 
            // tabPageRecords
            // 
            resources.ApplyResources(this.tabPageRecords, "tabPageRecords");
            this.tabPageRecords.Controls.Add(this.m_lstRecords);
            this.tabPageRecords.Name = "tabPageRecords";
            this.tabPageRecords.UseVisualStyleBackColor = true;
            // 
            // m_lstRecords
            // 
            resources.ApplyResources(this.m_lstRecords, "m_lstRecords");
            this.m_lstRecords.AllowColumnReorder = true;
            this.m_lstRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colRecordTask,
            this.colRecordDevice,
            this.colTime,
            this.colType,
            this.colID,
            this.colUID,
            this.Temperature});
            this.m_lstRecords.ForeColor = System.Drawing.SystemColors.Desktop;
            this.m_lstRecords.FullRowSelect = true;
            this.m_lstRecords.HideSelection = false;
            this.m_lstRecords.MultiSelect = false;
            this.m_lstRecords.Name = "m_lstRecords";
            this.m_lstRecords.UseCompatibleStateImageBehavior = false;
            this.m_lstRecords.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            resources.ApplyResources(this.colNo, "colNo");
            // 
            // colRecordTask
            // 
            resources.ApplyResources(this.colRecordTask, "colRecordTask");
            // 
            // colRecordDevice
            // 
            resources.ApplyResources(this.colRecordDevice, "colRecordDevice");
            // 
            // colTime
            // 
            resources.ApplyResources(this.colTime, "colTime");
            // 
            // colType
            // 
            resources.ApplyResources(this.colType, "colType");
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            // 
            // colUID
            // 
            resources.ApplyResources(this.colUID, "colUID");
            // 
            // Temperature
            // 
            resources.ApplyResources(this.Temperature, "Temperature");
            // 
            // tabPageSummary
            // 
            resources.ApplyResources(this.tabPageSummary, "tabPageSummary");
            this.tabPageSummary.Controls.Add(this.lstSummary);
            this.tabPageSummary.Name = "tabPageSummary";
            this.tabPageSummary.UseVisualStyleBackColor = true;
            // 
            // lstSummary
            // 
            resources.ApplyResources(this.lstSummary, "lstSummary");
            this.lstSummary.AllowColumnReorder = true;
            this.lstSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnTask,
            this.columnDevice,
            this.columnCount});
            this.lstSummary.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lstSummary.FullRowSelect = true;
            this.lstSummary.HideSelection = false;
            this.lstSummary.MultiSelect = false;
            this.lstSummary.Name = "lstSummary";
            this.lstSummary.UseCompatibleStateImageBehavior = false;
            this.lstSummary.View = System.Windows.Forms.View.Details;
            // 
            // columnIndex
            // 
            resources.ApplyResources(this.columnIndex, "columnIndex");
            // 
            // columnTask
            // 
            resources.ApplyResources(this.columnTask, "columnTask");
            // 
            // columnDevice
            // 
            resources.ApplyResources(this.columnDevice, "columnDevice");
            // 
            // columnCount
            // 
            resources.ApplyResources(this.columnCount, "columnCount");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.menuMain);
            this.splitContainer1.Panel1.Controls.Add(this.toolStripMain);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // menuMain
            // 
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Name = "menuMain";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.importLogToolStripMenuItem,
            this.toolStripSeparator2,
            this.optionToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // importLogToolStripMenuItem
            // 
            resources.ApplyResources(this.importLogToolStripMenuItem, "importLogToolStripMenuItem");
            this.importLogToolStripMenuItem.Name = "importLogToolStripMenuItem";
            this.importLogToolStripMenuItem.Click += new System.EventHandler(this.importLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // optionToolStripMenuItem
            // 
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            resources.ApplyResources(this.deviceToolStripMenuItem, "deviceToolStripMenuItem");
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCommands,
            this.mnuFormat,
            this.mnuBeep,
            this.mnuTasks,
            this.toolStripMenuItem2,
            this.mnuReadRecords,
            this.toolStripSeparator3,
            this.ItemWarning});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            // 
            // mnuCommands
            // 
            resources.ApplyResources(this.mnuCommands, "mnuCommands");
            this.mnuCommands.Name = "mnuCommands";
            this.mnuCommands.Click += new System.EventHandler(this.mnuCommands_Click);
            // 
            // mnuFormat
            // 
            resources.ApplyResources(this.mnuFormat, "mnuFormat");
            this.mnuFormat.Name = "mnuFormat";
            this.mnuFormat.Click += new System.EventHandler(this.mnuFormat_Click);
            // 
            // mnuBeep
            // 
            resources.ApplyResources(this.mnuBeep, "mnuBeep");
            this.mnuBeep.Name = "mnuBeep";
            this.mnuBeep.Click += new System.EventHandler(this.mnuBeep_Click);
            // 
            // mnuTasks
            // 
            resources.ApplyResources(this.mnuTasks, "mnuTasks");
            this.mnuTasks.Name = "mnuTasks";
            this.mnuTasks.Click += new System.EventHandler(this.taskSetToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // mnuReadRecords
            // 
            resources.ApplyResources(this.mnuReadRecords, "mnuReadRecords");
            this.mnuReadRecords.Name = "mnuReadRecords";
            this.mnuReadRecords.Click += new System.EventHandler(this.mnuReadRecords_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // ItemWarning
            // 
            resources.ApplyResources(this.ItemWarning, "ItemWarning");
            this.ItemWarning.Name = "ItemWarning";
            this.ItemWarning.Click += new System.EventHandler(this.ItemWarning_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.russianToolStripMenuItem,
            this.spanishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.germanToolStripMenuItem,
            this.portugueseToolStripMenuItem,
            this.dutchToolStripMenuItem,
            this.danishToolStripMenuItem,
            this.italianToolStripMenuItem,
            this.turkishToolStripMenuItem,
            this.polishToolStripMenuItem,
            this.mongolianToolStripMenuItem,
            this.kazakhToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.simplifiedChineseToolStripMenuItem,
            this.traditionalChineseToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // defaultToolStripMenuItem
            // 
            resources.ApplyResources(this.defaultToolStripMenuItem, "defaultToolStripMenuItem");
            this.defaultToolStripMenuItem.Checked = true;
            this.defaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // russianToolStripMenuItem
            // 
            resources.ApplyResources(this.russianToolStripMenuItem, "russianToolStripMenuItem");
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.Click += new System.EventHandler(this.russianToolStripMenuItem_Click);
            // 
            // spanishToolStripMenuItem
            // 
            resources.ApplyResources(this.spanishToolStripMenuItem, "spanishToolStripMenuItem");
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            this.spanishToolStripMenuItem.Click += new System.EventHandler(this.spanishToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // germanToolStripMenuItem
            // 
            resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            this.germanToolStripMenuItem.Click += new System.EventHandler(this.germanToolStripMenuItem_Click);
            // 
            // portugueseToolStripMenuItem
            // 
            resources.ApplyResources(this.portugueseToolStripMenuItem, "portugueseToolStripMenuItem");
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            this.portugueseToolStripMenuItem.Click += new System.EventHandler(this.portugueseToolStripMenuItem_Click);
            // 
            // dutchToolStripMenuItem
            // 
            resources.ApplyResources(this.dutchToolStripMenuItem, "dutchToolStripMenuItem");
            this.dutchToolStripMenuItem.Name = "dutchToolStripMenuItem";
            this.dutchToolStripMenuItem.Click += new System.EventHandler(this.dutchToolStripMenuItem_Click);
            // 
            // danishToolStripMenuItem
            // 
            resources.ApplyResources(this.danishToolStripMenuItem, "danishToolStripMenuItem");
            this.danishToolStripMenuItem.Name = "danishToolStripMenuItem";
            this.danishToolStripMenuItem.Click += new System.EventHandler(this.danishToolStripMenuItem_Click);
            // 
            // italianToolStripMenuItem
            // 
            resources.ApplyResources(this.italianToolStripMenuItem, "italianToolStripMenuItem");
            this.italianToolStripMenuItem.Name = "italianToolStripMenuItem";
            this.italianToolStripMenuItem.Click += new System.EventHandler(this.italianToolStripMenuItem_Click);
            // 
            // turkishToolStripMenuItem
            // 
            resources.ApplyResources(this.turkishToolStripMenuItem, "turkishToolStripMenuItem");
            this.turkishToolStripMenuItem.Name = "turkishToolStripMenuItem";
            this.turkishToolStripMenuItem.Click += new System.EventHandler(this.turkishToolStripMenuItem_Click);
            // 
            // polishToolStripMenuItem
            // 
            resources.ApplyResources(this.polishToolStripMenuItem, "polishToolStripMenuItem");
            this.polishToolStripMenuItem.Name = "polishToolStripMenuItem";
            this.polishToolStripMenuItem.Click += new System.EventHandler(this.polishToolStripMenuItem_Click);
            // 
            // mongolianToolStripMenuItem
            // 
            resources.ApplyResources(this.mongolianToolStripMenuItem, "mongolianToolStripMenuItem");
            this.mongolianToolStripMenuItem.Name = "mongolianToolStripMenuItem";
            this.mongolianToolStripMenuItem.Click += new System.EventHandler(this.mongolianToolStripMenuItem_Click);
            // 
            // kazakhToolStripMenuItem
            // 
            resources.ApplyResources(this.kazakhToolStripMenuItem, "kazakhToolStripMenuItem");
            this.kazakhToolStripMenuItem.Name = "kazakhToolStripMenuItem";
            this.kazakhToolStripMenuItem.Click += new System.EventHandler(this.kazakhToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // simplifiedChineseToolStripMenuItem
            // 
            resources.ApplyResources(this.simplifiedChineseToolStripMenuItem, "simplifiedChineseToolStripMenuItem");
            this.simplifiedChineseToolStripMenuItem.Name = "simplifiedChineseToolStripMenuItem";
            this.simplifiedChineseToolStripMenuItem.Click += new System.EventHandler(this.simplifiedChineseToolStripMenuItem_Click);
            // 
            // traditionalChineseToolStripMenuItem
            // 
            resources.ApplyResources(this.traditionalChineseToolStripMenuItem, "traditionalChineseToolStripMenuItem");
            this.traditionalChineseToolStripMenuItem.Name = "traditionalChineseToolStripMenuItem";
            this.traditionalChineseToolStripMenuItem.Click += new System.EventHandler(this.traditionalChineseToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMain
            // 
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripExport,
            this.toolStripSeparator1,
            this.btnRead,
            this.btnDevice,
            this.btnClear});
            this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.ShowItemToolTips = false;
            // 
            // toolStripExport
            // 
            resources.ApplyResources(this.toolStripExport, "toolStripExport");
            this.toolStripExport.Name = "toolStripExport";
            this.toolStripExport.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.Click += new System.EventHandler(this.mnuReadRecords_Click);
            // 
            // btnDevice
            // 
            resources.ApplyResources(this.btnDevice, "btnDevice");
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Click += new System.EventHandler(this.mnuCommands_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.splitContainer1);
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.tabRecords.ResumeLayout(false);
            this.tabPageRecords.ResumeLayout(false);
            this.tabPageSummary.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusDate;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuBeep;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuReadRecords;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPort;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCount;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripExport;
        private System.Windows.Forms.ToolStripButton btnRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabControl tabRecords;
        private System.Windows.Forms.TabPage tabPageRecords;
        private System.Windows.Forms.ListView m_lstRecords;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.TabPage tabPageSummary;
        private System.Windows.Forms.ListView lstSummary;
        private System.Windows.Forms.ColumnHeader columnTask;
        private System.Windows.Forms.ColumnHeader columnDevice;
        private System.Windows.Forms.ColumnHeader columnCount;
        private System.Windows.Forms.ColumnHeader colRecordDevice;
        private System.Windows.Forms.ColumnHeader colRecordTask;
        private System.Windows.Forms.ColumnHeader columnIndex;
        private System.Windows.Forms.ToolStripButton btnDevice;
        private System.Windows.Forms.ToolStripMenuItem mnuCommands;
        private System.Windows.Forms.ToolStripMenuItem importLogToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader colUID;
        private System.Windows.Forms.ToolStripMenuItem mnuTasks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFormat;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simplifiedChineseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traditionalChineseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ColumnHeader Temperature;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ItemWarning;
        private System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portugueseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dutchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem danishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem turkishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem polishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mongolianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kazakhToolStripMenuItem;
    }
}
