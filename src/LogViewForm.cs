/*
 * Shows the log file read-only, scrolled to its end, and lets the user change the log level. A
 * change goes straight into the shared settings object and sets SettingsHasChanged. This form
 * never calls Save, so whoever shows it has to read the flag to keep the change.
 */
namespace XbmcMediaMove
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class LogViewForm : Form
    {
        // Fields
        public bool SettingsHasChanged;
        private TextBox txtLog;
        private Label label1;
        private ComboBox cboLogLevel;
        private Button btnClose;

        // Methods
        public LogViewForm()
        {
            this.InitializeComponent();
            this.cboLogLevel.Items.AddRange(Enum.GetNames(typeof(LogLevel)));
            // Names are added in declaration order from 0, so the index equals the enum value.
            // This fires the handler, which sees an equal level and flags nothing.
            this.cboLogLevel.SelectedIndex = (int)AppProperties<Settings>.Settings.Default.LogLevel;
            if (File.Exists(Common.LOG_FULLPATH_FILENAME))
            {
                // The log is open for writing while the program runs, so it is read shared.
                using (StreamReader objReader = new StreamReader(new FileStream(Common.LOG_FULLPATH_FILENAME, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    this.txtLog.Text = objReader.ReadToEnd();
                }
            }
        }

        private void cboLogLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((LogLevel)this.cboLogLevel.SelectedIndex != AppProperties<Settings>.Settings.Default.LogLevel)
            {
                AppProperties<Settings>.Settings.Default.LogLevel = (LogLevel)this.cboLogLevel.SelectedIndex;
                this.SettingsHasChanged = true;
            }
        }

        private void LogViewForm_Load(object sender, EventArgs e)
        {
            // Done at Load, once the box has a handle, so the newest entries are in view.
            this.txtLog.SelectionStart = this.txtLog.TextLength;
            this.txtLog.ScrollToCaret();
        }

        private void InitializeComponent()
        {
            this.txtLog = new TextBox();
            this.label1 = new Label();
            this.cboLogLevel = new ComboBox();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.txtLog.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtLog.Location = new Point(12, 12);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Both;
            this.txtLog.Size = new Size(560, 300);
            this.txtLog.TabIndex = 1;
            this.txtLog.WordWrap = false;
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 325);
            this.label1.Name = "label1";
            this.label1.Text = "Log level:";
            this.cboLogLevel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.cboLogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLogLevel.Location = new Point(70, 321);
            this.cboLogLevel.Name = "cboLogLevel";
            this.cboLogLevel.Size = new Size(100, 21);
            this.cboLogLevel.TabIndex = 2;
            this.cboLogLevel.SelectedIndexChanged += new EventHandler(this.cboLogLevel_SelectedIndexChanged);
            this.btnClose.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(497, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(584, 355);
            base.Controls.AddRange(new Control[] { this.txtLog, this.label1, this.cboLogLevel, this.btnClose });
            base.MinimizeBox = false;
            base.Name = "LogViewForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "Log";
            base.Load += new EventHandler(this.LogViewForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
