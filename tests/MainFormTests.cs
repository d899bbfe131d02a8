/*
 * Drives the main window through its menu items and the dialogs they open, then checks both the
 * settings object and the task list view, so the two are seen to stay in step. A dialog is
 * answered by a callback registered with OnDialog before the click that opens it. A message box is
 * answered by AnswerMessageBox, whose returned function gives the text that was shown. An enabled
 * save menu item is how pending changes show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace XbmcMediaMove.Tests
{
    public class MainFormTests : TestBase
    {
        /// <summary>
        /// Tasks go into the settings before the window opens, so the window lists them when it
        /// loads.
        /// </summary>
        private MainForm ShowWithTasks(params Task[] colTask)
        {
            Settings.TaskList.AddRange(colTask);
            return ShowMainForm();
        }

        private static ListView TaskList(MainForm frm)
        {
            // In this list view an item's Checked state mirrors the task's IsActive, and
            // SubItems[1] holds the task name.
            return Get<ListView>(frm, "lsvTaskList");
        }

        private static void Select(MainForm frm, int intIndex)
        {
            TaskList(frm).Items[intIndex].Selected = true;
        }

        private static void SaveTaskForm(string strName, string strDestination)
        {
            // Answers the next task dialog: sets the name, sets the destination unless it is null,
            // and saves.
            OnDialog(frm =>
            {
                Get<TextBox>(frm, "txtTaskName").Text = strName;
                if (strDestination != null) Get<TextBox>(frm, "txtDestinationPath").Text = strDestination;
                Click(frm, "btnSave");
            });
        }

        [Fact]
        public void AddTaskAppendsItActiveAndMarksChanges()
        {
            MainForm frm = ShowWithTasks(NewTask("Movies", "dest", "avi"));
            // The name is given with spaces around it and is expected back trimmed; a new task
            // gets "*" as its only type and starts active.
            SaveTaskForm(" Series ", PathOf("series"));
            Click(frm, "mnuAddTask");

            Assert.Equal(new[] { "Movies", "Series" }, Settings.TaskList.Select(objTask => objTask.Name));
            Assert.Equal(new List<string> { "*" }, Settings.TaskList[1].Types);
            Assert.True(Settings.TaskList[1].IsActive);
            Assert.True(TaskList(frm).Items[1].Checked);
            Assert.Equal("Series", TaskList(frm).Items[1].SubItems[1].Text);
            Assert.True(Get<ToolStripMenuItem>(frm, "mnuSave").Enabled);
        }

        [Fact]
        public void EditKeepsTheActiveStateOfAnInactiveTask()
        {
            Task objTask = NewTask("Movies", "dest", "avi");
            // The task starts inactive, and saving an edit must not turn it back on in either the
            // settings or the check box.
            objTask.IsActive = false;
            MainForm frm = ShowWithTasks(objTask);
            Select(frm, 0);
            SaveTaskForm("Films", null);
            Click(frm, "mnuEditTask");

            Assert.Equal("Films", Settings.TaskList[0].Name);
            Assert.False(Settings.TaskList[0].IsActive);
            Assert.False(TaskList(frm).Items[0].Checked);
            Assert.Equal("Films", TaskList(frm).Items[0].SubItems[1].Text);
        }

        [Fact]
        public void DuplicateAppendsACopyUnderANewName()
        {
            Task objTask = NewTask("Movies", "dest", "avi", "mkv");
            // The copy keeps the types and destination but comes out active, although the original
            // is inactive.
            objTask.IsActive = false;
            MainForm frm = ShowWithTasks(objTask);
            Select(frm, 0);
            SaveTaskForm("Movies 2", null);
            Click(frm, "mnuDuplicateTask");

            Assert.Equal(2, Settings.TaskList.Count);
            Assert.Equal("Movies 2", Settings.TaskList[1].Name);
            Assert.Equal(new List<string> { "avi", "mkv" }, Settings.TaskList[1].Types);
            Assert.Equal(objTask.DestinationPath, Settings.TaskList[1].DestinationPath);
            Assert.True(TaskList(frm).Items[1].Checked);
        }

        [Fact]
        public void MoveUpAndDownKeepListAndTasksInStep()
        {
            MainForm frm = ShowWithTasks(NewTask("A", "a"), NewTask("B", "b"), NewTask("C", "c"));
            // From A, B, C, moving C up gives A, C, B; moving A down then gives C, A, B, in the
            // settings and in the list view alike.
            Select(frm, 2);
            Click(frm, "mnuMoveUpTask");
            Assert.Equal(new[] { "A", "C", "B" }, Settings.TaskList.Select(objTask => objTask.Name));

            Select(frm, 0);
            Click(frm, "mnuMoveDownTask");
            Assert.Equal(new[] { "C", "A", "B" }, Settings.TaskList.Select(objTask => objTask.Name));
            Assert.Equal(new[] { "C", "A", "B" }, TaskList(frm).Items.Cast<ListViewItem>().Select(objItem => objItem.SubItems[1].Text));
        }

        [Fact]
        public void DeleteAsksAndRemovesTheTask()
        {
            MainForm frm = ShowWithTasks(NewTask("A", "a"), NewTask("B", "b"));
            Select(frm, 0);
            // Answering No leaves both tasks; Yes removes the selected A and selects the item that
            // moved into its place.
            AnswerMessageBox(DialogResult.No);
            Click(frm, "mnuDeleteTask");
            Assert.Equal(2, Settings.TaskList.Count);

            Func<string> strAsked = AnswerMessageBox(DialogResult.Yes);
            Click(frm, "mnuDeleteTask");
            Assert.Equal("Are you sure?", strAsked());
            Assert.Equal("B", Settings.TaskList.Single().Name);
            Assert.True(TaskList(frm).Items[0].Selected);
        }

        [Fact]
        public void CheckBoxSetsTheTaskActiveState()
        {
            MainForm frm = ShowWithTasks(NewTask("A", "a"));
            // Unchecking the item alone updates IsActive and marks the change.
            TaskList(frm).Items[0].Checked = false;
            Assert.False(Settings.TaskList[0].IsActive);
            Assert.True(Get<ToolStripMenuItem>(frm, "mnuSave").Enabled);
        }

        [Fact]
        public void ExecuteMovesTheSelectedTasksFilesAndSaysDone()
        {
            Settings.SourcePathList.Add(PathOf("source"));
            NewFile(@"source/new/movie.avi");
            NewFile(@"source/new/notes.txt");
            // Only the selected task runs: Movies moves the avi, while notes.txt stays even though
            // the Text task would take it.
            MainForm frm = ShowWithTasks(NewTask("Text", "text", "txt"), NewTask("Movies", "movies", "avi"));
            Select(frm, 1);
            Func<string> strSaid = AnswerMessageBox(DialogResult.OK);
            Click(frm, "mnuExecuteTask");

            Assert.Equal("Execution done!", strSaid());
            Assert.True(File.Exists(PathOf(@"movies/movie.avi")));
            Assert.True(File.Exists(PathOf(@"source/new/notes.txt")));
        }

        [Fact]
        public void ExecuteFailsWhenTheNewNameIsTaken()
        {
            Settings.SourcePathList.Add(PathOf("source"));
            string strSource = NewFile(@"source/movie.avi");
            // A file of the same name already sits in the destination, so the move fails, the
            // source stays and a critical line is logged.
            NewFile(@"movies/movie.avi");
            MainForm frm = ShowWithTasks(NewTask("Movies", "movies", "avi"));
            Select(frm, 0);
            Func<string> strSaid = AnswerMessageBox(DialogResult.OK);
            Click(frm, "mnuExecuteTask");

            Assert.StartsWith("Execution failed!", strSaid());
            Assert.True(File.Exists(strSource));
            Assert.Contains("[Critical] Could not move", ReadLog());
        }

        [Fact]
        public void SavedTasksAndWindowPlaceComeBackAtTheNextStart()
        {
            MainForm frm = ShowWithTasks(NewTask("A", "a"), NewTask("B", "b"));
            // Saves with one task unchecked, which disables the save item, then closes the window
            // at a set place and size so the next start can be compared.
            TaskList(frm).Items[1].Checked = false;
            Click(frm, "mnuSave");
            Assert.False(Get<ToolStripMenuItem>(frm, "mnuSave").Enabled);
            frm.Location = new System.Drawing.Point(30, 40);
            frm.Size = new System.Drawing.Size(600, 400);
            frm.Close();

            // After Restart, the window shown next must have the same check states, place and
            // size.
            Restart();
            MainForm frmNext = ShowMainForm();
            Assert.Equal(new[] { true, false }, TaskList(frmNext).Items.Cast<ListViewItem>().Select(objItem => objItem.Checked));
            Assert.Equal(new System.Drawing.Point(30, 40), frmNext.Location);
            Assert.Equal(new System.Drawing.Size(600, 400), frmNext.Size);

            // A size stored as -1, like an unset location, keeps the designer size.
            frmNext.Close();
            AppProperties<FormSettings>.Settings.Default.FormSize = new System.Drawing.Size(-1, -1);
            AppProperties<FormSettings>.Settings.Save();
            Restart();
            Assert.Equal(Common.DEFAULT_FORM_SIZE, ShowMainForm().Size);
        }

        [Fact]
        public void ExitWithPendingChangesAsksToSave()
        {
            MainForm frm = ShowWithTasks(NewTask("A", "a"));
            // Unchecking makes a pending change, so closing asks to save; Cancel keeps the window
            // open, and Yes saves and lets it close.
            TaskList(frm).Items[0].Checked = false;
            Func<string> strAsked = AnswerMessageBox(DialogResult.Cancel);
            frm.Close();
            Assert.Equal("Save changes?", strAsked());
            Assert.True(frm.Visible);

            AnswerMessageBox(DialogResult.Yes);
            frm.Close();
            Assert.False(frm.Visible);
            // After Restart, the saved inactive state is read back.
            Restart();
            Assert.False(Settings.TaskList[0].IsActive);
        }

        private static void Browse(string strPath)
        {
            OnDialog(frm =>
            {
                // The callback's form is searched for a FolderBrowserDialog named owner; setting
                // its path and an OK result makes the next Add receive that folder.
                Get<FolderBrowserDialog>(frm, "owner").SelectedPath = strPath;
                frm.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void SourcePathsAddsEachFolderOnceAndRemoves()
        {
            Settings.SourcePathList.Add(PathOf("one"));
            string strTwo = Directory.CreateDirectory(PathOf("two")).FullName;
            MainForm frm = ShowMainForm();
            OnDialog(frmPaths =>
            {
                // The first Add gives one and two; the second Add of the same folder is ignored,
                // so the count stays 2.
                Browse(strTwo);
                Click(frmPaths, "btnAddPath");
                Browse(strTwo);
                Click(frmPaths, "btnAddPath");
                Assert.Equal(2, Get<ListBox>(frmPaths, "lstSourcePath").Items.Count);
                Browse(strTwo);
                Click(frmPaths, "btnAddPath");
                // Cancel drops the third attempt and all the other edits, so the settings keep
                // only one and nothing is marked unsaved.
                Click(frmPaths, "btnCancel");
            });
            Click(frm, "mnuSourcePaths");
            Assert.Equal(new[] { PathOf("one") }, Settings.SourcePathList);
            Assert.False(Get<ToolStripMenuItem>(frm, "mnuSave").Enabled);

            OnDialog(frmPaths =>
            {
                // A fresh dialog starts again from the saved list: adding two and removing row 0,
                // which is one, leaves only two after OK.
                Browse(strTwo);
                Click(frmPaths, "btnAddPath");
                Get<ListBox>(frmPaths, "lstSourcePath").SelectedIndex = 0;
                Click(frmPaths, "btnRemovePath");
                Click(frmPaths, "btnSave");
            });
            Click(frm, "mnuSourcePaths");
            Assert.Equal(new[] { strTwo }, Settings.SourcePathList);
            Assert.True(Get<ToolStripMenuItem>(frm, "mnuSave").Enabled);
        }

        [Fact]
        public void OptionsSetsTheThreeOptions()
        {
            MainForm frm = ShowMainForm();
            OnDialog(frmOptions =>
            {
                // All three check boxes are set and saved; each must reach its settings flag and
                // mark the change.
                Get<CheckBox>(frmOptions, "chkExtractArchives").Checked = true;
                Get<CheckBox>(frmOptions, "chkDeleteInvalidFiles").Checked = true;
                Get<CheckBox>(frmOptions, "chkDeleteEmptyFolders").Checked = true;
                Click(frmOptions, "btnSave");
            });
            Click(frm, "mnuOptions");
            Assert.True(Settings.ExtractArchives && Settings.DeleteInvalidFiles && Settings.DeleteEmptyFolders);
            Assert.True(Get<ToolStripMenuItem>(frm, "mnuSave").Enabled);
        }

        [Fact]
        public void LogWindowShowsTheLogAndItsLevelFiltersWhatIsWritten()
        {
            // Written before the window opens, so the log window has a line to show.
            Common.WriteToLog("a low message", LogLevel.Low);
            MainForm frm = ShowMainForm();
            string strShown = null;
            OnDialog(frmLog =>
            {
                strShown = Get<TextBox>(frmLog, "txtLog").Text;
                // The combo index is cast from the enum, so its entries are taken to follow
                // LogLevel's order.
                Get<ComboBox>(frmLog, "cboLogLevel").SelectedIndex = (int)LogLevel.Critical;
                Click(frmLog, "btnClose");
            });
            Click(frm, "mnuOpenLog");
            // Written after the level became Critical: the High line must be dropped and the
            // Critical one kept.
            Common.WriteToLog("a high message", LogLevel.High);
            Common.WriteToLog("a critical message", LogLevel.Critical);

            Assert.Contains("[Low] a low message", strShown);
            Assert.Equal(LogLevel.Critical, Settings.LogLevel);
            Assert.True(Get<ToolStripMenuItem>(frm, "mnuSave").Enabled);
            Assert.DoesNotContain("a high message", ReadLog());
            Assert.Contains("[Critical] a critical message", ReadLog());
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            MainForm frm = ShowMainForm();
            string strShown = null;
            // The callback reads the name label and closes the about box itself.
            OnDialog(frmAbout =>
            {
                strShown = Get<Label>(frmAbout, "lblAppName").Text;
                frmAbout.Close();
            });
            Click(frm, "mnuAbout");
            Assert.Equal("XbmcMediaMove v1.0", strShown);
        }

        [Theory]
        [InlineData("https://example.org/xbmcmediamove/releases/v1.25", "v1.25")]
        [InlineData("https://example.org/xbmcmediamove/releases/v1.0", null)]
        [InlineData(null, null)]
        public void StartChecksTheReleaseFeedOnceADay(string strLink, string strNewVersion)
        {
            // The feed location comes from the app's configuration, and the test writes the feed
            // there as a local file: either an RSS item whose link ends in a version, or text that
            // is not a feed.
            string strFeed = System.Configuration.ConfigurationManager.AppSettings["NewVersionLink"];
            File.WriteAllText(strFeed, strLink == null ? "not a feed" : "<rss version=\"2.0\"><channel><item><link>" + strLink + "</link></item></channel></rss>");
            string strShown = null;
            OnDialog(frmNewVersion =>
            {
                // Collects the text of every control on the new version dialog; it stays null if
                // no such dialog opens.
                strShown = string.Join(" ", frmNewVersion.Controls.Cast<Control>().Select(objControl => objControl.Text));
                frmNewVersion.Close();
            });
            try
            {
                Assert.True(ShowMainForm().Visible);
            }
            finally
            {
                // The feed file is deleted in finally, so a failed check does not leave it for
                // later tests.
                File.Delete(strFeed);
            }

            // Whatever the feed held, the start stores today's day of the month as the last check
            // day.
            Assert.Equal(DateTime.Now.Day, AppProperties<FormSettings>.Settings.Default.LastUpdateCheckDay);
            // A link ending in v1.25 is newer than v1.0, so it shows the dialog and logs a
            // critical line; v1.0 shows nothing; an unreadable feed logs a failure instead.
            if (strNewVersion == null) Assert.Null(strShown);
            else Assert.Contains(strNewVersion + " " + strLink, strShown);
            Assert.Equal(strNewVersion != null, ReadLog().Contains("[Critical] A new version of XbmcMediaMove is available: " + strNewVersion));
            Assert.Equal(strLink == null, ReadLog().Contains("[Critical] Checking for a new version failed"));
        }
    }
}
