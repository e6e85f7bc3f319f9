/*
 * Page collecting the e-mail, the password and the trial-request choice. Each is exposed as a
 * property that reads its control directly, so values are current when read and nothing is
 * validated here.
 */
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class EnterEmailAndPasswordPage : WizardPage
    {
        private Label _captionLabel;
        private Label _emailLabel;
        private TextBox _emailTextBox;
        private Label _passwordLabel;
        private TextBox _passwordTextBox;
        private CheckBox _requestTrialCheckBox;

        public EnterEmailAndPasswordPage()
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
            this._emailLabel = new System.Windows.Forms.Label();
            this._emailTextBox = new System.Windows.Forms.TextBox();
            this._passwordLabel = new System.Windows.Forms.Label();
            this._passwordTextBox = new System.Windows.Forms.TextBox();
            this._requestTrialCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // _captionLabel
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this._captionLabel.Location = new System.Drawing.Point(0, 8);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(368, 23);
            this._captionLabel.TabIndex = 0;
            this._captionLabel.Text = "Enter your e-mail and password:";
            // _emailLabel
            this._emailLabel.Location = new System.Drawing.Point(0, 43);
            this._emailLabel.Name = "_emailLabel";
            this._emailLabel.Size = new System.Drawing.Size(80, 23);
            this._emailLabel.TabIndex = 1;
            this._emailLabel.Text = "E-mail:";
            // _emailTextBox
            this._emailTextBox.Location = new System.Drawing.Point(88, 40);
            this._emailTextBox.Name = "_emailTextBox";
            this._emailTextBox.Size = new System.Drawing.Size(280, 21);
            this._emailTextBox.TabIndex = 2;
            // _passwordLabel
            this._passwordLabel.Location = new System.Drawing.Point(0, 75);
            this._passwordLabel.Name = "_passwordLabel";
            this._passwordLabel.Size = new System.Drawing.Size(80, 23);
            this._passwordLabel.TabIndex = 3;
            this._passwordLabel.Text = "Password:";
            // _passwordTextBox
            this._passwordTextBox.Location = new System.Drawing.Point(88, 72);
            this._passwordTextBox.Name = "_passwordTextBox";
            this._passwordTextBox.PasswordChar = '*';
            this._passwordTextBox.Size = new System.Drawing.Size(280, 21);
            this._passwordTextBox.TabIndex = 4;
            // _requestTrialCheckBox
            this._requestTrialCheckBox.Location = new System.Drawing.Point(88, 104);
            this._requestTrialCheckBox.Name = "_requestTrialCheckBox";
            this._requestTrialCheckBox.Size = new System.Drawing.Size(280, 24);
            this._requestTrialCheckBox.TabIndex = 5;
            this._requestTrialCheckBox.Text = "Request trial license keys";
            // EnterEmailAndPasswordPage
            this.Controls.Add(this._requestTrialCheckBox);
            this.Controls.Add(this._passwordTextBox);
            this.Controls.Add(this._passwordLabel);
            this.Controls.Add(this._emailTextBox);
            this.Controls.Add(this._emailLabel);
            this.Controls.Add(this._captionLabel);
            this.Name = "EnterEmailAndPasswordPage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public string Email
        {
            get { return _emailTextBox.Text; }
            set { _emailTextBox.Text = value; }
        }

        public string Password
        {
            // The box masks input with '*', but the getter returns the plain text.
            get { return _passwordTextBox.Text; }
            set { _passwordTextBox.Text = value; }
        }

        public bool RequestTrial
        {
            // Read only; the check box starts unchecked, and nothing here sets it.
            get { return _requestTrialCheckBox.Checked; }
        }
    }
}
