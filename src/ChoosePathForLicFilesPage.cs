/*
 * Page holding the folder where LIC files are written, exposed as the text box's contents.
 */
using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    public class ChoosePathForLicFilesPage : WizardPage
    {
        private Label _captionLabel;
        private TextBox _pathTextBox;

        public ChoosePathForLicFilesPage()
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
            this._pathTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // _captionLabel
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this._captionLabel.Location = new System.Drawing.Point(0, 8);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(368, 23);
            this._captionLabel.TabIndex = 0;
            this._captionLabel.Text = "Enter the folder to save LIC files to:";
            // _pathTextBox
            this._pathTextBox.Location = new System.Drawing.Point(0, 40);
            this._pathTextBox.Name = "_pathTextBox";
            this._pathTextBox.Size = new System.Drawing.Size(404, 21);
            this._pathTextBox.TabIndex = 1;
            // ChoosePathForLicFilesPage
            this.Controls.Add(this._pathTextBox);
            this.Controls.Add(this._captionLabel);
            this.Name = "ChoosePathForLicFilesPage";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public string PathForLicFiles
        {
            // Returns the text exactly as typed; it is neither trimmed nor checked here to be an
            // existing folder.
            get { return _pathTextBox.Text; }
            set { _pathTextBox.Text = value; }
        }
    }
}
