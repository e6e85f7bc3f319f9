using System.Windows.Forms;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    // Tells how the license keys entered on the next pages are applied.
    public class ManualKeysInputInfo : WizardPage
    {
        private Label _captionLabel;
        private Label _infoLabel;

        public ManualKeysInputInfo()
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
            this._infoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // _captionLabel
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this._captionLabel.Location = new System.Drawing.Point(0, 8);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(368, 23);
            this._captionLabel.TabIndex = 0;
            this._captionLabel.Text = "Entering license keys manually:";
            // _infoLabel
            this._infoLabel.Location = new System.Drawing.Point(0, 40);
            this._infoLabel.Name = "_infoLabel";
            this._infoLabel.Size = new System.Drawing.Size(404, 120);
            this._infoLabel.TabIndex = 1;
            this._infoLabel.Text = "On the next pages check the products you have license keys for, then enter the key of each checked product. " +
                "The keys are shown once more for confirmation, and Finish registers them for the current user, " +
                "replacing any key registered before for the same product.";
            // ManualKeysInputInfo
            this.Controls.Add(this._infoLabel);
            this.Controls.Add(this._captionLabel);
            this.Name = "ManualKeysInputInfo";
            this.Size = new System.Drawing.Size(404, 200);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
