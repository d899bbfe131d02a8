/*
 * Dialog that adds or edits one Replacement. The index chooses the mode: NEW_ITEM_INDEX adds, and
 * any other index loads that entry into the fields. On OK the input is checked, and the result is
 * offered in CurrentReplacement with DialogResult OK. The list passed in is never changed, so
 * storing the result is up to whoever shows the dialog.
 */
namespace XbmcMediaMove
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class ReplacementForm : Form
    {
        // Fields
        public Replacement CurrentReplacement;
        private Label label1;
        private Label label2;
        private TextBox txtFromText;
        private TextBox txtToText;
        private CheckBox chkUseRegex;
        private CheckBox chkCaseSensitive;
        private Button btnSave;
        private Button btnCancel;
        private List<Replacement> mcolReplacementList;
        private int mintReplacementIndex;

        // Methods
        public ReplacementForm(List<Replacement> colReplacementList) : this(colReplacementList, Common.NEW_ITEM_INDEX)
        {
        }

        /// <summary>
        /// When editing, the index must be inside the list, or the indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ReplacementForm(List<Replacement> colReplacementList, int intReplacementIndex)
        {
            this.InitializeComponent();
            // The list is only read: it tells which texts other entries already replace.
            this.mcolReplacementList = colReplacementList;
            this.mintReplacementIndex = intReplacementIndex;
            if (intReplacementIndex == Common.NEW_ITEM_INDEX)
            {
                this.Text = "Add Replacement";
            }
            else
            {
                this.Text = "Edit Replacement";
                this.txtFromText.Text = colReplacementList[intReplacementIndex].FromText;
                this.txtToText.Text = colReplacementList[intReplacementIndex].ToText;
                this.chkUseRegex.Checked = colReplacementList[intReplacementIndex].UseRegex;
                this.chkCaseSensitive.Checked = colReplacementList[intReplacementIndex].CaseSensitive;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The text is not trimmed: a space is a valid text to replace.
            string strFromText = this.txtFromText.Text;
            // Checks run in order: empty, bad regex, duplicate. The first failure shows a balloon
            // and keeps the dialog open.
            if (string.IsNullOrEmpty(strFromText))
            {
                Common.PopError(this.txtFromText, "Invalid value", "The text to replace is empty.");
                this.txtFromText.Focus();
            }
            else if (this.chkUseRegex.Checked && !Common.ValidateRegex(strFromText))
            {
                Common.PopError(this.txtFromText, "Invalid value", "This text to replace is an invalid Regex.");
                this.txtFromText.Focus();
                this.txtFromText.SelectAll();
            }
            else if (this.mcolReplacementList.Where((objReplacement, intIndex) => (intIndex != this.mintReplacementIndex) && (objReplacement.FromText == strFromText)).Any())
            {
                Common.PopError(this.txtFromText, "Invalid value", "A replacement of \"" + strFromText + "\" already exists.");
                this.txtFromText.Focus();
                this.txtFromText.SelectAll();
            }
            else
            {
                // ToText may be empty, which deletes the matched text.
                this.CurrentReplacement = new Replacement(strFromText, this.txtToText.Text, this.chkUseRegex.Checked, this.chkCaseSensitive.Checked);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtFromText = new TextBox();
            this.txtToText = new TextBox();
            this.chkUseRegex = new CheckBox();
            this.chkCaseSensitive = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Replace:";
            this.txtFromText.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.txtFromText.Location = new Point(70, 12);
            this.txtFromText.Name = "txtFromText";
            this.txtFromText.Size = new Size(300, 20);
            this.txtFromText.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "With:";
            this.txtToText.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.txtToText.Location = new Point(70, 38);
            this.txtToText.Name = "txtToText";
            this.txtToText.Size = new Size(300, 20);
            this.txtToText.TabIndex = 2;
            this.chkUseRegex.AutoSize = true;
            this.chkUseRegex.Location = new Point(70, 64);
            this.chkUseRegex.Name = "chkUseRegex";
            this.chkUseRegex.TabIndex = 3;
            this.chkUseRegex.Text = "Regex";
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new Point(150, 64);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.TabIndex = 4;
            this.chkCaseSensitive.Text = "Case sensitive";
            this.btnSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnSave.Location = new Point(214, 94);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "OK";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(295, 94);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            base.AcceptButton = this.btnSave;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(382, 129);
            base.Controls.AddRange(new Control[] { this.label1, this.txtFromText, this.label2, this.txtToText, this.chkUseRegex, this.chkCaseSensitive, this.btnSave, this.btnCancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ReplacementForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
