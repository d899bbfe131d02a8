/*
 * Tests the task dialog and the replacement dialog, on their own and through the main window:
 * editing the replacement list, refusing bad input, dropping keys per field, and cleaning up
 * extensions. A refused save leaves CurrentTask or CurrentReplacement null and the dialog visible.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XbmcMediaMove.Tests
{
    public class TaskFormTests : TestBase
    {
        private static void FillReplacement(string strFromText, string strToText, bool blnUseRegex)
        {
            // Answers the next replacement dialog with the given texts and regex flag, then saves
            // it.
            OnDialog(frm =>
            {
                Get<TextBox>(frm, "txtFromText").Text = strFromText;
                Get<TextBox>(frm, "txtToText").Text = strToText;
                Get<CheckBox>(frm, "chkUseRegex").Checked = blnUseRegex;
                Click(frm, "btnSave");
            });
        }

        private static void ClickRow(Form frm, string strButton, int intRow)
        {
            Get<ListView>(frm, "lsvReplacementList").Items[intRow].Selected = true;
            Click(frm, strButton);
        }

        [Fact]
        public void ReplacementListIsEditedThroughReplacementForm()
        {
            Task objTask = NewTask("Movies", "movies", "avi");
            objTask.ReplacementList.Add(new Replacement("a", "b", false, false));
            Settings.TaskList.Add(objTask);
            MainForm frmMain = ShowMainForm();
            OnDialog(frm =>
            {
                Get<TabControl>(frm, "tabDetails").SelectedIndex = 1;
                // Starting from [a]: adding "." gives [a, .]; editing row 0 to \d+ gives [\d+, .];
                // adding x gives [\d+, ., x]; moving row 2 up gives [\d+, x, .]; moving row 0 down
                // gives [x, \d+, .]; deleting row 2 leaves [x, \d+].
                FillReplacement(".", " ", false);
                Click(frm, "btnAddReplacement");
                FillReplacement(@"\d+", "#", true);
                ClickRow(frm, "btnEditReplacement", 0);
                FillReplacement("x", "y", false);
                Click(frm, "btnAddReplacement");
                ClickRow(frm, "btnMoveUpReplacement", 2);
                ClickRow(frm, "btnMoveDownReplacement", 0);
                ClickRow(frm, "btnDeleteReplacement", 2);
                // Each row reads from text, to text, then the two flags as Yes or No.
                Assert.Equal(new[] { "x|y|No|No", @"\d+|#|Yes|No" }, Get<ListView>(frm, "lsvReplacementList").Items.Cast<ListViewItem>()
                    .Select(objItem => string.Join("|", objItem.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(objSubItem => objSubItem.Text))));
                // Cancel drops all of it, so the task keeps only a.
                Click(frm, "btnCancel");
            });
            Click(frmMain, "mnuEditTask");
            Assert.Equal("a", Settings.TaskList[0].ReplacementList.Single().FromText);

            OnDialog(frm =>
            {
                Get<TabControl>(frm, "tabDetails").SelectedIndex = 1;
                // Adding x, moving it above a and saving stores [x, a] in the task.
                FillReplacement("x", "y", false);
                Click(frm, "btnAddReplacement");
                ClickRow(frm, "btnMoveUpReplacement", 1);
                Click(frm, "btnSave");
            });
            Click(frmMain, "mnuEditTask");
            Assert.Equal(new[] { "x", "a" }, Settings.TaskList[0].ReplacementList.Select(objReplacement => objReplacement.FromText));
        }

        private static TaskForm Save(TaskForm frm, string strName, string strContaining = "", bool blnUseRegex = false, string strDestination = "/tmp")
        {
            // Shown first, so Visible reports whether a refused save left the dialog open.
            frm.Show();
            Get<TextBox>(frm, "txtTaskName").Text = strName;
            Get<TextBox>(frm, "txtContaining").Text = strContaining;
            Get<CheckBox>(frm, "chkUseRegex").Checked = blnUseRegex;
            Get<TextBox>(frm, "txtDestinationPath").Text = strDestination;
            Click(frm, "btnSave");
            return frm;
        }

        private static void AssertRefused(TaskForm frm)
        {
            Assert.Null(frm.CurrentTask);
            Assert.True(frm.Visible);
        }

        [Fact]
        public void SaveRefusesABadTaskAndKeepsTheDialogOpen()
        {
            Settings.TaskList.Add(NewTask("Movies", "movies"));
            Settings.TaskList.Add(NewTask("Series", "series"));

            // Refused in turn: a blank name, a name already used in another case, another task's
            // name when editing task 0, task 0's own name when the second argument is true, an
            // unclosed regex, a colon in plain text, and an empty destination.
            AssertRefused(Save(new TaskForm(), "  "));
            AssertRefused(Save(new TaskForm(), "movies"));
            AssertRefused(Save(new TaskForm(0, false), "SERIES"));
            AssertRefused(Save(new TaskForm(0, true), "Movies"));
            AssertRefused(Save(new TaskForm(), "New", "(unclosed", true));
            AssertRefused(Save(new TaskForm(), "New", "a:b"));
            AssertRefused(Save(new TaskForm(), "New", strDestination: ""));
            // Task 0 may be renamed to its own name in another case, and a valid regex with
            // parentheses is kept.
            Assert.Equal("MOVIES", Save(new TaskForm(0, false), "MOVIES").CurrentTask.Name);
            Assert.Equal("(un)closed", Save(new TaskForm(), "New", "(un)closed", true).CurrentTask.Containing);
        }

        // Whether the field's KeyPress handler drops the key.
        private static bool Type(TaskForm frm, string strField, char chrKey)
        {
            KeyPressEventArgs objKey = new KeyPressEventArgs(chrKey);
            // Reflection reaches the private handler, found by the field name plus "_KeyPress",
            // and passes it the text box as sender.
            typeof(TaskForm).GetMethod(strField + "_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { Get<TextBox>(frm, strField), objKey });
            return objKey.Handled;
        }

        [Fact]
        public void KeysThatAFieldCannotHoldAreDropped()
        {
            TaskForm frm = new TaskForm();
            frm.Show();
            // The file types field drops '|' but takes '*'; the containing field drops '*' until
            // regex is on, and drops ':' even then.
            Assert.True(Type(frm, "txtFileTypes", '|'));
            Assert.False(Type(frm, "txtFileTypes", '*'));
            Assert.True(Type(frm, "txtContaining", '*'));
            Get<CheckBox>(frm, "chkUseRegex").Checked = true;
            Assert.False(Type(frm, "txtContaining", '*'));
            Assert.True(Type(frm, "txtContaining", ':'));
        }

        [Fact]
        public void ExtensionsAreCleanedUpAndSizesShownGrouped()
        {
            TaskForm frm = new TaskForm();
            // Expected result: items are trimmed, a leading dot is dropped, empty items are
            // skipped and case is kept, giving avi, MKV and mp*.
            Get<TextBox>(frm, "txtFileTypes").Text = " avi, .MKV ,, mp*";
            Get<NumericUpDown>(frm, "nudMaxSize").Value = 2000;
            Save(frm, "New");

            Assert.Equal(new List<string> { "avi", "MKV", "mp*" }, frm.CurrentTask.Types);
            Assert.Equal(2000, frm.CurrentTask.MaxSize);
            // The labels show the real size with digits grouped by a space; an untouched minimum
            // shows 0.
            Assert.Equal("(Real size: 2 096 mb)", Get<Label>(frm, "lblMaxRealSize").Text);
            Assert.Equal("(Real size: 0 mb)", Get<Label>(frm, "lblMinRealSize").Text);
        }

        [Fact]
        public void ReplacementFormRefusesEmptyInvalidAndRepeatedTexts()
        {
            List<Replacement> colReplacement = new List<Replacement> { new Replacement("a", "b", false, false), new Replacement("c", "d", false, false) };
            ReplacementForm frm = new ReplacementForm(colReplacement);
            frm.Show();
            // With regex on, an empty text, an unclosed "(" and "a", which is already in the list,
            // are each refused.
            foreach (string strFromText in new[] { "", "(", "a" })
            {
                Get<TextBox>(frm, "txtFromText").Text = strFromText;
                Get<CheckBox>(frm, "chkUseRegex").Checked = true;
                Click(frm, "btnSave");
                Assert.Null(frm.CurrentReplacement);
                Assert.True(frm.Visible);
            }

            // Editing entry 0 and saving it unchanged keeps "a", since an entry's own text does
            // not count as a repeat; entry 1 changed to "a" is refused.
            ReplacementForm frmEdit = new ReplacementForm(colReplacement, 0);
            frmEdit.Show();
            Click(frmEdit, "btnSave");
            Assert.Equal("a", frmEdit.CurrentReplacement.FromText);
            frmEdit = new ReplacementForm(colReplacement, 1);
            frmEdit.Show();
            Get<TextBox>(frmEdit, "txtFromText").Text = "a";
            Click(frmEdit, "btnSave");
            Assert.Null(frmEdit.CurrentReplacement);
        }
    }
}
