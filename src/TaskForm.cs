/*
 * Edits one file-matching task in a modal dialog, starting either from defaults for a new task or
 * from an entry of the saved TaskList when editing or duplicating. Text replacements are edited in
 * a private working list, mcolTempReplacementList, that is kept parallel to the rows of
 * lsvReplacementList. Element i always describes row i, and every add, delete, move and edit
 * changes both at the same index. The two size spinners bound each other through their
 * ValueChanged handlers. On OK, btnSave_Click runs its checks in a fixed order, builds CurrentTask
 * from the controls and closes with DialogResult.OK; the form does not write to the settings
 * itself, so the caller reads CurrentTask after ShowDialog.
 */
namespace XbmcMediaMove
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Only a successful save assigns CurrentTask; after Cancel it keeps whatever it held, which is
    /// null for a fresh form.
    /// </summary>
    public class TaskForm : Form
    {
        // Fields
        public Task CurrentTask;
        private Button btnMoveDownReplacement;
        private Button btnMoveUpReplacement;
        private Button btnEditReplacement;
        private Button btnAddReplacement;
        private Button btnDeleteReplacement;
        private IContainer components = null;
        private Label label8;
        private TextBox txtFileTypes;
        private Label lblMaxRealSize;
        private NumericUpDown nudMaxSize;
        private NumericUpDown nudMinSize;
        private Label label6;
        private Label lblMinRealSize;
        private Label label18;
        private Label label12;
        private Label label13;
        private GroupBox groupBox2;
        private TextBox txtTaskName;
        private Button btnSave;
        private Button btnCancel;
        private Label label1;
        private ListView lsvReplacementList;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader1;
        private TabControl tabDetails;
        private TabPage tabPage1;
        private TextBox txtContaining;
        private Label label2;
        private GroupBox groupBox10;
        private TextBox txtDestinationPath;
        private Button btnBrowseDestinationPath;
        private TabPage tabPage2;
        private Label label3;
        private CheckBox chkUseRegex;
        private ComboBox cboLocation;
        private Label label4;
        private LinkLabel lblRegexTestLink;
        private LinkLabel lblRegexReferenceGuide;
        private Label label5;
        /// <summary>
        /// Position of the source task in TaskList, or Common.NEW_ITEM_INDEX for a new task; when
        /// editing, the name check in btnSave_Click skips this index.
        /// </summary>
        private int mintTaskIndex;
        /// <summary>
        /// True when the form copies a task rather than edits it. The name check then counts the
        /// source task too, so the copied name has to be changed before OK is accepted.
        /// </summary>
        private bool mblnForDuplicate;
        /// <summary>
        /// Working copy of the replacements in list order, which is also the order they are applied
        /// in; it is the list handed to the new Task on save.
        /// </summary>
        private List<Replacement> mcolTempReplacementList;

        // Methods
        public TaskForm()
        {
            // InitiateForm must come first: it creates the controls and sets the spinner ranges,
            // and assigning a NumericUpDown Value outside Minimum..Maximum throws.
            this.InitiateForm();
            this.Text = "Add New Task";
            this.mintTaskIndex = Common.NEW_ITEM_INDEX;
            this.mcolTempReplacementList = new List<Replacement>();
            // Combo positions follow the enum's declaration order, and SelectedIndex is cast to
            // and from Location, so the enum's values must run 0, 1, 2... in that same order.
            foreach (string strLocation in Enum.GetNames(typeof(Location)))
            {
                this.cboLocation.Items.Add(strLocation);
            }
            this.chkUseRegex.Checked = Common.DEFAULT_USE_REGEX;
            this.cboLocation.SelectedIndex = (int)Common.DEFAULT_LOCATION;
            // Each assignment fires the matching ValueChanged handler when the value actually
            // changes, and that handler also narrows the other spinner's range.
            this.nudMinSize.Value = Common.DEFAULT_MIN_SIZE;
            this.nudMaxSize.Value = Common.DEFAULT_MAX_SIZE;
            // The labels are written directly because InitiateForm's Minimum may already have
            // moved nudMinSize to the default, and ValueChanged does not fire for an unchanged
            // value. The size is multiplied by 1.048 and truncated by the long cast, so 700 shows
            // as 733.
            this.lblMinRealSize.Text = string.Format(Common.REAL_SIZE_FORMAT, Common.ConvertSizeToSpacedString((long)(Common.DEFAULT_MIN_SIZE * 1.048)), Common.DEFAULT_SIZE_UNIT_TEXT);
            this.lblMaxRealSize.Text = string.Format(Common.REAL_SIZE_FORMAT, Common.ConvertSizeToSpacedString((long)(Common.DEFAULT_MAX_SIZE * 1.048)), Common.DEFAULT_SIZE_UNIT_TEXT);
        }

        /// <summary>
        /// aintTaskIndex must be a valid index into TaskList. With blnForDuplicate, only the title,
        /// the name selection and the save-time name check differ.
        /// </summary>
        public TaskForm(int aintTaskIndex, bool blnForDuplicate)
        {
            this.InitiateForm();
            foreach (string strLocation in Enum.GetNames(typeof(Location)))
            {
                this.cboLocation.Items.Add(strLocation);
            }
            this.mblnForDuplicate = blnForDuplicate;
            this.mintTaskIndex = aintTaskIndex;
            this.txtTaskName.Text = AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].Name;
            if (blnForDuplicate)
            {
                this.Text = "Duplicate Task: " + AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].Name;
                // Selecting the copied name lets the user type over it at once.
                this.txtTaskName.SelectAll();
            }
            else
            {
                this.Text = "Edit Task: " + AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].Name;
            }
            this.txtContaining.Text = AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].Containing;
            this.chkUseRegex.Checked = AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].UseRegex;
            this.cboLocation.SelectedIndex = (int)AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].Location;
            this.txtFileTypes.Text = string.Join(Common.DISPLAY_SEPARATOR, AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].Types.ToArray());
            // Min is set before Max. The min handler raises nudMaxSize.Minimum to the stored
            // MinSize, so a stored MaxSize below it, or either size outside the default range,
            // throws here.
            this.nudMinSize.Value = AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].MinSize;
            this.nudMaxSize.Value = AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].MaxSize;
            this.lblMinRealSize.Text = string.Format(Common.REAL_SIZE_FORMAT, Common.ConvertSizeToSpacedString((long)(AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].MinSize * 1.048)), Common.DEFAULT_SIZE_UNIT_TEXT);
            this.lblMaxRealSize.Text = string.Format(Common.REAL_SIZE_FORMAT, Common.ConvertSizeToSpacedString((long)(AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].MaxSize * 1.048)), Common.DEFAULT_SIZE_UNIT_TEXT);
            this.txtDestinationPath.Text = AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].DestinationPath;
            // A new List is built, so adding, removing or reordering rows leaves the stored task's
            // list untouched until a save hands this copy on.
            this.mcolTempReplacementList = new List<Replacement>(AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].ReplacementList);
            // Rows are added in the same order as the working list, with cells in column order
            // Replace, With, Regex, Case Sensitive.
            foreach (Replacement replacement in AppProperties<Settings>.Settings.Default.TaskList[aintTaskIndex].ReplacementList)
            {
                string[] items = new string[] { replacement.FromText, replacement.ToText, Common.ConvertToYesNo(replacement.UseRegex), Common.ConvertToYesNo(replacement.CaseSensitive) };
                this.lsvReplacementList.Items.Add(new ListViewItem(items));
            }
            // Selecting the first row raises SelectedIndexChanged, which enables the row buttons
            // that fit that row.
            if (this.lsvReplacementList.Items.Count > 0)
            {
                this.lsvReplacementList.Items[0].Selected = true;
                this.lsvReplacementList.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose() rather than a finalizer;
        /// the base call then disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnAddReplacement_Click(object sender, EventArgs e)
        {
            // The dialog receives the working list. On OK, its result is appended at the end of
            // both the list and the view, which keeps them parallel.
            ReplacementForm form = new ReplacementForm(this.mcolTempReplacementList);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.mcolTempReplacementList.Add(form.CurrentReplacement);
                string[] items = new string[] { form.CurrentReplacement.FromText, form.CurrentReplacement.ToText, Common.ConvertToYesNo(form.CurrentReplacement.UseRegex), Common.ConvertToYesNo(form.CurrentReplacement.CaseSensitive) };
                this.lsvReplacementList.Items.Add(new ListViewItem(items));
                // The new last row is selected and focused so Edit or Delete act on it straight
                // away.
                this.lsvReplacementList.Items[this.lsvReplacementList.Items.Count - 1].Selected = true;
                this.lsvReplacementList.Items[this.lsvReplacementList.Items.Count - 1].Focused = true;
            }
        }

        private void btnBrowseDestinationPath_Click(object sender, EventArgs e)
        {
            string strPath = Common.BrowseForFolder("Select a destination path for this task:", this.txtDestinationPath.Text);
            // A null or empty result is taken as a cancelled browse and keeps the previous path.
            if (!string.IsNullOrEmpty(strPath))
            {
                this.txtDestinationPath.Text = strPath;
            }
        }

        private void btnDeleteReplacement_Click(object sender, EventArgs e)
        {
            if (this.lsvReplacementList.SelectedIndices.Count > 0)
            {
                // MultiSelect is off, so the first selected index is the only one.
                int intIndex = this.lsvReplacementList.SelectedIndices[0];
                this.mcolTempReplacementList.RemoveAt(intIndex);
                this.lsvReplacementList.Items.RemoveAt(intIndex);
                // After deleting, the row that slid into the freed slot is selected; if the last
                // row was deleted, the new last row is selected instead. Example: with 3 rows,
                // deleting index 2 leaves 2 rows, so index 1 is selected. An emptied list leaves
                // nothing selected.
                if (this.lsvReplacementList.Items.Count > 0)
                {
                    if (this.lsvReplacementList.Items.Count > intIndex)
                    {
                        this.lsvReplacementList.Items[intIndex].Selected = true;
                        this.lsvReplacementList.Items[intIndex].Focused = true;
                    }
                    else
                    {
                        this.lsvReplacementList.Items[this.lsvReplacementList.Items.Count - 1].Selected = true;
                        this.lsvReplacementList.Items[this.lsvReplacementList.Items.Count - 1].Focused = true;
                    }
                }
            }
        }
        
        private void btnEditReplacement_Click(object sender, EventArgs e)
        {
            this.EditSelectedReplacement();
        }
        
        private void btnMoveDownReplacement_Click(object sender, EventArgs e)
        {
            // The second test keeps the last row from moving, so intIndex stays within the list's
            // Count and the Insert below cannot run past the end.
            if ((this.lsvReplacementList.SelectedIndices.Count > 0) && (this.lsvReplacementList.SelectedIndices[0] < (this.lsvReplacementList.Items.Count - 1)))
            {
                int intIndex = this.lsvReplacementList.SelectedIndices[0] + 2;
                // The element is copied two slots further on before the original is removed, so it
                // ends one slot down. Example: [A,B,C] with A selected: inserting at 2 gives
                // [A,B,A,C], and removing index 0 gives [B,A,C].
                this.mcolTempReplacementList.Insert(intIndex, this.mcolTempReplacementList[this.lsvReplacementList.SelectedIndices[0]]);
                // The view has not changed yet, so SelectedIndices[0] still gives the old
                // position.
                this.mcolTempReplacementList.RemoveAt(this.lsvReplacementList.SelectedIndices[0]);
                // The item is captured first because removing it from the view drops it from
                // SelectedItems.
                ListViewItem item = this.lsvReplacementList.SelectedItems[0];
                this.lsvReplacementList.Items.Remove(this.lsvReplacementList.SelectedItems[0]);
                // After the removal, intIndex - 1 is the old index + 1, which matches the slot the
                // list entry moved to.
                this.lsvReplacementList.Items.Insert(intIndex - 1, item);
                this.lsvReplacementList.EnsureVisible(intIndex - 1);
            }
        }
        
        private void btnMoveUpReplacement_Click(object sender, EventArgs e)
        {
            if ((this.lsvReplacementList.SelectedIndices.Count > 0) && (this.lsvReplacementList.SelectedIndices[0] > 0))
            {
                int index = this.lsvReplacementList.SelectedIndices[0] - 1;
                // The copy goes in one slot above, which pushes the original from its old index to
                // index + 1, the slot the next line removes. Example: [A,B,C] with C selected:
                // inserting at 1 gives [A,C,B,C], and removing index 3 gives [A,C,B].
                this.mcolTempReplacementList.Insert(index, this.mcolTempReplacementList[this.lsvReplacementList.SelectedIndices[0]]);
                this.mcolTempReplacementList.RemoveAt(this.lsvReplacementList.SelectedIndices[0] + 1);
                // Captured before removal for the same reason as in the move-down handler.
                ListViewItem item = this.lsvReplacementList.SelectedItems[0];
                this.lsvReplacementList.Items.Remove(this.lsvReplacementList.SelectedItems[0]);
                this.lsvReplacementList.Items.Insert(index, item);
                this.lsvReplacementList.EnsureVisible(index);
            }
        }

        private void chkUseRegex_CheckedChanged(object sender, EventArgs e)
        {
            // The two regex modes allow different characters in txtContaining, so text typed under
            // the old mode is checked again through Common.ValidateChars; save repeats the check.
            Common.ValidateChars(this.txtContaining, this.chkUseRegex.Checked);
        }

        /// <summary>
        /// Both spinners start with the same full default range, and their ValueChanged handlers
        /// narrow it afterwards.
        /// </summary>
        private void InitiateForm()
        {
            this.InitializeComponent();
            this.nudMinSize.Minimum = Common.DEFAULT_MIN_SIZE;
            this.nudMinSize.Maximum = Common.DEFAULT_MAX_SIZE;
            this.nudMaxSize.Minimum = Common.DEFAULT_MIN_SIZE;
            this.nudMaxSize.Maximum = Common.DEFAULT_MAX_SIZE;
        }

        /// <summary>
        /// Both links hand a string from Common to Process.Start, which opens it with the shell's
        /// default handler.
        /// </summary>
        private void lblRegexReferenceGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Common.REGEX_HELP_LINK);
        }

        private void lblRegexTestLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Common.REGEX_TEST_LINK);
        }

        private void lsvReplacementList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.EditSelectedReplacement();
        }

        private void lsvReplacementList_Resize(object sender, EventArgs e)
        {
            // Column 0 takes the width left after the other three columns, the vertical scroll bar
            // and Common.SCROLLBAR_GAP. Example with the designer widths 182, 46 and 86, a 490 px
            // list and a 17 px scroll bar: 490 - (182 + 46 + 86 + 17) = 159, less the gap.
            this.lsvReplacementList.Columns[0].Width = this.lsvReplacementList.Width - (this.lsvReplacementList.Columns[1].Width + this.lsvReplacementList.Columns[2].Width + this.lsvReplacementList.Columns[3].Width + SystemInformation.VerticalScrollBarWidth + Common.SCROLLBAR_GAP);
        }

        private void lsvReplacementList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and Delete need a selected row. Up is off on the first row and Down is off on
            // the last, so a single row enables neither move.
            this.btnEditReplacement.Enabled = this.lsvReplacementList.SelectedIndices.Count > 0;
            this.btnDeleteReplacement.Enabled = this.lsvReplacementList.SelectedIndices.Count > 0;
            this.btnMoveUpReplacement.Enabled = (this.lsvReplacementList.SelectedIndices.Count > 0) && (this.lsvReplacementList.SelectedIndices[0] != 0);
            this.btnMoveDownReplacement.Enabled = (this.lsvReplacementList.SelectedIndices.Count > 0) && (this.lsvReplacementList.SelectedIndices[0] != (this.lsvReplacementList.Items.Count - 1));
        }

        private void nudMaxSize_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is truncated to long before the 1.048 factor is applied, so 1000
            // shows as 1048.
            this.lblMaxRealSize.Text = string.Format(Common.REAL_SIZE_FORMAT, Common.ConvertSizeToSpacedString((long)((long)this.nudMaxSize.Value * 1.048)), Common.DEFAULT_SIZE_UNIT_TEXT);
            // Feeding each spinner's value into the other's bound keeps Min <= Max. The max
            // spinner's value becomes the min spinner's ceiling, and the min handler below sets
            // the max spinner's floor.
            this.nudMinSize.Maximum = this.nudMaxSize.Value;
        }
        
        private void nudMinSize_ValueChanged(object sender, EventArgs e)
        {
            this.lblMinRealSize.Text = string.Format(Common.REAL_SIZE_FORMAT, Common.ConvertSizeToSpacedString((long)((long)this.nudMinSize.Value * 1.048)), Common.DEFAULT_SIZE_UNIT_TEXT);
            this.nudMaxSize.Minimum = this.nudMinSize.Value;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order. Each failure shows an error, moves focus and
            // returns with the dialog still open. The trimmed name and a defaulted Extensions
            // field are written back even when a later check fails.
            this.txtTaskName.Text = this.txtTaskName.Text.Trim();
            // A blank Extensions field is replaced with Common.FILE_TYPE_ALL before anything else
            // is checked.
            if (string.IsNullOrEmpty(this.txtFileTypes.Text.Trim()))
            {
                this.txtFileTypes.Text = Common.FILE_TYPE_ALL;
            }
            if (string.IsNullOrEmpty(this.txtTaskName.Text))
            {
                Common.PopError(this.txtTaskName, "Invalid name", "The task name is empty.");
                this.txtTaskName.Focus();
            }
            else
            {
                string strName = this.txtTaskName.Text;
                // Names are compared lower-cased, so "Movies" and "MOVIES" clash. When
                // duplicating, every saved task counts, including the source; otherwise the entry
                // at mintTaskIndex is skipped. So editing task 2 while keeping its name finds no
                // clash, but duplicating it under the same name finds one.
                if ((this.mblnForDuplicate
                    ? AppProperties<Settings>.Settings.Default.TaskList.Select((item, indx) => new { Item = item, Index = indx }).Where(x => x.Item.Name.ToLower() == strName.ToLower()).Count()
                    : AppProperties<Settings>.Settings.Default.TaskList.Select((item, indx) => new { Item = item, Index = indx }).Where(x => (x.Index != this.mintTaskIndex) && (x.Item.Name.ToLower() == strName.ToLower())).Count()) > 0)
                {
                    Common.PopError(this.txtTaskName, "Invalid name", "A task with the name \"" + strName + "\" already exists (case insensitive).");
                    this.txtTaskName.Focus();
                    this.txtTaskName.SelectAll();
                }
                else if (Common.ValidateChars(this.txtContaining, this.chkUseRegex.Checked))
                {
                    if (this.chkUseRegex.Checked && !Common.ValidateRegex(this.txtContaining.Text))
                    {
                        Common.PopError(this.txtContaining, "Invalid value", "This text to find is an invalid Regex.");
                        this.txtContaining.Focus();
                        this.txtContaining.SelectAll();
                    }
                    else
                    {
                        // The text box is passed by ref, so the helper may rewrite or replace the
                        // Extensions text box before its text is split below.
                        Common.CleanUpFileTypeField(ref this.txtFileTypes);
                        // txtDestinationPath is read-only, so it stays empty until a folder has
                        // been browsed, unless the edited task already had a path.
                        if (string.IsNullOrEmpty(this.txtDestinationPath.Text))
                        {
                            Common.PopError(this.txtDestinationPath, "Unspecified destination path", "A destination path must specified to move/copy files.");
                            this.btnBrowseDestinationPath.Focus();
                        }
                        else
                        {
                            // Extensions lose all spaces, are split on Common.TYPE_SEPARATOR and
                            // drop empty pieces; with a comma separator, "avi, flv,,mp*" becomes
                            // avi, flv and mp*. The active status is Common.DEFAULT_ACTIVE_STATUS
                            // in every mode, and the working replacement list is passed as is.
                            this.CurrentTask = new Task(this.txtTaskName.Text, Common.DEFAULT_ACTIVE_STATUS, this.txtContaining.Text, this.chkUseRegex.Checked, (Location)this.cboLocation.SelectedIndex, this.txtFileTypes.Text.Replace(" ", "").Split(new string[] { Common.TYPE_SEPARATOR.ToString() }, StringSplitOptions.RemoveEmptyEntries).ToList(), Convert.ToInt32(this.nudMinSize.Value), Convert.ToInt32(this.nudMaxSize.Value), this.txtDestinationPath.Text, this.mcolTempReplacementList);
                            // Setting DialogResult before Close makes ShowDialog return OK to the
                            // caller.
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                }
            }
        }

        private void TaskForm_Load(object sender, EventArgs e)
        {
            this.lsvReplacementList.Columns[0].Width = this.lsvReplacementList.Width - (this.lsvReplacementList.Columns[1].Width + this.lsvReplacementList.Columns[2].Width + this.lsvReplacementList.Columns[3].Width + SystemInformation.VerticalScrollBarWidth + Common.SCROLLBAR_GAP);
        }

        private void TaskForm_ResizeEnd(object sender, EventArgs e)
        {
            // Same width rule as the list's Resize handler, with 2 more pixels taken off column 0.
            this.lsvReplacementList.Columns[0].Width = this.lsvReplacementList.Width - (this.lsvReplacementList.Columns[1].Width + this.lsvReplacementList.Columns[2].Width + this.lsvReplacementList.Columns[3].Width + SystemInformation.VerticalScrollBarWidth + Common.SCROLLBAR_GAP + 2);
        }

        private void txtContaining_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.chkUseRegex.Checked)
            {
                // A true result from Common.ContainsInvalidChars sets Handled, which drops the
                // keystroke. The rejected set depends on the Regex box at the moment of typing.
                e.Handled = Common.ContainsInvalidChars(e.KeyChar, Common.INVALID_CHARS_CONTAINING_REGEX, (Control)sender, "Text to find (using regex) can't contain one of these characters");
            }
            else
            {
                e.Handled = Common.ContainsInvalidChars(e.KeyChar, Common.INVALID_CHARS_CONTAINING_NO_REGEX, (Control)sender, "Text to find (not using regex) can't contain one of these characters");
            }
        }

        private void txtFileTypes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same keystroke filter applies to Extensions, with a single fixed character set.
            e.Handled = Common.ContainsInvalidChars(e.KeyChar, Common.INVALID_CHARS_FILETYPE, (Control)sender, "Extensions can't contain one of these characters");
        }

        /// <summary>
        /// The Edit button and a double-click both land here, and with no row selected nothing
        /// happens. On OK, the edited replacement overwrites the element and the four cells at the
        /// same index, each cell found through its Common column index constant.
        /// </summary>
        private void EditSelectedReplacement()
        {
            if (this.lsvReplacementList.SelectedIndices.Count > 0)
            {
                ReplacementForm form = new ReplacementForm(this.mcolTempReplacementList, this.lsvReplacementList.SelectedIndices[0]);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.mcolTempReplacementList[this.lsvReplacementList.SelectedIndices[0]] = form.CurrentReplacement;
                    this.lsvReplacementList.Items[this.lsvReplacementList.SelectedIndices[0]].SubItems[Common.REPLACEMENT_FROM_TEXT_COLUMN_INDEX].Text = form.CurrentReplacement.FromText;
                    this.lsvReplacementList.Items[this.lsvReplacementList.SelectedIndices[0]].SubItems[Common.REPLACEMENT_TO_TEXT_COLUMN_INDEX].Text = form.CurrentReplacement.ToText;
                    this.lsvReplacementList.Items[this.lsvReplacementList.SelectedIndices[0]].SubItems[Common.REPLACEMENT_CASE_SENSITIVE_COLUMN_INDEX].Text = Common.ConvertToYesNo(form.CurrentReplacement.CaseSensitive);
                    this.lsvReplacementList.Items[this.lsvReplacementList.SelectedIndices[0]].SubItems[Common.REPLACEMENT_USE_REGEX_COLUMN_INDEX].Text = Common.ConvertToYesNo(form.CurrentReplacement.UseRegex);
                }
            }
        }

        /// <summary>
        /// Designer layout. Match Files is added to the tab control first, so it is the tab shown
        /// on open. Enter triggers btnSave through AcceptButton, while Escape or Cancel close with
        /// DialogResult.Cancel without running any check.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvReplacementList = new ListView();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.btnMoveDownReplacement = new Button();
            this.btnMoveUpReplacement = new Button();
            this.btnEditReplacement = new Button();
            this.btnAddReplacement = new Button();
            this.btnDeleteReplacement = new Button();
            this.lblMinRealSize = new Label();
            this.lblMaxRealSize = new Label();
            this.label12 = new Label();
            this.label18 = new Label();
            this.nudMinSize = new NumericUpDown();
            this.label6 = new Label();
            this.nudMaxSize = new NumericUpDown();
            this.label13 = new Label();
            this.txtFileTypes = new TextBox();
            this.label8 = new Label();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.txtTaskName = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.tabDetails = new TabControl();
            this.tabPage2 = new TabPage();
            this.lblRegexTestLink = new LinkLabel();
            this.lblRegexReferenceGuide = new LinkLabel();
            this.label3 = new Label();
            this.chkUseRegex = new CheckBox();
            this.cboLocation = new ComboBox();
            this.groupBox10 = new GroupBox();
            this.label5 = new Label();
            this.txtDestinationPath = new TextBox();
            this.btnBrowseDestinationPath = new Button();
            this.label2 = new Label();
            this.txtContaining = new TextBox();
            this.tabPage1 = new TabPage();
            this.label4 = new Label();
            this.nudMinSize.BeginInit();
            this.nudMaxSize.BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage1.SuspendLayout();
            base.SuspendLayout();
            this.lsvReplacementList.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lsvReplacementList.Columns.AddRange(new ColumnHeader[] { this.columnHeader4, this.columnHeader5, this.columnHeader1, this.columnHeader6 });
            this.lsvReplacementList.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lsvReplacementList.FullRowSelect = true;
            this.lsvReplacementList.GridLines = true;
            this.lsvReplacementList.HideSelection = false;
            this.lsvReplacementList.Location = new Point(3, 6);
            this.lsvReplacementList.MultiSelect = false;
            this.lsvReplacementList.Name = "lsvReplacementList";
            this.lsvReplacementList.Size = new Size(0x1ea, 0x95);
            this.lsvReplacementList.TabIndex = 11;
            this.lsvReplacementList.UseCompatibleStateImageBehavior = false;
            this.lsvReplacementList.View = View.Details;
            this.lsvReplacementList.SelectedIndexChanged += new EventHandler(this.lsvReplacementList_SelectedIndexChanged);
            this.lsvReplacementList.MouseDoubleClick += new MouseEventHandler(this.lsvReplacementList_MouseDoubleClick);
            this.lsvReplacementList.Resize += new EventHandler(this.lsvReplacementList_Resize);
            this.columnHeader4.Text = "Replace";
            this.columnHeader4.Width = 0x9a;
            this.columnHeader5.Text = "With";
            this.columnHeader5.Width = 0xb6;
            this.columnHeader1.Text = "Regex";
            this.columnHeader1.Width = 0x2e;
            this.columnHeader6.Text = "Case Sensitive";
            this.columnHeader6.Width = 0x56;
            this.btnMoveDownReplacement.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnMoveDownReplacement.Enabled = false;
            this.btnMoveDownReplacement.Font = new Font("Microsoft Sans Serif", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnMoveDownReplacement.Location = new Point(0x1b6, 0xa1);
            this.btnMoveDownReplacement.Name = "btnMoveDownReplacement";
            this.btnMoveDownReplacement.Size = new Size(0x19, 0x17);
            this.btnMoveDownReplacement.TabIndex = 15;
            this.btnMoveDownReplacement.Text = "Dn";
            this.btnMoveDownReplacement.UseVisualStyleBackColor = true;
            this.btnMoveDownReplacement.Click += new EventHandler(this.btnMoveDownReplacement_Click);
            this.btnMoveUpReplacement.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnMoveUpReplacement.Enabled = false;
            this.btnMoveUpReplacement.Font = new Font("Microsoft Sans Serif", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnMoveUpReplacement.Location = new Point(0x1d5, 0xa1);
            this.btnMoveUpReplacement.Name = "btnMoveUpReplacement";
            this.btnMoveUpReplacement.Size = new Size(0x19, 0x17);
            this.btnMoveUpReplacement.TabIndex = 0x10;
            this.btnMoveUpReplacement.Text = "Up";
            this.btnMoveUpReplacement.UseVisualStyleBackColor = true;
            this.btnMoveUpReplacement.Click += new EventHandler(this.btnMoveUpReplacement_Click);
            this.btnEditReplacement.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnEditReplacement.Enabled = false;
            this.btnEditReplacement.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnEditReplacement.Location = new Point(0x31, 0xa1);
            this.btnEditReplacement.Name = "btnEditReplacement";
            this.btnEditReplacement.Size = new Size(0x25, 0x17);
            this.btnEditReplacement.TabIndex = 13;
            this.btnEditReplacement.Text = "Edit";
            this.btnEditReplacement.UseVisualStyleBackColor = true;
            this.btnEditReplacement.Click += new EventHandler(this.btnEditReplacement_Click);
            this.btnAddReplacement.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnAddReplacement.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAddReplacement.Location = new Point(2, 0xa1);
            this.btnAddReplacement.Name = "btnAddReplacement";
            this.btnAddReplacement.Size = new Size(0x29, 0x17);
            this.btnAddReplacement.TabIndex = 12;
            this.btnAddReplacement.Text = "Add";
            this.btnAddReplacement.UseVisualStyleBackColor = true;
            this.btnAddReplacement.Click += new EventHandler(this.btnAddReplacement_Click);
            this.btnDeleteReplacement.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnDeleteReplacement.Enabled = false;
            this.btnDeleteReplacement.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnDeleteReplacement.Location = new Point(0x5c, 0xa1);
            this.btnDeleteReplacement.Name = "btnDeleteReplacement";
            this.btnDeleteReplacement.Size = new Size(0x37, 0x17);
            this.btnDeleteReplacement.TabIndex = 14;
            this.btnDeleteReplacement.Text = "Delete";
            this.btnDeleteReplacement.UseVisualStyleBackColor = true;
            this.btnDeleteReplacement.Click += new EventHandler(this.btnDeleteReplacement_Click);
            this.lblMinRealSize.AutoSize = true;
            this.lblMinRealSize.Font = new Font("Microsoft Sans Serif", 6.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMinRealSize.Location = new Point(0x95, 0x42);
            this.lblMinRealSize.Name = "lblMinRealSize";
            this.lblMinRealSize.Size = new Size(0x5d, 12);
            this.lblMinRealSize.TabIndex = 0x1d;
            this.lblMinRealSize.Text = "(Real size: [Size] mb)";
            this.lblMaxRealSize.AutoSize = true;
            this.lblMaxRealSize.Font = new Font("Microsoft Sans Serif", 6.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMaxRealSize.Location = new Point(0x17d, 0x42);
            this.lblMaxRealSize.Name = "lblMaxRealSize";
            this.lblMaxRealSize.Size = new Size(0x5d, 12);
            this.lblMaxRealSize.TabIndex = 0x2b;
            this.lblMaxRealSize.Text = "(Real size: [Size] mb)";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(2, 0x41);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x38, 13);
            this.label12.TabIndex = 0x16;
            this.label12.Text = "Size From:";
            this.label18.AutoSize = true;
            this.label18.Location = new Point(0x7d, 0x42);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x17, 13);
            this.label18.TabIndex = 0x1b;
            this.label18.Text = "MB";
            this.nudMinSize.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudMinSize.Location = new Point(0x40, 0x3f);
            this.nudMinSize.Maximum = new decimal(new int[] { 0xf423f, 0, 0, 0 });
            this.nudMinSize.Name = "nudMinSize";
            this.nudMinSize.Size = new Size(0x37, 20);
            this.nudMinSize.TabIndex = 8;
            this.nudMinSize.TextAlign = HorizontalAlignment.Right;
            this.nudMinSize.ThousandsSeparator = true;
            this.nudMinSize.ValueChanged += new EventHandler(this.nudMinSize_ValueChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x10b, 0x41);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x17, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "To:";
            this.nudMaxSize.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudMaxSize.Location = new Point(296, 0x3f);
            this.nudMaxSize.Maximum = new decimal(new int[] { 0xf423f, 0, 0, 0 });
            this.nudMaxSize.Name = "nudMaxSize";
            this.nudMaxSize.Size = new Size(0x37, 20);
            this.nudMaxSize.TabIndex = 9;
            this.nudMaxSize.TextAlign = HorizontalAlignment.Right;
            this.nudMaxSize.ThousandsSeparator = true;
            this.nudMaxSize.ValueChanged += new EventHandler(this.nudMaxSize_ValueChanged);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x165, 0x42);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x17, 13);
            this.label13.TabIndex = 0x18;
            this.label13.Text = "MB";
            this.txtFileTypes.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.txtFileTypes.Location = new Point(0x40, 0x23);
            this.txtFileTypes.MaxLength = 100;
            this.txtFileTypes.Name = "txtFileTypes";
            this.txtFileTypes.Size = new Size(320, 20);
            this.txtFileTypes.TabIndex = 7;
            this.txtFileTypes.Text = "*";
            this.txtFileTypes.KeyPress += new KeyPressEventHandler(this.txtFileTypes_KeyPress);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(2, 0x26);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3d, 13);
            this.label8.TabIndex = 0x25;
            this.label8.Text = "Extensions:";
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x184, 0x26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x67, 13);
            this.label1.TabIndex = 0x27;
            this.label1.Text = "(Ex: avi, flv, mp*, txt)";
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.groupBox2.Controls.Add(this.txtTaskName);
            this.groupBox2.Location = new Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x1f9, 0x3a);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Task Name";
            this.txtTaskName.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtTaskName.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTaskName.Location = new Point(6, 0x13);
            this.txtTaskName.MaxLength = 50;
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new Size(0x1ed, 30);
            this.txtTaskName.TabIndex = 2;
            this.btnSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnSave.Location = new Point(0x169, 0x12e);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x4b, 0x17);
            this.btnSave.TabIndex = 0x11;
            this.btnSave.Text = "OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(442, 0x12e);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 0x12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.tabDetails.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tabDetails.Controls.Add(this.tabPage2);
            this.tabDetails.Controls.Add(this.tabPage1);
            this.tabDetails.Location = new Point(12, 80);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.SelectedIndex = 0;
            this.tabDetails.Size = new Size(0x1f9, 0xd8);
            this.tabDetails.TabIndex = 3;
            this.tabPage2.Controls.Add(this.lblRegexTestLink);
            this.tabPage2.Controls.Add(this.lblRegexReferenceGuide);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.chkUseRegex);
            this.tabPage2.Controls.Add(this.cboLocation);
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.txtContaining);
            this.tabPage2.Controls.Add(this.nudMinSize);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.lblMinRealSize);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.lblMaxRealSize);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.nudMaxSize);
            this.tabPage2.Controls.Add(this.txtFileTypes);
            this.tabPage2.Location = new Point(4, 0x16);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(0x1f1, 190);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Match Files";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.lblRegexTestLink.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.lblRegexTestLink.AutoSize = true;
            this.lblRegexTestLink.Location = new Point(3, 150);
            this.lblRegexTestLink.Name = "lblRegexTestLink";
            this.lblRegexTestLink.Size = new Size(0x55, 13);
            this.lblRegexTestLink.TabIndex = 0x42;
            this.lblRegexTestLink.TabStop = true;
            this.lblRegexTestLink.Text = "Regex Test Link";
            this.lblRegexTestLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblRegexTestLink_LinkClicked);
            this.lblRegexReferenceGuide.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.lblRegexReferenceGuide.AutoSize = true;
            this.lblRegexReferenceGuide.Location = new Point(3, 0xa7);
            this.lblRegexReferenceGuide.Name = "lblRegexReferenceGuide";
            this.lblRegexReferenceGuide.Size = new Size(0x91, 13);
            this.lblRegexReferenceGuide.TabIndex = 0x43;
            this.lblRegexReferenceGuide.TabStop = true;
            this.lblRegexReferenceGuide.Text = "Regex Reference Guide Link";
            this.lblRegexReferenceGuide.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblRegexReferenceGuide_LinkClicked);
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x16f, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x13, 13);
            this.label3.TabIndex = 0x41;
            this.label3.Text = "In:";
            this.chkUseRegex.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkUseRegex.AutoSize = true;
            this.chkUseRegex.Location = new Point(0x130, 8);
            this.chkUseRegex.Name = "chkUseRegex";
            this.chkUseRegex.Size = new Size(0x39, 0x11);
            this.chkUseRegex.TabIndex = 5;
            this.chkUseRegex.Text = "Regex";
            this.chkUseRegex.UseVisualStyleBackColor = true;
            this.chkUseRegex.CheckedChanged += new EventHandler(this.chkUseRegex_CheckedChanged);
            this.cboLocation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLocation.FormattingEnabled = true;
            this.cboLocation.Location = new Point(0x185, 5);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new Size(0x66, 0x15);
            this.cboLocation.TabIndex = 6;
            this.groupBox10.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.groupBox10.Controls.Add(this.label5);
            this.groupBox10.Controls.Add(this.txtDestinationPath);
            this.groupBox10.Controls.Add(this.btnBrowseDestinationPath);
            this.groupBox10.Location = new Point(5, 0x59);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(0x1e5, 0x34);
            this.groupBox10.TabIndex = 0x3e;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Destination ( where to move matching files )";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 0x18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x20, 13);
            this.label5.TabIndex = 0x44;
            this.label5.Text = "Path:";
            this.txtDestinationPath.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.txtDestinationPath.Location = new Point(0x2c, 0x15);
            this.txtDestinationPath.Name = "txtDestinationPath";
            this.txtDestinationPath.ReadOnly = true;
            this.txtDestinationPath.Size = new Size(0x194, 20);
            this.txtDestinationPath.TabIndex = 0;
            this.txtDestinationPath.TabStop = false;
            this.btnBrowseDestinationPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowseDestinationPath.Location = new Point(0x1c6, 0x13);
            this.btnBrowseDestinationPath.Name = "btnBrowseDestinationPath";
            this.btnBrowseDestinationPath.Size = new Size(0x19, 0x17);
            this.btnBrowseDestinationPath.TabIndex = 10;
            this.btnBrowseDestinationPath.Text = "...";
            this.btnBrowseDestinationPath.UseVisualStyleBackColor = true;
            this.btnBrowseDestinationPath.Click += new EventHandler(this.btnBrowseDestinationPath_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 13);
            this.label2.TabIndex = 0x2c;
            this.label2.Text = "Containing:";
            this.txtContaining.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.txtContaining.Location = new Point(0x40, 5);
            this.txtContaining.MaxLength = 0x800;
            this.txtContaining.Name = "txtContaining";
            this.txtContaining.Size = new Size(0xea, 20);
            this.txtContaining.TabIndex = 4;
            this.txtContaining.KeyPress += new KeyPressEventHandler(this.txtContaining_KeyPress);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lsvReplacementList);
            this.tabPage1.Controls.Add(this.btnMoveDownReplacement);
            this.tabPage1.Controls.Add(this.btnDeleteReplacement);
            this.tabPage1.Controls.Add(this.btnMoveUpReplacement);
            this.tabPage1.Controls.Add(this.btnAddReplacement);
            this.tabPage1.Controls.Add(this.btnEditReplacement);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x1f1, 190);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Text Replacements";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.label4.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0xad, 0xa6);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xe6, 13);
            this.label4.TabIndex = 0x3e;
            this.label4.Text = "* Text replacements will be applyed in this order";
            base.AcceptButton = this.btnSave;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x21b, 0x14f);
            base.Controls.Add(this.tabDetails);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.groupBox2);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(539, 369);
            base.Name = "TaskForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.TaskForm_Load);
            base.ResizeEnd += new EventHandler(this.TaskForm_ResizeEnd);
            this.nudMinSize.EndInit();
            this.nudMaxSize.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabDetails.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
