/*
 * Edits the source folder list in a dialog. The constructor copies the saved list into a list box,
 * Add and Remove change only that box, and OK writes the box back to the settings before closing
 * with OK. The Cancel button is the form's cancel button, so it closes the dialog with Cancel and
 * leaves the settings untouched.
 */
namespace XbmcMediaMove
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class SourcePathForm : Form
    {
        // Fields
        private ListBox lstSourcePath;
        private Button btnAddPath;
        private Button btnRemovePath;
        private Button btnSave;
        private Button btnCancel;

        // Methods
        public SourcePathForm()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates the list box this line fills.
            this.lstSourcePath.Items.AddRange(AppProperties<Settings>.Settings.Default.SourcePathList.ToArray());
        }

        private void btnAddPath_Click(object sender, EventArgs e)
        {
            string strPath = Common.BrowseForFolder("Select a source path:", string.Empty);
            // A path is listed once; an empty result means the browse was cancelled.
            if (!string.IsNullOrEmpty(strPath) && !this.lstSourcePath.Items.Contains(strPath))
            {
                this.lstSourcePath.Items.Add(strPath);
            }
        }

        private void btnRemovePath_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click then does nothing.
            if (this.lstSourcePath.SelectedIndex >= 0)
            {
                this.lstSourcePath.Items.RemoveAt(this.lstSourcePath.SelectedIndex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The settings change only here, so Cancel leaves them as they were.
            AppProperties<Settings>.Settings.Default.SourcePathList = this.lstSourcePath.Items.Cast<string>().ToList();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lstSourcePath = new ListBox();
            this.btnAddPath = new Button();
            this.btnRemovePath = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.lstSourcePath.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lstSourcePath.HorizontalScrollbar = true;
            this.lstSourcePath.Location = new Point(12, 12);
            this.lstSourcePath.Name = "lstSourcePath";
            this.lstSourcePath.Size = new Size(400, 160);
            this.lstSourcePath.TabIndex = 1;
            this.btnAddPath.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnAddPath.Location = new Point(12, 180);
            this.btnAddPath.Name = "btnAddPath";
            this.btnAddPath.Size = new Size(75, 23);
            this.btnAddPath.TabIndex = 2;
            this.btnAddPath.Text = "Add";
            this.btnAddPath.Click += new EventHandler(this.btnAddPath_Click);
            this.btnRemovePath.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnRemovePath.Location = new Point(93, 180);
            this.btnRemovePath.Name = "btnRemovePath";
            this.btnRemovePath.Size = new Size(75, 23);
            this.btnRemovePath.TabIndex = 3;
            this.btnRemovePath.Text = "Remove";
            this.btnRemovePath.Click += new EventHandler(this.btnRemovePath_Click);
            this.btnSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnSave.Location = new Point(256, 180);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "OK";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(337, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(424, 215);
            base.Controls.AddRange(new Control[] { this.lstSourcePath, this.btnAddPath, this.btnRemovePath, this.btnSave, this.btnCancel });
            base.MinimizeBox = false;
            base.Name = "SourcePathForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "Source Paths";
            base.ResumeLayout(false);
        }
    }
}
