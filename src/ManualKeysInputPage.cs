/*
 * Page for typing one product's license key. TextLabel carries the line naming the product beneath
 * the fixed caption, and LicenseKey reads and writes the box text.
 */
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ManualKeysInputPage : WizardPage
    {
        private Label _captionLabel;
        private Label _textLabel;
        private TextBox _licenseTextBox;

        public ManualKeysInputPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._captionLabel = new System.Windows.Forms.Label();
            this._textLabel = new System.Windows.Forms.Label();
            this._licenseTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // _captionLabel
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this._captionLabel.Location = new System.Drawing.Point(0, 8);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(368, 23);
            this._captionLabel.TabIndex = 0;
            this._captionLabel.Text = "Enter license key for:";
            // _textLabel
            this._textLabel.Location = new System.Drawing.Point(0, 40);
            this._textLabel.Name = "_textLabel";
            this._textLabel.Size = new System.Drawing.Size(404, 23);
            this._textLabel.TabIndex = 1;
            // _licenseTextBox
            this._licenseTextBox.Location = new System.Drawing.Point(0, 72);
            this._licenseTextBox.Name = "_licenseTextBox";
            this._licenseTextBox.Size = new System.Drawing.Size(404, 21);
            this._licenseTextBox.TabIndex = 2;
            // ManualKeysInputPage
            this.Controls.Add(this._licenseTextBox);
            this.Controls.Add(this._textLabel);
            this.Controls.Add(this._captionLabel);
            this.Name = "ManualKeysInputPage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public string TextLabel
        {
            get { return _textLabel.Text; }
            set { _textLabel.Text = value; }
        }

        public string LicenseKey
        {
            get { return _licenseTextBox.Text; }
            set { _licenseTextBox.Text = value; }
        }

        public TextBox LicenseTextBox
        {
            // Hands out the text box itself, for callers that need the control rather than its
            // text.
            get { return _licenseTextBox; }
        }
    }
}
