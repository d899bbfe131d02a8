namespace XbmcMediaMove
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mnuContextTask = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuContextAddTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextEditTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextDuplicateSpacer = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextDuplicateTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextMoveSpacer = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextMoveUpTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextMoveDownTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextExecuteSpacer = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextExecuteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextDeleteSpacer = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSourcePaths = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.taskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDuplicateTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMoveUpTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMoveDownTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExecuteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBugReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSuggestions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusMenu = new System.Windows.Forms.StatusStrip();
            this.lsvTaskList = new TaskListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.mnuContextTask.SuspendLayout();
            this.mnuMainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuContextTask
            // 
            this.mnuContextTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuContextAddTask,
            this.mnuContextEditTask,
            this.mnuContextDuplicateSpacer,
            this.mnuContextDuplicateTask,
            this.mnuContextMoveSpacer,
            this.mnuContextMoveUpTask,
            this.mnuContextMoveDownTask,
            this.mnuContextExecuteSpacer,
            this.mnuContextExecuteTask,
            this.mnuContextDeleteSpacer,
            this.mnuContextDeleteTask});
            this.mnuContextTask.Name = "mnuContextTask";
            this.mnuContextTask.Size = new System.Drawing.Size(204, 182);
            // 
            // mnuContextAddTask
            // 
            this.mnuContextAddTask.Name = "mnuContextAddTask";
            this.mnuContextAddTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuContextAddTask.Size = new System.Drawing.Size(203, 22);
            this.mnuContextAddTask.Text = "Add Task";
            this.mnuContextAddTask.Click += new System.EventHandler(this.mnuContextAddTask_Click);
            // 
            // mnuContextEditTask
            // 
            this.mnuContextEditTask.Name = "mnuContextEditTask";
            this.mnuContextEditTask.ShortcutKeyDisplayString = "Enter";
            this.mnuContextEditTask.Size = new System.Drawing.Size(203, 22);
            this.mnuContextEditTask.Text = "Edit Task";
            this.mnuContextEditTask.Visible = false;
            this.mnuContextEditTask.Click += new System.EventHandler(this.mnuContextEditTask_Click);
            // 
            // mnuContextDuplicateSpacer
            // 
            this.mnuContextDuplicateSpacer.Name = "mnuContextDuplicateSpacer";
            this.mnuContextDuplicateSpacer.Size = new System.Drawing.Size(200, 6);
            this.mnuContextDuplicateSpacer.Visible = false;
            // 
            // mnuContextDuplicateTask
            // 
            this.mnuContextDuplicateTask.Name = "mnuContextDuplicateTask";
            this.mnuContextDuplicateTask.ShortcutKeyDisplayString = "";
            this.mnuContextDuplicateTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuContextDuplicateTask.Size = new System.Drawing.Size(203, 22);
            this.mnuContextDuplicateTask.Text = "Duplicate";
            this.mnuContextDuplicateTask.Visible = false;
            this.mnuContextDuplicateTask.Click += new System.EventHandler(this.mnuContextDuplicateTask_Click);
            // 
            // mnuContextMoveSpacer
            // 
            this.mnuContextMoveSpacer.Name = "mnuContextMoveSpacer";
            this.mnuContextMoveSpacer.Size = new System.Drawing.Size(200, 6);
            this.mnuContextMoveSpacer.Visible = false;
            // 
            // mnuContextMoveUpTask
            // 
            this.mnuContextMoveUpTask.Name = "mnuContextMoveUpTask";
            this.mnuContextMoveUpTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.mnuContextMoveUpTask.Size = new System.Drawing.Size(203, 22);
            this.mnuContextMoveUpTask.Text = "Move Up";
            this.mnuContextMoveUpTask.Visible = false;
            this.mnuContextMoveUpTask.Click += new System.EventHandler(this.mnuContextMoveUpTask_Click);
            // 
            // mnuContextMoveDownTask
            // 
            this.mnuContextMoveDownTask.Name = "mnuContextMoveDownTask";
            this.mnuContextMoveDownTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.mnuContextMoveDownTask.Size = new System.Drawing.Size(203, 22);
            this.mnuContextMoveDownTask.Text = "Move Down";
            this.mnuContextMoveDownTask.Visible = false;
            this.mnuContextMoveDownTask.Click += new System.EventHandler(this.mnuContextMoveDownTask_Click);
            // 
            // mnuContextExecuteSpacer
            // 
            this.mnuContextExecuteSpacer.Name = "mnuContextExecuteSpacer";
            this.mnuContextExecuteSpacer.Size = new System.Drawing.Size(200, 6);
            this.mnuContextExecuteSpacer.Visible = false;
            // 
            // mnuContextExecuteTask
            // 
            this.mnuContextExecuteTask.Name = "mnuContextExecuteTask";
            this.mnuContextExecuteTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
            this.mnuContextExecuteTask.Size = new System.Drawing.Size(203, 22);
            this.mnuContextExecuteTask.Text = "Execute";
            this.mnuContextExecuteTask.Visible = false;
            this.mnuContextExecuteTask.Click += new System.EventHandler(this.mnuContextExecuteTask_Click);
            // 
            // mnuContextDeleteSpacer
            // 
            this.mnuContextDeleteSpacer.Name = "mnuContextDeleteSpacer";
            this.mnuContextDeleteSpacer.Size = new System.Drawing.Size(200, 6);
            this.mnuContextDeleteSpacer.Visible = false;
            // 
            // mnuContextDeleteTask
            // 
            this.mnuContextDeleteTask.Name = "mnuContextDeleteTask";
            this.mnuContextDeleteTask.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuContextDeleteTask.Size = new System.Drawing.Size(203, 22);
            this.mnuContextDeleteTask.Text = "Delete Task";
            this.mnuContextDeleteTask.Visible = false;
            this.mnuContextDeleteTask.Click += new System.EventHandler(this.mnuContextDeleteTask_Click);
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mnuMainMenu.BackgroundImage")));
            this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.taskToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(445, 24);
            this.mnuMainMenu.TabIndex = 2;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSave,
            this.toolStripMenuItem7,
            this.mnuSourcePaths,
            this.toolStripMenuItem9,
            this.mnuOptions,
            this.toolStripMenuItem6,
            this.mnuExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // mnuSave
            // 
            this.mnuSave.Enabled = false;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSave.Size = new System.Drawing.Size(142, 22);
            this.mnuSave.Text = "Save";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(139, 6);
            // 
            // mnuSourcePaths
            // 
            this.mnuSourcePaths.Name = "mnuSourcePaths";
            this.mnuSourcePaths.Size = new System.Drawing.Size(142, 22);
            this.mnuSourcePaths.Text = "Source Paths";
            this.mnuSourcePaths.Click += new System.EventHandler(this.mnuSourcePaths_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(139, 6);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(142, 22);
            this.mnuOptions.Text = "Options";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(139, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnuExit.Size = new System.Drawing.Size(142, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // taskToolStripMenuItem
            // 
            this.taskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddTask,
            this.mnuEditTask,
            this.toolStripMenuItem8,
            this.mnuDuplicateTask,
            this.toolStripMenuItem1,
            this.mnuMoveUpTask,
            this.mnuMoveDownTask,
            this.toolStripMenuItem2,
            this.mnuExecuteTask,
            this.toolStripMenuItem3,
            this.mnuDeleteTask});
            this.taskToolStripMenuItem.Name = "taskToolStripMenuItem";
            this.taskToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.taskToolStripMenuItem.Text = "Task";
            // 
            // mnuAddTask
            // 
            this.mnuAddTask.Name = "mnuAddTask";
            this.mnuAddTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuAddTask.Size = new System.Drawing.Size(203, 22);
            this.mnuAddTask.Text = "Add";
            this.mnuAddTask.Click += new System.EventHandler(this.mnuAddTask_Click);
            // 
            // mnuEditTask
            // 
            this.mnuEditTask.Enabled = false;
            this.mnuEditTask.Name = "mnuEditTask";
            this.mnuEditTask.ShortcutKeyDisplayString = "Enter";
            this.mnuEditTask.Size = new System.Drawing.Size(203, 22);
            this.mnuEditTask.Text = "Edit";
            this.mnuEditTask.Click += new System.EventHandler(this.mnuEditTask_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuDuplicateTask
            // 
            this.mnuDuplicateTask.Enabled = false;
            this.mnuDuplicateTask.Name = "mnuDuplicateTask";
            this.mnuDuplicateTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuDuplicateTask.Size = new System.Drawing.Size(203, 22);
            this.mnuDuplicateTask.Text = "Duplicate";
            this.mnuDuplicateTask.Click += new System.EventHandler(this.mnuDuplicateTask_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuMoveUpTask
            // 
            this.mnuMoveUpTask.Enabled = false;
            this.mnuMoveUpTask.Name = "mnuMoveUpTask";
            this.mnuMoveUpTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.mnuMoveUpTask.Size = new System.Drawing.Size(203, 22);
            this.mnuMoveUpTask.Text = "Move Up";
            this.mnuMoveUpTask.Click += new System.EventHandler(this.mnuMoveUpTask_Click);
            // 
            // mnuMoveDownTask
            // 
            this.mnuMoveDownTask.Enabled = false;
            this.mnuMoveDownTask.Name = "mnuMoveDownTask";
            this.mnuMoveDownTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.mnuMoveDownTask.Size = new System.Drawing.Size(203, 22);
            this.mnuMoveDownTask.Text = "Move Down";
            this.mnuMoveDownTask.Click += new System.EventHandler(this.mnuMoveDownTask_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuExecuteTask
            // 
            this.mnuExecuteTask.Enabled = false;
            this.mnuExecuteTask.Name = "mnuExecuteTask";
            this.mnuExecuteTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
            this.mnuExecuteTask.Size = new System.Drawing.Size(203, 22);
            this.mnuExecuteTask.Text = "Execute";
            this.mnuExecuteTask.Click += new System.EventHandler(this.mnuExecuteTask_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuDeleteTask
            // 
            this.mnuDeleteTask.Enabled = false;
            this.mnuDeleteTask.Name = "mnuDeleteTask";
            this.mnuDeleteTask.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuDeleteTask.Size = new System.Drawing.Size(203, 22);
            this.mnuDeleteTask.Text = "Delete";
            this.mnuDeleteTask.Click += new System.EventHandler(this.mnuDeleteTask_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp,
            this.toolStripMenuItem10,
            this.mnuOpenLog,
            this.toolStripMenuItem4,
            this.mnuBugReport,
            this.mnuSuggestions,
            this.toolStripMenuItem11,
            this.mnuAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.ShortcutKeyDisplayString = "Ctrl+F1";
            this.mnuHelp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.mnuHelp.Size = new System.Drawing.Size(145, 22);
            this.mnuHelp.Text = "Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(142, 6);
            // 
            // mnuOpenLog
            // 
            this.mnuOpenLog.Name = "mnuOpenLog";
            this.mnuOpenLog.Size = new System.Drawing.Size(145, 22);
            this.mnuOpenLog.Text = "Open Log";
            this.mnuOpenLog.Click += new System.EventHandler(this.mnuOpenLog_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(142, 6);
            // 
            // mnuBugReport
            // 
            this.mnuBugReport.Name = "mnuBugReport";
            this.mnuBugReport.Size = new System.Drawing.Size(145, 22);
            this.mnuBugReport.Text = "Bug Report";
            this.mnuBugReport.Click += new System.EventHandler(this.mnuBugReport_Click);
            // 
            // mnuSuggestions
            // 
            this.mnuSuggestions.Name = "mnuSuggestions";
            this.mnuSuggestions.Size = new System.Drawing.Size(145, 22);
            this.mnuSuggestions.Text = "Suggestions";
            this.mnuSuggestions.Click += new System.EventHandler(this.mnuSuggestions_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(142, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(145, 22);
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuStatusMenu
            // 
            this.mnuStatusMenu.Location = new System.Drawing.Point(0, 222);
            this.mnuStatusMenu.Name = "mnuStatusMenu";
            this.mnuStatusMenu.Size = new System.Drawing.Size(445, 22);
            this.mnuStatusMenu.TabIndex = 3;
            this.mnuStatusMenu.Text = "statusStrip1";
            // 
            // lsvTaskList
            // 
            this.lsvTaskList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvTaskList.CheckBoxes = true;
            this.lsvTaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lsvTaskList.ContextMenuStrip = this.mnuContextTask;
            this.lsvTaskList.FullRowSelect = true;
            this.lsvTaskList.GridLines = true;
            this.lsvTaskList.HideSelection = false;
            this.lsvTaskList.Location = new System.Drawing.Point(0, 24);
            this.lsvTaskList.MultiSelect = false;
            this.lsvTaskList.Name = "lsvTaskList";
            this.lsvTaskList.Size = new System.Drawing.Size(446, 198);
            this.lsvTaskList.TabIndex = 64;
            this.lsvTaskList.UseCompatibleStateImageBehavior = false;
            this.lsvTaskList.View = System.Windows.Forms.View.Details;
            this.lsvTaskList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvTaskList_ItemChecked);
            this.lsvTaskList.SelectedIndexChanged += new System.EventHandler(this.lsvTaskList_SelectedIndexChanged);
            this.lsvTaskList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvTaskList_KeyDown);
            this.lsvTaskList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lsvTaskList_MouseDoubleClick);
            this.lsvTaskList.Resize += new System.EventHandler(this.lsvTaskList_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Enabled";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 24;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Task";
            this.columnHeader2.Width = 400;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 244);
            this.Controls.Add(this.lsvTaskList);
            this.Controls.Add(this.mnuStatusMenu);
            this.Controls.Add(this.mnuMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(453, 282);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.mnuContextTask.ResumeLayout(false);
            this.mnuMainMenu.ResumeLayout(false);
            this.mnuMainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip mnuContextTask;
        private System.Windows.Forms.ToolStripMenuItem mnuContextAddTask;
        private System.Windows.Forms.ToolStripMenuItem mnuContextEditTask;
        private System.Windows.Forms.ToolStripSeparator mnuContextDuplicateSpacer;
        private System.Windows.Forms.ToolStripMenuItem mnuContextDuplicateTask;
        private System.Windows.Forms.ToolStripSeparator mnuContextMoveSpacer;
        private System.Windows.Forms.ToolStripMenuItem mnuContextMoveUpTask;
        private System.Windows.Forms.ToolStripMenuItem mnuContextMoveDownTask;
        private System.Windows.Forms.ToolStripSeparator mnuContextExecuteSpacer;
        private System.Windows.Forms.ToolStripMenuItem mnuContextExecuteTask;
        private System.Windows.Forms.ToolStripSeparator mnuContextDeleteSpacer;
        private System.Windows.Forms.ToolStripMenuItem mnuContextDeleteTask;
        private System.Windows.Forms.MenuStrip mnuMainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem taskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAddTask;
        private System.Windows.Forms.ToolStripMenuItem mnuEditTask;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem mnuDuplicateTask;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuMoveUpTask;
        private System.Windows.Forms.ToolStripMenuItem mnuMoveDownTask;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuExecuteTask;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteTask;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuBugReport;
        private System.Windows.Forms.ToolStripMenuItem mnuSuggestions;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.StatusStrip mnuStatusMenu;
        private TaskListView lsvTaskList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStripMenuItem mnuSourcePaths;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenLog;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
    }
}
