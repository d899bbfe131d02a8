/*
 * Edits three switches of the shared settings: archive extraction, deleting files no task took,
 * and deleting empty folders. The boxes start from the current values. OK writes them into the
 * in-memory settings and returns OK; Cancel leaves the settings untouched. Nothing is saved to
 * disk here.
 */
namespace XbmcMediaMove
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class OptionForm : Form
    {
        // Fields
        private CheckBox chkExtractArchives;
        private CheckBox chkDeleteInvalidFiles;
        private CheckBox chkDeleteEmptyFolders;
        private Button btnSave;
        private Button btnCancel;

        // Methods
        public OptionForm()
        {
            this.InitializeComponent();
            this.chkExtractArchives.Checked = AppProperties<Settings>.Settings.Default.ExtractArchives;
            this.chkDeleteInvalidFiles.Checked = AppProperties<Settings>.Settings.Default.DeleteInvalidFiles;
            this.chkDeleteEmptyFolders.Checked = AppProperties<Settings>.Settings.Default.DeleteEmptyFolders;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            AppProperties<Settings>.Settings.Default.ExtractArchives = this.chkExtractArchives.Checked;
            AppProperties<Settings>.Settings.Default.DeleteInvalidFiles = this.chkDeleteInvalidFiles.Checked;
            AppProperties<Settings>.Settings.Default.DeleteEmptyFolders = this.chkDeleteEmptyFolders.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.chkExtractArchives = new CheckBox();
            this.chkDeleteInvalidFiles = new CheckBox();
            this.chkDeleteEmptyFolders = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.chkExtractArchives.AutoSize = true;
            this.chkExtractArchives.Location = new Point(12, 12);
            this.chkExtractArchives.Name = "chkExtractArchives";
            this.chkExtractArchives.TabIndex = 1;
            this.chkExtractArchives.Text = "Extract archives (zip, rar, 7z) before running the tasks";
            this.chkDeleteInvalidFiles.AutoSize = true;
            this.chkDeleteInvalidFiles.Location = new Point(12, 35);
            this.chkDeleteInvalidFiles.Name = "chkDeleteInvalidFiles";
            this.chkDeleteInvalidFiles.TabIndex = 2;
            this.chkDeleteInvalidFiles.Text = "Delete invalid files (files that no task took)";
            this.chkDeleteEmptyFolders.AutoSize = true;
            this.chkDeleteEmptyFolders.Location = new Point(12, 58);
            this.chkDeleteEmptyFolders.Name = "chkDeleteEmptyFolders";
            this.chkDeleteEmptyFolders.TabIndex = 3;
            this.chkDeleteEmptyFolders.Text = "Delete empty folders in the source paths";
            this.btnSave.Location = new Point(196, 90);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "OK";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(277, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            base.AcceptButton = this.btnSave;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(364, 125);
            base.Controls.AddRange(new Control[] { this.chkExtractArchives, this.chkDeleteInvalidFiles, this.chkDeleteEmptyFolders, this.btnSave, this.btnCancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "OptionForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "Options";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
