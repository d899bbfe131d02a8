/*
 * Keeps the task list shown in the list view and the stored task list in Settings in step by
 * index. Every add, edit, duplicate, move and delete changes both collections together and raises
 * the pending-changes flag, which also drives the Save menu item. Saving writes Settings only when
 * that flag is set, and closing asks before discarding. Window position, size and maximized state
 * live in a separate FormSettings store that is written on every close. Running a task can first
 * extract archives from the source paths into temporary folders, passes those along with the
 * configured paths to Processing, and deletes the temporary folders afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace XbmcMediaMove
{
    public partial class MainForm : Form
    {
        #region Variables & Properties

        /// <summary>
        /// Backing field for mblnSettingsHasChanged; write through the property so the Save menu
        /// item stays in step.
        /// </summary>
        private bool mblnChangesPending = false;
        /// <summary>
        /// Stays false while the constructor fills the list view, so the ItemChecked events raised
        /// by setting Checked there do not mark settings as changed or write IsActive back.
        /// </summary>
        private bool mblnIsloaded = false;
        /// <summary>
        /// Setting this also enables or disables the Save menu item, so the item is clickable
        /// exactly while unsaved changes exist; the designer starts it disabled to match the
        /// initial false.
        /// </summary>
        private bool mblnSettingsHasChanged
        {
            get { return mblnChangesPending; }
            set { mblnChangesPending = value;
                mnuSave.Enabled = value;
            }
        }

        /// <summary>
        /// Last location seen while the window was not maximized; saved on close so that a
        /// maximized window still reopens at its normal position.
        /// </summary>
        private Point mpntLastLocationValue;
        private Point mpntLastLocation
        {
          get { return mpntLastLocationValue; }
          set { mpntLastLocationValue = value; }
        }
        /// <summary>
        /// Last size seen while the window was not maximized, saved on close for the same reason as
        /// the location.
        /// </summary>
        private Size msizLastSizeValue;
        private Size msizLastSize
        {
          get { return msizLastSizeValue; }
          set { msizLastSizeValue = value; }
        }



        #endregion

        #region Initialize code

        public MainForm()
        {
            InitializeComponent();
            
            // The title is built from the application name and version string.
            this.Text = Common.APP_NAME + " " + Common.APP_VERSION_STR;
            
            // The default location and size are captured before any saved values are applied, so
            // they hold the designer's layout.
            Common.DEFAULT_FORM_LOCATION = Common.GetDefaultLocation(this);
            // A saved location is used only when both coordinates are non-negative; otherwise the
            // location captured just above stays.
            if (AppProperties<FormSettings>.Settings.Default.FormLocation.X >= 0 && AppProperties<FormSettings>.Settings.Default.FormLocation.Y >= 0) this.Location = AppProperties<FormSettings>.Settings.Default.FormLocation;
            Common.DEFAULT_FORM_SIZE = this.Size;
            // A saved size is applied only when both sides are non-negative, like the location;
            // the form's MinimumSize still limits what takes effect.
            if (AppProperties<FormSettings>.Settings.Default.FormSize.Width >= 0 && AppProperties<FormSettings>.Settings.Default.FormSize.Height >= 0)
            {
                this.Width = AppProperties<FormSettings>.Settings.Default.FormSize.Width;
                this.Height = AppProperties<FormSettings>.Settings.Default.FormSize.Height;
            }
            // Maximizing is applied after the size, so the size set above becomes the restore
            // size.
            if (AppProperties<FormSettings>.Settings.Default.FormMaximized) this.WindowState = FormWindowState.Maximized;

            ListViewItem item;
            // Builds one row per stored task in the same order, so a row index equals its task's
            // index in TaskList; column 0 is left empty because the check box shows the active
            // state.
            for(int i=0; i < AppProperties<Settings>.Settings.Default.TaskList.Count; i++)
            {
                item = new ListViewItem(new string[] { string.Empty, AppProperties<Settings>.Settings.Default.TaskList[i].Name });
                item.Checked = AppProperties<Settings>.Settings.Default.TaskList[i].IsActive;
                lsvTaskList.Items.Add(item);
            }

            // Selecting the first row raises SelectedIndexChanged, which enables the menu items
            // that need a selection.
            if (lsvTaskList.Items.Count > 0)
            {
                lsvTaskList.Items[0].Selected = true;
                lsvTaskList.Items[0].Focused = true;
            }
        }

        #endregion

        #region Load, Resize, Move

        private void MainForm_Load(object sender, EventArgs e)
        {
            // From here on, check box changes are user edits and are written to the task list.
            mblnIsloaded = true;
            // Only the day of the month is stored and compared, so the online check runs when that
            // number differs from the one saved at the last check.
            if (AppProperties<FormSettings>.Settings.Default.LastUpdateCheckDay != DateTime.Now.Day)
            {
                CheckForNewVersion();
                AppProperties<FormSettings>.Settings.Default.LastUpdateCheckDay = DateTime.Now.Day;
            }
            // Column 1 fills the rest of the list width after column 0, a vertical scroll bar and
            // the gap; for a 446-pixel list, a 24-pixel first column and a 17-pixel scroll bar it
            // gets 405 minus the gap.
            lsvTaskList.Columns[1].Width = lsvTaskList.Width - (lsvTaskList.Columns[0].Width + SystemInformation.VerticalScrollBarWidth + Common.SCROLLBAR_GAP);
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Skipped while maximized so the stored size remains the normal size.
            if (WindowState != FormWindowState.Maximized) msizLastSize = Size;
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            // Skipped while maximized so the stored location remains the normal location.
            if (WindowState != FormWindowState.Maximized) mpntLastLocation = this.Location;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Window geometry is saved before the prompt, so it is written even when the user
            // cancels closing.
            AppProperties<FormSettings>.Settings.Default.FormMaximized = (WindowState == FormWindowState.Maximized);
            AppProperties<FormSettings>.Settings.Default.FormLocation = mpntLastLocation;
            AppProperties<FormSettings>.Settings.Default.FormSize = msizLastSize;
            AppProperties<FormSettings>.Settings.Save();
            // Yes saves the task settings, No closes without saving them, and Cancel keeps the
            // form open.
            if (mblnSettingsHasChanged)
            {
                switch (MessageBox.Show("Save changes?", "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        AppProperties<Settings>.Settings.Save();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        #endregion

        #region Menustrip Events

        private void mnuSave_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Any OK from the dialog counts as a change; the dialog itself is expected to have updated
        /// Settings.
        /// </summary>
        private void mnuSourcePaths_Click(object sender, EventArgs e)
        {
            SourcePathForm frm = new SourcePathForm();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK) mblnSettingsHasChanged = true;
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            OptionForm frm = new OptionForm();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK) mblnSettingsHasChanged = true;
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The row index is used directly as the TaskList index, which relies on both lists being
        /// kept in the same order.
        /// </summary>
        private void lsvTaskList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (mblnIsloaded)
            {
                AppProperties<Settings>.Settings.Default.TaskList[e.Item.Index].IsActive = e.Item.Checked;
                mblnSettingsHasChanged = true;
            }
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // The help file is opened with its associated program through the shell.
            if (File.Exists(Common.HELP_FULLPATH_FILENAME)) Process.Start(Common.HELP_FULLPATH_FILENAME);
            else MessageBox.Show("Help file is missing!", "Help", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void mnuOpenLog_Click(object sender, EventArgs e)
        {
            LogViewForm frm = new LogViewForm();
            frm.ShowDialog();
            // OR keeps an existing pending change from being cleared when the log form reports
            // none.
            mblnSettingsHasChanged = mblnSettingsHasChanged || frm.SettingsHasChanged;
        }

        private void mnuBugReport_Click(object sender, EventArgs e)
        {
            Process.Start(Common.BUG_REPORT_LINK);
        }

        private void mnuSuggestions_Click(object sender, EventArgs e)
        {
            Process.Start(Common.SUGGESTIONS_LINK);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            AboutForm frm = new AboutForm();
            frm.ShowDialog();
        }

        #endregion

        #region Task Menustrip Events

        private void mnuAddTask_Click(object sender, EventArgs e)
        {
            AddTask();
        }

        private void mnuEditTask_Click(object sender, EventArgs e)
        {
            EditSelectedTask();
        }

        private void mnuDuplicateTask_Click(object sender, EventArgs e)
        {
            DuplicateTask();
        }

        /// <summary>
        /// Menu and context menu pass true so focus follows the moved row.
        /// </summary>
        private void mnuMoveUpTask_Click(object sender, EventArgs e)
        {
            MoveUpSelectedTask(true);
        }

        private void mnuMoveDownTask_Click(object sender, EventArgs e)
        {
            MoveDownSelectedTask(true);
        }

        private void mnuExecuteTask_Click(object sender, EventArgs e)
        {
            ExecuteSelectedTask();
        }

        private void mnuDeleteTask_Click(object sender, EventArgs e)
        {
            DeleteSelectedTask();
        }

        #endregion

        #region Context Menustrip Events

        private void mnuContextAddTask_Click(object sender, EventArgs e)
        {
            AddTask();
        }

        private void mnuContextEditTask_Click(object sender, EventArgs e)
        {
            EditSelectedTask();
        }

        private void mnuContextDuplicateTask_Click(object sender, EventArgs e)
        {
            DuplicateTask();
        }

        private void mnuContextMoveUpTask_Click(object sender, EventArgs e)
        {
            MoveUpSelectedTask(true);
        }

        private void mnuContextMoveDownTask_Click(object sender, EventArgs e)
        {
            MoveDownSelectedTask(true);
        }

        private void mnuContextExecuteTask_Click(object sender, EventArgs e)
        {
            ExecuteSelectedTask();
        }

        private void mnuContextDeleteTask_Click(object sender, EventArgs e)
        {
            DeleteSelectedTask();
        }

        #endregion

        #region TaskListView Events

        /// <summary>
        /// Enter and Delete act without modifiers, the others need Control alone; move up and down
        /// are checked against the list ends here before calling, and pass false.
        /// </summary>
        private void lsvTaskList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:   // Edit Task
                    if (lsvTaskList.SelectedIndices.Count > 0) EditSelectedTask();
                    break;
                case Keys.N:        // Add Task
                    if (e.Modifiers == Keys.Control) AddTask();
                    break;
                case Keys.F5:       // Execute Task
                    if (e.Modifiers == Keys.Control) ExecuteSelectedTask();
                    break;
                case Keys.Delete:   // Delete Selected Task
                    if (lsvTaskList.SelectedIndices.Count > 0) DeleteSelectedTask();
                    break;
                case Keys.S:        // Save Settings
                    if (e.Modifiers == Keys.Control) SaveSettings();
                    break;
                case Keys.Up:       // Move Up Selected Task
                    if (e.Modifiers == Keys.Control && lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] > 0) MoveUpSelectedTask(false);
                    break;
                case Keys.Down:     // Move Down Selected Task
                    if (e.Modifiers == Keys.Control && lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] < (lsvTaskList.Items.Count - 1)) MoveDownSelectedTask(false);
                    break;
            }
        }

        private void lsvTaskList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditSelectedTask();
        }

        /// <summary>
        /// Each selection change recomputes which task actions apply: main menu items are enabled
        /// or disabled, and context menu items and separators are shown or hidden, so the context
        /// menu shows only Add Task when nothing is selected.
        /// </summary>
        private void lsvTaskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            mnuEditTask.Enabled = lsvTaskList.SelectedIndices.Count > 0;
            mnuContextEditTask.Visible = lsvTaskList.SelectedIndices.Count > 0;
            mnuDeleteTask.Enabled = lsvTaskList.SelectedIndices.Count > 0;
            mnuContextDeleteTask.Visible = lsvTaskList.SelectedIndices.Count > 0;
            mnuContextDeleteSpacer.Visible = lsvTaskList.SelectedIndices.Count > 0;
            // Move Up is unavailable for the first row and Move Down for the last; with a single
            // row both are off.
            mnuMoveUpTask.Enabled = lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] != 0;
            mnuContextMoveUpTask.Visible = lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] != 0;
            mnuMoveDownTask.Enabled = lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] != lsvTaskList.Items.Count - 1;
            mnuContextMoveDownTask.Visible = lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] != lsvTaskList.Items.Count - 1;
            mnuContextMoveSpacer.Visible = lsvTaskList.SelectedIndices.Count > 0 && (lsvTaskList.SelectedIndices[0] != 0 || lsvTaskList.SelectedIndices[0] != lsvTaskList.Items.Count - 1);
            mnuContextExecuteTask.Visible = lsvTaskList.SelectedIndices.Count > 0;
            mnuExecuteTask.Enabled = lsvTaskList.SelectedIndices.Count > 0;
            mnuContextExecuteSpacer.Visible = lsvTaskList.SelectedIndices.Count > 0;
            mnuDuplicateTask.Enabled = lsvTaskList.SelectedIndices.Count > 0;
            mnuContextDuplicateTask.Visible = lsvTaskList.SelectedIndices.Count > 0;
            mnuContextDuplicateSpacer.Visible = lsvTaskList.SelectedIndices.Count > 0;
        }

        private void lsvTaskList_Resize(object sender, EventArgs e)
        {
            lsvTaskList.Columns[1].Width = lsvTaskList.Width - (lsvTaskList.Columns[0].Width + SystemInformation.VerticalScrollBarWidth + Common.SCROLLBAR_GAP);
        }

        /// <summary>
        /// Same fill rule as the resize handler but subtracting the gap twice when the user
        /// finishes resizing the form.
        /// </summary>
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            lsvTaskList.Columns[1].Width = lsvTaskList.Width - (lsvTaskList.Columns[0].Width + SystemInformation.VerticalScrollBarWidth + Common.SCROLLBAR_GAP + Common.SCROLLBAR_GAP);
        }

        #endregion

        #region Task Functions

        /// <summary>
        /// The new task is appended to both TaskList and the list view, so the index correspondence
        /// holds; the new row is then selected, focused and scrolled into view.
        /// </summary>
        private void AddTask()
        {
            TaskForm frm = new TaskForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                AppProperties<Settings>.Settings.Default.TaskList.Add(frm.CurrentTask);
                ListViewItem item = new ListViewItem(new string[] { string.Empty, frm.CurrentTask.Name });
                // The row's check box takes the default active state and not the task's own
                // IsActive value.
                item.Checked = Common.DEFAULT_ACTIVE_STATUS;
                lsvTaskList.Items.Add(item);
                lsvTaskList.Items[lsvTaskList.Items.Count - 1].Selected = true;
                lsvTaskList.Items[lsvTaskList.Items.Count - 1].Focused = true;
                lsvTaskList.Items[lsvTaskList.Items.Count - 1].EnsureVisible();
                mblnSettingsHasChanged = true;
            }
        }

        private void EditSelectedTask()
        {
            // The second argument false means the dialog edits the task at that index rather than
            // copying it.
            TaskForm frm = new TaskForm(lsvTaskList.SelectedIndices[0], false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The dialog builds the task as active; an edit keeps the state of its check box.
                frm.CurrentTask.IsActive = lsvTaskList.Items[lsvTaskList.SelectedIndices[0]].Checked;
                // Replaces the stored task at the same index, so its position in the list is kept,
                // and only the name cell of the row is refreshed.
                AppProperties<Settings>.Settings.Default.TaskList[lsvTaskList.SelectedIndices[0]] = frm.CurrentTask;
                lsvTaskList.Items[lsvTaskList.SelectedIndices[0]].SubItems[Common.TASK_NAME_COLUMN_INDEX].Text = frm.CurrentTask.Name;
                mblnSettingsHasChanged = true;
            }
        }

        /// <summary>
        /// Opens the task dialog with the selected index in copy mode; on OK the copy is appended
        /// at the end of both lists rather than beside the original.
        /// </summary>
        private void DuplicateTask()
        {
            if (lsvTaskList.SelectedIndices.Count > 0)
            {
                TaskForm frm = new TaskForm(lsvTaskList.SelectedIndices[0], true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    AppProperties<Settings>.Settings.Default.TaskList.Add(frm.CurrentTask);
                    ListViewItem item = new ListViewItem(new string[] { string.Empty, frm.CurrentTask.Name });
                    item.Checked = Common.DEFAULT_ACTIVE_STATUS;
                    lsvTaskList.Items.Add(item);
                    lsvTaskList.Items[lsvTaskList.Items.Count - 1].Selected = true;
                    lsvTaskList.Items[lsvTaskList.Items.Count - 1].Focused = true;
                    lsvTaskList.Items[lsvTaskList.Items.Count - 1].EnsureVisible();
                    mblnSettingsHasChanged = true;
                }
            }
        }

        /// <summary>
        /// Example with the selection at 3: i is 2, the task is inserted at 2, which pushes the
        /// original to 4, and RemoveAt(4) drops it. The list view is still unchanged at that point,
        /// so SelectedIndices still reads 3 during both steps.
        /// </summary>
        private void MoveUpSelectedTask(bool blnFromMenu)
        {
            if (lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] > 0)
            {
                int i = lsvTaskList.SelectedIndices[0] - 1;
                AppProperties<Settings>.Settings.Default.TaskList.Insert(i, AppProperties<Settings>.Settings.Default.TaskList[lsvTaskList.SelectedIndices[0]]);
                AppProperties<Settings>.Settings.Default.TaskList.RemoveAt(lsvTaskList.SelectedIndices[0] + 1);
                ListViewItem lvi = lsvTaskList.SelectedItems[0];
                lsvTaskList.Items.Remove(lsvTaskList.SelectedItems[0]);
                lsvTaskList.Items.Insert(i, lvi);
                // From the menu, focus goes to the moved row; from the keyboard, focus goes to the
                // row below it.
                if (blnFromMenu) lsvTaskList.Items[i].Focused = true;
                else lsvTaskList.Items[i+1].Focused = true;
                lsvTaskList.Items[i].EnsureVisible();
                mblnSettingsHasChanged = true;
            }
        }

        /// <summary>
        /// Example with the selection at 1: i is 3, a copy is inserted at 3 while the original
        /// stays at 1, and RemoveAt(1) shifts the copy to 2. The row is then reinserted at i - 1 =
        /// 2, the same position.
        /// </summary>
        private void MoveDownSelectedTask(bool blnFromMenu)
        {
            if (lsvTaskList.SelectedIndices.Count > 0 && lsvTaskList.SelectedIndices[0] < (lsvTaskList.Items.Count - 1))
            {
                int i = lsvTaskList.SelectedIndices[0] + 2;
                AppProperties<Settings>.Settings.Default.TaskList.Insert(i, AppProperties<Settings>.Settings.Default.TaskList[lsvTaskList.SelectedIndices[0]]);
                AppProperties<Settings>.Settings.Default.TaskList.RemoveAt(lsvTaskList.SelectedIndices[0]);
                ListViewItem lvi = lsvTaskList.SelectedItems[0];
                lsvTaskList.Items.Remove(lsvTaskList.SelectedItems[0]);
                lsvTaskList.Items.Insert(i-1, lvi);
                // Only menu calls move focus here; keyboard calls leave focus as it is.
                if (blnFromMenu) lsvTaskList.Items[i - 1].Focused = true;
                lsvTaskList.Items[i - 1].EnsureVisible();
                mblnSettingsHasChanged = true;
            }
        }

        /// <summary>
        /// After a confirmed delete, the row that slid into the deleted index is selected, or the
        /// new last row if the last one was deleted; for example, deleting index 2 of 3 rows
        /// selects index 1.
        /// </summary>
        private void DeleteSelectedTask()
        {
            // The confirmation defaults to No, so pressing Enter on the dialog does not delete.
            if (lsvTaskList.SelectedIndices.Count > 0 && MessageBox.Show("Are you sure?", "Delete Task", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int i = lsvTaskList.SelectedIndices[0];
                AppProperties<Settings>.Settings.Default.TaskList.RemoveAt(i);
                lsvTaskList.Items.RemoveAt(i);
                if (lsvTaskList.Items.Count > 0)
                {
                    if (lsvTaskList.Items.Count > i)
                    {
                        lsvTaskList.Items[i].Selected = true;
                        lsvTaskList.Items[i].Focused = true;
                        lsvTaskList.Items[i].EnsureVisible();
                    }
                    else
                    {
                        lsvTaskList.Items[lsvTaskList.Items.Count - 1].Selected = true;
                        lsvTaskList.Items[lsvTaskList.Items.Count - 1].Focused = true;
                        lsvTaskList.Items[lsvTaskList.Items.Count - 1].EnsureVisible();
                    }
                }
                mblnSettingsHasChanged = true;
            }
        }

        /// <summary>
        /// The list is disabled while the task runs so the selection cannot change, because the
        /// selected index is read again for the task and both result messages.
        /// </summary>
        private void ExecuteSelectedTask()
        {
            if (lsvTaskList.SelectedIndices.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                lsvTaskList.Enabled = false;
                Common.WriteToLog(Common.LOG_SPACER, LogLevel.Low);

                // Filled by the extraction step; lstTempPath collects the temporary folders that
                // are later used as extra source paths and deleted.
                List<string> lstExtractedFolder = new List<string>();
                List<string> lstExcludedFile = new List<string>();
                List<string> lstTempPath = new List<string>();

                try
                {
                    // Find archives and extract them
                    if (AppProperties<Settings>.Settings.Default.ExtractArchives)
                    {
                        // Each configured source path is scanned in turn, and the lists passed by
                        // ref accumulate across all paths.
                        foreach (string sPath in AppProperties<Settings>.Settings.Default.SourcePathList)
                        {
                            Processing.ExtractArchiveFiles(sPath, ref lstExtractedFolder, ref lstExcludedFile, ref lstTempPath);
                        }
                    }

                    // Merge temp folders
                    IEnumerable<string> lstFinalSourcePath = lstTempPath.Union(AppProperties<Settings>.Settings.Default.SourcePathList);

                    // Union puts the temporary folders first, followed by the configured paths,
                    // and drops duplicate paths.
                    if (Processing.ExecuteTask(AppProperties<Settings>.Settings.Default.TaskList[lsvTaskList.SelectedIndices[0]], lstFinalSourcePath.ToList()))
                    {
                        MessageBox.Show("Execution done!", string.Format("Task: {0}", AppProperties<Settings>.Settings.Default.TaskList[lsvTaskList.SelectedIndices[0]].Name), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Execution failed! See log for more informations.", string.Format("Task: {0}", AppProperties<Settings>.Settings.Default.TaskList[lsvTaskList.SelectedIndices[0]].Name), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                finally
                {
                    // Cleanup, also when the task failed or threw
                    foreach (string delPath in lstTempPath)
                    {
                        // Temporary folders are deleted recursively; a folder that is already gone
                        // is skipped.
                        if (Directory.Exists(delPath)) Directory.Delete(delPath, true);
                    }

                    lsvTaskList.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        #endregion

        #region Misc Functions

        /// <summary>
        /// Does nothing unless changes are pending; clearing the flag afterwards also disables the
        /// Save menu item.
        /// </summary>
        public void SaveSettings()
        {
            if (mblnSettingsHasChanged)
            {
                this.Cursor = Cursors.WaitCursor;
                AppProperties<Settings>.Settings.Save();
                this.Cursor = Cursors.Arrow;
                mblnSettingsHasChanged = false;
            }
        }

        /// <summary>
        /// Loads a feed from the version link and reads the first link under channel/item, stopping
        /// quietly at any level that has no elements.
        /// </summary>
        private static void CheckForNewVersion()
        {
            try
            {
                // Any failure while loading or parsing, including a failed number conversion, is
                // caught below and written to the log instead of being shown.
                XDocument doc = XDocument.Load(Common.NEW_VERSION_LINK);

                IEnumerable<XElement> elements = doc.Root.Descendants("channel");
                if (elements.ToList().Count > 0)
                {
                    elements = doc.Root.Descendants("channel").Descendants("item");
                    if (elements.ToList().Count > 0)
                    {
                        elements = doc.Root.Descendants("channel").Descendants("item").Descendants("link");
                        if (elements.ToList().Count > 0) {
                            string rsslink = elements.FirstOrDefault().Value;
                            Regex rx = new Regex(Common.REGEX_VERSION_LINK);
                            var match = rx.Match(rsslink);
                            // Group 2 holds the whole-number part of the version; group 3, when
                            // present and not empty, holds the fractional digits.
                            if (match.Groups.Count > 2)
                            {
                                double newVersion = Convert.ToDouble(match.Groups[2].Captures[0].Value);
                                // The fractional digits are divided by ten to the power of their
                                // count and rounded to that many places; for group 2 = 1 and group
                                // 3 = 05 this gives 1 + 0.05 = 1.05.
                                if (match.Groups.Count > 3 && !string.IsNullOrEmpty(match.Groups[3].Captures[0].Value)) newVersion += (Math.Round((Convert.ToDouble(match.Groups[3].Captures[0].Value) / Math.Pow(10, match.Groups[3].Captures[0].Value.Length)), match.Groups[3].Captures[0].Value.Length));

                                // A dialog with the new version and the feed link appears only
                                // when the parsed number is greater than the running version.
                                if (newVersion > Common.APP_VERSION)
                                {
                                    // The number is formatted with the current culture, so a comma
                                    // decimal separator is replaced with a dot for the log text.
                                    Common.WriteToLog(string.Format(Common.FORMAT_NEW_VERSION, Common.APP_NAME, newVersion.ToString().Replace(",", ".")), LogLevel.Critical);
                                    NewVersionForm frm = new NewVersionForm(newVersion, rsslink);
                                    frm.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.WriteToLog(string.Format(Common.ERR_CHECK_VERSION_MSG, ex.Message), LogLevel.Critical);
            }
        }

        #endregion
    }
}
