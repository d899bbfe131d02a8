/*
 * Tells the user that a newer version exists, showing its number and a link that Process.Start
 * opens with the shell's handler for it.
 */
namespace XbmcMediaMove
{
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class NewVersionForm : Form
    {
        // Fields
        private Label lblNewVersion;
        private LinkLabel lblLink;
        private Button btnOk;

        // Methods
        public NewVersionForm(double dblNewVersion, string strLink)
        {
            this.InitializeComponent();
            // The number is printed in the current culture and then any comma becomes a dot, so
            // 1.5 reads "1.5" everywhere.
            this.lblNewVersion.Text = string.Format(Common.FORMAT_NEW_VERSION, Common.APP_NAME, dblNewVersion.ToString().Replace(",", "."));
            this.lblLink.Text = strLink;
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(this.lblLink.Text);
        }

        private void InitializeComponent()
        {
            this.lblNewVersion = new Label();
            this.lblLink = new LinkLabel();
            this.btnOk = new Button();
            this.lblNewVersion.AutoSize = true;
            this.lblNewVersion.Location = new Point(12, 12);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblLink.AutoSize = true;
            this.lblLink.Location = new Point(12, 35);
            this.lblLink.Name = "lblLink";
            this.lblLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(297, 62);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            base.AcceptButton = this.btnOk;
            base.CancelButton = this.btnOk;
            base.ClientSize = new Size(384, 97);
            base.Controls.AddRange(new Control[] { this.lblNewVersion, this.lblLink, this.btnOk });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NewVersionForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "New Version";
        }
    }
}
