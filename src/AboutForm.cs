/*
 * Shows a fixed-size About dialog whose label reads the program name and version string; its only
 * button, OK, both accepts and cancels it.
 */
namespace XbmcMediaMove
{
    using System.Drawing;
    using System.Windows.Forms;

    public class AboutForm : Form
    {
        // Fields
        private Label lblAppName;
        private Button btnOk;

        // Methods
        public AboutForm()
        {
            this.InitializeComponent();
            this.lblAppName.Text = Common.APP_NAME + " " + Common.APP_VERSION_STR;
        }

        private void InitializeComponent()
        {
            this.lblAppName = new Label();
            this.btnOk = new Button();
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblAppName.Location = new Point(12, 12);
            this.lblAppName.Name = "lblAppName";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(117, 50);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            base.AcceptButton = this.btnOk;
            base.CancelButton = this.btnOk;
            base.ClientSize = new Size(204, 85);
            base.Controls.AddRange(new Control[] { this.lblAppName, this.btnOk });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AboutForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "About";
        }
    }
}
